namespace InformationManagerLogic.Validation
{
	/// <summary>
	/// Interface for "something that validates an object"
	/// </summary>
	public interface IValidator
	{
		/// <summary>
		/// Run the Validation
		/// </summary>
		/// <param name="obj">Can be anything</param>
		/// <returns></returns>
		ValidationResult Validate(object obj);
	}
}
