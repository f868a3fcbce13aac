/// <summary>
/// Holds the player's own ranking data, assigned from outside through myRankData. Reputation reads
/// return 0 while it is null, and added reputation goes to myRankData when present, otherwise to
/// the Player held by PlayerDataManager. Challenges left are times minus battleTimes, e.g. 5 and 2
/// give 3; that and ChangeMyBattleTimes need myRankData set.
/// </summary>
public class RankingListDataManager
{
    public RankingListDataManager()
    {

    }

    private static RankingListDataManager instance = null;

    public static RankingListDataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new RankingListDataManager();
        }
        return instance;
    }

    public MyRankData myRankData { get; set; }
    public int GetMyReputation()
    {
        if (myRankData == null)
        {
            return 0;
        }

        return myRankData.reputation;
    }

    public void AddMyReputation(int reputation)
    {
        if (myRankData != null)
        {
            myRankData.reputation = myRankData.reputation + reputation;
        }
        else
        {
            PlayerDataManager.GetInstance().GetPlayerInfo().reputation = PlayerDataManager.GetInstance().GetPlayerInfo().reputation + reputation;
        }
    }

    public int GetLeftChallengeTime()
    {
        return myRankData.times - myRankData.battleTimes;
    }

    public void ChangeMyBattleTimes(int value)
    {
        myRankData.battleTimes = value;
    }
    public MTZZBattle pvpBattleData;
}
