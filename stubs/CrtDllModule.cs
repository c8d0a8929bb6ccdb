// Stand-in for the C runtime's start and stop that this library ran as a native DLL: it counts
// starts, and a stop with none outstanding fails. Nonzero means success.
using System.Threading;

internal static class Module
{
	static int s_starts;

	internal static int __crt_dll_initialize()
	{
		Interlocked.Increment(ref s_starts);
		return 1;
	}

	internal static int __crt_dll_terminate()
	{
		int starts;
		do
		{
			starts = s_starts;
			if (starts == 0)
				return 0;
		}
		while (Interlocked.CompareExchange(ref s_starts, starts - 1, starts) != starts);
		return 1;
	}
}
