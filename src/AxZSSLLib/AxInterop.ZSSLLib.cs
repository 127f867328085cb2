/*
 * Wraps an ActiveX control, identified by its class id, so Windows Forms code can call it through
 * AxHost. AxHost creates the control and calls AttachInterfaces, which stores the control's
 * interface in ocx. It then calls CreateSink to link an event multicaster to the control's event
 * connection point, and DetachSink removes that link. Each public method forwards to ocx and
 * throws while the control is not yet created.
 */
namespace AxZSSLLib
{
    [System.Windows.Forms.AxHost.ClsidAttribute("{c9e5d248-9ab4-43b8-973b-78e565320d74}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxZssL : ZSSLLib.ZssLHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds; both public methods check it before forwarding.
        /// </summary>
        private ZSSLLib._DZssL ocx;
        private AxZssLEventMulticaster eventMulticaster;
        /// <summary>
        /// Kept so DetachSink can disconnect the same connection point that CreateSink opened.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Same class id as the attribute above; AxHost uses it to create the control.
        /// </summary>
        public AxZssL() : 
                base("c9e5d248-9ab4-43b8-973b-78e565320d74")
        {
        }

        public virtual bool PostFileToSSLAndSaveFile(string csServer, int lPort, string csUrlObj, string csPostFile, string csSaveFile)
        {
            // Callers get an AxHost state error instead of a NullReferenceException when the
            // control does not exist yet.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PostFileToSSLAndSaveFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool bResult = this.ocx.PostFileToSSLAndSaveFile(csServer, lPort, csUrlObj, csPostFile, csSaveFile);
            return bResult;
        }

        public virtual bool IsServerCanConnect(string csServer, int lPort)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsServerCanConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool bResult = this.ocx.IsServerCanConnect(csServer, lPort);
            return bResult;
        }
        protected override void CreateSink()
        {
            // Create the event-multicaster object.
            try
            {
                this.eventMulticaster = new AxZssLEventMulticaster(this);
                // Create a connection point, and connect our event-multicaster
                // to the control.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ZSSLLib._DZssLEvents));
            }
            catch (System.Exception exc)
            {
                // Failures are only written to debug output, so method calls still work without
                // events.
                System.Diagnostics.Debug.WriteLine(exc.ToString());
            }
        }
        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed before setting cookie, this throws and the exception is
                // only logged.
                this.cookie.Disconnect();
            }
            catch (System.Exception exc)
            {
                System.Diagnostics.Debug.WriteLine(exc.ToString());
            }
        }
        protected override void AttachInterfaces()
        {
            // Create the wrapper that is accessed from the managed code.
            try
            {
                this.ocx = ((ZSSLLib._DZssL)(this.GetOcx()));
            }
            catch (System.Exception exc)
            {
                // On failure ocx stays null, so later method calls raise
                // InvalidActiveXStateException.
                System.Diagnostics.Debug.WriteLine(exc.ToString());
            }
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM sees only the implemented event interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxZssLEventMulticaster : ZSSLLib._DZssLEvents
    {
        private AxZssL parent;
        public AxZssLEventMulticaster(AxZssL parent)
        {
            this.parent = parent;
        }
    }
}
