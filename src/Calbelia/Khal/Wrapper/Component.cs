/*
 * Base class for wrapper objects that tracks disposal with an integer flag and turns native error
 * records into managed exceptions. The flag moves from 0 to 1 through Interlocked.CompareExchange,
 * so racing disposals all leave it at 1, and Disposed reports it. Subclasses override
 * Dispose(bool) to release their own resources and then call this base. The static Throw reads a
 * status code from a native exception record and throws the matching managed exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Calbelia;
using Calbelia.IO;
using Calbelia.Diagnostics.Log;
namespace Calbelia.Khal.Wrapper
{
    using std;
	unsafe public class Component : IDisposable
	{
		[NonSerialized]
		static Calbelia.Diagnostics.Log.Log Log = new Calbelia.Diagnostics.Log.Log();
		/// <summary>
		/// Set to 0 by the constructor and changed to 1 through Interlocked.CompareExchange; a
		/// second exchange finds 1 and leaves it as is.
		/// </summary>
		int m_disposed;

		protected Component()
		{
			m_disposed = 0;
		}

		void SetDisposed()
		{
			Interlocked.CompareExchange(ref m_disposed, 1, 0);
		}

		public bool Disposed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get 
			{
				return (m_disposed != 0);
			}
		}

		/// <summary>
		/// Every branch throws, so a call to Throw never returns. For example, DeviceRemoval yields
		/// a DeviceNotAvailableException whose inner DeviceException carries the numeric code and
		/// the enum name.
		/// </summary>
		internal static void Throw(CException* e)
		{
			// The status is the first four bytes of the native record, reinterpreted as an int and
			// cast to StatusType.
			StatusType status = (StatusType)(*(int*)e);
			switch (status)
			{
				case StatusType.NotImplemented:
				{
					throw new NotImplementedException();
				}
				case StatusType.DeviceNotConnected:
				case StatusType.InvalidDuid:
				case StatusType.DeviceRemoval:
				case StatusType.Unsuccessful:
				{
					throw new DeviceNotAvailableException("Device disconnected", new DeviceException((int)status, status.ToString()));
				}
				case StatusType.ClientUnloaded:
				{
					// Unlike the disconnect cases, this exception carries no inner
					// DeviceException.
					throw new DeviceNotAvailableException("Client unloaded");
				}
				default:
				{
					throw new DeviceException((int)status, status.ToString());
				}
			}
		}

		/// <summary>
		/// Only the disposing path sets the flag; a call with false leaves Disposed unchanged.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Interlocked.CompareExchange(ref m_disposed, 1, 0);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Cleanup has already run at this point, so the runtime need not run a finalizer for
			// this object.
			GC.SuppressFinalize(this);
		}
	}
}
