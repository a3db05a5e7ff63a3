/*
 * Each test builds the same callback object as the example host, with GirlGameConfigs added first.
 * Console.Out is redirected to a buffer, so messages logged through Debug.Log can be checked.
 * PlayerPrefs and the GirlGameConfigs statics are not reset between tests, so coin results are
 * measured as changes in "TotalCoins", not as totals. xUnit creates a new instance per test, so
 * each test gets its own object and writer.
 */
using System;
using System.IO;
using Prime31;
using UnityEngine;
using Xunit;

public class CallBAcksVideoInappsTests
{
    GameObject callBacksObject = new GameObject("CallBAcksVideoInapps");
    CallBAcksVideoInapps callBacks;
    StringWriter output = new StringWriter();

    public CallBAcksVideoInappsTests()
    {
        callBacksObject.AddComponent<GirlGameConfigs>();
        callBacks = callBacksObject.AddComponent<CallBAcksVideoInapps>();
        // The stub's Debug.Log writes to Console.Out, so every message from here on lands in
        // output.
        Console.SetOut(output);
    }

    /// <summary>
    /// The stored balance carries over from earlier tests, so this returns only the change. For
    /// example, 1000 before and 1500 after gives 500.
    /// </summary>
    int CoinsAddedBy(Action action)
    {
        int before = PlayerPrefs.GetInt("TotalCoins");
        action();
        return PlayerPrefs.GetInt("TotalCoins") - before;
    }

    [Fact]
    public void DontDestroyOnLoadKeepsItsGameObject()
    {
        // AddComponent runs Awake at once, so the new component must register its GameObject, not
        // itself, in keptAcrossLoads.
        callBacksObject.AddComponent<DontDestroyOnLoad>();
        Assert.Contains(callBacksObject, UnityEngine.Object.keptAcrossLoads);
    }

    [Fact]
    public void VideoRewardAddsTheCoinsOfTheRewardOnOffer()
    {
        int reward = GirlGameConfigs.mee.videoRewardCoinsToAdd;
        GirlGameConfigs.currentRewardDetrails = GTARewardType.coins;
        // Passing false means not rewarded: no coins are added and the refusal is logged.
        Assert.Equal(0, CoinsAddedBy(() => callBacks.VideoWatchedCallBacks(false)));
        Assert.Contains("Not rewarded..!", output.ToString());
        // With no argument the reward is granted, as with true.
        Assert.Equal(reward, CoinsAddedBy(() => callBacks.VideoWatchedCallBacks()));
        GirlGameConfigs.currentRewardDetrails = GTARewardType.videoRewardCoinsDouble;
        // videoRewardCoinsDouble grants twice videoRewardCoinsToAdd, so 500 gives 1000, while
        // x2coins below grants a fixed 4000.
        Assert.Equal(reward * 2, CoinsAddedBy(() => callBacks.VideoWatchedCallBacks(true)));
        GirlGameConfigs.currentRewardDetrails = GTARewardType.x2coins;
        Assert.Equal(4000, CoinsAddedBy(() => callBacks.VideoWatchedCallBacks(true)));
    }

    [Fact]
    public void PurchaseGrantsWhatItsProductSells()
    {
        string[] skus = GirlGameConfigs.mee.skus;
        // The test indexes skus, so it relies on their order: 0 is "remove_ads", 3 is "unlock_all"
        // and 6 is "coins_125000".
        callBacks.InappSuccessCallBacks(new GooglePurchase { productId = skus[0] });
        Assert.Equal("true", PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone, string.Empty));
        Assert.True(GirlGameConfigs.no4Popups);
        callBacks.InappSuccessCallBacks(new GooglePurchase { productId = skus[3] });
        Assert.Equal(2, PlayerPrefs.GetInt("lvl15"));
        Assert.Equal(2, PlayerPrefs.GetInt("Tractor5"));
        Assert.Equal(125000, CoinsAddedBy(() => callBacks.InappSuccessCallBacks(new GooglePurchase { productId = skus[6] })));
    }

    [Fact]
    public void PromoCodeActivatesOnceAndRefusesOtherText()
    {
        // A second "yes" gets the already-used message, so activation is remembered between calls.
        callBacks.onPromoCodeCallBack("yes");
        Assert.Contains("Successfully Promo Code activated..!", output.ToString());
        callBacks.onPromoCodeCallBack("yes");
        Assert.Contains("Promo Code already used..!", output.ToString());
        // This exact text is accepted: it sets UnlockedL to 550 and logs no invalid message, while
        // "no" is refused.
        callBacks.onPromoCodeCallBack("PROMO_CODE_PLACEHOLDER");
        Assert.Equal(550, PlayerPrefs.GetInt("UnlockedL"));
        Assert.DoesNotContain("Promo Code Invalid..!", output.ToString());
        callBacks.onPromoCodeCallBack("no");
        Assert.Contains("Promo Code Invalid..!", output.ToString());
    }

    [Fact]
    public void RotationAdNoticesNameThePage()
    {
        // The page type is read when each call runs and appears in both notices, with different
        // spacing around '='.
        GirlGameConfigs.currentPageType = "menu";
        callBacks.showRotationAds_Start();
        callBacks.showRotationAds_End();
        Assert.Contains("showRotationAds_Start=menu", output.ToString());
        Assert.Contains("showRotationAds_End = menu", output.ToString());
    }

    [Fact]
    public void AddCoinsCallBackAddsAndToastsTheCoins()
    {
        // The coins added equal the argument, and the toast reaches output because jarToast logs
        // it through Debug.Log.
        Assert.Equal(250, CoinsAddedBy(() => callBacks.AddCoinsCallBack(250)));
        Assert.Contains("Coins added... 250", output.ToString());
    }
}
