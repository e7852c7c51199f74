using System;
using System.Linq;

namespace InformationManagerLogic.Tasks
{
	/// <summary>
	/// Interface for progress report from a background task
	/// </summary>
	public interface ITaskReportTarget
	{
		/// <summary>
		/// Task progress
		/// </summary>
		/// <param name="progress">progress in percent</param>
		/// <param name="message">message, can be anything</param>
		void Progress(int progress, object message);
		/// <summary>
		/// Task is done
		/// </summary>
		/// <param name="resultObj">return object from background task, can be anything</param>
		/// <param name="message">message, can be anything</param>
		void Done(object resultObj, string message);
	}
}
