/*
 * Shows the rate-us dialog at most once per trigger, using a separate persisted flag for
 * challenges and for rounds.
 */
using UnityEngine;

public class RateUsController : MonoBehaviour
{
    public static void CheckChallengeRateUs()
    {
        // The flag is set after opening, so later calls return without showing the dialog.
        if (!GameData.IsOpenedChallengeRateUs)
        {
            PopUpController.OpenRateUsDialog();
            GameData.IsOpenedChallengeRateUs = true;
        }
    }

    public static void CheckRoundRateUs()
    {
        if (!GameData.IsOpenedRoundRateUs)
        {
            PopUpController.OpenRateUsDialog();
            GameData.IsOpenedRoundRateUs = true;
        }
    }
}
