/*
 * Macro that replaces "<!--nodename-->" with the label of the node being exported.
 */
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
    public class NodeNameMacro : AExportMacro
    {
        public NodeNameMacro()
        {
            // Unlike CreatedWithMacro and TimeMacro, this macro sets the preprocess flag to false.
            IsPreprocess = false;
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_NodeNameDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_NodeName;
        }

        public override string GetTag()
        {
            return "<!--nodename-->";
        }

        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            input.Replace(GetTag(), node.Label);
        }
    }
}
