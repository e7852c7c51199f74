using System;

namespace InformationManagerLogic.Export
{
	/// <summary>
	/// Structure used for counting exporting progress
	/// </summary>
	public struct ExportProgress
	{
		/// <summary>
		/// Progress in percent
		/// </summary>
		public int exportProgress;
		/// <summary>
		/// Message shown in littel window under progressbar
		/// </summary>
		public string messageText;
	}
}
