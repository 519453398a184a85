namespace NodeLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the Node control: new Node() creates a NodeClass.
    /// </summary>
    [ComImport, Guid("8886ABF7-9460-423E-ACF0-46AE1178A380"), CoClass(typeof(NodeClass))]
    public interface Node : _DNode, _DNodeEvents_Event
    {
    }
}
