// Stand-in for the Unity player's frame loop (host): the per-frame and reset hooks of the other stand-ins.
namespace UnityEngine
{
    public static partial class Host
    {
        static partial void BeforeUpdate()
        {
            InputEventNS.InputEvent.Dispatch();
        }

        static partial void ResetOtherStubs()
        {
            InputEventNS.InputEvent.ResetState();
            HutongGames.PlayMaker.FsmVariables.ResetState();
            I2.Loc.LocalizationManager.ResetState();
            Soomla.Store.SoomlaStore.ResetState();
            GameAnalyticsSDK.GameAnalytics.ResetState();
            Facebook.Unity.FB.ResetState();
            OneSignal.ResetState();
            Social.ResetState();
            AudioSource.ResetState();
            Random.ResetState();
        }
    }
}
