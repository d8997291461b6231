using UnityEngine;

public class FBManager : MonoBehaviour {


	// Use this for initialization
    public FBManager()
    {
    }

    void SetInit()
    {
        Debug.Log("SetInit");
        enabled = true; // "enabled" is a property inherited from MonoBehaviour
    }

    /// <summary>
    /// While the overlay hides the game, timeScale 0 freezes deltaTime-driven motion such as
    /// EffectBox spin. Showing the game again sets it back to exactly 1, so any other slow-motion
    /// value is lost.
    /// </summary>
    void OnHideUnity(bool isGameShown)
    {
        Debug.Log("OnHideUnity");
        if (!isGameShown)
        {
            // pause the game - we will need to hide
            Time.timeScale = 0;
        }
        else
        {
            // start the game back up - we're getting focus again
            Time.timeScale = 1;
        }
    }

	void Start () {
        // The manager survives scene loads, such as the "Rush" load, so this callback stays
        // attached.
        DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
