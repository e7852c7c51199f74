using System.Collections.Generic;
using System.Xml;

namespace Utils.Translate
{
    public class TranslatedText
    {
        private List<TextItem> _items = new List<TextItem>();


        //	получить строку, соответствующую заданному языку из набора item`ов
        public string GetText(string lang)
        {
            foreach (TextItem item in _items)
            {
                // The first match wins, so a language loaded twice returns its earlier text (SetText
                // replaces it); an unknown language yields the literal "error".
                if (item.Lang == lang)
                {
                    return item.Text;
                }
            }
            return "error";
        }

        //установить текст с указанием языка
        public void SetText(string content, string lang)
        {
            TextItem item = new TextItem(content, lang);

            _items.RemoveAll(i => i.Lang == lang);
            _items.Add(item);
        }

        //грузим из xml
        public void LoadXml(XmlNode node)
        {
            XmlNodeList itemsNodes = node.SelectNodes("item");
            foreach (XmlNode itemNode in itemsNodes)
            {
                // Each item node must carry a lang attribute or this line throws; loading appends
                // to existing items.
                string lang = itemNode.Attributes["lang"].InnerText;
                TextItem item = new TextItem(itemNode.InnerText, lang);
                _items.Add(item);
            }
        }

    }
}
