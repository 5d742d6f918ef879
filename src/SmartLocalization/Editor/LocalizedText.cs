/*
 * Keeps a Text component showing the string for localizedKey. It applies the current language in
 * Start and re-applies on every language change.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
    [RequireComponent(typeof(Text))]
    public class LocalizedText : MonoBehaviour
    {
        private Text textObject;
        public string localizedKey = "INSERT_KEY_HERE";

        void Start()
        {
            textObject = GetComponent<Text>();

            var languageManager = LanguageManager.Instance;
            languageManager.OnChangeLanguage += OnChangeLanguage;
            OnChangeLanguage(languageManager);
        }

        void OnDestroy()
        {
            // Unsubscribes only when a manager instance exists, so the handler does not remain
            // attached after this object is destroyed.
            if (LanguageManager.HasInstance)
                LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
        }

        void OnChangeLanguage(LanguageManager languageManager)
        {
            // Ignores the passed manager and reads the text through LanguageManager.Instance.
            textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
        }
    }
}
