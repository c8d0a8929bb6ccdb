// Stand-in for the native device layer, which sits on the Windows HID stack and real devices;
// neither exists here. It holds one bus of devices that a caller plugs in (KhalDevice), tells each
// live manager of arrivals, removals and session events, and lets the library open a device by its
// duid to write reports and get and set its HID++ registers, which it keeps in memory. A failure
// fills the caller's CException with its StatusType, as the native layer's exception carries it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using Calbelia.Khal;
using Device = Calbelia.Khal.Wrapper.Device;
using DeviceManager = Calbelia.Khal.Wrapper.DeviceManager;

/// <summary>
/// A device on the stand-in bus; new puts it on the bus connected, and Connected false unplugs it.
/// </summary>
public class KhalDevice
{
	static long s_lastDuid;
	IntPtr m_duid;
	internal Dictionary<byte, byte[]> m_registers = new Dictionary<byte, byte[]>();
	internal List<Device> m_open = new List<Device>();

	public KhalDevice()
	{
		m_duid = new IntPtr(Interlocked.Increment(ref s_lastDuid));
		Connected = true;
		KhalBus.s_devices.Add(this);
	}

	public IntPtr Duid
	{
		get
		{
			return m_duid;
		}
	}

	public bool Connected { get; set; }

	/// <summary>
	/// Sends a report of the given type to every Device open on this one.
	/// </summary>
	unsafe public void Notify(ReadType type, byte[] report)
	{
		fixed (byte* p = report)
		{
			Deliver(type, p, (uint)report.Length);
		}
	}

	unsafe internal void Deliver(ReadType type, byte* report, uint size)
	{
		foreach (Device device in m_open.ToArray())
			device.OnRead(type, report, size);
	}
}

/// <summary>
/// The one stand-in bus: its devices, its live managers, and the native faults still to come.
/// </summary>
public static class KhalBus
{
	internal static List<KhalDevice> s_devices = new List<KhalDevice>();
	internal static List<DeviceManager> s_managers = new List<DeviceManager>();

	/// <summary>
	/// The next that many enumerations fail with SEHException, as a native fault would.
	/// </summary>
	public static int FaultingRefreshes;

	public static void RaiseSessionEvent(SessionEvent sessionEvent)
	{
		foreach (DeviceManager manager in s_managers.ToArray())
			manager.OnSessionEvent(sessionEvent);
	}

	unsafe internal static bool Fail(CException* error, StatusType status)
	{
		*(int*)error = (int)status;
		return false;
	}

	internal static object Target(IntPtr handle)
	{
		return GCHandle.FromIntPtr(handle).Target;
	}
}

/// <summary>
/// The layer's manager, created in the library's unmanaged memory for one DeviceManager.
/// </summary>
internal unsafe struct CDeviceManager
{
	IntPtr m_owner;
	IntPtr m_reported;

	internal void Create(DeviceManager owner)
	{
		m_owner = GCHandle.ToIntPtr(GCHandle.Alloc(owner));
		m_reported = GCHandle.ToIntPtr(GCHandle.Alloc(new List<KhalDevice>()));
		KhalBus.s_managers.Add(owner);
	}

	/// <summary>
	/// Reports each connected device not yet reported as an arrival, and each reported one now
	/// unplugged as a removal.
	/// </summary>
	internal void Refresh()
	{
		if (KhalBus.FaultingRefreshes > 0)
		{
			KhalBus.FaultingRefreshes--;
			throw new SEHException();
		}
		DeviceManager owner = (DeviceManager)KhalBus.Target(m_owner);
		List<KhalDevice> reported = (List<KhalDevice>)KhalBus.Target(m_reported);
		foreach (KhalDevice device in KhalBus.s_devices.ToArray())
		{
			if (device.Connected && !reported.Contains(device))
			{
				reported.Add(device);
				owner.OnDeviceArrival(device.Duid);
			}
			else if (!device.Connected && reported.Remove(device))
			{
				owner.OnDeviceRemoval(device.Duid);
			}
		}
	}

	internal void Destroy()
	{
		KhalBus.s_managers.Remove((DeviceManager)KhalBus.Target(m_owner));
		GCHandle.FromIntPtr(m_owner).Free();
		GCHandle.FromIntPtr(m_reported).Free();
	}
}

/// <summary>
/// The layer's open device, created in the library's unmanaged memory for one Device.
/// </summary>
internal unsafe struct CDevice
{
	IntPtr m_device;
	IntPtr m_owner;

	internal bool Open(Device owner, IntPtr duid, CException* error)
	{
		KhalDevice device = KhalBus.s_devices.Find(d => d.Duid == duid);
		if (device == null || !device.Connected)
			return KhalBus.Fail(error, StatusType.DeviceNotConnected);
		m_device = GCHandle.ToIntPtr(GCHandle.Alloc(device));
		m_owner = GCHandle.ToIntPtr(GCHandle.Alloc(owner));
		device.m_open.Add(owner);
		return true;
	}

	/// <summary>
	/// The device answers a written report with the same bytes, read as a response by every Device
	/// open on it.
	/// </summary>
	internal bool Write(byte* report, uint size, CException* error)
	{
		KhalDevice device = Connected(error);
		if (device == null)
			return false;
		device.Deliver(ReadType.Responses, report, size);
		return true;
	}

	internal bool GetRegister(byte address, byte* data, uint count, uint* read, CException* error)
	{
		KhalDevice device = Connected(error);
		if (device == null)
			return false;
		byte[] value;
		if (!device.m_registers.TryGetValue(address, out value))
			return KhalBus.Fail(error, StatusType.DeviceNotCapable);
		*read = Math.Min(count, (uint)value.Length);
		Marshal.Copy(value, 0, (IntPtr)data, (int)*read);
		return true;
	}

	internal bool SetRegister(byte address, byte* data, uint count, CException* error)
	{
		KhalDevice device = Connected(error);
		if (device == null)
			return false;
		byte[] value = new byte[count];
		Marshal.Copy((IntPtr)data, value, 0, (int)count);
		device.m_registers[address] = value;
		return true;
	}

	internal void Close()
	{
		((KhalDevice)KhalBus.Target(m_device)).m_open.Remove((Device)KhalBus.Target(m_owner));
		GCHandle.FromIntPtr(m_device).Free();
		GCHandle.FromIntPtr(m_owner).Free();
	}

	KhalDevice Connected(CException* error)
	{
		KhalDevice device = (KhalDevice)KhalBus.Target(m_device);
		if (device.Connected)
			return device;
		KhalBus.Fail(error, StatusType.DeviceNotConnected);
		return null;
	}
}
