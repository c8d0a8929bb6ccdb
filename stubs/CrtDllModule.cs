// Stand-in for the C runtime's start and stop that this library ran as a native DLL: it counts
// starts, and a stop with none outstanding fails. Nonzero means success.
internal static partial class Module
{
	static int s_starts;

	internal static int __crt_dll_initialize()
	{
		s_starts++;
		return 1;
	}

	internal static int __crt_dll_terminate()
	{
		if (s_starts == 0)
			return 0;
		s_starts--;
		return 1;
	}
}
