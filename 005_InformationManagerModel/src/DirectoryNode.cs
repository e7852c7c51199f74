using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace InformationManagerModel
{
    public class DirectoryNode
    {
        private DirectoryNode parent;

        private List<DirectoryNode> _children = new List<DirectoryNode>();

        private List<FileNode> _files = new List<FileNode>();

        private bool _expanded;

        private string _id = "";

        public DirectoryNode(DirectoryNode parent)
        {
            this.parent = parent;
            Path = "";
            Id = Guid.NewGuid().ToString();
        }

        public string Label
        {
            get { return System.IO.Path.GetFileName(Path); }           
        }

        public string Path { get; set; }

        public string GetExportPath()
        {
            return FormatFileNameForExport(Path);
        }

        public static string FormatFileNameForExport(string s)
        {
            s = s.Replace(" ", "_");
            s = s.Replace(",", "_");
            s = s.Replace("ö", "oe");
            s = s.Replace("ä", "ae");
            s = s.Replace("ü", "ue");
            s = s.Replace("Ö", "Oe");
            s = s.Replace("Ä", "Ae");
            s = s.Replace("Ü", "Ue");
            s = s.Replace("ß", "ss");
            s = Regex.Replace(s, "[^\\u0000-\\u007F]", "_");
            
            return s;
        }


        public string GetExportDirName()
        {
            var parts = GetExportPath().Split(System.IO.Path.DirectorySeparatorChar);
            if (parts.Length > 0)
            {
                return parts[parts.Length - 1];
            }
            return "";
        }
       

        public List<FileNode> Files
        {
            get { return _files; }
            set { _files = value; }
        }

        public List<DirectoryNode> Children
        {
            get { return _children; }
        }

        public DirectoryNode Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; }
        }



        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public override string ToString()
        {
            return Label;
        }
    }
}
