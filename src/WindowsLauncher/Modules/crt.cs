using System;
using System.Security;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

// The C runtime functions that the missing code calls and module.cs does not declare. Mono can't call a
// variadic function, so printf and its kin are declared with the arguments their callers pass (x86-64 passes them alike).
internal partial class Module
{
	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int fprintf(_iobuf* p0, sbyte* p1, sbyte* p2, sbyte* p3, sbyte* p4, sbyte* p5);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int fprintf(_iobuf* p0, sbyte* p1, int p2, sbyte* p3, sbyte* p4);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int sprintf(sbyte* p0, sbyte* p1, sbyte* p2, int p3, int p4);

	[DllImport("msvcrt")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern int printf(sbyte* p0, sbyte* p1, sbyte* p2);

	private static readonly Dictionary<string, IntPtr> literals = new Dictionary<string, IntPtr>();

	// A string literal, in memory that native code may keep, made once for each literal.
	public static unsafe sbyte* Literal(string s)
	{
		IntPtr p;
		if (!literals.TryGetValue(s, out p))
			literals[s] = p = Marshal.StringToHGlobalAnsi(s);
		return (sbyte*)p;
	}

	[DllImport("odbc32")]
	[SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public static unsafe extern short SQLDisconnect(void* p0);
}
