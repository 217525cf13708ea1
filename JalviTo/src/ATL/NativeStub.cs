/*
 * A four-byte native value type. Its copy and destroy hooks pass the target and source pointers
 * unchanged to Module1.CopyNativeStub and Module1.DestroyNativeStub.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
namespace ATL
{
[StructLayout(LayoutKind.Sequential, Size = 4), NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct NativeStub
{
	[SpecialName]
	public unsafe static void MarshalCopy(ATL.NativeStub* target, ATL.NativeStub* source)
	{
		Module1.CopyNativeStub(target, source);
	}

	[SpecialName]
	public unsafe static void MarshalDestroy(ATL.NativeStub* target)
	{
		Module1.DestroyNativeStub(target);
	}
}
}
