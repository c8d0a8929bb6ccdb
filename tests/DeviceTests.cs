/*
 * Tests the Device and DeviceManager wrappers against KhalBus, whose device list is static and
 * never emptied. Each test plugs fresh KhalDevice objects, a Manager opens a Reader on each
 * arrival and records events, and each Reader records the reports its hooks get. Dispose unplugs
 * everything the test plugged, so later tests' refreshes report none of it, then disposes the
 * readers and the manager.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Calbelia.IO;
using Calbelia.IO.Hidpp;
using Calbelia.Khal;
using Calbelia.Khal.Wrapper;
using Xunit;

public class DeviceTests : IDisposable
{
	class Reader : Device
	{
		public List<string> Reads = new List<string>();
		public Reader(IntPtr duid) : base(duid) { }
		public override void OnHidppResponseNotification(byte[] data) { Reads.Add("response " + BitConverter.ToString(data)); }
		public override void OnHidppNotification(byte[] data) { Reads.Add("hidpp " + BitConverter.ToString(data)); }
		public override void OnHotNotification(byte[] data) { Reads.Add("hot " + BitConverter.ToString(data)); }
	}

	class Manager : DeviceManager
	{
		public List<string> Events = new List<string>();
		public List<Reader> Opened = new List<Reader>();
		public Exception Fatal;
		public override void OnDeviceArrival(IntPtr duid) { Events.Add("arrival " + duid); Opened.Add(new Reader(duid)); }
		public override void OnDeviceRemoval(IntPtr duid) { Events.Add("removal " + duid); }
		public override void OnSessionEvent(SessionEvent sessionEvent) { Events.Add(sessionEvent.ToString()); }
		public override void OnFatalError(Exception e) { Fatal = e; }
	}

	Manager m_manager = new Manager();
	List<KhalDevice> m_plugged = new List<KhalDevice>();

	KhalDevice Plug()
	{
		KhalDevice device = new KhalDevice();
		m_plugged.Add(device);
		return device;
	}

	Reader OpenOne()
	{
		Plug();
		m_manager.Refresh();
		// Index 0 holds only because Dispose leaves no earlier device connected on the bus.
		return m_manager.Opened[0];
	}

	public void Dispose()
	{
		// Faults a test set but its refreshes did not use up would otherwise break the next test's
		// first Refresh.
		KhalBus.FaultingRefreshes = 0;
		m_plugged.ForEach(d => d.Connected = false);
		m_manager.Opened.ForEach(d => d.Dispose());
		m_manager.Dispose();
	}

	[Fact]
	public void RefreshReportsArrivalsOnceAndRemovals()
	{
		KhalDevice a = Plug(), b = Plug();
		m_manager.Refresh();
		// The second refresh reports nothing, because both devices are already in the manager's
		// reported list.
		m_manager.Refresh();
		Assert.Equal(new[] { "arrival " + a.Duid, "arrival " + b.Duid }, m_manager.Events);
		Assert.NotEqual(a.Duid, b.Duid);
		b.Connected = false;
		m_manager.Refresh();
		Assert.Equal("removal " + b.Duid, m_manager.Events[2]);
		Assert.Equal(3, m_manager.Events.Count);
	}

	[Fact]
	public void RefreshRidesOutNativeFaults()
	{
		KhalDevice a = Plug();
		// Three faulting enumerations are ridden out and the arrival still comes. With ten, the
		// SEHException reaches OnFatalError and no arrival is reported.
		KhalBus.FaultingRefreshes = 3;
		m_manager.Refresh();
		Assert.Equal(new[] { "arrival " + a.Duid }, m_manager.Events);
		Plug();
		KhalBus.FaultingRefreshes = 10;
		m_manager.Refresh();
		Assert.IsType<SEHException>(m_manager.Fatal);
		Assert.Single(m_manager.Events);
	}

	[Fact]
	public void SessionEventsStopAfterDispose()
	{
		KhalBus.RaiseSessionEvent(SessionEvent.SessionLocked);
		Assert.Equal(new[] { "SessionLocked" }, m_manager.Events);
		m_manager.Dispose();
		Assert.True(m_manager.Disposed);
		KhalBus.RaiseSessionEvent(SessionEvent.SessionUnlocked);
		Assert.Single(m_manager.Events);
	}

	[Fact]
	public void WrittenReportComesBackAsResponse()
	{
		Reader device = OpenOne();
		// A second Reader is open on the same duid, so every write is delivered as a response to
		// both; using disposes it, since Opened does not hold it.
		using (Reader second = new Reader(m_plugged[0].Duid))
		{
			device.Write(new byte[] { 0x10, 0x01, 0x81 });
			device.Write(new byte[] { 0x10, 0x01, 0x81 }, 1);
			Assert.Equal(new[] { "response 10-01-81", "response 01-81" }, device.Reads);
			Assert.Equal(device.Reads, second.Reads);
		}
	}

	[Fact]
	public void RegistersReadBackAndMerge()
	{
		Reader device = OpenOne();
		RegisterAddress address = (RegisterAddress)0x07;
		device.HidppSetRegister(address, new byte[] { 0x12, 0x34 });
		byte[] read = new byte[4];
		Assert.Equal(2, device.HidppGetRegister(address, read));
		Assert.Equal(new byte[] { 0x12, 0x34, 0, 0 }, read);
		// With register 12-34, data FF-00 and mask 0F-F0: (FF&0F)|(12&F0)=1F and
		// (00&F0)|(34&0F)=04. Reading at offset 1 leaves read[0] as 12.
		device.HidppSetRegister(address, new byte[] { 0xFF, 0x00 }, new byte[] { 0x0F, 0xF0 });
		Assert.Equal(2, device.HidppGetRegister(address, read, 1, 2));
		Assert.Equal(new byte[] { 0x12, 0x1F, 0x04, 0 }, read);
	}

	[Fact]
	public void DeviceReportsReachTheirHooksUntilDispose()
	{
		Reader device = OpenOne();
		m_plugged[0].Notify(ReadType.Spontaneous, new byte[] { 0x10, 0x01, 0x41 });
		m_plugged[0].Notify(ReadType.HotData, new byte[] { 0x05 });
		Assert.Equal(new[] { "hidpp 10-01-41", "hot 05" }, device.Reads);
		// Dispose closes the native device, taking this Reader off the KhalDevice's open list, so
		// the later report is not delivered.
		device.Dispose();
		m_plugged[0].Notify(ReadType.HotData, new byte[] { 0x06 });
		Assert.Equal(2, device.Reads.Count);
	}

	[Fact]
	public void DeviceErrorsCarryTheirStatus()
	{
		Reader device = OpenOne();
		// Register 0x99 was never set, so the bus fails with DeviceNotCapable, which surfaces as a
		// plain DeviceException.
		DeviceException notCapable = Assert.Throws<DeviceException>(() => device.HidppGetRegister((RegisterAddress)0x99, new byte[2]));
		Assert.Equal(StatusType.DeviceNotCapable, (StatusType)notCapable.HResult);
		// The device is unplugged without a refresh: the open Reader's write fails, and opening a
		// new Reader fails in its constructor.
		m_plugged[0].Connected = false;
		DeviceNotAvailableException gone = Assert.Throws<DeviceNotAvailableException>(() => device.Write(new byte[] { 0x10 }));
		Assert.Equal(StatusType.DeviceNotConnected, (StatusType)Assert.IsType<DeviceException>(gone.InnerException).HResult);
		Assert.Throws<DeviceNotAvailableException>(() => new Reader(m_plugged[0].Duid));
	}
}
