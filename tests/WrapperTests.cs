/*
 * Tests the wrapper's helpers directly: the pairing of C runtime start and stop, the mapping from
 * a native status to a managed exception, and the Marshal conversions of null-terminated strings
 * and sized buffers.
 */
using System;
using System.Text;
using Calbelia.IO;
using Calbelia.Khal;
using Calbelia.Khal.Wrapper;
using Xunit;

// The device tests share the stand-in's one static bus, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class WrapperTests
{
	[Fact]
	public void CrtDllStartsAndStops()
	{
		CrtDll.Initialize();
		CrtDll.Terminate();
		// Initialize and Terminate balanced out, so this Terminate finds no start outstanding and
		// fails; its inner exception is a CrtDllException with the same message.
		CrtDllException e = Assert.Throws<CrtDllException>(() => CrtDll.Terminate());
		Assert.Equal("Unable to terminate C Runtime", e.Message);
		Assert.IsType<CrtDllException>(e.InnerException);
		Assert.Equal("Unable to terminate C Runtime", e.InnerException.Message);
	}

	static Exception Thrown(StatusType status)
	{
		// The status goes in the first int of the CException, where KhalBus.Fail writes it.
		CException e;
		*(int*)&e = (int)status;
		try
		{
			Component.Throw(&e);
		}
		catch (Exception x)
		{
			return x;
		}
		// This is reached only if Throw returns without throwing.
		return null;
	}

	[Fact]
	public void ThrowMapsStatusToManagedException()
	{
		Assert.IsType<NotImplementedException>(Thrown(StatusType.NotImplemented));
		foreach (StatusType gone in new[] { StatusType.DeviceNotConnected, StatusType.InvalidDuid, StatusType.DeviceRemoval, StatusType.Unsuccessful })
		{
			DeviceNotAvailableException e = Assert.IsType<DeviceNotAvailableException>(Thrown(gone));
			Assert.Equal("Device disconnected", e.Message);
			Assert.Equal(gone, (StatusType)Assert.IsType<DeviceException>(e.InnerException).HResult);
		}
		Exception unloaded = Assert.IsType<DeviceNotAvailableException>(Thrown(StatusType.ClientUnloaded));
		Assert.Equal("Client unloaded", unloaded.Message);
		Assert.Null(unloaded.InnerException);
		DeviceException other = Assert.IsType<DeviceException>(Thrown(StatusType.Timeout));
		Assert.Equal(StatusType.Timeout, (StatusType)other.HResult);
		Assert.Equal("Timeout", other.Message);
	}

	[Fact]
	public void ToManagedReadsStringsAndBuffers()
	{
		fixed (byte* ansi = Encoding.ASCII.GetBytes("khal\0tail"))
			Assert.Equal("khal", Calbelia.Khal.Wrapper.Marshal.ToManaged((sbyte*)ansi));
		fixed (char* wide = "hid\u00e9\0tail")
			Assert.Equal("hid\u00e9", Calbelia.Khal.Wrapper.Marshal.ToManaged((ushort*)wide));
		fixed (byte* data = new byte[] { 1, 2, 3, 4 })
			Assert.Equal(new byte[] { 1, 2, 3 }, Calbelia.Khal.Wrapper.Marshal.ToManaged(data, 3));
	}
}
