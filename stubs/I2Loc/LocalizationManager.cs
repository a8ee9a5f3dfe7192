// Stand-in for I2.Loc.LocalizationManager (I2 Localization): languages and terms from the "I2Languages" CSV resource.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace I2.Loc
{
    public delegate void OnLocalizeCallback();

    public static class LocalizationManager
    {
        public static event OnLocalizeCallback OnLocalizeEvent;

        static List<string> languages;
        static Dictionary<string, string[]> terms; // "Category/Term" -> one translation per language
        static string currentLanguage;

        /// <summary>Starts at the first language of the sheet; setting a new known language raises OnLocalizeEvent.</summary>
        public static string CurrentLanguage
        {
            get { Load(); return currentLanguage; }
            set
            {
                Load();
                if (!languages.Contains(value))
                {
                    Debug.LogWarning("LocalizationManager: unknown language " + value);
                    return;
                }
                if (value == currentLanguage) return;
                // The choice is kept only in this static field, while I2 itself also saves the
                // selected language to PlayerPrefs for the next run.
                currentLanguage = value;
                OnLocalizeEvent?.Invoke();
            }
        }

        public static List<string> GetAllLanguages()
        {
            Load();
            return new List<string>(languages);
        }

        /// <summary>The term's text in the current language; null when the term or its text is missing (as I2 does).</summary>
        public static string GetTermTranslation(string Term, bool FixForRTL = true, int maxLineLengthForRTL = 0)
        {
            Load();
            if (Term == null || !terms.TryGetValue(Term, out string[] row)) return null;
            // FixForRTL and maxLineLengthForRTL are ignored in this stub, while I2 itself reshapes
            // right-to-left text when FixForRTL is true.
            string text = row[languages.IndexOf(currentLanguage)];
            return string.IsNullOrEmpty(text) ? null : text;
        }

        internal static void ResetState()
        {
            OnLocalizeEvent = null;
            languages = null;
            terms = null;
            currentLanguage = null;
        }

        static void Load()
        {
            if (languages != null) return;
            languages = new List<string>();
            terms = new Dictionary<string, string[]>();
            var asset = Resources.Load("I2Languages") as TextAsset;
            if (asset == null)
            {
                Debug.LogError("LocalizationManager: no I2Languages resource");
                return;
            }
            List<List<string>> rows = ParseCsv(asset.text);
            if (rows.Count == 0) return;
            for (int i = 1; i < rows[0].Count; i++) languages.Add(rows[0][i].Trim());
            for (int r = 1; r < rows.Count; r++)
            {
                List<string> row = rows[r];
                if (row[0].Trim().Length == 0) continue;
                var texts = new string[languages.Count];
                for (int i = 0; i < texts.Length; i++) texts[i] = i + 1 < row.Count ? row[i + 1] : null;
                terms[row[0].Trim()] = texts;
            }
            currentLanguage = languages.Count > 0 ? languages[0] : null;
        }

        // RFC 4180 style: quoted fields may hold commas, newlines and "" for a quote.
        static List<List<string>> ParseCsv(string text)
        {
            var rows = new List<List<string>>();
            var row = new List<string>();
            var field = new StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"') field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else quoted = false;
                }
                else if (c == '"') { quoted = true; any = true; }
                else if (c == ',') { row.Add(field.ToString()); field.Clear(); any = true; }
                else if (c == '\n' || c == '\r')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    if (any || field.Length > 0) row.Add(field.ToString());
                    if (row.Count > 0) rows.Add(row);
                    row = new List<string>();
                    field.Clear();
                    any = false;
                }
                else { field.Append(c); any = true; }
            }
            if (any || field.Length > 0) row.Add(field.ToString());
            if (row.Count > 0) rows.Add(row);
            return rows;
        }
    }
}
