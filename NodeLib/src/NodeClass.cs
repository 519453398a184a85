/*
 * Declares a COM-creatable control class whose three string methods have no managed body. The
 * runtime forwards each call to the underlying COM object, matching it to the _DNode members by
 * dispatch ID, and _DNodeEvents is the interface through which the object raises events.
 */
namespace NodeLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterface set to None, no extra class interface is exposed, so callers reach the
    /// methods only through the interfaces this class implements.
    /// </summary>
    [ComImport, ComSourceInterfaces("NodeLib._DNodeEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("D61530AC-8DF3-4D40-B594-B5EF5F516C98"), ClassInterface(ClassInterfaceType.None)]
    public class NodeClass : _DNode, Node, _DNodeEvents_Event
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern string SetValue([MarshalAs(UnmanagedType.LPWStr)] string lpsParm);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern string GetValue([MarshalAs(UnmanagedType.LPWStr)] string lpsParam);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern string EditState([MarshalAs(UnmanagedType.LPWStr)] string lpsParam);
    }
}
