namespace NodeLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's events dispinterface; the control raises no events the callers handle.
    /// </summary>
    [ComImport, Guid("E7B4A076-A2A0-4C85-B012-EC02583A38D7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _DNodeEvents
    {
    }
}
