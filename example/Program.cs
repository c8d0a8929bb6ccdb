/*
 * Runs the library once on the KhalBus: two plugged devices arrive through the manager, which
 * opens an ExampleDevice per duid. The first device has a register set and read back, echoes a
 * written report and receives a spontaneous one. The second is unplugged to show how a write then
 * fails, and everything is disposed before the C runtime stops.
 */
using System;
using System.Collections.Generic;
using Calbelia.IO;
using Calbelia.IO.Hidpp;
using Calbelia.Khal;
using Calbelia.Khal.Wrapper;

/// <summary>
/// The host's part: a manager that opens each arriving device, on the stand-in bus.
/// </summary>
class Example
{
	class ExampleDevice : Device
	{
		public ExampleDevice(IntPtr duid) : base(duid) { }
		public override void OnHidppResponseNotification(byte[] data) { Console.WriteLine("response read: " + BitConverter.ToString(data)); }
		public override void OnHidppNotification(byte[] data) { Console.WriteLine("spontaneous report: " + BitConverter.ToString(data)); }
		public override void OnHotNotification(byte[] data) { Console.WriteLine("hot data: " + BitConverter.ToString(data)); }
	}

	class ExampleManager : DeviceManager
	{
		public Dictionary<IntPtr, ExampleDevice> Devices = new Dictionary<IntPtr, ExampleDevice>();
		public override void OnDeviceArrival(IntPtr duid) { Console.WriteLine("arrival: device " + duid); Devices[duid] = new ExampleDevice(duid); }
		public override void OnDeviceRemoval(IntPtr duid) { Console.WriteLine("removal: device " + duid); }
		public override void OnSessionEvent(SessionEvent sessionEvent) { Console.WriteLine("session event: " + sessionEvent); }
	}

	static void Main()
	{
		CrtDll.Initialize();
		Console.WriteLine("C runtime started");
		KhalDevice first = new KhalDevice(), second = new KhalDevice();
		ExampleManager manager = new ExampleManager();
		// Both devices are connected, so this refresh reports two arrivals and fills Devices
		// before the lookup below.
		manager.Refresh();
		ExampleDevice device = manager.Devices[first.Duid];

		RegisterAddress address = (RegisterAddress)0x07;
		byte[] register = new byte[3];
		device.HidppSetRegister(address, new byte[] { 0x12, 0x34, 0x56 });
		int read = device.HidppGetRegister(address, register);
		Console.WriteLine("register set and read back: " + BitConverter.ToString(register, 0, read));
		// This is a masked merge of 12-34-56 with data FF-FF-00 and mask 0F-00-FF:
		// (FF&0F)|(12&F0)=1F, 34 is kept and 56 is cleared, giving 1F-34-00.
		device.HidppSetRegister(address, new byte[] { 0xFF, 0xFF, 0x00 }, new byte[] { 0x0F, 0x00, 0xFF });
		read = device.HidppGetRegister(address, register);
		Console.WriteLine("register after masked set: " + BitConverter.ToString(register, 0, read));

		device.Write(new byte[] { 0x10, 0x01, 0x81, 0x07, 0x00, 0x00, 0x00 });
		first.Notify(ReadType.Spontaneous, new byte[] { 0x10, 0x01, 0x41, 0x04, 0x01 });

		second.Connected = false;
		// The removal leaves second's ExampleDevice in Devices and still open, so its write fails
		// with DeviceNotConnected wrapped in a DeviceNotAvailableException.
		manager.Refresh();
		try
		{
			manager.Devices[second.Duid].Write(new byte[] { 0x10, 0x02, 0x81 });
		}
		catch (DeviceNotAvailableException e)
		{
			Console.WriteLine("write to unplugged device: " + e.Message + " (" + e.InnerException.Message + ")");
		}

		KhalBus.RaiseSessionEvent(SessionEvent.SessionLocked);

		foreach (ExampleDevice opened in manager.Devices.Values)
			opened.Dispose();
		manager.Dispose();
		Console.WriteLine("disposed: " + manager.Disposed);
		CrtDll.Terminate();
		Console.WriteLine("C runtime stopped");
	}
}
