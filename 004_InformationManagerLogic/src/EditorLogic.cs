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
            // Both parts use the current culture's short formats, so the text differs between
            // locales.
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
            // Markdown links have no target or rel, so either one forces an HTML anchor. rel must
            // not be null because Trim is called on it.
            if (blank || rel.Trim() != "")
            {
                return GenerateHTMLLink(linkText, link, title, blank, rel);
            }
            return GenerateMarkdownLink(linkText, link, title);
        }

        private string GenerateMarkdownLink(string linkText, string link, string title)
        {
            // An empty linkText shows the address itself. The title is always emitted, so "",
            // "a.html", "" gives [a.html](a.html "").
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
            // The title and rel attributes appear only when non-empty. The link text falls back to
            // the address, as in the Markdown form.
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
            // The title is always emitted in quotes, even when it is empty.
            return "![" + alternateText + "](" + img + " \"" + title + "\")";
        }

        /// <summary>
        /// Erstellt eine Grafik mit Bildunterschrift. Markdown kennt keine Bildunterschrift, daher
        /// wird mit einer Bildunterschrift das HTML einer figure erzeugt (GenerateImageHTML).
        /// </summary>
        /// <param name="caption">Bildunterschrift, leer für keine</param>
        public string GenerateImage(string img, string alternateText, string title, string caption)
        {
            if (String.IsNullOrWhiteSpace(caption))
            {
                return GenerateImage(img, alternateText, title);
            }
            return GenerateImageHTML(img, alternateText, title, caption);
        }

        /// <summary>
        /// Erstellt das HTML einer Grafik. Mit Bildunterschrift steht die Grafik in
        /// &lt;figure role="group"&gt; mit &lt;figcaption&gt;.
        /// </summary>
        public string GenerateImageHTML(string src, string alternateText, string title, string caption)
        {
            // alt is always written, even when empty. title is written only when it has content.
            string result = "<img src=\"" + src + "\" alt=\"" + alternateText + "\"";
            if (!String.IsNullOrEmpty(title))
            {
                result += " title=\"" + title + "\"";
            }
            result += ">";
            // A caption of only whitespace counts as none and leaves the bare img.
            if (!String.IsNullOrWhiteSpace(caption))
            {
                result = "<figure role=\"group\">" + result + "<figcaption>" + caption + "</figcaption></figure>";
            }
            return result;
        }

        /// <summary>
        /// Erstellt eine Abkürzung mit ihrer Langform als title.
        /// </summary>
        public string GenerateAbbreviation(string abbreviation, string fullText)
        {
            return "<abbr title=\"" + fullText + "\">" + abbreviation + "</abbr>";
        }

        /// <summary>
        /// Gibt das schließende Zeichen zu einem gerade getippten öffnenden Zeichen zurück, also
        /// ")" zu "(", "]" zu "[", "}" zu "{" und '"' zu '"'. Folgt dem Cursor ein Zeichen, das
        /// kein Leerraum ist, wird nichts ergänzt (null).
        /// </summary>
        /// <param name="typed">getipptes Zeichen</param>
        /// <param name="next">Zeichen hinter dem Cursor, null am Textende</param>
        public string GetClosingLetter(string typed, string next)
        {
            // A closing character is added only at the end of the text or before whitespace. "("
            // before "a" gives null, and "(" before " " gives ")".
            if (next != null && !String.IsNullOrWhiteSpace(next))
            {
                return null;
            }
            switch (typed)
            {
                case "(":
                    return ")";
                case "[":
                    return "]";
                case "{":
                    return "}";
                case "\"":
                    return "\"";
                default:
                    return null;
            }
        }
        
    }
}
