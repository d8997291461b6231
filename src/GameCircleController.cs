/*
 * Subscribes to the GameCircle service events on Awake and, once the service is ready, prompts a
 * signed-out player to sign in.
 */
using UnityEngine;

public class GameCircleController : MonoBehaviour {
	
	void Awake () {
		AGSClient.ServiceReadyEvent += OnGameCircleServiceReady;
		AGSClient.ServiceNotReadyEvent += OnGameCircleServiceNotReady;
	}
	
	void OnGameCircleServiceReady() {
		Debug.Log("Game Circle Service Ready: ");
		
		if (!AGSPlayerClient.IsSignedIn()) {
			AGSClient.ShowSignInPage();
		}
	}
	
	void OnGameCircleServiceNotReady(string reason) {
		Debug.Log("Game Circle Service Not Ready: " + reason );
	}
	
	/// <summary>
	/// Each call takes one step: it starts the service when it is not ready, and the ready event
	/// then offers sign-in. A signed-out player gets the sign-in page, and only a signed-in player
	/// sees the leaderboards.
	/// </summary>
	public static void ShowLeaderboard() {
		if(!AGSClient.IsServiceReady()) {
			AGSClient.Init(true, true, false);
		}
		else {
			if(!AGSPlayerClient.IsSignedIn()) {
				AGSClient.ShowSignInPage();
			}
			else {
				AGSLeaderboardsClient.ShowLeaderboardsOverlay();
			}
		}
	}
}
