/*
 * Records the finishing of a level. It saves the global PlayMaker numMotes value to PlayerPrefs,
 * grants an achievement tied to the current build index, and raises the saved next-level index. It
 * can also load a named scene, and it sends a GameAnalytics design event that buckets the ending
 * mote count. UpdateLevelProgress runs these steps in a fixed order and is the only caller of the
 * other methods.
 */
using GameAnalyticsSDK;
using HutongGames.PlayMaker;
using UnityEngine;

public class LevelComplete : MonoBehaviour
{
    /// <summary>
    /// When true, nextLevelToLoad is loaded by scene name after progress is saved.
    /// </summary>
    public bool loadNextLevel;

    public string nextLevelToLoad;

    /// <summary>
    /// Extra levels to unlock past the next one; 0 unlocks just the following build index.
    /// </summary>
    public int levelsToSkip;

    private void UpdateLevelProgress()
    {
        SaveMotes();
        AwardAchievementIfNeeded();
        SaveCurrentLevelProgress(levelsToSkip);

        if (loadNextLevel)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(nextLevelToLoad);
        }

        // LoadScene finishes on a later frame, so the active scene name read here is still the
        // completed level's.
        RecordEndingMoteBalance();
    }

    private void RecordEndingMoteBalance()
    {
        // Reads the same global counter SaveMotes stored. A count above 999 matches no bucket, so
        // the event id ends in a colon with no range.
        int moteCount = FsmVariables.GlobalVariables.GetFsmInt("numMotes").Value;
        string moteRange = string.Empty;

        // Limits are checked in ascending order, so a count lands in the first range it does not
        // exceed. For example, 63 fails <= 50 and matches <= 75, giving 51-75. A negative count
        // falls into 0-10.
        if (moteCount <= 10)
        {
            moteRange = "0-10";
        }
        else if (moteCount <= 20)
        {
            moteRange = "11-20";
        }
        else if (moteCount <= 30)
        {
            moteRange = "21-30";
        }
        else if (moteCount <= 40)
        {
            moteRange = "31 - 40";
        }
        else if (moteCount <= 50)
        {
            moteRange = "41-50";
        }
        else if (moteCount <= 75)
        {
            moteRange = "51-75";
        }
        else if (moteCount <= 100)
        {
            moteRange = "76-100";
        }
        else if (moteCount <= 125)
        {
            moteRange = "101-125";
        }
        else if (moteCount <= 150)
        {
            moteRange = "126-150";
        }
        else if (moteCount <= 200)
        {
            moteRange = "151-200";
        }
        else if (moteCount <= 250)
        {
            moteRange = "201-250";
        }
        else if (moteCount <= 300)
        {
            moteRange = "251-300";
        }
        else if (moteCount <= 400)
        {
            moteRange = "301-400";
        }
        else if (moteCount <= 500)
        {
            moteRange = "401-500";
        }
        else if (moteCount <= 750)
        {
            moteRange = "501-750";
        }
        else if (moteCount <= 999)
        {
            moteRange = "751-999";
        }

        string levelName = "LevelNum" + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        // For example, a scene named 7 with 63 motes gives EndingMoteBalance:LevelNum7:51-75. The
        // colons split the id into GameAnalytics design event levels.
        string eventId = "EndingMoteBalance:" + levelName + ":" + moteRange;
        Debug.Log("Hint analytics line " + eventId);

        GameAnalytics.NewDesignEvent(eventId);
    }

    private void SaveMotes()
    {
        int numMotes = FsmVariables.GlobalVariables.GetFsmInt("numMotes").Value;
        Debug.Log("Saving motes to be " + numMotes);

        PlayerPrefs.SetInt(Constants.numberOfMotes, numMotes);
    }

    private void SaveCurrentLevelProgress(int levelsToSkip)
    {
        // The build index of the level just completed, stored under levelLoadedFrom.
        int level = UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
        PlayerPrefs.SetInt(Constants.levelLoadedFrom, level);

        // GetInt returns 0 for an unset key, so a first completion that gives a positive index
        // saves it.
        int currentNextLevel = PlayerPrefs.GetInt(Constants.nextLevelToLoad);
        int levelToSet = level + levelsToSkip + 1;
        Debug.Log("New next level is " + levelToSet);

        // The stored value only ever rises, so replaying an earlier level never lowers progress.
        // For example, with 8 stored, finishing index 4 with levelsToSkip 0 gives 5 and saves
        // nothing, while levelsToSkip 4 gives 9 and saves it.
        if (levelToSet > currentNextLevel)
        {
            Debug.Log("Saving new next level " + levelToSet);
            PlayerPrefs.SetInt(Constants.nextLevelToLoad, levelToSet);
        }
    }

    private void AwardAchievementIfNeeded()
    {
        var sceneBuildIndex = UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
        // Build indices 8 and 19, and any index below 2 or above 21, award nothing.
        if (sceneBuildIndex == 2)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Locksmith);
        }
        else if (sceneBuildIndex == 3)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Framed);
        }
        else if (sceneBuildIndex == 4)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Treehouse);
        }
        else if (sceneBuildIndex == 5)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Keycard);
        }
        else if (sceneBuildIndex == 6)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Key);
        }
        else if (sceneBuildIndex == 7)
        {
            AchievementManager.CompleteAchievement(AchievementManager.ArtHistory);
        }
        else if (sceneBuildIndex == 9)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Suspicious);
        }
        else if (sceneBuildIndex == 10)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Daily);
        }
        else if (sceneBuildIndex == 11)
        {
            AchievementManager.CompleteAchievement(AchievementManager.ThePlotThickens);
        }
        else if (sceneBuildIndex == 12)
        {
            AchievementManager.CompleteAchievement(AchievementManager.NewInformation);
        }
        else if (sceneBuildIndex == 13)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Commands);
        }
        else if (sceneBuildIndex == 14)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Trust);
        }
        else if (sceneBuildIndex == 15)
        {
            AchievementManager.CompleteAchievement(AchievementManager.PlainSight);
        }
        else if (sceneBuildIndex == 16)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Purified);
        }
        else if (sceneBuildIndex == 17)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Locker);
        }
        else if (sceneBuildIndex == 18)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Gps);
        }
        else if (sceneBuildIndex == 20)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Decrypted);
        }
        else if (sceneBuildIndex == 21)
        {
            AchievementManager.CompleteAchievement(AchievementManager.Guilty);
        }
    }
}
