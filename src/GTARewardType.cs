/// <summary>
/// Kind of reward on offer, set before a rewarded video's callback runs.
/// </summary>
public enum GTARewardType
{
    coins,
    videoRewardCoinsDouble,
    unlockWeapon,
    unlockmissions,
    fullhealthresume,
    x2coins
}
