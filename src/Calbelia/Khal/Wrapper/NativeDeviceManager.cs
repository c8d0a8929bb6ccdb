using System;
namespace Calbelia.Khal.Wrapper
{
	/// <summary>
	/// The native half of a DeviceManager, in unmanaged memory; it begins with the layer's manager,
	/// so a pointer to it is a CDeviceManager*.
	/// </summary>
	internal struct NativeDeviceManager
	{
		internal CDeviceManager m_manager;
	}

	unsafe public partial class DeviceManager
	{
		static NativeDeviceManager* AllocateNative(DeviceManager owner)
		{
			NativeDeviceManager* native = (NativeDeviceManager*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(NativeDeviceManager));
			native->m_manager.Create(owner);
			return native;
		}

		static void Refresh(CDeviceManager* manager)
		{
			manager->Refresh();
		}

		void Free()
		{
			NativeDeviceManager* native = m_native;
			m_native = null;
			if (native == null)
				return;
			native->m_manager.Destroy();
			System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)native);
		}
	}
}
