/*
 * Converts native string pointers and byte buffers into managed strings and arrays through the
 * framework's interop Marshal class.
 */
namespace Calbelia.Khal.Wrapper
{
	public class Marshal
	{
		unsafe static public string ToManaged(sbyte* s)
		{
			return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(new System.IntPtr(s));
		}

		unsafe static public string ToManaged(ushort* s)
		{
			return System.Runtime.InteropServices.Marshal.PtrToStringUni(new System.IntPtr(s));
		}

		unsafe static public byte[] ToManaged(byte* pData, uint size)
		{
			// Exactly size bytes are copied, so pData must point to at least that many readable
			// bytes.
			byte[] managedArray = new byte[(int)size];

			System.Runtime.InteropServices.Marshal.Copy(new System.IntPtr(pData), managedArray, 0, (int)size);

			return managedArray;
		}
	}
}
