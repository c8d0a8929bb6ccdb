/*
 * Device wrapper built on Component that holds a pointer to a native device and adds convenience
 * overloads for raw writes and HID++ register access. Each overload works out the missing offset
 * or count from the array length and forwards to an overload that takes them explicitly. The
 * virtual notification hooks do nothing here, so subclasses can override them to act on incoming
 * data. Disposal runs OnDispose before the base class marks the object disposed.
 */
using System;
using System.Runtime.InteropServices;
using Calbelia;
using Calbelia.Diagnostics.Log;
using Calbelia.IO;
using Calbelia.IO.Bluetooth;
using Calbelia.IO.Hidpp;
namespace Calbelia.Khal.Wrapper
{
	unsafe public partial class Device : Component
	{
		[NonSerialized]
		static Calbelia.Diagnostics.Log.Log Log = new Calbelia.Diagnostics.Log.Log();
		NativeDevice* m_native;

		public void Write(byte[] data, int offset)
		{
			// Writes from offset to the end of the array: a 10-byte array with offset 4 sends a
			// count of 6. A null array throws NullReferenceException at data.Length before
			// anything is forwarded.
			this.Write(data, offset, data.Length - offset);
		}

		public void Write(byte[] data)
		{
			this.Write(data, 0, data.Length);
		}

		public int HidppGetRegister(RegisterAddress address, byte[] data, int offset)
		{
			// Reads into the tail of data starting at offset, with room equal to data.Length -
			// offset, and returns whatever the explicit-count overload returns.
			return this.HidppGetRegister(address, data, offset, data.Length - offset);
		}

		public int HidppGetRegister(RegisterAddress address, byte[] data)
		{
			return this.HidppGetRegister(address, data, 0, data.Length);
		}

		public void HidppSetRegister(RegisterAddress address, byte[] data, int offset, byte[] mask, int maskOffset)
		{
			// The data count runs to the end of the array, while mask is passed with only its own
			// offset and no separate length.
			this.HidppSetRegister(address, data, offset, data.Length - offset, mask, maskOffset);
		}

		public void HidppSetRegister(RegisterAddress address, byte[] data, byte[] mask)
		{
			this.HidppSetRegister(address, data, 0, data.Length, mask, 0);
		}

		public void HidppSetRegister(RegisterAddress address, byte[] data, int offset)
		{
			this.HidppSetRegister(address, data, offset, data.Length - offset);
		}

		public void HidppSetRegister(RegisterAddress address, byte[] data)
		{
			this.HidppSetRegister(address, data, 0, data.Length);
		}

		/// <summary>
		/// Does nothing here; a subclass overrides this and the two hooks below to act on the byte
		/// array it is given.
		/// </summary>
		public virtual void OnHidppNotification(byte[] data)
		{
		}

		public virtual void OnHidppResponseNotification(byte[] data)
		{
		}

		public virtual void OnHotNotification(byte[] data)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The finally makes sure the base class sets the disposed flag even if
					// OnDispose throws; that exception still propagates afterwards.
					OnDispose();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				// With disposing false, OnDispose is skipped and only the base runs, which leaves
				// the flag untouched.
				base.Dispose(disposing);
			}
		}
	}
}
