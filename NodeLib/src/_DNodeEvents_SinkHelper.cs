/*
 * An event sink for _DNodeEvents that only this assembly can construct, carrying a cookie that
 * starts at 0.
 */
namespace NodeLib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DNodeEvents_SinkHelper : _DNodeEvents
    {
        public int m_dwCookie;

        internal _DNodeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
