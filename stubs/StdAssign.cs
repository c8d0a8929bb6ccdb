// Stand-in for the native copy assignment of the std value types, in the same native module as the
// C runtime's start and stop: copies the source value into the target.
using std;

internal static unsafe partial class Module
{
	internal static void AssignStdValueA(StdValueA* target, StdValueA* source)
	{
		*target = *source;
	}

	internal static void AssignStdValueB(StdValueB* target, StdValueB* source)
	{
		*target = *source;
	}

	internal static void AssignStdValueC(StdValueC* target, StdValueC* source)
	{
		*target = *source;
	}
}
