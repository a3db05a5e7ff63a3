using UnityEngine;

public class GirlGameConfigs : MonoBehaviour
{
    public static GirlGameConfigs mee;
    public static GTARewardType currentRewardDetrails;
    public static string currentPageType;
    public static bool no4Popups;
    public static string NoAdsDone = "NoAdsDone";
    public static string discountID = "discount_offer";

    public int videoRewardCoinsToAdd = 500;
    public string[] skus =
    {
        "remove_ads",
        "unlock_all_levels",
        "unlock_all_tractors",
        "unlock_all",
        "coins_10000",
        "coins_50000",
        "coins_125000",
        "coins_200000",
        "coins_250000"
    };

    void Awake()
    {
        mee = this;
    }

    // Shows the player a toast through the Android plugin; with no Android device here, it logs the message.
    public static void jarToast(string message)
    {
        Debug.Log(message);
    }
}
