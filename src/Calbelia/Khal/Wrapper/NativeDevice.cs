using System;
using Calbelia.IO.Hidpp;
namespace Calbelia.Khal.Wrapper
{
	/// <summary>
	/// The native half of a Device, in unmanaged memory; it begins with the layer's device.
	/// </summary>
	internal struct NativeDevice
	{
		internal CDevice m_device;
	}

	unsafe public partial class Device
	{
		/// <summary>
		/// Opens the device that OnDeviceArrival reported; when that fails, the object is marked
		/// disposed before the exception goes up.
		/// </summary>
		public Device(IntPtr duid)
		{
			try
			{
				m_native = AllocateNative(this, duid);
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		static NativeDevice* AllocateNative(Device owner, IntPtr duid)
		{
			CException error;
			NativeDevice* native = (NativeDevice*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(NativeDevice));
			if (!native->m_device.Open(owner, duid, &error))
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)native);
				Throw(&error);
			}
			return native;
		}

		public void Write(byte[] data, int offset, int count)
		{
			CException error;
			fixed (byte* p = data)
			{
				if (!m_native->m_device.Write(p + offset, (uint)count, &error))
					Throw(&error);
			}
		}

		public int HidppGetRegister(RegisterAddress address, byte[] data, int offset, int count)
		{
			CException error;
			uint read;
			fixed (byte* p = data)
			{
				if (!m_native->m_device.GetRegister((byte)address, p + offset, (uint)count, &read, &error))
					Throw(&error);
			}
			return (int)read;
		}

		public void HidppSetRegister(RegisterAddress address, byte[] data, int offset, int count)
		{
			CException error;
			fixed (byte* p = data)
			{
				if (!m_native->m_device.SetRegister((byte)address, p + offset, (uint)count, &error))
					Throw(&error);
			}
		}

		/// <summary>
		/// Reads the register, takes data's bits where the mask has 1 and keeps the register's where
		/// it has 0, and writes the result back.
		/// </summary>
		public void HidppSetRegister(RegisterAddress address, byte[] data, int offset, int count, byte[] mask, int maskOffset)
		{
			byte[] value = new byte[count];
			HidppGetRegister(address, value, 0, count);
			for (int i = 0; i < count; ++i)
				value[i] = (byte)((data[offset + i] & mask[maskOffset + i]) | (value[i] & ~mask[maskOffset + i]));
			HidppSetRegister(address, value, 0, count);
		}

		/// <summary>
		/// Called by the layer with each report read from the device.
		/// </summary>
		internal void OnRead(ReadType type, byte* data, uint size)
		{
			byte[] report = Marshal.ToManaged(data, size);
			switch (type)
			{
				case ReadType.Responses:
					OnHidppResponseNotification(report);
					break;
				case ReadType.Spontaneous:
					OnHidppNotification(report);
					break;
				case ReadType.HotData:
					OnHotNotification(report);
					break;
			}
		}

		void OnDispose()
		{
			NativeDevice* native = m_native;
			m_native = null;
			if (native == null)
				return;
			native->m_device.Close();
			System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)native);
		}
	}
}
