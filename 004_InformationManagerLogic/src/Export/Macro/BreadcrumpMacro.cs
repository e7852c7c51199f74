/*
 * Replaces the breadcrumb tag with a Bootstrap breadcrumb list for the page being exported. It
 * walks from the page up to the root, without including the root, and builds the items leaf first.
 * It then emits them in reverse, so the top level comes first and the page itself last.
 */
using System;
using InformationManagerLogic.Model;
using System.Text;

namespace InformationManagerLogic.Export.Macro
{
	public class BreadcrumpMacro: AExportMacro
	{
        public override void DoProcess(ref StringBuilder input, DirectoryNode node)
        {
            StringBuilder sbBreadcrump = new StringBuilder();
            sbBreadcrump.AppendLine("<div class=\"row\">");
            sbBreadcrump.AppendLine("\t<div class=\"col-md-12\">");
            sbBreadcrump.AppendLine("\t\t<ol class=\"breadcrumb\">");

            DirectoryNode curNode = node;
            System.Collections.Generic.List<string> backList = new System.Collections.Generic.List<string>();

            string tempPath = "";

            while (curNode != null && curNode.Parent != null)// <- to exclude the root because otherwise label would be empty
            {
                string label = curNode.Label;
                // An empty label is shown as Home.
                if (label == "")
                    label = "Home";

                // Only the page itself is a plain active item; every ancestor becomes a link.
                if (curNode == node)
                {
                    backList.Add("<li class=\"active\">" + label + "</li>");
                }
                else
                {
                    backList.Add("<li><a href=\"" + tempPath + "index.html\">" + label + "</a></li>");
                }

                // Each step up adds one "../": the parent links to "../index.html" and the
                // grandparent to "../../index.html", relative to the page's own folder.
                tempPath += "../";

                curNode = curNode.Parent;
            }

            for (int i = backList.Count-1; i >= 0; i--)
            {
                sbBreadcrump.AppendLine(backList[i]);
            }
            
            sbBreadcrump.AppendLine("\t\t</ol>");
            sbBreadcrump.AppendLine("\t</div>");
            sbBreadcrump.AppendLine("</div>");
            
            // StringBuilder.Replace swaps every occurrence of the tag, so several tags all get the
            // same breadcrumb.
            input.Replace(GetTag(), sbBreadcrump.ToString());
        }

        public override string GetDescription()
        {
            return LogicRes.Macro_BreadcrumpDsc;
        }

        public override string GetName()
        {
            return LogicRes.Macro_Breadcrump;
        }

        public override string GetTag()
        {
            return "<!--breadcrumb-->";
        }
	}
}
