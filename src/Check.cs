/*
 * Shows the house ad menu instead of the store menu when Android reports no launch intent for a
 * package. IsAppInstalled asks the current activity's package manager, and ShowMyAd acts on its
 * answer.
 */
using UnityEngine;

public class Check : MonoBehaviour {
	public GameObject myad_menu;
	public GameObject store_menu;

	void Start () {
	
	}
	

	void Update () {
	
	}


	bool IsAppInstalled (string bundleID)
	{
		using AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		using AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
		using AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
		
		Debug.Log(" ********LaunchOtherApp ");
		
		AndroidJavaObject launchIntent = null;
		
		try{
			launchIntent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage",bundleID);    
		}
		catch (System.Exception e)      
		{
		}  
		// A null intent, including one left null after a caught exception, counts as not
		// installed.
		if(launchIntent == null){
			return false;
		}  
		else{
			launchIntent.Dispose();
			return true;
		}
	}

	public void ShowMyAd() {
		// While the app isn't installed, its house ad shows in place of the store menu.
		if (!IsAppInstalled ("com.example.app")) {
			myad_menu.SetActive(true);
			store_menu.SetActive(false);
		}
	}
}
