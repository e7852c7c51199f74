// Stand-in for AvalonEdit's HighlightingLoader: reads an .xshd syntax definition. The stand-in
// editor shows plain text; the definition keeps the name and the colours the file declares.
using System.Collections.Generic;
using System.Xml;

namespace ICSharpCode.AvalonEdit.Highlighting.Xshd
{
    public static class HighlightingLoader
    {
        public static IHighlightingDefinition Load(XmlReader reader, IHighlightingDefinitionReferenceResolver resolver)
        {
            var definition = new XshdHighlightingDefinition();
            while (reader.Read())
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                if (reader.LocalName == "SyntaxDefinition")
                {
                    definition.Name = reader.GetAttribute("name") ?? "";
                }
                else if (reader.LocalName == "Color" && reader.GetAttribute("name") != null)
                {
                    definition.Colors[reader.GetAttribute("name")] = reader.GetAttribute("foreground");
                }
            }
            reader.Close();
            (resolver as HighlightingManager)?.Register(definition);
            return definition;
        }
    }

    internal class XshdHighlightingDefinition : IHighlightingDefinition
    {
        public string Name { get; set; } = "";

        public Dictionary<string, string> Colors { get; } = new Dictionary<string, string>();
    }
}
