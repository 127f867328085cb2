// Stand-in for the COM side of the ZssL SSL file-transport control (ZssL.ocx) that the project's
// folders src/AxZSSLLib (AxZSSLLib.AxZssL) and src/ZSSLLib (ZSSLLib._DZssL, ZssLClass) wrap. It holds what those
// folders lack: the event interfaces, the coclass interface ZssL, a host base class for AxZssL
// that runs under Mono (where System.Windows.Forms.AxHost creates no COM objects), and the control
// itself, which does the transfer over plain HTTP: IsServerCanConnect opens a TCP connection to
// host:port, PostFileToSSLAndSaveFile posts a file to http://host:port/<path> and saves the
// response body to a file. The server address is whatever the caller passes (the OnlineVerify
// wlpz.xml settings).
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;

namespace ZSSLLib
{
    /// <summary>Source (event) interface of the ZssL control; it declares no events.</summary>
    [ComImport]
    [Guid("A9C96770-6AA8-44DC-8352-9ABF8952BE9C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DZssLEvents
    {
    }

    /// <summary>.NET event side of _DZssLEvents; empty like the source interface.</summary>
    [ComVisible(false)]
    public interface _DZssLEvents_Event
    {
    }

    /// <summary>Coclass interface of the ZssL control (its methods are those of _DZssL in src/ZSSLLib).</summary>
    public interface ZssL
    {
    }

    /// <summary>
    /// Host base class for AxZssL: stands where System.Windows.Forms.AxHost stands on Windows. At
    /// EndInit (or when its window is made) it creates the control and hands it to the wrapper
    /// through GetOcx/AttachInterfaces. It connects no event sink: the control raises no events,
    /// and Mono's AxHost.ConnectionPointCookie cannot be made (a half-made one throws from its
    /// finalizer and ends the process).
    /// </summary>
    public class ZssLHost : Control, ISupportInitialize
    {
        private readonly Guid clsid;
        private object instance;
        private AxHost.State ocxState;

        public ZssLHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState
        {
            get { return ocxState; }
            set { ocxState = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            CreateOcx();
        }

        /// <summary>The control object, or null before it is created.</summary>
        public object GetOcx()
        {
            return instance;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            CreateOcx();
            base.OnHandleCreated(e);
        }

        private void CreateOcx()
        {
            if (instance != null)
            {
                return;
            }
            if (clsid != ZssLControl.Clsid)
            {
                throw new COMException("Class not registered: " + clsid.ToString("B"));
            }
            instance = new DispatchProxy(new ZssLControl()).GetTransparentProxy();
            AttachInterfaces();
        }

        protected virtual void AttachInterfaces()
        {
        }

        /// <summary>Not called here (see above); the wrapper's overrides stay as they are.</summary>
        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected override void Dispose(bool disposing)
        {
            instance = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>The ZssL control: file transfer to the verification server over HTTP.</summary>
    public class ZssLControl
    {
        public static readonly Guid Clsid = new Guid("c9e5d248-9ab4-43b8-973b-78e565320d74");

        /// <summary>Milliseconds allowed for connecting and for each transfer.</summary>
        private const int Timeout = 30000;

        public bool IsServerCanConnect(string csServer, int lPort)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult ar = client.BeginConnect(csServer, lPort, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(Math.Min(Timeout, 10000)))
                    {
                        return false;
                    }
                    client.EndConnect(ar);
                    return client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool PostFileToSSLAndSaveFile(string csServer, int lPort, string csUrlObj, string csPostFile, string csSaveFile)
        {
            try
            {
                string url = UrlOf(csServer, lPort, csUrlObj);
                byte[] body = File.ReadAllBytes(LocalPath(csPostFile));
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/octet-stream";
                request.ContentLength = body.Length;
                request.Timeout = Timeout;
                request.ReadWriteTimeout = Timeout;
                request.Proxy = null;
                using (Stream s = request.GetRequestStream())
                {
                    s.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream rs = response.GetResponseStream())
                using (FileStream fs = new FileStream(LocalPath(csSaveFile), FileMode.Create, FileAccess.Write))
                {
                    rs.CopyTo(fs);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// http://server:port/path for a server path; a csUrlObj that is a whole URL is used as given.
        /// </summary>
        internal static string UrlOf(string server, int port, string urlObj)
        {
            urlObj = urlObj ?? "";
            if (urlObj.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                urlObj.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                return urlObj;
            }
            return "http://" + server + ":" + port + (urlObj.StartsWith("/") ? "" : "/") + urlObj;
        }

        /// <summary>The caller's Windows-style path as a path of this system.</summary>
        internal static string LocalPath(string path)
        {
            if (Path.DirectorySeparatorChar == '\\' || string.IsNullOrEmpty(path))
            {
                return path;
            }
            path = path.Replace('\\', '/');
            if (path.Length >= 2 && path[1] == ':' && char.IsLetter(path[0]))
            {
                path = path.Substring(2);
            }
            return path;
        }
    }

    /// <summary>
    /// Late binding as COM's IDispatch does it: the object casts to any interface the wrapper asks
    /// for, and each call runs the control's method of the same name.
    /// </summary>
    internal class DispatchProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly object target;

        public DispatchProxy(object target) : base(typeof(MarshalByRefObject))
        {
            this.target = target;
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsInterface;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = target.GetType().GetMethod(call.MethodName, BindingFlags.Public | BindingFlags.Instance);
            if (method == null)
            {
                return new ReturnMessage(new COMException("Unknown name: " + call.MethodName, unchecked((int)0x80020006)), call);
            }
            try
            {
                object result = method.Invoke(target, call.Args);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
        }
    }
}
