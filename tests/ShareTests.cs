/*
 * Starts a game in a given mode with a score and checks the share buttons. Facebook posts a feed
 * whose message depends on the mode and posts nothing when login fails. Twitter fills a popup,
 * then posts the label text and hides the navigation bar. The Facebook manager's pause handling
 * and its survival across level loads are also checked.
 */
using Muneris.AppEvent;
using Muneris.Facebook;
using UnityEngine;
using Xunit;

public class ShareTests : SceneTest
{
	static void Game(Mode mode, int score)
	{
		PlayerPrefs.SetInt("PlayMode", (int)mode);
		GameController game = Add<GameController>("Game");
		Host.Frame(0);
		// The score is set only after the game has run its first frame.
		game.score = score;
	}

	[Fact]
	public void FacebookSignsInThenPostsTheScoreInTheModesMessage()
	{
		Game(Mode.Rush, 42);
		FbButton button = Add<FbButton>("Facebook");
		Host.Frame(0);
		Click(button);
		Assert.Equal("feed", Facebook.shownDialog);
		Assert.Equal("Linked Sums", Facebook.shownParameters["caption"]);
		Assert.Equal("I cleared the numbers in 42 seconds in Linked Sums. Can you beat me?", Facebook.shownParameters["description"]);
		Assert.Contains("Facebook_Clicked", AppEvent.reported);

		// Switching the mode on the running instance changes the next message without a rebuild.
		GameController.instance.currentMode = Mode.Sum;
		Facebook.shownDialog = null;
		Click(button);
		Assert.Equal("feed", Facebook.shownDialog);
		Assert.Equal("I scored 42 points in Linked Sums. Can you beat me?", Facebook.shownParameters["description"]);
	}

	[Fact]
	public void AFailedFacebookLoginPostsNothing()
	{
		Game(Mode.Rush, 42);
		FbButton button = Add<FbButton>("Facebook");
		Host.Frame(0);
		Facebook.loginFails = true;
		Click(button);
		Assert.Null(Facebook.shownDialog);
	}

	[Fact]
	public void TwitterSignsInThenPostsTheLabelFromItsPopup()
	{
		// The init controller is expected to set the Twitter key. The immersive enabler is needed
		// for the navigation bar check after posting.
		Add<InitController>("Init");
		Add<ImmersiveModeEnabler>("Immersive");
		Game(Mode.Sum, 17);
		Assert.Equal("YOUR_TWITTER_CONSUMER_KEY", TwitterAndroid.consumerKey);
		TwitterButton button = Add<TwitterButton>("Twitter");
		button.twitterPopup = Panel("Popup");
		button.tweetInput = Add<UIInput>("Input");
		button.tweetLabel = Add<UILabel>("Tweet");
		Host.Frame(0);

		Click(button);
		Assert.True(button.twitterPopup.activeSelf);
		Assert.Equal("I scored 17 points in Linked Sums. Can you beat me?", button.tweetLabel.text);
		Assert.Equal(button.tweetLabel.text, button.tweetInput.value);
		// The input is filled from the label, but the post sends the label's current text, which
		// here is the edited "Edited".
		button.tweetLabel.text = "Edited";
		button.OnPostButtonClick();
		Assert.Equal("Edited", TwitterAndroid.postedStatus);
		Assert.True(ImmersiveModeEnabler.instance.navigationBarHidden);
		Assert.False(button.twitterPopup.activeSelf);

		Click(button);
		button.OnPostCancelButtonClick();
		Assert.False(button.twitterPopup.activeSelf);
		// With the button disabled, a login callback no longer reopens its popup.
		button.enabled = false;
		TwitterAndroid.showLoginDialog();
		Assert.False(button.twitterPopup.activeSelf);
	}

	[Fact]
	public void TheFacebookOverlayPausesTheGameAndItsManagerOutlivesLevelLoads()
	{
		FBManager manager = Add<FBManager>("FBManager");
		manager.enabled = false;
		GameObject other = new GameObject("Other");
		Host.Frame(0);
		manager.gameObject.SendMessage("SetInit");
		Assert.True(manager.enabled);
		Host.Frame(0);
		// The game is paused while the overlay hides the game and resumed when it shows again.
		manager.gameObject.SendMessage("OnHideUnity", false);
		Assert.Equal(0f, Time.timeScale);
		manager.gameObject.SendMessage("OnHideUnity", true);
		Assert.Equal(1f, Time.timeScale);

		Application.LoadLevel("Rush");
		Host.Frame(0);
		// After loading Rush the manager still exists while "Other" is gone. Unity objects compare
		// as false once destroyed.
		Assert.True(manager);
		Assert.False(other);
	}
}
