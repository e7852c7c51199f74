// Stand-in for DALogic.Language.LanguageIDItem of the maker's DALogic library (not available):
// one language of the CHM language list; ToString() gives the text a HTML Help project file
// expects after "Language=", e.g. "0x407 German (Germany)".
namespace DALogic.Language
{
    public class LanguageIDItem
    {
        public int ID { get; private set; }

        public string CultureName { get; private set; }

        public string Label { get; private set; }

        public LanguageIDItem(int id, string cultureName, string label)
        {
            ID = id;
            CultureName = cultureName;
            Label = label;
        }

        public override string ToString()
        {
            return string.Format("0x{0:X} {1}", ID, Label);
        }
    }
}
