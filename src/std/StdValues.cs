/*
 * Declares three native value types in namespace std. Each has only a static AssignFrom that
 * passes its target and source pointers, in that order, to a matching Module function.
 */
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
	internal unsafe struct StdValueA
	{
        /// <summary>
        /// SpecialName flags AssignFrom for tools; both pointers go through unchanged, with no
        /// checks here, and the same holds for StdValueB and StdValueC.
        /// </summary>
        [SpecialName]
		public static unsafe void AssignFrom(StdValueA* target, StdValueA* source)
		{
			Module.AssignStdValueA(target, source);
		}
	}

    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
	internal unsafe struct StdValueB
	{
        [SpecialName]
		public static unsafe void AssignFrom(StdValueB* target, StdValueB* source)
		{
			Module.AssignStdValueB(target, source);
		}
	}

    [MiscellaneousBits(64)]
    [NativeCppClass]
    [DebugInfoInPDB]
	internal unsafe struct StdValueC
	{
        [SpecialName]
		public static unsafe void AssignFrom(StdValueC* target, StdValueC* source)
		{
			Module.AssignStdValueC(target, source);
		}
	}
}
