/*
 * Variant of TreeNavigationMacro under its own tag whose leaf hook yields no markup, so only what
 * the base builds for entries other than leaves appears.
 */
using InformationManagerLogic.Model;

namespace InformationManagerLogic.Export.Macro
{
	public class DirectoryTreeNavMacro : TreeNavigationMacro
	{
        protected override string GenerateLeaf(string link, string label)
        {
            return ""; 
        }

        public override string GetTag()
        {
            return "<!--directorytreenav-->";
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_DirectoryTreeNavDsc;
        }


        public override string GetName()
        {
            return LogicRes.Macro_DirectoryTreeNav;
        }
    }
}
