// Stand-in for GameAnalyticsSDK.GameAnalytics (GameAnalytics SDK): records and logs the events.
using System.Collections.Generic;
using UnityEngine;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        // Design event ids in order; designEventValues holds each one's value (null when none).
        public static readonly List<string> designEvents = new List<string>();
        public static readonly List<float?> designEventValues = new List<float?>();
        // Business events as "currency amount itemType itemId cartType".
        public static readonly List<string> businessEvents = new List<string>();

        public static void NewDesignEvent(string eventName)
        {
            Design(eventName, null);
        }

        public static void NewDesignEvent(string eventName, float eventValue)
        {
            Design(eventName, eventValue);
        }

        static void Design(string eventName, float? eventValue)
        {
            designEvents.Add(eventName);
            designEventValues.Add(eventValue);
            Debug.Log("GameAnalytics design event " + eventName + (eventValue.HasValue ? " = " + eventValue.Value : ""));
        }

        public static void NewBusinessEvent(string currency, int amount, string itemType, string itemId, string cartType)
        {
            string entry = currency + " " + amount + " " + itemType + " " + itemId + " " + cartType;
            businessEvents.Add(entry);
            Debug.Log("GameAnalytics business event " + entry);
        }

        internal static void ResetState()
        {
            designEvents.Clear();
            designEventValues.Clear();
            businessEvents.Clear();
        }
    }
}
