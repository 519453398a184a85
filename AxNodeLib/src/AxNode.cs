/*
 * Hosts an ActiveX control on a Windows Forms surface. AxHost calls AttachInterfaces to fetch the
 * control's _DNode interface into ocx. CreateSink then connects an event multicaster to the
 * control's _DNodeEvents connection point, and DetachSink disconnects it through the saved cookie.
 * SetValue, GetValue and EditState pass their string straight to ocx and return its string, or
 * throw while ocx is still null.
 */
namespace AxNodeLib
{
    using System.Windows.Forms;

    /// <summary>
    /// Windows Forms host of the Node ActiveX control; each method is handed to the control
    /// through _DNode once the control has been created.
    /// </summary>
    [AxHost.Clsid("{d61530ac-8df3-4d40-b594-b5ef5f516c98}")]
    public class AxNode : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces casts the created control successfully; each
        /// forwarding method checks it first.
        /// </summary>
        private NodeLib._DNode ocx;

        private AxNodeEventMulticaster eventMulticaster;

        /// <summary>
        /// Kept only so DetachSink can disconnect. If CreateSink failed it is still unset, and
        /// Disconnect's exception is absorbed by DetachSink's catch.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The base constructor receives the same CLSID as the attribute, written without braces.
        /// </summary>
        public AxNode() : base("d61530ac-8df3-4d40-b594-b5ef5f516c98")
        {
        }

        public virtual string SetValue(string lpsParm)
        {
            if (this.ocx == null)
            {
                // Thrown instead of calling through a null ocx, which happens before the control
                // exists or when the cast in AttachInterfaces failed.
                throw new AxHost.InvalidActiveXStateException("SetValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetValue(lpsParm);
        }

        public virtual string GetValue(string lpsParam)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetValue(lpsParam);
        }

        public virtual string EditState(string lpsParam)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EditState", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EditState(lpsParam);
        }

        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxNodeEventMulticaster(this);
                // Passes ocx as the event source, so this depends on AttachInterfaces having
                // already set it.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(NodeLib._DNodeEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If the object does not implement _DNode, the exception is swallowed and ocx
                // stays null, so later calls raise InvalidActiveXStateException.
                this.ocx = ((NodeLib._DNode)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
