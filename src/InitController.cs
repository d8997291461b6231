/*
 * Initialises the Twitter plugin with the inspector-set key and secret on start, and adds an
 * editor context-menu command that clears all PlayerPrefs.
 */
using UnityEngine;

public class InitController : MonoBehaviour
{
    public string twitterKey = "YOUR_TWITTER_CONSUMER_KEY";
    public string twitterSecret = "YOUR_TWITTER_CONSUMER_SECRET";
    // Use this for initialization
    void Start()
    {
        TwitterAndroid.init(twitterKey, twitterSecret);
    }

    [ContextMenu("Delete Save")]
    void DeleteSave()
    {
        PlayerPrefs.DeleteAll();
    }
}
