/*
 * Holds a device's Vid, Pid and BcdDevice in private fields, each readable only through a get-only
 * property; unlike BluetoothDeviceDetails it carries no address.
 */
using Calbelia;
using Calbelia.Diagnostics.Log;
using Calbelia.IO;
using Calbelia.IO.Hidpp;
namespace Calbelia.Khal.Wrapper
{
	public class UsbDeviceDetails
	{
		ushort m_vid;

		ushort m_pid;

		ushort m_bcdDevice;

		public ushort Vid
		{
			get
			{
				return m_vid;
			}
		}

		public ushort Pid
		{
			get
			{
				return m_pid;
			}
		}

		public ushort BcdDevice
		{
			get
			{
				return m_bcdDevice;
			}
		}
	}
}
