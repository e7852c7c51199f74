// Stand-in for DALogic's HTML auto-completion catalogue (DALogic.AutoFillTags.AutoFillTags): the
// HTML5 tags with their attributes, and every attribute once with its suggested values. Tags that
// share an attribute share the one attribute object.
using System.Collections.Generic;
using System.Linq;

namespace DALogic.AutoFillTags
{
    public class AutoFillTags
    {
        private static readonly string[] GlobalAttributes =
        {
            "accesskey", "class", "contenteditable", "dir", "draggable", "hidden", "id", "lang", "spellcheck", "style", "tabindex", "title", "translate"
        };

        /// <summary>
        /// Tag and its own attributes (besides the global ones).
        /// </summary>
        private static readonly string[][] Tags =
        {
            new[] { "!DOCTYPE" },
            new[] { "html", "lang", "manifest" },
            new[] { "head" },
            new[] { "body" },
            new[] { "title" },
            new[] { "meta", "charset", "content", "http-equiv", "name" },
            new[] { "link", "href", "rel", "type", "media", "hreflang", "sizes" },
            new[] { "style", "media", "type" },
            new[] { "script", "src", "type", "async", "defer", "charset" },
            new[] { "noscript" },
            new[] { "header" }, new[] { "footer" }, new[] { "main" }, new[] { "nav" }, new[] { "section" }, new[] { "article" }, new[] { "aside" },
            new[] { "h1" }, new[] { "h2" }, new[] { "h3" }, new[] { "h4" }, new[] { "h5" }, new[] { "h6" },
            new[] { "p" }, new[] { "br" }, new[] { "hr" }, new[] { "div" }, new[] { "span" },
            new[] { "a", "href", "target", "rel", "download", "hreflang", "type" },
            new[] { "img", "src", "alt", "width", "height", "srcset", "sizes", "loading", "usemap" },
            new[] { "figure" }, new[] { "figcaption" },
            new[] { "ul" }, new[] { "ol", "start", "reversed", "type" }, new[] { "li", "value" },
            new[] { "dl" }, new[] { "dt" }, new[] { "dd" },
            new[] { "table" }, new[] { "caption" }, new[] { "thead" }, new[] { "tbody" }, new[] { "tfoot" }, new[] { "tr" },
            new[] { "th", "colspan", "rowspan", "scope" }, new[] { "td", "colspan", "rowspan" },
            new[] { "form", "action", "method", "target", "enctype", "name" },
            new[] { "input", "type", "name", "value", "placeholder", "src", "alt", "checked", "disabled", "readonly", "required", "maxlength", "min", "max" },
            new[] { "button", "type", "name", "value", "disabled" },
            new[] { "select", "name", "multiple", "disabled", "required" },
            new[] { "option", "value", "selected", "disabled" },
            new[] { "textarea", "name", "rows", "cols", "placeholder", "disabled", "readonly", "required" },
            new[] { "label", "for" }, new[] { "fieldset" }, new[] { "legend" },
            new[] { "audio", "src", "controls", "autoplay", "loop", "muted", "preload" },
            new[] { "video", "src", "controls", "autoplay", "loop", "muted", "poster", "preload", "width", "height" },
            new[] { "source", "src", "srcset", "type", "media", "sizes" },
            new[] { "track", "src", "kind", "srclang", "label", "default" },
            new[] { "iframe", "src", "width", "height", "name", "allowfullscreen" },
            new[] { "blockquote", "cite" }, new[] { "q", "cite" }, new[] { "pre" }, new[] { "code" }, new[] { "kbd" }, new[] { "mark" },
            new[] { "abbr" }, new[] { "em" }, new[] { "strong" }, new[] { "small" }, new[] { "sub" }, new[] { "sup" },
            new[] { "del", "cite", "datetime" }, new[] { "ins", "cite", "datetime" }, new[] { "b" }, new[] { "i" }, new[] { "u" }, new[] { "s" },
            new[] { "cite" }, new[] { "details", "open" }, new[] { "summary" }, new[] { "time", "datetime" }
        };

        /// <summary>
        /// Attributes with a fixed set of values.
        /// </summary>
        private static readonly Dictionary<string, string[]> Values = new Dictionary<string, string[]>
        {
            { "target", new[] { "_blank", "_self", "_parent", "_top" } },
            { "rel", new[] { "alternate", "author", "help", "icon", "license", "next", "nofollow", "noopener", "noreferrer", "prev", "search", "stylesheet" } },
            { "type", new[] { "text", "password", "checkbox", "radio", "submit", "reset", "button", "email", "number", "date", "file", "hidden", "image", "range", "search", "tel", "url", "color", "text/css", "text/javascript" } },
            { "method", new[] { "get", "post" } },
            { "preload", new[] { "none", "metadata", "auto" } },
            { "dir", new[] { "ltr", "rtl", "auto" } },
            { "loading", new[] { "lazy", "eager" } },
            { "contenteditable", new[] { "true", "false" } },
            { "draggable", new[] { "true", "false" } },
            { "spellcheck", new[] { "true", "false" } },
            { "translate", new[] { "yes", "no" } },
            { "scope", new[] { "row", "col", "rowgroup", "colgroup" } },
            { "kind", new[] { "subtitles", "captions", "descriptions", "chapters", "metadata" } },
            { "charset", new[] { "utf-8" } },
            { "http-equiv", new[] { "content-type", "default-style", "refresh" } }
        };

        public AutoFillTags()
        {
            var attributes = new Dictionary<string, AutoFillHTMLAttribute>();
            ListOfHTMLAttributes = new List<AutoFillHTMLAttribute>();
            ListOfHTMLTags = new List<AutoFillHTMLTag>();

            foreach (string[] entry in Tags)
            {
                var attributeList = new List<AutoFillHTMLAttribute>();
                foreach (string name in entry.Skip(1).Concat(entry[0] == "!DOCTYPE" ? new string[0] : GlobalAttributes))
                {
                    AutoFillHTMLAttribute attribute;
                    if (!attributes.TryGetValue(name, out attribute))
                    {
                        string[] values;
                        Values.TryGetValue(name, out values);
                        attribute = new AutoFillHTMLAttribute(name, (values ?? new string[0])
                            .Select(v => new AutoFillAttributeValue(v, TagType.STANDALONE, "")).ToList());
                        attributes.Add(name, attribute);
                        ListOfHTMLAttributes.Add(attribute);
                    }
                    attributeList.Add(attribute);
                }
                ListOfHTMLTags.Add(new AutoFillHTMLTag(entry[0], attributeList));
            }
        }

        public List<AutoFillHTMLTag> ListOfHTMLTags { get; }

        public List<AutoFillHTMLAttribute> ListOfHTMLAttributes { get; }
    }
}
