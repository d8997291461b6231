/*
 * A Facebook share button: a click logs an event, then either posts the current score through a
 * feed dialog or starts a read login whose success callback posts it. It registers for Muneris
 * callbacks in Start and removes them in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using Muneris;
using Muneris.Facebook;

public class FbButton : MonoBehaviour, IMunerisCallback, IFacebookSessionCallback{
	public GameObject controller;

	// Use this for initialization
	void Start () {
		Muneris.Muneris.AddCallback(this, new string[0]);
	}
	
	void OnDestroy(){
		Muneris.Muneris.RemoveCallback(this, new string[0]);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// When focus returns outside the editor, the navigation bar is hidden again.
	/// </summary>
	void OnApplicationFocus(bool focusStatus){
		if(!focusStatus)
			return;
		
		if(!Application.isEditor)
			ImmersiveModeEnabler.instance.HideNavigationBar();
	}
	
	void PostScore(){
		int score = GameController.instance.score;
		string message = string.Empty;
		
		// Rush fills XX in its text; every other mode fills YY.
		if(GameController.instance.currentMode == Mode.Rush){
			message = LocalizationController.Translate("facebook message 2");
			message = message.Replace("XX", score.ToString());
		}
		else{
			message = LocalizationController.Translate("facebook message 1");
			message = message.Replace("YY", score.ToString());
		}
		
		Hashtable paramaters = new Hashtable();
		paramaters.Add("caption", LocalizationController.Translate("App Name"));
		// Replaces a store link inside the translated message with the Google Play link that is
		// also used as the post's link.
		message = message.Replace("https://itunes.apple.com/us/app/summa!/id909220745?ls=1&mt=8", "https://play.google.com/store/apps/details?id=com.alvavo.google.summa");
		paramaters.Add ("link", "https://play.google.com/store/apps/details?id=com.alvavo.google.summa");
		
		paramaters.Add("description", message);
		
		// No callback table is passed, so the dialog's result is not handled here.
		Hashtable cb = null;	//callback
		Muneris.Facebook.Facebook.ShowDialog("feed", paramaters, cb);
	}
	
	void OnClick(){
		MunerisController.ReportEvent("Facebook_Clicked");
		
		if(Muneris.Facebook.Facebook.IsLoggedIn()){
			Debug.Log("Facebook logged in");
			PostScore();
		}
		else{
			Debug.Log("Facebook NOT logged in");
			Muneris.Facebook.Facebook.LoginForRead();
		}
	}
	
	/// <summary>
	/// Only a login with no exception goes on to posting; a failure does nothing.
	/// </summary>
	public void OnFacebookLogin(FacebookSessionException exception){
		if(exception == null){
			PostScore();
		}
	}
	
	public void OnFacebookLogout(FacebookSessionException exception){
	}	
}
