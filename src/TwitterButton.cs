/*
 * Shares the player's score: a click reports an event, then either shows the login dialog or, when
 * already logged in, fills a popup with the score message. loginSucceeded is attached only while
 * the object is enabled and fills the popup after a login. The popup's post button sends the label
 * text.
 */
using UnityEngine;

public class TwitterButton : MonoBehaviour 
{
	public GameObject twitterPopup;
	public UIInput tweetInput;
	public UILabel tweetLabel;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnEnable()
	{
		TwitterManager.loginSucceededEvent += loginSucceeded;
	}
	
	void OnDisable()
	{
		TwitterManager.loginSucceededEvent -= loginSucceeded;
	}

	void PostScore()
	{
		int score = GameController.instance.score;
		// Rush mode uses message 2 with XX replaced by the score, and other modes use message 1
		// with YY replaced. One hard-coded address in the text is then swapped for another.
		string message = string.Empty;
		if(GameController.instance.currentMode == Mode.Rush)
		{
			message = LocalizationController.Translate("facebook message 2");
			message = message.Replace("XX",score.ToString());
		}
		else
		{
			message = LocalizationController.Translate("facebook message 1");
			message = message.Replace("YY",score.ToString());
		}
		Debug.Log(message);
		message = message.Replace("https://itunes.apple.com/us/app/summa!/id909220745?ls=1&mt=8","https://play.google.com/store/apps/details?id=com.alvavo.google.summa");
		tweetInput.value = message;
		tweetLabel.text = message;
		twitterPopup.SetActive(true);
	}

	void OnClick()
	{
		MunerisController.ReportEvent("Twitter_Clicked");
		if(TwitterAndroid.isLoggedIn())
		{
			Debug.Log("Twitter logged in");
			PostScore();
		}
		else
		{
			Debug.Log("Twitter NOT logged in");
			TwitterAndroid.showLoginDialog();
		}
	}

	void loginSucceeded(string username)
	{
		Debug.Log("Twitter Logged in!");
		PostScore();
	}

	public void OnPostButtonClick()
	{
		Debug.Log(tweetLabel.text);
		// Posts tweetLabel's text, then hides the navigation bar and closes the popup.
		TwitterAndroid.postStatusUpdate(tweetLabel.text);
		ImmersiveModeEnabler.instance.HideNavigationBar();
		twitterPopup.SetActive(false);
	}

	public void OnPostCancelButtonClick()
	{
		twitterPopup.SetActive(false);
	}
}
