// Stand-in for UnityEngine.Debug (Unity engine): logging into a public list and the console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>Every message logged (Log, LogWarning, LogError), in order.</summary>
        public static readonly List<string> logs = new List<string>();
        /// <summary>Set false to keep the console quiet.</summary>
        public static bool toConsole = true;

        static string Text(object message) => message == null ? "Null" : message.ToString();

        static void Write(string kind, string text)
        {
            logs.Add(text);
            if (toConsole) Console.WriteLine(kind + text);
        }

        public static void Log(object message) => Write("", Text(message));
        public static void LogWarning(object message) => Write("Warning: ", Text(message));
        public static void LogError(object message) => Write("Error: ", Text(message));
        public static void LogException(Exception exception) => LogError(exception.ToString());

        internal static void ResetState() => logs.Clear();
    }
}
