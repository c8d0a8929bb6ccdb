using System;
namespace Calbelia.IO
{
	/// <summary>
	/// A failure of the device layer; HResult holds its StatusType value.
	/// </summary>
	public class DeviceException : Exception
	{
		public DeviceException(int status, string message) : base(message)
		{
			HResult = status;
		}
	}
}
