/*
 * Manager wrapper that allocates a native manager when constructed and refreshes it with retries.
 * Refresh tries the native refresh up to ten times, pausing 100 ms after each SEHException, and
 * hands the last error to OnFatalError if every attempt fails. Arrival, removal, session and
 * fatal-error hooks are virtual for subclasses, and disposal frees the native side before the base
 * marks the object disposed.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Calbelia;
using Calbelia.Diagnostics.Log;
namespace Calbelia.Khal.Wrapper
{
	unsafe public partial class DeviceManager : Component
	{
		[NonSerialized]
		static Calbelia.Diagnostics.Log.Log Log = new Calbelia.Diagnostics.Log.Log();
		NativeDeviceManager* m_native;

		public DeviceManager()
		{
			try
			{
				m_native = AllocateNative(this);
			}
			catch
			{
				// Marks the half-built object disposed before rethrowing; the bare throw keeps the
				// original stack trace.
				base.Dispose(true);
				throw;
			}
		}

		public virtual void Refresh()
		{
			Exception error = null;
            Log.LogMethodEntry();
			// Ten attempts with a 100 ms sleep after each failure, so a lasting failure costs
			// about one second before OnFatalError. Only SEHException is retried; any other
			// exception leaves at once without the exit log.
			for (int i = 0; i < 10; ++i)
			{
				try
				{
					Refresh((CDeviceManager*)m_native);
					Log.LogMethodExit();
					return;
				}
				catch (SEHException e)
				{
					Log.LogWarning(e);
					error = e;
					Thread.Sleep(100);
				}
			}
			// Reached only after all ten attempts failed; error holds the last exception, and
			// Refresh returns normally unless an override throws.
			OnFatalError(error);
		}

		public virtual void OnDeviceArrival(IntPtr duid)
		{
		}

		public virtual void OnDeviceRemoval(IntPtr duid)
		{
		}

		public virtual void OnSessionEvent(SessionEvent sessionEvent)
		{
		}

		public virtual void OnFatalError(Exception e)
		{
			// The default handling only logs the exception.
			Log.Error(e);
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The finally makes sure the base disposal runs even if Free throws.
					Free();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
	}
}
