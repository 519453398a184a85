/*
 * Implements the _DNodeEvents interface and keeps the AxNode passed to its constructor.
 */
using NodeLib;
using System.Runtime.InteropServices;
using AxNodeLib;

namespace AxNodeLib
{
    /// <summary>
    /// ClassInterfaceType.None makes COM see only the implemented interfaces, with no generated
    /// class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxNodeEventMulticaster : _DNodeEvents
    {
        private AxNode parent = null;
        public AxNodeEventMulticaster(AxNode parent)
        {
            this.parent = parent;
        }
    }
}
