/*
 * One click handler shared by the leaderboard, setting-bar, setting and upgrade buttons, with each
 * branch chosen by the GameObject's name. Start adapts the layout for premium players. OnClick
 * reports an event, then opens the matching panel or slides the setting bar; the shown flag
 * remembers the bar's state.
 */
using UnityEngine;

public class SettingBarButtons : MonoBehaviour {
    public GameObject LeaderBoardPanel;
    public GameObject settingBar;
    public GameObject SettingPanel;
    public GameObject upgradePanel;

    public bool shown;

	// Use this for initialization
	void Start () {
        shown = false;
        // Premium players lose the upgrade button, and the setting button moves to x = -164,
        // keeping its y and z.
        if (name == "UpgradeButton" && GameData.isPremium)
        {
            this.gameObject.SetActive(false);
        }
        if (name == "SettingButton" && GameData.isPremium)
        {
            transform.localPosition = new Vector3(-164, transform.localPosition.y, transform.localPosition.z);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        
        if(name == "LeaderBoardButton")
        {
            MunerisController.ReportEvent("@Leaderboard page");
            LeaderBoardPanel.SetActive(true);
        }
        

        if (name == "SettingBarButton")
        {
            // Slide in to x = 30 for premium players or x = -229 otherwise, over 0.1 seconds, and
            // swap the arrow sprite.
            if (!shown)
            {
                if (GameData.isPremium)
                {
                    TweenPosition.Begin(settingBar, 0.1f, new Vector3(30, 0, 0));
                }
                else
                {
                    TweenPosition.Begin(settingBar, 0.1f, new Vector3(-229, 0, 0));
                }
                transform.FindChild("Arrow").GetComponent<UISprite>().spriteName = "btn_arrow_flip";
                shown = !shown;
            }
            else
            {
                // Slide out to x = 500 and restore the plain arrow.
                TweenPosition.Begin(settingBar, 0.1f, new Vector3(500, 0, 0));
                transform.FindChild("Arrow").GetComponent<UISprite>().spriteName = "btn_arrow";
                shown = !shown;
            }
        }

        if (name == "SettingButton")
        {
            MunerisController.ReportEvent("@Setting page");
            // Only non-premium players also report the banner event and get the banner ad.
            if (!GameData.isPremium)
            {
                MunerisController.ReportEvent("banner");
                MunerisController.ShowBannerAd();
            }
            SettingPanel.SetActive(true);
        }
        else if (name == "UpgradeButton")
        {
            MunerisController.ReportEvent("@Upgrade page");
            upgradePanel.SetActive(true);
        }
    }
}
