namespace Calbelia.Khal.Wrapper
{
	public class Marshal
	{
		unsafe static public string ToManaged(sbyte* s)
		{
			System.IntPtr phi = new System.IntPtr(s);
			// Reads single-byte ANSI characters up to the first null terminator.
			return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(phi);
		}

		unsafe static public string ToManaged(ushort* s)
		{
			System.IntPtr phi = new System.IntPtr(s);
			// Reads UTF-16 code units up to the first null character.
			return System.Runtime.InteropServices.Marshal.PtrToStringUni(phi);
		}

		unsafe static public byte[] ToManaged(byte* pData, uint size)
		{
			// Sizes above int.MaxValue become negative here, so the allocation throws.
			byte[] managedArray = new byte[(int)size];
			managedArray.Initialize();
			System.IntPtr phi = new System.IntPtr( pData );

			System.Runtime.InteropServices.Marshal.Copy(phi, managedArray, 0, (int)size);

			return managedArray;
		}
	}
}
