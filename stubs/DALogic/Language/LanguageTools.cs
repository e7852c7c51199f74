// Stand-in for DALogic.Language.LanguageTools of the maker's DALogic library (not available):
// the fixed list of languages a CHM file can be compiled for. Projects store the index into
// this list, so its order must not change.
using System.Collections.Generic;
using System.Globalization;

namespace DALogic.Language
{
    public class LanguageTools
    {
        private const string DEFAULT_CULTURE = "en-US";

        private static readonly List<LanguageIDItem> _items = new List<LanguageIDItem>()
        {
            new LanguageIDItem(0x401, "ar-SA", "Arabic (Saudi Arabia)"),
            new LanguageIDItem(0x402, "bg-BG", "Bulgarian (Bulgaria)"),
            new LanguageIDItem(0x403, "ca-ES", "Catalan (Catalan)"),
            new LanguageIDItem(0x804, "zh-CN", "Chinese (People's Republic of China)"),
            new LanguageIDItem(0x404, "zh-TW", "Chinese (Taiwan)"),
            new LanguageIDItem(0x41A, "hr-HR", "Croatian (Croatia)"),
            new LanguageIDItem(0x405, "cs-CZ", "Czech (Czech Republic)"),
            new LanguageIDItem(0x406, "da-DK", "Danish (Denmark)"),
            new LanguageIDItem(0x813, "nl-BE", "Dutch (Belgium)"),
            new LanguageIDItem(0x413, "nl-NL", "Dutch (Netherlands)"),
            new LanguageIDItem(0xC09, "en-AU", "English (Australia)"),
            new LanguageIDItem(0x1009, "en-CA", "English (Canada)"),
            new LanguageIDItem(0x809, "en-GB", "English (United Kingdom)"),
            new LanguageIDItem(0x409, "en-US", "English (United States)"),
            new LanguageIDItem(0x425, "et-EE", "Estonian (Estonia)"),
            new LanguageIDItem(0x40B, "fi-FI", "Finnish (Finland)"),
            new LanguageIDItem(0x80C, "fr-BE", "French (Belgium)"),
            new LanguageIDItem(0xC0C, "fr-CA", "French (Canada)"),
            new LanguageIDItem(0x40C, "fr-FR", "French (France)"),
            new LanguageIDItem(0x100C, "fr-CH", "French (Switzerland)"),
            new LanguageIDItem(0xC07, "de-AT", "German (Austria)"),
            new LanguageIDItem(0x407, "de-DE", "German (Germany)"),
            new LanguageIDItem(0x807, "de-CH", "German (Switzerland)"),
            new LanguageIDItem(0x408, "el-GR", "Greek (Greece)"),
            new LanguageIDItem(0x40D, "he-IL", "Hebrew (Israel)"),
            new LanguageIDItem(0x40E, "hu-HU", "Hungarian (Hungary)"),
            new LanguageIDItem(0x40F, "is-IS", "Icelandic (Iceland)"),
            new LanguageIDItem(0x410, "it-IT", "Italian (Italy)"),
            new LanguageIDItem(0x411, "ja-JP", "Japanese (Japan)"),
            new LanguageIDItem(0x412, "ko-KR", "Korean (Korea)"),
            new LanguageIDItem(0x426, "lv-LV", "Latvian (Latvia)"),
            new LanguageIDItem(0x427, "lt-LT", "Lithuanian (Lithuania)"),
            new LanguageIDItem(0x414, "nb-NO", "Norwegian, Bokmal (Norway)"),
            new LanguageIDItem(0x415, "pl-PL", "Polish (Poland)"),
            new LanguageIDItem(0x416, "pt-BR", "Portuguese (Brazil)"),
            new LanguageIDItem(0x816, "pt-PT", "Portuguese (Portugal)"),
            new LanguageIDItem(0x418, "ro-RO", "Romanian (Romania)"),
            new LanguageIDItem(0x419, "ru-RU", "Russian (Russia)"),
            new LanguageIDItem(0x41B, "sk-SK", "Slovak (Slovakia)"),
            new LanguageIDItem(0x424, "sl-SI", "Slovenian (Slovenia)"),
            new LanguageIDItem(0x80A, "es-MX", "Spanish (Mexico)"),
            new LanguageIDItem(0xC0A, "es-ES", "Spanish (Spain)"),
            new LanguageIDItem(0x41D, "sv-SE", "Swedish (Sweden)"),
            new LanguageIDItem(0x41E, "th-TH", "Thai (Thailand)"),
            new LanguageIDItem(0x41F, "tr-TR", "Turkish (Turkey)"),
            new LanguageIDItem(0x422, "uk-UA", "Ukrainian (Ukraine)"),
        };

        public List<LanguageIDItem> GetLanguageIDItemList()
        {
            return new List<LanguageIDItem>(_items);
        }

        /// <summary>
        /// Index of the UI language in the list: the same culture, else the first one of the same
        /// language, else English (United States).
        /// </summary>
        public int DefaultLanguageIndex()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            int index = _items.FindIndex(i => i.CultureName == culture.Name);
            if (index < 0)
            {
                index = _items.FindIndex(i => i.CultureName.StartsWith(culture.TwoLetterISOLanguageName + "-"));
            }
            if (index < 0)
            {
                index = _items.FindIndex(i => i.CultureName == DEFAULT_CULTURE);
            }
            return index;
        }
    }
}
