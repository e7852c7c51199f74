using System.Linq;

namespace InformationManagerLogic
{
	/// <summary>
	/// Interface common to all editors
	/// </summary>
	public interface IEditor
	{
		/// <summary>
		/// Retrieve content from the editor
		/// </summary>
		/// <returns></returns>
		string GetEditorContent();
		/// <summary>
		/// Set content in the editor
		/// </summary>
		/// <param name="content">Content text</param>
		void SetEditorContent(string content);
	}
}
