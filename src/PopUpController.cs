/*
 * Opens and closes the premium, assist and rate-us dialogs. Static openers let other classes reach
 * them through a single instance registered in Awake. Buttons route to a purchase, to the
 * statistics panel, to a store page, or to the next scene, and assist continues go to Tutorial on
 * first use and Rush afterwards. IsOnPopupUpgrade lets a caller hand off to whichever premium
 * dialog is open and learn whether one handled it.
 */
using UnityEngine;

public class PopUpController : MonoBehaviour
{
    /// <summary>
    /// Written in Awake. The static openers throw if called before any instance has woken.
    /// </summary>
    private static PopUpController instance;
    public GameObject challengePremiumDialog;
    public GameObject statPremiumDialog;
    public GameObject assistPremiumDialog;
    public GameObject rateUsDialog;

    public PopUpController()
    {
    }

    public void Awake()
    {
        instance = this;
    }

    public void Update()
    {
    }

    #region dialog action

    public static void OpenChallengeDialog()
    {
        instance.challengePremiumDialog.SetActive(true);
    }

    public static void OpenStatPremiumDialog()
    {
        instance.statPremiumDialog.SetActive(true);
    }

    public static void OpenAssistPremiumDialog()
    {
        instance.assistPremiumDialog.SetActive(true);
    }

    public static void OpenRateUsDialog()
    {
        instance.rateUsDialog.SetActive(true);
    }

    public void DismissChallengeDialog()
    {
        challengePremiumDialog.SetActive(false);
    }

    public void DismissStatPremiumDialog()
    {
        statPremiumDialog.SetActive(false);
    }

    public void DismissAssistPremiumDialog()
    {
        assistPremiumDialog.SetActive(false);
    }

    public void DismissRateUsDialog()
    {
        rateUsDialog.SetActive(false);
    }

    #endregion

    public void OnUpgradeButtonPressed()
    {
        MunerisController.Purchase("premiumpack1");
    }

    /// <summary>
    /// Closes the dialog, shows statistics and reports a "featured" event.
    /// </summary>
    public void OnViewAdButtonPressed()
    {
        DismissStatPremiumDialog();
        GameController.instance.ShowStatisticPanel();
        MunerisController.ReportEvent("featured");
    }

    public void OnRateButtonPressed()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.alvavo.google.summa");
        DismissRateUsDialog();
    }

    public static void OnUpgradeViewAd()
    {
        instance.DismissStatPremiumDialog();
        GameController.instance.ShowStatisticPanel();
    }

    public void OnAssistContinueButtonPressed()
    {
        DismissAssistPremiumDialog();
        // Clears the assist flag before leaving, so the next scene starts without assist.
        GameData.isAssist = false;
        // The multiples tutorial is shown once: the flag is set and PlayerPrefs "IsTutorial" is
        // zeroed before the Tutorial scene loads, and later runs go to Rush.
        if (!GameData.isReadMultipleTutor)
        {
            GameData.isReadMultipleTutor = true;
            PlayerPrefs.SetInt("IsTutorial", 0);
            Application.LoadLevel("Tutorial");
        }
        else
        {
            Application.LoadLevel("Rush");
        }
    }

    /// <summary>
    /// Same tutorial-or-Rush routing as the continue button, but the assist flag is left untouched.
    /// </summary>
    public static void OnUpgradeAssistViewAd()
    {
        instance.DismissAssistPremiumDialog();
        if (!GameData.isReadMultipleTutor)
        {
            GameData.isReadMultipleTutor = true;
            PlayerPrefs.SetInt("IsTutorial", 0);
            Application.LoadLevel("Tutorial");
        }
        else
        {
            Application.LoadLevel("Rush");
        }
    }

    /// <summary>
    /// Checks the dialogs in a fixed order and acts on the first active one: challenge loads
    /// HomePage, stats shows statistics, and assist loads the next scene. It returns false when
    /// there is no instance or no premium dialog is open, and the rate-us dialog is not considered.
    /// </summary>
    public static bool IsOnPopupUpgrade()
    {
        if (instance == null)
            return false;
        if (instance.challengePremiumDialog.activeSelf)
        {
            Application.LoadLevel("HomePage");
            return true;
        }
        else if (instance.statPremiumDialog.activeSelf)
        {
            OnUpgradeViewAd();
            return true;
        }
        else if (instance.assistPremiumDialog.activeSelf)
        {
            OnUpgradeAssistViewAd();
            return true;
        }


        return false;
    }
}
