// Plain working replacement for Smart Localization's LanguageManager, written for this project from its callers.
using System.Collections.Generic;
using UnityEngine;

namespace SmartLocalization
{
    public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

    /// <summary>
    /// Singleton holding the current language's texts. Created on first use of Instance (on a hidden
    /// "LanguageManager" object kept across loads) unless the scene already has one. Texts come from the
    /// resource "Localization/Language.&lt;code&gt;" (a TextAsset; the game ships
    /// Resources/Localization/Language.en.txt): one key=value per line, blank lines and # comments ignored.
    /// </summary>
    public class LanguageManager : MonoBehaviour
    {
        public const string DefaultLanguage = "en";

        static LanguageManager instance;
        Dictionary<string, string> texts;

        public event ChangeLanguageEventHandler OnChangeLanguage;

        public static bool HasInstance => instance != null;

        public static LanguageManager Instance
        {
            get
            {
                if (instance == null)
                {
                    var go = new GameObject("LanguageManager");
                    DontDestroyOnLoad(go);
                    var created = go.AddComponent<LanguageManager>();
                    if (instance == null) instance = created;
                    instance.EnsureLoaded();
                }
                return instance;
            }
        }

        void Awake()
        {
            if (instance == null) instance = this;
            EnsureLoaded();
        }

        void OnDestroy()
        {
            if (ReferenceEquals(instance, this)) instance = null;
        }

        void EnsureLoaded()
        {
            if (texts == null && !Load(DefaultLanguage)) texts = new Dictionary<string, string>();
        }

        /// <summary>The text for key in the current language, or null when the key is missing.</summary>
        public string GetTextValue(string key)
        {
            EnsureLoaded();
            return key != null && texts.TryGetValue(key, out var value) ? value : null;
        }

        bool Load(string code)
        {
            var asset = Resources.Load<TextAsset>("Localization/Language." + code);
            if (asset == null) return false;
            var map = new Dictionary<string, string>();
            foreach (var raw in asset.text.Split('\n'))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line.StartsWith("#") || eq <= 0) continue;
                map[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            texts = map;
            return true;
        }
    }
}
