using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace Calbelia.Diagnostics.Log
{
	/// <summary>
	/// Writes method entry and exit, warnings and errors through System.Diagnostics.Trace.
	/// </summary>
	public class Log
	{
		public void LogMethodEntry([CallerMemberName] string method = "")
		{
			Trace.WriteLine("Enter " + method);
		}

		public void LogMethodExit([CallerMemberName] string method = "")
		{
			Trace.WriteLine("Exit " + method);
		}

		public void LogWarning(Exception e)
		{
			Trace.TraceWarning(e.ToString());
		}

		public void Error(Exception e)
		{
			Trace.TraceError(e.ToString());
		}
	}
}
