using InformationManagerLogic.FileOperations;
using InformationManagerLogic.Model;

namespace InformationManagerLogic.Validation
{
	/// <summary>
	/// Checks the name of a new page folder below a parent page: it must be given, be a valid
	/// file name and not exist there yet.
	/// </summary>
	public class FolderNameValidator : IValidator
	{
		private DirectoryNode _parent;

		public FolderNameValidator(DirectoryNode parent)
		{
			_parent = parent;
		}

		public ValidationResult Validate(object obj)
		{
			string name = obj as string;

			if (name == null || name.Trim() == "")
			{
				return new ValidationResult(false, LogicRes.FolderNameValidator_NameEmptyErr);
			}

			if (!FileSystem.CheckValidFileName(name))
			{
				return new ValidationResult(false, LogicRes.FolderNameValidator_InvalidChars);
			}

			if (FileSystem.CheckIfDirectoryExistsInDirectory(TreeHelper.GetFullPathForNode(_parent), name))
			{
				return new ValidationResult(false, LogicRes.FolderNameValidator_NameExists);
			}

			return new ValidationResult(true, "");
		}
	}
}
