// Stand-in for MarkdownDeep.Markdown of the MarkdownDeep library (not served as a package):
// turns Markdown into HTML by handing on to Markdig with its advanced extensions (tables,
// footnotes, abbreviations, definition lists, attributes ...), which covers the "Extra" syntax.
// Raw HTML passes through (SafeMode off). Markdig leaves Markdown inside HTML blocks as it is,
// so MarkdownInHtml has no effect here.
using Markdig;

namespace MarkdownDeep
{
    public class Markdown
    {
        public bool ExtraMode { get; set; }

        public bool SafeMode { get; set; }

        public bool MarkdownInHtml { get; set; }

        public string Transform(string str)
        {
            MarkdownPipelineBuilder builder = new MarkdownPipelineBuilder();
            if (ExtraMode)
            {
                builder = builder.UseAdvancedExtensions();
            }
            if (SafeMode)
            {
                builder = builder.DisableHtml();
            }
            return Markdig.Markdown.ToHtml(str, builder.Build());
        }
    }
}
