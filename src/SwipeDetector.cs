using UnityEngine;

/// <summary>
/// Touch swipe detector for the level grid; it reports results only through the text label.
/// </summary>
public class SwipeDetector : MonoBehaviour {
	public TextMesh tekst;

	public GameObject HolderZaNivoi;

	public GameObject[] Nivoi = new GameObject[30];

	
	public enum SwipeDirection
	{
		None,
		Left,
		Right,
	}
	
	public SwipeDirection lastSwipe=SwipeDirection.None; // "last" swipe made
	public float lastSwipeTime=0; // when was the last swipe made
	
	/// <summary>
	/// Vertical drift beyond this many pixels cancels the swipe.
	/// </summary>
	public float comfortZone=70f; // "dead zone" for swipe gesture
	public float minSwipeDist=14f; // minimal swipe distance
	public float maxSwipeTime=0.5f; // maximum time for a swipe
	
	// swipe detection variables
	private float startTime;
	private Vector2 startPos;
	private bool couldBeSwipe;

	void Update() { 
		// on touch begin, remember its position and time
		// if moved outside "comfortZone" cancel swipe detection
		// on touch end, detect swipe (if possible)

		if (Input.touchCount > 0) {
			// Only the first touch is tracked.
			Touch tc=Input.touches[0];
			
			switch (tc.phase) {
			case TouchPhase.Began:
				lastSwipe = SwipeDirection.None;
				lastSwipeTime=0;
				couldBeSwipe = true;
				startPos = tc.position;
				startTime = Time.time;
				break;
				
			case TouchPhase.Moved:
				if (Mathf.Abs(tc.position.y - startPos.y) > comfortZone){
					couldBeSwipe = false;
				}
				break;
				
			case TouchPhase.Stationary:
				break;
				
			case TouchPhase.Ended:
				if (couldBeSwipe){
		
					// calculate time taken for the swipe
					float deltaTime=Time.time - startTime;

					// calculate swipe distance
					
					Vector3 deltaSwipe = new Vector3 (tc.position.x, 0.0f, 0.0f) - new Vector3(startPos.x, 0.0f, 0.0f);
					
					float deltaSwipeMag=deltaSwipe.magnitude;
					
					// A swipe needs both conditions. Example: moving 100 pixels in 0.3 s counts,
					// but moving 100 pixels in 0.6 s does not.
					if ((deltaTime < maxSwipeTime) && // if swipe is made in the set time
					    (deltaSwipeMag > minSwipeDist)){   // and swipe is longer than min distance
						
						float deltaSign=Mathf.Sign(tc.position.x - startPos.x);
							
							if (deltaSign>0) {
									lastSwipe =  SwipeDirection.Right;
							} else if (deltaSign<0){
								lastSwipe = SwipeDirection.Left;
							}
						
							lastSwipeTime=Time.time;
							tekst.text = "S W I P E : " + lastSwipe.ToString ();
						}
					}
					break;
				}
			}


		// couldBeSwipe keeps its value from the last touch, so on desktop it stays false until a
		// touch starts.
		if(Input.GetMouseButtonDown(0) && couldBeSwipe ){
			RaycastHit Hiting;
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray,out Hiting)){
				// Loops over a fixed 30 entries, so Nivoi must hold 30 assigned objects.
				for (int i=0; i<30; i++) {		//izvrsava se za svaki tag button dok ne nadje koji je button kliknut

					if (Hiting.transform == Nivoi[i].transform) 
					{
						tekst.text = " MB DOWN " + i + " && !couldbeswipe";
					}
				}
			}
		}

		
	}
	
	private void PomeriDesno(){//iz 0 u -20
		// The lerp factor comes from frame time, so one call moves only a small step from the
		// fixed start, not to the target.
		HolderZaNivoi.transform.position = Vector3.Lerp (new Vector3(0.0f, 0.0f, 0.0f), new Vector3 (-20.0f, 0.0f, 0.0f), Time.deltaTime * 3f);
	}

	private void PomeriDesno1(){//iz -20 u -40
		HolderZaNivoi.transform.position = Vector3.Lerp (new Vector3(-20.0f, 0.0f, 0.0f), new Vector3 (-40.0f, 0.0f, 0.0f), Time.deltaTime * 3f);
	}

	private void PomeriLevo(){// iz -20 u 0
		HolderZaNivoi.transform.position = Vector3.Lerp (new Vector3(-20.0f, 0.0f, 0.0f), new Vector3 (0.0f, 0.0f, 0.0f), Time.deltaTime * 3f);
	}

	private void PomeriLevo1(){//iz -40 u -20
		HolderZaNivoi.transform.position = Vector3.Lerp (new Vector3(-40.0f, 0.0f, 0.0f), new Vector3 (-20.0f, 0.0f, 0.0f), Time.deltaTime * 3f);
	}



}
