using System.Text;
using System.Collections.Generic;
using InformationManagerLogic.Model;

namespace InformationManagerLogic.Export.Macro
{
	/// <summary>
	/// Holds all macros in a fixed order; order matters because a later macro sees the output of
	/// earlier ones.
	/// </summary>
	public class MacroProcessor
	{
        private List<IExportMacro> _macros = new List<IExportMacro>();

        public MacroProcessor()
        {
            AddMacros();
        }

        public List<IExportMacro> Macros
        {
            get { return this._macros; }
            set { this._macros = value; }
        }

        public void Process(ref StringBuilder input, DirectoryNode node, bool onlyPreprocess)
        {
            foreach (IExportMacro macro in _macros)
            {
                // Each call runs either the preprocess macros or the others, never both; a page
                // needs two calls to be fully processed.
                if(macro.IsPreprocess == onlyPreprocess)
                    macro.Process(ref input, node);
            }
        }

        /// <summary>
        /// The form in which the HTML editor inserts a macro tag. MSHTML drops a comment that is
        /// pasted on its own; inside an element it stays in the page unchanged, where the export
        /// finds it. A div, because most macros put block content (lists, navigation) in place.
        /// </summary>
        public static string ConvertToHtmlMakro(string tag)
        {
            return "<div>" + tag + "</div>";
        }

        private void AddMacros()
        {
            _macros.Add(new DateMacro());
            _macros.Add(new TimeMacro());
            _macros.Add(new FirstLineTocMacro());
            _macros.Add(new TOCMacro());
            _macros.Add(new BreadcrumpMacro());
            _macros.Add(new NavBarMacro());
            _macros.Add(new TopLevelNavMacro());
            _macros.Add(new SitemapMacro());
            _macros.Add(new FirstLineSitemap());
            _macros.Add(new TreeNavigationMacro());
            _macros.Add(new DirectoryTreeNavMacro());
            _macros.Add(new MenuBarNavMacro());
            _macros.Add(new TopLevelTreeNavMacro());
            _macros.Add(new ExpandedTreeNavMacro());
            _macros.Add(new FirstLineHeadingMacro());
            _macros.Add(new CenterMacro());
            _macros.Add(new RightMacro());
            _macros.Add(new JustifyMacro());
            // Include runs late in the list, so tags inside included text are handled only by
            // later macros or a later pass.
            _macros.Add(new IncludeMakro());
            _macros.Add(new CreatedWithMacro());
            _macros.Add(new PageToc());
            _macros.Add(new NodeNameMacro());
            _macros.Add(new InternalMenuNavBarMacro());
            _macros.Add(new InternalTwoLevelNav());
        }
    }

}
