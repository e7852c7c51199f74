using System;

namespace InformationManagerLogic
{
    /// <summary>
    /// Diese Klasse stellt einige Funktionen für den HTML-Editor bereit.
    /// </summary>
    public class EditorLogic
    {
        /// <summary>
        /// Generiert ein Datum für den HTML-Code. Das Datum ist immer das aktuelle.
        /// </summary>
        /// <returns>aktuelles Datum als string</returns>
        public string GenerateDateString()
        {
            return DateTime.Now.ToShortDateString() + " - " + DateTime.Now.ToShortTimeString();
        }

        /// <summary>
        /// Generiert einen Link.
        /// </summary>
        /// <param name="linkText">Linktext als Anzeigename des Links</param>
        /// <param name="link">Linkadresse</param>
        /// <param name="title">status-/tooltip-text</param>
        /// <param name="blank">Im neuen Fenster öffnen?</param>
        /// <param name="rel">rel-Attribut für HTML5</param>
        /// <returns>string mit generiertem Link</returns>
        public string GenerateLink(string linkText, string link, string title, bool blank, string rel)
        {
            if (blank || rel.Trim() != "")
            {
                return GenerateHTMLLink(linkText, link, title, blank, rel);
            }
            return GenerateMarkdownLink(linkText, link, title);
        }

        private string GenerateMarkdownLink(string linkText, string link, string title)
        {
            string result = "[";
            if (linkText != "")
            {
                result += linkText;
            }
            else
            {
                result += link;
            }
            result += "](" + link;
            result += " \"" + title + "\"";
            result += ")";
            return result;
        }

        private string GenerateHTMLLink(string linkText, string link, string title, bool blank, string rel)
        {
            string result = "<a href=\"" + link + "\"";
            if (title != "")
            {
                result += " title=\"" + title + "\"";
            }

            if (blank)
            {
                result += " target=\"_blank\"";
            }

            if (rel != "")
            {
                result += " rel=\"" + rel + "\"";
            }

            result += ">";
            if (linkText != "")
            {
                result += linkText;
            }
            else
            {
                result += link;
            }
            result += "</a>";
            return result;
        }


        /// <summary>
        /// Erstellt eine Grafik aus der gegebenen URL.
        /// </summary>
        /// <param name="img">URL zur Grafik</param>
        /// <param name="alternateText">Alternativtext zur Grafik</param>
        /// <param name="title">status-/tooltip-text</param>
        /// <returns>string mit generierter Grafik</returns>
        public string GenerateImage(string img, string alternateText, string title)
        {
            return "![" + alternateText + "](" + img + " \"" + title + "\")";
        }
        
    }
}
