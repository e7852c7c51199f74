namespace InformationManagerLogic.Validation
{
	/// <summary>
	/// Result of an IValidator: OK, or not OK with the message to show.
	/// </summary>
	public class ValidationResult
	{
		public bool OK { get; set; }

		public string Msg { get; set; }

		public ValidationResult(bool ok, string msg)
		{
			OK = ok;
			Msg = msg;
		}
	}
}
