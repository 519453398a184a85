/*
 * Links a COM event source to the _DNodeEvents interface through COM connection points. The
 * constructor stores the source as a connection-point container. Init depends on that stored
 * container: it looks up the connection point for the interface's GUID and starts an empty list of
 * sink helpers.
 */
namespace NodeLib
{
    using System;
    
    using System.Runtime.InteropServices;
    
    internal sealed partial class _DNodeEvents_EventProvider : NodeLib._DNodeEvents_Event, System.IDisposable
    {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pNormalConnPt = null;
            System.Guid __uuidof_DNodeEvents = System.Guid.Parse("{e7b4a076-a2a0-4c85-b012-ec02583a38d7}");
            // FindConnectionPoint resolves the point by interface identifier, so this GUID must be
            // the one for _DNodeEvents.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref __uuidof_DNodeEvents, out pNormalConnPt);
            this.m_ConnectionPoint = pNormalConnPt;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _DNodeEvents_EventProvider(object obj)
        {
            // The cast throws InvalidCastException when obj does not implement
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(obj));
        }
        
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Suppressing finalization after the reflective Finalize call keeps the garbage
            // collector from finalizing this object again.
            System.GC.SuppressFinalize(this);
        }
    }
}
