/*
 * Receives callbacks from rewarded videos, in-app purchases, rotation ads and promo codes, and
 * turns each into progress saved in PlayerPrefs. Video rewards branch on the shared
 * GirlGameConfigs.currentRewardDetrails, which must be set before the video is shown. Coin rewards
 * mostly go through AddCoinsCallBack, which shows a toast and adds to the "TotalCoins" key.
 * Purchases are matched by product id against the ordered GirlGameConfigs.mee.skus list, so the
 * index order there decides what each product grants. Unlocks write the value 2 to each level or
 * tractor key.
 */
using UnityEngine;
using Prime31;


public class CallBAcksVideoInapps : MonoBehaviour
{

    /// <summary>
    /// With no argument, watchedFully defaults to true, so the call counts as a full watch. Passing
    /// false shows a toast and grants nothing.
    /// </summary>
    public void VideoWatchedCallBacks(bool watchedFully = true)
    {
        Debug.LogError("VideoWatchedCallBacks=" + watchedFully);
        if (!watchedFully)
        {
            GirlGameConfigs.jarToast("Not rewarded..!");
            return;
        }

        // Reward types not matched by any branch below fall through and grant nothing.
        if (GirlGameConfigs.currentRewardDetrails == GTARewardType.coins)
        {
            AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd);
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.videoRewardCoinsDouble)
        {
            // The double reward uses the same base amount. For example, a videoRewardCoinsToAdd of
            // 500 adds 1000 coins.
            AddCoinsCallBack(GirlGameConfigs.mee.videoRewardCoinsToAdd * 2);
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockWeapon ||
                GirlGameConfigs.currentRewardDetrails == GTARewardType.unlockmissions)
        {

        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.fullhealthresume)
        {
            GirlGameConfigs.jarToast("full health not implemented..");
        }
        else if (GirlGameConfigs.currentRewardDetrails == GTARewardType.x2coins)
        {
            // This branch adds a fixed 4000 straight to TotalCoins, without the toast that
            // AddCoinsCallBack shows.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 4000);
        }
    }


    /// <summary>
    /// The product id is compared with the skus entries in order, and the first match wins.
    /// Reaching a later index needs skus to hold that many entries, otherwise the indexer throws.
    /// </summary>
    public void InappSuccessCallBacks(GooglePurchase purchase)
    {
        Debug.LogError("InappSuccessCallBacks");
        if (purchase.productId == GirlGameConfigs.mee.skus[0])
        {
            Debug.Log("Removed Ads.done.");

            // The NoAdsDone key keeps the no-ads state across sessions, while no4Popups applies it
            // to the running session.
            PlayerPrefs.SetString(GirlGameConfigs.NoAdsDone, "true");
            GirlGameConfigs.no4Popups = true;

        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[1])
        {
            Debug.Log("Unlock your product here");
            PlayerPrefs.SetInt("lvl1", 2);
            PlayerPrefs.SetInt("lvl2", 2);
            PlayerPrefs.SetInt("lvl3", 2);
            PlayerPrefs.SetInt("lvl4", 2);
            PlayerPrefs.SetInt("lvl5", 2);
            PlayerPrefs.SetInt("lvl6", 2);
            PlayerPrefs.SetInt("lvl7", 2);
            PlayerPrefs.SetInt("lvl8", 2);
            PlayerPrefs.SetInt("lvl9", 2);
            PlayerPrefs.SetInt("lvl10", 2);
            PlayerPrefs.SetInt("lvl11", 2);
            PlayerPrefs.SetInt("lvl12", 2);
            PlayerPrefs.SetInt("lvl13", 2);
            PlayerPrefs.SetInt("lvl14", 2);
            PlayerPrefs.SetInt("lvl15", 2);


        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[2])
        {
            Debug.Log("Unlock your product here");
            PlayerPrefs.SetInt("Tractor1", 2);
            PlayerPrefs.SetInt("Tractor2", 2);
            PlayerPrefs.SetInt("Tractor3", 2);
            PlayerPrefs.SetInt("Tractor4", 2);
            PlayerPrefs.SetInt("Tractor5", 2);
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[3])
        {
            // This product grants the union of the skus[1] level unlocks and the skus[2] tractor
            // unlocks.
            Debug.Log("Unlock your product here");
            PlayerPrefs.SetInt("Tractor1", 2);
            PlayerPrefs.SetInt("Tractor2", 2);
            PlayerPrefs.SetInt("Tractor3", 2);
            PlayerPrefs.SetInt("Tractor4", 2);
            PlayerPrefs.SetInt("Tractor5", 2);


            PlayerPrefs.SetInt("lvl1", 2);
            PlayerPrefs.SetInt("lvl2", 2);
            PlayerPrefs.SetInt("lvl3", 2);
            PlayerPrefs.SetInt("lvl4", 2);
            PlayerPrefs.SetInt("lvl5", 2);
            PlayerPrefs.SetInt("lvl6", 2);
            PlayerPrefs.SetInt("lvl7", 2);
            PlayerPrefs.SetInt("lvl8", 2);
            PlayerPrefs.SetInt("lvl9", 2);
            PlayerPrefs.SetInt("lvl10", 2);
            PlayerPrefs.SetInt("lvl11", 2);
            PlayerPrefs.SetInt("lvl12", 2);
            PlayerPrefs.SetInt("lvl13", 2);
            PlayerPrefs.SetInt("lvl14", 2);
            PlayerPrefs.SetInt("lvl15", 2);
        }

        else if (purchase.productId == GirlGameConfigs.mee.skus[4])
        {
            // Coin packs add to the stored total. For example, 10000 added to a stored 3000 gives
            // 13000.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 10000);
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[5])
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 50000);
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[6])
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 125000);
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[7])
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 200000);
        }
        else if (purchase.productId == GirlGameConfigs.mee.skus[8])
        {
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 250000);
        }

        else if (purchase.productId == GirlGameConfigs.discountID)
        {
            // A match on discountID only logs and grants nothing.
            Debug.Log("Unlock Pro.done............Discount Rewards hear");
        }

    }

    /// <summary>
    /// Both rotation-ad callbacks only log the current page type.
    /// </summary>
    public void showRotationAds_Start()
    {
        Debug.Log("showRotationAds_Start=" + GirlGameConfigs.currentPageType);
    }
    public void showRotationAds_End()
    {
        Debug.Log("showRotationAds_End = " + GirlGameConfigs.currentPageType);
    }


    public void AddCoinsCallBack(int addedcoins)
    {
        GirlGameConfigs.jarToast("Coins added... " + addedcoins);
        // This is a read-modify-write on TotalCoins. A missing key reads as 0, so a first grant of
        // 200 stores 200.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + addedcoins);
    }


    public void onPromoCodeCallBack(string data)
    {
        if (data == "yes")
        {
            // An empty or absent "IsPromocodeUsed" value means the code is unused. It is set to
            // "Used" on the first success, so a second "yes" gets the already-used toast.
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("IsPromocodeUsed", string.Empty)))
            {
                PlayerPrefs.SetString("IsPromocodeUsed", "Used");
                GirlGameConfigs.jarToast("Successfully Promo Code activated..!");
                // Adding 0 shows the coins toast and leaves the total unchanged.
                AddCoinsCallBack(0);
            }
            else
            {
                GirlGameConfigs.jarToast("Promo Code already used..!");
            }
        }
        else if (data != "PROMO_CODE_PLACEHOLDER")
        {
            GirlGameConfigs.jarToast("Promo Code Invalid..!");
        }
        if (data == "PROMO_CODE_PLACEHOLDER")
        {
            // Writes 550 to UnlockedL. The toast tells the player to leave the menu and return to
            // see the change.
            PlayerPrefs.SetInt("UnlockedL", 550);
            GirlGameConfigs.jarToast("All Level Unlocked...Go to menu and come back..");
        }
    }
}
