using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Achievement ids and their reporting through Unity's Social API.
/// </summary>
public static class AchievementManager
{
    public const string Locksmith = "achievement_locksmith";
    public const string Framed = "achievement_framed";
    public const string Treehouse = "achievement_treehouse";
    public const string Keycard = "achievement_keycard";
    public const string Key = "achievement_key";
    public const string ArtHistory = "achievement_art_history";
    public const string Suspicious = "achievement_suspicious";
    public const string Daily = "achievement_daily";
    public const string ThePlotThickens = "achievement_the_plot_thickens";
    public const string NewInformation = "achievement_new_information";
    public const string Commands = "achievement_commands";
    public const string Trust = "achievement_trust";
    public const string PlainSight = "achievement_plain_sight";
    public const string Purified = "achievement_purified";
    public const string Locker = "achievement_locker";
    public const string Gps = "achievement_gps";
    public const string Decrypted = "achievement_decrypted";
    public const string Guilty = "achievement_guilty";

    public static void CompleteAchievement(string achievementId)
    {
        Social.ReportProgress(achievementId, 100.0, success => {
            Debug.Log("Achievement " + achievementId + (success ? " reported" : " not reported"));
        });
    }

    /// <summary>
    /// The major hint's titleKey is the id of its achievement. It is completed once the hint's
    /// last line is completed; the hint is looked up among the active scene's hints.
    /// </summary>
    public static void TryCompleteAchievementForSubhint(int majorHintID, int minorHintID)
    {
        MajorHint[] hints = HintsDataManager.Instance.GetMajorHintsForScene(SceneManager.GetActiveScene().name);
        MajorHint major = hints[majorHintID];
        if (major.Completed())
        {
            Debug.Log("Hint group " + majorHintID + " finished at line " + minorHintID);
            CompleteAchievement(major.titleKey);
        }
    }
}
