using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SOLRINIX.Initializer
{
    /// <summary>
    /// The settings file beside the program (NetConfig.ini): one KEY=VALUE, or a bare KEY, a line.
    /// LANGUAGE=CHS or LANGUAGE=CHT picks Simplified or Traditional Chinese, anything else English.
    /// The pages' text tables are kept in it as section/LANG/index=text.
    /// </summary>
    public static class IniSettings
    {
        public static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetConfig.ini");
        static readonly string[] languageNames = { "ENG", "CHS", "CHT" };

        static Dictionary<string, string> ReadSettings()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (!File.Exists(FileName)) return values;
            foreach (string line in File.ReadAllLines(FileName, Encoding.UTF8))
            {
                int split = line.IndexOf('=');
                string key = (split < 0 ? line : line.Substring(0, split)).Trim();
                if (key.Length > 0 && !values.ContainsKey(key))
                    values[key] = split < 0 ? "" : line.Substring(split + 1);
            }
            return values;
        }

        /// <summary>
        /// Index of the named language in languageNames; 0 (English) when the file names none.
        /// </summary>
        static int LanguageIndex(Dictionary<string, string> values)
        {
            string language;
            values.TryGetValue("LANGUAGE", out language);
            return Math.Max(0, Array.IndexOf(languageNames, (language ?? "").Trim().ToUpper()));
        }

        /// <summary>
        /// Whether the settings file holds the key.
        /// </summary>
        public static bool KeyContains(string key)
        {
            return ReadSettings().ContainsKey(key);
        }

        /// <summary>
        /// Texts of a page in the current language. Entries missing from the settings file are
        /// added to it from the tables first, so the file can be edited afterwards.
        /// </summary>
        public static string[] LoadLanguage(string section, string[] defaultStr, string[] chsStr, string[] chtStr)
        {
            string[][] tables = { defaultStr, chsStr, chtStr };
            Dictionary<string, string> values = ReadSettings();
            StringBuilder added = new StringBuilder();
            for (int lang = 0; lang < tables.Length; lang++)
            {
                for (int i = 0; i < tables[lang].Length; i++)
                {
                    string key = section + "/" + languageNames[lang] + "/" + i;
                    if (values.ContainsKey(key)) continue;
                    values[key] = tables[lang][i];
                    added.AppendLine(key + "=" + tables[lang][i]);
                }
            }
            if (added.Length > 0)
            {
                if (File.Exists(FileName) && !File.ReadAllText(FileName).EndsWith("\n")) added.Insert(0, Environment.NewLine);
                File.AppendAllText(FileName, added.ToString(), Encoding.UTF8);
            }
            int use = LanguageIndex(values);
            string[] texts = new string[tables[use].Length];
            for (int i = 0; i < texts.Length; i++)
                texts[i] = values[section + "/" + languageNames[use] + "/" + i];
            return texts;
        }

        /// <summary>
        /// The English text, or the Chinese one when either Chinese is named.
        /// </summary>
        public static string GetLanguageString(string english, string chinese)
        {
            return LanguageIndex(ReadSettings()) == 0 ? english : chinese;
        }
    }
}
