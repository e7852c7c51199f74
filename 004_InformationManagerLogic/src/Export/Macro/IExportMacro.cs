using System.Text;
using InformationManagerLogic.Model;

namespace InformationManagerLogic.Export.Macro
{
	/// <summary>
	/// Interface implemented by macros for exporting.
	/// </summary>
	public interface IExportMacro
	{
		/// <summary>
		/// Run the macro.
		/// </summary>
		/// <param name="input">File data</param>
		/// <param name="node">Node the file belongs to.</param>
		void Process(ref System.Text.StringBuilder input, DirectoryNode node);
		/// <summary>
		/// XML tag for the macro.
		/// </summary>
		/// <returns>tag</returns>
		string GetTag();
		/// <summary>
		/// Description of what the macro does
		/// </summary>
		/// <returns>Description</returns>
		string GetDescription();
		/// <summary>
		/// Image of the macro
		/// </summary>
		/// <returns>Path to image</returns>
		string GetImageName();
		/// <summary>
		/// Name of the macro
		/// </summary>
		/// <returns>name</returns>
		string GetName();
		/// <summary>
		/// Set/Get if the macro should run in the preprocess step
		/// </summary>
		bool IsPreprocess { get; set; }
	}
}
