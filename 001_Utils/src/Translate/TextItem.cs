/*
 * Immutable text paired with its language code, which TranslatedText matches on lookup.
 */
namespace Utils.Translate
{
    public class TextItem
    {
        public string Text { get; }
        public string Lang { get; }

        public TextItem(string text, string lang)
        {
            Text = text;
            Lang = lang;
        }
    }
}
