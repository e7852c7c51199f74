/*
 * Builds relative paths and links between exported pages from the directory tree. Paths are
 * collected from a node upward as formatted labels, and GeneratePathFromList then reverses them
 * into "a/b/" form, skipping empty entries. GetLink prefixes as many "../" as the current page is
 * deep. The class also reads a page's first Markdown line for link texts and copies the bootstrap
 * resources into an export folder.
 */
using System;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.Model;
using System.IO;
using System.Collections.Generic;

namespace InformationManagerLogic.Export
{
	/// <summary>
	/// uses the node to create a output path for the actual folder
	/// </summary>
	public class ExportHelper
	{
        public static string GetGoBack(int depth)
        {
            string result = "";
            // A depth of 2 gives "../../"; zero or a negative depth gives an empty string.
            for (int i = 0; i < depth; i++)
            {
                result += "../";
            }

            return result;
        }

        public static string GetNodePath(DirectoryNode node1, DirectoryNode node2)
        {
            // When TreeHelper.IsAncestor rejects the pair, the result is empty.
            if (!TreeHelper.IsAncestor(ref node1, ref node2))
            {
                return ""; 
            }

            List<string> path = new List<string>();

            DirectoryNode tmp = node2;

            // Each parent's label is added after stepping up, so node2's own label is left out and
            // node1's is included: for node1 A and node2 A/B/C the list is B, A, giving "A/B/".
            while (tmp != node1)
            {
                if (tmp.Parent == null)
                {
                    break; 
                }

                tmp = tmp.Parent;

                path.Add(DirectoryNode.FormatFileNameForExport(tmp.Label));
            }

            return GeneratePathFromList(path);
        }

        public static string GetNodePath(DirectoryNode node1, int depth)
        {
            List<string> path = new List<string>();

            DirectoryNode tmp = node1;
            // The do-while adds one ancestor more than depth: depth 0 adds only the parent, depth
            // 1 the parent and grandparent. It stops early at the root.
            do
            {
                if (tmp.Parent == null) break;
                tmp = tmp.Parent;
                path.Add(DirectoryNode.FormatFileNameForExport(tmp.Label));
                depth--;
            } while (depth >= 0);

            return GeneratePathFromList(path);
        }

        public static string GetLink(DirectoryNode node, DirectoryNode currentNode)
        {
            // Example: if GetNodeDepth gives 2 for the current page and the target's path is A/B/,
            // the link is "../../A/B/index.html".
            string goBack = GetGoBack(TreeHelper.GetNodeDepth(currentNode));
            string nodePath = GetNodePath(node);

            return goBack + nodePath + "index.html";
        }

        public static string GetLinkFromRoot(DirectoryNode node)
        {
            string nodePath = GetNodePath(node);

            return nodePath + "index.html";
        }

        public static string GetNodePath(DirectoryNode node)
        {
             List<string> path = new List<string>();

            // Collects the node and its ancestors but stops before the root, so the root's label
            // never appears: root > A > B gives "A/B/" and the root alone gives "".
            for (DirectoryNode tmp = node; tmp.Parent != null; tmp = tmp.Parent)
            {
                path.Add(DirectoryNode.FormatFileNameForExport(tmp.Label));
            }

            return GeneratePathFromList(path);
        }

        public static string GetFirstLineFromMD(DirectoryNode node)
        {
            string path = TreeHelper.GetFullPathForNode(node);
            path = Path.Combine(path, "index.md");

            if(File.Exists(path))
            {
            string[] lines = File.ReadAllLines(path);

                if(lines.Length > 0)
                    return lines[0].Replace("#", "").Trim();  //removes the # of the MD-Headline 
            }

            return "";
        }

        private static string GeneratePathFromList(List<string> path)
        {
            string result = "";

            // Lists are built leaf first, so walking backwards puts the top level first.
            for (int i = path.Count - 1; i >= 0; i--)
            {
                string element = path[i];
                if (element != "")
                {
                    result += element + "/";
                }
            }

            return result;
        }

        public static void CopyBootstrapToFolder(string path)
        {
            FileSystem.CopyDirectory(Path.Combine(FileSystem.GetApplicationPath(), "res", "additional"), path);
        }
	}
}
