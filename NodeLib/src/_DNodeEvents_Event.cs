namespace NodeLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// .NET events of _DNodeEvents, connected through _DNodeEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_DNodeEvents), typeof(_DNodeEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DNodeEvents_Event
    {
    }
}
