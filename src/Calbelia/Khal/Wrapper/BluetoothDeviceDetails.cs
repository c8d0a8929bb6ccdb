/*
 * Holds a device's Vid, Pid, BcdDevice and Address values in private fields and exposes each
 * through a get-only property, so callers can read them but not change them.
 */
using Calbelia;
using Calbelia.Diagnostics.Log;
using Calbelia.IO;
using Calbelia.IO.Bluetooth;
namespace Calbelia.Khal.Wrapper
{
	public class BluetoothDeviceDetails
	{
		ushort m_vid;

		ushort m_pid;

		ushort m_bcdDevice;

		Address m_address;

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

		public Address Address
		{
			get
			{
				return m_address;
			}
		}
	}
}
