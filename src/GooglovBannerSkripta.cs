using UnityEngine;

public class GooglovBannerSkripta : MonoBehaviour {
	#if UNITY_ANDROID
	static AndroidJavaObject jo;
	#endif
	
	#if UNITY_IPHONE
	IPhoneObject jo;
	#endif

	public static bool inicijalizovao=false;
	private static GooglovBannerSkripta s_Controller = null;

	void Awake ()
	{
		s_Controller = this;
		if (!inicijalizovao) {
			#if UNITY_ANDROID
			jo = new AndroidJavaObject("com.googlovbaner.plugin.playads");
			#endif
			#if UNITY_IPHONE
			jo = new IPhoneObject();
			#endif
			inicijalizovao=true;
		}
		else
			Prikazi();

		DontDestroyOnLoad(this.gameObject);
	}

	// Use this for initialization
	void Start () 
	{
		 
	}
	
	public void Prikazi()
	{
		#if UNITY_ANDROID
		jo.Call("showAd");
		#endif
		#if UNITY_IPHONE
		jo.ShowAd ();
		#endif
	}

	public void Skloni()
	{
		#if UNITY_ANDROID
		jo.Call("hideAd");
		#endif
		#if UNITY_IPHONE
		jo.HideAd ();
		#endif
	}
}
