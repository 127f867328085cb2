/*
 * Wraps a COM ActiveX control as a Windows Forms control and exposes each of its methods as a
 * virtual string-returning method that forwards the call unchanged. The AxHost base creates the
 * underlying control from the class id. AttachInterfaces then casts it to _DCryptOCX and stores it
 * in ocx, which every forwarding method checks before use. CreateSink connects an
 * AxCryptOCXEventMulticaster to the control's _DCryptOCXEvents connection point, and DetachSink
 * disconnects it through the saved cookie. Until AttachInterfaces has set ocx, every method throws
 * InvalidActiveXStateException instead of calling into COM.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace AxCRYPTOCXLib {
    /// <summary>
    /// The attribute and the base constructor argument carry the same class id, so they must be
    /// kept identical or designer metadata and the created control will disagree.
    /// </summary>
    [AxHost.ClsidAttribute("{07186731-9522-42da-a9cc-54add6d8bd6a}")]
    [DesignTimeVisible(true)]
    public class AxCryptOCX: AxHost {
        
        /// <summary>
        /// Typed reference to the live control, set only in AttachInterfaces. It is null before
        /// that or when the cast there fails, which is the state every public method guards
        /// against.
        /// </summary>
        private CRYPTOCXLib._DCryptOCX ocx;
        
        /// <summary>
        /// Event sink created in CreateSink and registered with the control's connection point.
        /// </summary>
        private AxCryptOCXEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection handle returned when the sink is advised, and the only thing DetachSink can
        /// use to disconnect. It stays null if CreateSink did not get that far.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost uses this class id string to create the COM object behind this wrapper.
        /// </summary>
        public AxCryptOCX() : 
                base("07186731-9522-42da-a9cc-54add6d8bd6a") {
            // Registering AboutBox lets AxHost show the control's own about box on request.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Forwards the password to the control's OpenDevice and returns its string result
        /// unchanged, with no validation or conversion on the managed side. Every forwarding method
        /// below has the same shape: guard on ocx, make one COM call, return the result.
        /// </summary>
        public virtual string OpenDevice(string strPasswd) {
            // A null ocx means the COM interface is not attached yet. The exception names the
            // method and marks the failure as a method call rather than a property access.
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("OpenDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.OpenDevice(strPasswd);
            return retVal;
        }

        public virtual string CloseDevice() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CloseDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.CloseDevice();
            return retVal;
        }

        public virtual string VerifyPin(string strPasswd) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("VerifyPin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.VerifyPin(strPasswd);
            return retVal;
        }

        /// <summary>
        /// Both strings are passed positionally, old value first, so swapping them here would send
        /// them to the wrong COM parameters.
        /// </summary>
        public virtual string ChangePin(string oldPass, string newPass) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ChangePin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ChangePin(oldPass, newPass);
            return retVal;
        }

        /// <summary>
        /// Takes no arguments, so any input the call needs comes from the control itself.
        /// </summary>
        public virtual string ChangePinEx() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ChangePinEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ChangePinEx();
            return retVal;
        }

        /// <summary>
        /// The certificate number arrives as a string, like every numeric-looking parameter in this
        /// wrapper, because no conversion happens here.
        /// </summary>
        public virtual string ReadCert(string dwCertNum) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReadCert", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ReadCert(dwCertNum);
            return retVal;
        }

        /// <summary>
        /// The data, its length and the algorithm id are all strings and are passed in the order
        /// they arrive.
        /// </summary>
        public virtual string DigestData(string pbData, string cbData, string dwHashAlgId) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DigestData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.DigestData(pbData, cbData, dwHashAlgId);
            return retVal;
        }

        /// <summary>
        /// Five string arguments are forwarded by position, so their order must match the
        /// _DCryptOCX signature: pbData, cbData, dwHashAlgId, pbHash, cbHash.
        /// </summary>
        public virtual string GenerateMac(string pbData, string cbData, string dwHashAlgId, string pbHash, string cbHash) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GenerateMac", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GenerateMac(pbData, cbData, dwHashAlgId, pbHash, cbHash);
            return retVal;
        }

        /// <summary>
        /// The argument order differs from GenerateMac because the algorithm id comes first here,
        /// and callers must follow this method's order.
        /// </summary>
        public virtual string VerifyMac(string dwHashAlgId, string pbData, string cbData, string macData) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("VerifyMac", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.VerifyMac(dwHashAlgId, pbData, cbData, macData);
            return retVal;
        }

        public virtual string SignData(string pbData, string cbData, string dwSignAlgId, string signTime, string flags) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SignData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.SignData(pbData, cbData, dwSignAlgId, signTime, flags);
            return retVal;
        }

        /// <summary>
        /// The parameter name singedData is used as it stands, since only its position matters to
        /// the COM call.
        /// </summary>
        public virtual string VerifySignFile(string singedData, string fileName, string cert) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("VerifySignFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.VerifySignFile(singedData, fileName, cert);
            return retVal;
        }

        /// <summary>
        /// Parameterless calls like this one, EncryptData and DecryptData, pass no input from the
        /// wrapper, so their results depend only on the control.
        /// </summary>
        public virtual string GetSrcData() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetSrcData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetSrcData();
            return retVal;
        }

        public virtual string EncryptData() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("EncryptData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.EncryptData();
            return retVal;
        }

        public virtual string DecryptData() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DecryptData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.DecryptData();
            return retVal;
        }

        /// <summary>
        /// Seven positional string arguments are forwarded. Because all of them are strings,
        /// reordering any of them here would still compile but would send values to the wrong COM
        /// parameter.
        /// </summary>
        public virtual string EnvelopData(string strData, string lenData, string encAlgid, string recipientCert, string signAlgid, string signTime, string flags) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("EnvelopData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.EnvelopData(strData, lenData, encAlgid, recipientCert, signAlgid, signTime, flags);
            return retVal;
        }

        /// <summary>
        /// The flags are handed to the control as a string without interpretation.
        /// </summary>
        public virtual string ClientHello(string dwFlags) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ClientHello", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ClientHello(dwFlags);
            return retVal;
        }

        /// <summary>
        /// Takes the server hello string as input. This wrapper does not enforce any order relative
        /// to ClientHello.
        /// </summary>
        public virtual string ClientAuth(string pbServerHello) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ClientAuth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ClientAuth(pbServerHello);
            return retVal;
        }

        public virtual string UnenvelopData(string envelopedData, string cert) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("UnenvelopData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.UnenvelopData(envelopedData, cert);
            return retVal;
        }

        public virtual string SignedDataAttach() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SignedDataAttach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.SignedDataAttach();
            return retVal;
        }

        public virtual string SignedDataDetach() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SignedDataDetach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.SignedDataDetach();
            return retVal;
        }

        /// <summary>
        /// The public name matches the COM method name exactly, including its lower-case start.
        /// </summary>
        public virtual string showVersion() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("showVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.showVersion();
            return retVal;
        }

        public virtual string ReadUserName(string cert) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReadUserName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ReadUserName(cert);
            return retVal;
        }

        public virtual string ReadUserID(string cert) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReadUserID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ReadUserID(cert);
            return retVal;
        }

        public virtual string ReadSerialNum(string cert) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReadSerialNum", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ReadSerialNum(cert);
            return retVal;
        }

        /// <summary>
        /// Same positional rule applies here: signed data, source data, its length, then the
        /// certificate.
        /// </summary>
        public virtual string VerifySign(string singedData, string srcData, string srcDataLen, string cert) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("VerifySign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.VerifySign(singedData, srcData, srcDataLen, cert);
            return retVal;
        }

        public virtual string SignFile(string fileName, string signAlgid, string signTime, string flags) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SignFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.SignFile(fileName, signAlgid, signTime, flags);
            return retVal;
        }

        public virtual string GetIdentifyNum(string cert) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetIdentifyNum", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetIdentifyNum(cert);
            return retVal;
        }

        public virtual string ReadServerCert() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ReadServerCert", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ReadServerCert();
            return retVal;
        }

        /// <summary>
        /// Both certificates are forwarded unmodified, and the control decides what the result
        /// means.
        /// </summary>
        public virtual string CmpCert(string cert1, string cert2) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CmpCert", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.CmpCert(cert1, cert2);
            return retVal;
        }

        public virtual string WriteCert(string cert) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("WriteCert", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.WriteCert(cert);
            return retVal;
        }

        /// <summary>
        /// The port string is passed straight through to the control's DeviceChoose.
        /// </summary>
        public virtual string DeviceChoose(string port) {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("DeviceChoose", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.DeviceChoose(port);
            return retVal;
        }

        /// <summary>
        /// Unlike the other forwarders this returns nothing. It is also the delegate registered in
        /// the constructor, so it throws the same state exception if invoked before ocx is set.
        /// </summary>
        public virtual void AboutBox() {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        /// <summary>
        /// Part of AxHost setup. It hands ocx to ConnectionPointCookie, so ocx must already have
        /// been set by AttachInterfaces. Any exception is caught and dropped, which leaves
        /// eventMulticaster or cookie unset and the control without an event connection.
        /// </summary>
        protected override void CreateSink() {
            try {
                // Create a new Event Multicaster object to hook up the Connection Point to. Pass the reference to
                // this object to the Sink.
                this.eventMulticaster = new AxCryptOCXEventMulticaster(this);
                // Advises the multicaster on the connection point for _DCryptOCXEvents. The
                // returned cookie is the only handle for disconnecting later.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(CRYPTOCXLib._DCryptOCXEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Disconnects the sink through the cookie. If CreateSink never set the cookie, the
        /// exception this causes is caught here too.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Casts the object from GetOcx to _DCryptOCX. On failure the exception is caught and ocx
        /// stays null, so every forwarding method then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((CRYPTOCXLib._DCryptOCX)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }

    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so the object is
    /// exposed only through the _DCryptOCXEvents interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxCryptOCXEventMulticaster : CRYPTOCXLib._DCryptOCXEvents {
        
        /// <summary>
        /// The wrapper that created this sink in CreateSink.
        /// </summary>
        private AxCryptOCX parent;
        
        public AxCryptOCXEventMulticaster(AxCryptOCX parent) : 
                base() {
            this.parent = parent;
        }
    }
}
