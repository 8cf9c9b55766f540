using UnityEngine;

public class SkriptaZaKomunikaciju : MonoBehaviour
{
	#if UNITY_IPHONE
	IPhoneObject JÖ;
	#endif

	void NemaKlip(int broj)
	{
	}

	void OdgledaoKlip()
	{
	}

	void VracaSeUAktivnost(string s)
	{
	}

	void UlogovaoSeNaFacebook(string s)
	{
		PlayerPrefs.SetInt ("facebook", 1);
	}

	void UlogovaoSeNaGoogle(string s)
	{
		PlayerPrefs.SetInt ("logovannagoogle", 1);
		GameObject.Find ("Main Camera").SendMessage ("logovan");
	}

	void IzlogovaoSeSaGoogle(string s)
	{
		PlayerPrefs.SetInt ("logovannagoogle", 0);
		GameObject.Find ("Main Camera").SendMessage ("izlogovan");
	}

	void Prikazibanner(string s)
	{
		GameObject.Find ("GooglovBanner").gameObject.SendMessage ("Prikazi");
	}

	void ObustaviReklame()
	{
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("ObustaviReklameUEklipsu");		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("ObustaviReklameUEklipsu");
		#endif
	}

	void PotencijalniIzlaz()
	{
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PotencijalniIzlaz");		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PotencijalniIzlaz");
		#endif
	}

	void MoreApps(){

		#if UNITY_ANDROID
		Debug.Log ("------------> MoreApps");
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("MoreApps");		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call ("MoreApps");
		#endif
	}

	void ObustaviReklameSledeciResume()
	{
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("ObustaviReklameSledeciPut");		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("ObustaviReklameSledeciPut");
		#endif
	}

	// --------------------------------------------------------- HighScore ------------------------------------------------
	void UlogujSeNaGoogle()
	{
	}

	void UlogovanNaGoogle(string s)
	{
	}

	void IzlogovanSaGoogla(string s)
	{
	}

	void PosaljiSkorPosleLogovanja(string s)
	{
	}

	void VratiTrenutneHighScoreove()
	{
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PosaljiSkor1", PlayerPrefs.GetInt("highscore1", 0));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PosaljiSkor1", PlayerPrefs.GetInt("highscore1", 0));
		#endif
	
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PosaljiSkor2", PlayerPrefs.GetInt("highscore3", 0));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PosaljiSkor2", PlayerPrefs.GetInt("highscore3", 0));
		#endif
	
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PosaljiSkor3", PlayerPrefs.GetInt("highscore5", 0));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PosaljiSkor3", PlayerPrefs.GetInt("highscore5", 0));
		#endif
	}

	void PrikaziLeaderBoardIzPrveScene()
	{
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PosaljiSkor1", PlayerPrefs.GetInt("highscore1", 0));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PosaljiSkor1", PlayerPrefs.GetInt("highscore1", 0));
		#endif
			
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PosaljiSkor2", PlayerPrefs.GetInt("highscore3", 0));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PosaljiSkor2", PlayerPrefs.GetInt("highscore3", 0));
		#endif
			
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PosaljiSkor3", PlayerPrefs.GetInt("highscore5", 0));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PosaljiSkor3", PlayerPrefs.GetInt("highscore5", 0));
		#endif
			
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PrikaziLeaderbord", 7);		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call ("Prikaziigraci");
		JÖ.Call("PrikaziLeaderbord", 7);
		#endif
	}

	void PosaljiSkor()
	{
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PosaljiSkor1", PlayerPrefs.GetInt("highscore1", 0));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PosaljiSkor1", PlayerPrefs.GetInt("highscore1", 0));
		#endif

		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PosaljiSkor2", PlayerPrefs.GetInt("highscore3", 0));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PosaljiSkor2", PlayerPrefs.GetInt("highscore3", 0));
		#endif

		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PosaljiSkor3", PlayerPrefs.GetInt("highscore5", 0));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("PosaljiSkor3", PlayerPrefs.GetInt("highscore5", 0));
		#endif

		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PrikaziLeaderbord", PlayerPrefs.GetInt("mode",1));		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call ("Prikaziigraci");
		JÖ.Call("PrikaziLeaderbord", PlayerPrefs.GetInt("mode",1));
		#endif

	}

	void PodigniLeaderBoard(object[] rezultat)
	{
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("PrikaziLeaderboard", rezultat[0], rezultat[1]);		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call ("Prikaziigraci");
		JÖ.Call("PrikaziLeaderboard", rezultat[0], rezultat[1]);
		#endif
	}

	// Dugme na Google LogIN-u
	public void KliknutGoogleLogIn()
	{
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("LogujSeNaGoogle");		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("LogujSeNaGoogle");
		#endif
	}

	public void KliknutPrivacy()
	{
		Debug.LogWarning("Kliknut privacy");
		#if UNITY_ANDROID
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jö = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jö.Call("GoToPrivacy");		
			}	
		}
		#endif
		#if UNITY_IPHONE
		JÖ = new IPhoneObject();
		JÖ.Call("GoToPrivacy");
		#endif
	}
}
