using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using InformationManagerLogic.Model;

namespace InformationManagerLogic.HtmlEditor
{
    /// <summary>
    /// Brings an HTML file from outside the project into a page: the files it refers to by a
    /// relative path (images, style sheets, downloads) are copied into the page's folder, and
    /// the references are changed to the copied names.
    /// </summary>
    public class HtmlImporter
    {
        private static readonly Regex _references = new Regex(@"(\s(?:src|href)\s*=\s*)(""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase);

        /// <summary>
        /// Returns the body of the imported document with its references changed; "" when the
        /// file is empty.
        /// </summary>
        public string LoadDocument(string path, DirectoryNode node)
        {
            string html = File.ReadAllText(path);
            if (html.Trim() == "")
            {
                return "";
            }

            var document = new EditorHtmlDocument();
            document.SetHTML(html);

            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            var copied = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            return _references.Replace(document.Body, m =>
            {
                string value = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
                string source = GetLocalFile(folder, value);
                if (source == null)
                {
                    return m.Value;
                }

                string name;
                if (!copied.TryGetValue(source, out name))
                {
                    // Never overwrites a file of the page: a name already there gets a number.
                    name = ProjectLogic.Instance.AddFile(node, source, false);
                    copied.Add(source, name);
                }
                return m.Groups[1].Value + "\"" + name + "\"";
            });
        }

        /// <summary>
        /// The file a reference points to when it is a relative path to an existing file;
        /// otherwise null (web addresses, anchors, mail links, paths from the site root).
        /// </summary>
        private static string GetLocalFile(string folder, string reference)
        {
            string value = Uri.UnescapeDataString(reference.Trim());
            int end = value.IndexOfAny(new[] { '?', '#' });
            if (end >= 0)
            {
                value = value.Substring(0, end);
            }
            if (value == "" || value.StartsWith("/") || value.StartsWith("\\") || Regex.IsMatch(value, @"^[a-z][a-z0-9+.-]+:", RegexOptions.IgnoreCase)
                || value.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return null;
            }

            string file = Path.GetFullPath(Path.Combine(folder, value.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar)));
            return File.Exists(file) ? file : null;
        }
    }
}
