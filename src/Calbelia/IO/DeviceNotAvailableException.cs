using System;
namespace Calbelia.IO
{
	/// <summary>
	/// The device is gone, or the client that served it was unloaded.
	/// </summary>
	public class DeviceNotAvailableException : Exception
	{
		public DeviceNotAvailableException(string message) : base(message)
		{
		}

		public DeviceNotAvailableException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
