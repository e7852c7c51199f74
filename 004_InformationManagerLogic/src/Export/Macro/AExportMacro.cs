using InformationManagerLogic.Export;
using InformationManagerLogic.Model;
using System.Text;
using System.IO;

namespace InformationManagerLogic.Export.Macro
{
	/// <summary>
	/// Base for placeholder macros; DoProcess runs only when the page text contains GetTag().
	/// </summary>
	public abstract class AExportMacro: IExportMacro
	{
        protected bool _isPreprocess;

        public abstract string GetTag();
        public abstract void DoProcess(ref StringBuilder input, DirectoryNode node);  
        public abstract string GetDescription();
        public abstract string GetName();

        /// <summary>
        /// input is passed by reference so that a macro can replace the builder, as IncludeMakro
        /// does.
        /// </summary>
        public void Process(ref StringBuilder input, DirectoryNode node)
        {
            if (input.ToString().Contains(GetTag()))
            {
                DoProcess(ref input, node);
            }
        }

        public bool IsPreprocess
        {
            get { return _isPreprocess; }
            set { _isPreprocess = value; }
        }

        /// <summary>
        /// returns the image of a macro. to be able to work (and find the picture) this method has to return the path to the macro tag and png in a folder res/macro. 
        /// Example: <!--date--> -> res/macro/date.png
        /// </summary>
        /// <returns></returns>
        public string GetImageName()
        {
            string path = GetTag().Replace("<!--", "").Replace("-->", "");
            path += ".png";

            path = Path.Combine(Path.Combine("res", "macro"), path);
            
            return path;
        }
	}
}
