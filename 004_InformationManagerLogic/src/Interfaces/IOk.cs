namespace InformationManagerLogic.Interfaces
{
	/// <summary>
	/// Interface for confirming dialogs.
	/// </summary>
	public interface IOk
	{
		/// <summary>
		/// The data passed in is whatever the dialog sends, and this interface sets no type for it.
		/// </summary>
		void SendOK(object data);
	}
}
