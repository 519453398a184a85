/*
 * Declares a dispatch-only COM interface, so calls go through IDispatch by dispatch ID. IDs 2, 3
 * and 4 must match those the COM object exposes. Each argument is passed as a null-terminated
 * UTF-16 pointer, and each result returns as a BSTR converted to a managed string.
 */
namespace NodeLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8886ABF7-9460-423E-ACF0-46AE1178A380"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DNode
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        string SetValue([MarshalAs(UnmanagedType.LPWStr)] string lpsParm);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        string GetValue([MarshalAs(UnmanagedType.LPWStr)] string lpsParam);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        string EditState([MarshalAs(UnmanagedType.LPWStr)] string lpsParam);
    }
}
