// Stand-in server for the tax bureau and the other remote parties the client calls (no real
// bureau can be reached). A plain console program: HttpListener on the port from the command
// line:  mono TaxBureau.exe <port> [data file]   (defaults: 8601, TaxBureau.xml beside the
// program). The shipped configuration files of the client point at 127.0.0.1:8601; a request
// sent to it as a proxy (absolute URI, another Host) is answered as well.
//
// It does the work from what it receives:
//  - the taxpayers it knows, their communication passwords, registration data, base data for
//    extraction, CA certificate serials, the minimum client version, the customer-service
//    directory and the notices are kept in its data file (TaxBureau.xml);
//  - every submission is stored in <data file name>.store.xml, and result, feedback and record
//    queries are answered from what was stored.
// It is no licence or sign-in authority: a licence question is refused (HTTP 403), and a
// taxpayer check (communication password + captcha, the CA handshake) passes only what the data
// file holds for that taxpayer.
//
// Served:
//  SOAP gateway (POST text/xml, any path under /wssb/services/): soap:Envelope/soap:Body/ns1:<method>
//    with ns1:in0..inN; reply ns1:<method>Response/ns1:out holding a second XML document.
//    doService        in0 = <tiripPackage><identity><nsrsbh/><djxh/></identity><service><serviceId/>
//                     </service><businessContent>gzip+base64 (or plain) content</businessContent>
//                     </tiripPackage>; reply tiripPackage/returnState/returnCode (00 = success),
//                     returnMessage, businessContent = gzip+base64 taxML answer.
//                     Every call is stored under a new lsh (acceptance number). Answers:
//                     declarations and their results, voids, payments and records (sbSubmit,
//                     fkjgcx, CXNSRYSBJL, ...) stand in Declare.cs; registration queries
//                     (SJJZ.DJ.*, C00.TY.SFYZ.*) return the data file's registration record;
//                     other ids are stored and acknowledged.
//    checkoutVersions in0 = "<version>%<nsrsbh>" -> <response><flag>000|100|200</flag><SerAuth/>.
//    hgService        customs data: in3 gzip+base64, stored; out = gzip+base64 <response>.
//    other methods    (Fpyy: in0 nsrsbh, in2/in5 gzip+base64, in7 business code) stored; out =
//                     spec:service/service/head (rtn_code 0, rtn_msg/Code 000) and body.
//  HTTP form POSTs (UTF-8 fields):
//    /wssb/khdSb_tpyzm.action   issues a captcha: <response><sessionId/><picId/><image>base64 BMP</image>
//    /wssb/khdSb_tpyz.action    SfyzDesStr = DES("nsrsbh&&pwd&&picId&&picCode" | "nsrsbh&&pwd&&Mcode&&mid")
//                               -> <response><flag>0..5</flag></response>
//    /GetXMLAction.do           NSRSBH -> URL-escaped DZSBB/SB_NSRJBXX registration file, "0" unknown
//    /wssb/khdCsh_jcxx.action, /wssb/khdCsh_ysbxx.action -> gzip+base64 of the same, or of "0"
//    /wssb/servlet_ca           CA handshake: CLIENT-HELLO with clientHello = hex(random) "." hex(the key's
//                               certificate) -> "0::<serverHello>::<serverRandom>"; CLIENT-AUTHCODE passes
//                               ("0::...") only when a taxpayer of the data file holds that certificate's
//                               serial number and clientAuthCode is the certificate's RSA-SHA256 signature
//                               (hex) of clientHello + serverHello, else "-1::<reason>".
//    /wssb/servlet_checkdate    gzip+base64 <response><time/><lock/></response>
//    /wssb/servlet_sdssj        base data: <response><flag>0|1</flag><sqsj>xml</sqsj></response>
//    /wssb/servlet_hgtb, /wssb/servlet_verificate   plain <response><flag/>...</response>
//    /wssb/servlet_*            any other servlet: stored; gzip+base64 <response><flag>0</flag><returnCode>000</returnCode>
//                               <returnMessage/><qjlsh/> (the servlet_do* callers read returnCode, the others flag)
//    /wssb/qxgl/tzgl/TZGG_<id>.html  a notice of the data file
//    /jspt/jsptKfmx_kfmxEszs.action  SWJGDM -> es_response customer-service directory
//  OnlineVerify (invoice authentication): /ov/servlet, /ov/oldDown, /ov/collect (OnlineVerify.cs)
//  Answers of one area of the client stand in their own file (a part of Bureau): a method marked
//  [Service("serviceId")] answers that doService id (an id ending in '*' every id it begins), and one
//  marked [Servlet("/path")] answers a POST to that path; both come before the answers above.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;

namespace TaxBureau
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8601;
            string dataFile = args.Length > 1 ? Path.GetFullPath(args[1])
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TaxBureau.xml");
            Bureau bureau = new Bureau(dataFile);

            HttpListener listener = new HttpListener();
            // any host: a request sent to it as a proxy (absolute URI, the remote party's Host) is answered too
            listener.Prefixes.Add(string.Format("http://*:{0}/", port));
            listener.Start();
            Console.WriteLine("TaxBureau stand-in listening on http://127.0.0.1:{0}/ (data {1})", port, dataFile);
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { break; }
                ThreadPool.QueueUserWorkItem(_ => bureau.Handle(context));
            }
            return 0;
        }
    }

    /// <summary>One received request: path, fields, raw body.</summary>
    internal class Req
    {
        public string Path;
        public byte[] Body;
        public string Text;
        public NameValueCollection Fields;
        public string Cookie;
    }

    /// <summary>A doService call as a [Service] method sees it; the method returns the taxML answer, or sets Error.</summary>
    internal class Call
    {
        public string ServiceId;
        public string Nsrsbh;
        public string Djxh;
        /// <summary>the business content, unpacked</summary>
        public string Content;
        /// <summary>the acceptance number this call is stored under</summary>
        public string Lsh;
        /// <summary>the client's transaction number (tiripPackage/service/tranSeq)</summary>
        public string TranSeq;
        public string Error;
    }

    /// <summary>Marks a method <c>string M(Call call)</c> that answers a doService id (prefix when it ends in '*').</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    internal sealed class ServiceAttribute : Attribute
    {
        public readonly string Id;
        public ServiceAttribute(string id) { Id = id; }
    }

    /// <summary>Marks a method <c>string M(Req req)</c> whose text is the whole reply to a POST to that path.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    internal sealed class ServletAttribute : Attribute
    {
        public readonly string Path;
        public ServletAttribute(string path) { Path = path.ToLowerInvariant(); }
    }

    internal partial class Bureau
    {
        private const string DesKey = "CHANGEME";
        private readonly string _dataFile;
        private readonly string _storeFile;
        private readonly object _lock = new object();
        private readonly Dictionary<string, KeyValuePair<string, DateTime>> _captchas = new Dictionary<string, KeyValuePair<string, DateTime>>();
        private readonly Dictionary<string, string> _serverHellos = new Dictionary<string, string>();
        private readonly Random _random = new Random();
        private long _seq;

        public Bureau(string dataFile)
        {
            _dataFile = dataFile;
            _storeFile = Path.ChangeExtension(dataFile, ".store.xml");
            _seq = DateTime.Now.Ticks % 100000000;
            foreach (System.Reflection.MethodInfo m in GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                foreach (ServiceAttribute a in m.GetCustomAttributes(typeof(ServiceAttribute), false))
                    _services.Add(a.Id, (Func<Call, string>)Delegate.CreateDelegate(typeof(Func<Call, string>), this, m));
                foreach (ServletAttribute a in m.GetCustomAttributes(typeof(ServletAttribute), false))
                    _servlets.Add(a.Path, (Func<Req, string>)Delegate.CreateDelegate(typeof(Func<Req, string>), this, m));
            }
        }

        private readonly Dictionary<string, Func<Call, string>> _services = new Dictionary<string, Func<Call, string>>();
        private readonly Dictionary<string, Func<Req, string>> _servlets = new Dictionary<string, Func<Req, string>>();

        /// <summary>the [Service] method for an id: the exact id first, then the longest prefix</summary>
        private Func<Call, string> ServiceFor(string serviceId)
        {
            Func<Call, string> f;
            if (_services.TryGetValue(serviceId, out f)) return f;
            return _services.Where(kv => kv.Key.EndsWith("*") && serviceId.StartsWith(kv.Key.TrimEnd('*'), StringComparison.Ordinal))
                .OrderByDescending(kv => kv.Key.Length).Select(kv => kv.Value).FirstOrDefault();
        }

        #region dispatch

        public void Handle(HttpListenerContext ctx)
        {
            try
            {
                Req req = Read(ctx.Request);
                string path = req.Path.ToLowerInvariant();
                if (path.Contains("licen") || path.Contains("sys_auth"))
                {
                    Reply(ctx, 403, "text/plain", "refused: this server grants no licence");
                    return;
                }
                if (req.Text.Contains("Envelope") && req.Text.TrimStart().StartsWith("<"))
                {
                    Reply(ctx, 200, "text/xml; charset=UTF-8", Soap(req));
                    return;
                }
                Func<Req, string> servlet;
                if (_servlets.TryGetValue(path, out servlet))
                {
                    Reply(ctx, 200, "text/xml; charset=UTF-8", servlet(req));
                    return;
                }
                switch (path)
                {
                    case "/wssb/khdsb_tpyzm.action": Reply(ctx, 200, "text/xml; charset=UTF-8", Captcha()); return;
                    case "/wssb/khdsb_tpyz.action": Reply(ctx, 200, "text/xml; charset=UTF-8", SafeVerify(req)); return;
                    case "/getxmlaction.do": Reply(ctx, 200, "text/plain; charset=UTF-8", Uri.EscapeDataString(CompFile(req.Fields["NSRSBH"]) ?? "0")); return;
                    case "/wssb/khdcsh_jcxx.action":
                    case "/wssb/khdcsh_ysbxx.action": Reply(ctx, 200, "text/plain; charset=UTF-8", Compress(CompFile(req.Fields["NSRSBH"]) ?? "0")); return;
                    case "/wssb/servlet_ca": Reply(ctx, 200, "text/plain; charset=UTF-8", Ca(req)); return;
                    case "/wssb/servlet_checkdate": Reply(ctx, 200, "text/plain; charset=UTF-8", Compress(string.Format("<response><time>{0:yyyy-MM-dd HH:mm:ss}</time><lock>{1}</lock></response>", DateTime.Now, Locked(req.Fields["NSRSBH"]) ? "1" : "0"))); return;
                    case "/wssb/servlet_sdssj": Reply(ctx, 200, "text/xml; charset=UTF-8", BaseData(req)); return;
                    case "/wssb/servlet_hgtb":
                    case "/wssb/servlet_verificate":
                    case "/wssb/wssbsbqkcx_dzswjca.action": Reply(ctx, 200, "text/xml; charset=UTF-8", PlainServlet(req)); return;
                    case "/jspt/jsptkfmx_kfmxeszs.action": Reply(ctx, 200, "text/xml; charset=UTF-8", Directory(req.Fields["SWJGDM"])); return;
                    case "/ov/olddown": OvDown(ctx, req); return;
                    case "/ov/collect": OvCollect(ctx, req); return;
                }
                if (path.StartsWith("/wssb/qxgl/tzgl/tzgg_") && path.EndsWith(".html"))
                {
                    string id = req.Path.Substring("/wssb/qxgl/tzgl/TZGG_".Length);
                    id = id.Substring(0, id.Length - ".html".Length);
                    XmlNode notice = Data().SelectSingleNode("TaxBureau/Notice[@ID=" + XPathLiteral(id) + "]");
                    if (notice == null) { Reply(ctx, 404, "text/plain", "not found"); return; }
                    Reply(ctx, 200, "text/html; charset=UTF-8", "<html><head><meta charset=\"utf-8\"><title>" + SecurityElement.Escape(Attr(notice, "Title")) + "</title></head><body>" + SecurityElement.Escape(notice.InnerText) + "</body></html>");
                    return;
                }
                if (path.StartsWith("/wssb/servlet_"))
                {
                    Reply(ctx, 200, "text/plain; charset=UTF-8", Compress(GenericServlet(req)));
                    return;
                }
                Reply(ctx, 404, "text/plain", "not found");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                try { Reply(ctx, 500, "text/plain; charset=UTF-8", ex.Message); } catch { }
            }
        }

        private static Req Read(HttpListenerRequest request)
        {
            Req req = new Req { Path = request.Url.AbsolutePath };
            using (MemoryStream ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                req.Body = ms.ToArray();
            }
            req.Text = Encoding.UTF8.GetString(req.Body);
            req.Fields = HttpUtility.ParseQueryString(request.Url.Query, Encoding.UTF8);
            string type = request.ContentType ?? string.Empty;
            if (type.StartsWith("application/x-www-form-urlencoded"))
            {
                req.Fields.Add(HttpUtility.ParseQueryString(req.Text, Encoding.UTF8));
            }
            req.Cookie = request.Cookies["JSESSIONID"] == null ? string.Empty : request.Cookies["JSESSIONID"].Value;
            return req;
        }

        private static void Reply(HttpListenerContext ctx, int status, string type, string text)
        {
            ReplyBytes(ctx, status, type, Encoding.UTF8.GetBytes(text));
        }

        private static void ReplyBytes(HttpListenerContext ctx, int status, string type, byte[] bytes)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        #endregion

        #region SOAP gateway

        private string Soap(Req req)
        {
            XmlDocument env = new XmlDocument { XmlResolver = null };
            env.LoadXml(req.Text);
            XmlElement body = env.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Body");
            XmlElement call = body == null ? null : body.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (call == null) return SoapFault("no operation");
            string method = call.LocalName;
            Dictionary<string, string> ins = call.ChildNodes.OfType<XmlElement>().ToDictionary(e => e.LocalName, e => e.InnerText);
            Func<string, string> inN = n => ins.ContainsKey(n) ? ins[n] : string.Empty;

            string outText;
            switch (method)
            {
                case "doService": outText = DoService(inN("in0")); break;
                case "checkoutVersions": outText = CheckVersion(inN("in0")); break;
                case "hgService":
                    {
                        string nsrsbh = inN("in1");
                        string content = TryUnCompress(inN("in3"));
                        string lsh = Store("hgService", nsrsbh, method + ":" + inN("in0"), content, null, null);
                        outText = Compress(string.Format("<response><flag>0</flag><lsh>{0}</lsh><message>上传成功</message></response>", lsh));
                        break;
                    }
                default:
                    {
                        string nsrsbh = inN("in0");
                        string content = TryUnCompress(ins.ContainsKey("in5") && inN("in5") != string.Empty ? inN("in5") : inN("in2"));
                        string code = inN("in7");
                        if (!Known(nsrsbh))
                        {
                            outText = SpecService("1", "001", "纳税人不存在", "局端没有该纳税人的登记信息", string.Empty);
                            break;
                        }
                        string answer = method.StartsWith("dzswjCx") || code.EndsWith("CX")
                            ? StoredList(nsrsbh, s => Attr(s, "Kind") == "soap-" + method.Replace("Cx", "Save"))
                            : string.Format("<result><lsh>{0}</lsh></result>", NextLsh());
                        Store("soap-" + method, nsrsbh, code, content, answer, null);
                        outText = SpecService("0", "000", "成功", string.Empty, answer);
                        break;
                    }
            }
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ns1=\"http://www.chinatax.gov.cn/dataspec/\"><soap:Body><ns1:"
                + method + "Response><ns1:out>" + SecurityElement.Escape(outText) + "</ns1:out></ns1:" + method + "Response></soap:Body></soap:Envelope>";
        }

        private static string SoapFault(string message)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault><faultcode>soap:Client</faultcode><faultstring>"
                + SecurityElement.Escape(message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
        }

        private static string SpecService(string rtnCode, string code, string message, string reason, string body)
        {
            return "<spec:service xmlns:spec=\"http://www.chinatax.gov.cn/spec/\"><service><head><rtn_code>" + rtnCode + "</rtn_code><rtn_msg><Code>" + code
                + "</Code><Message>" + SecurityElement.Escape(message) + "</Message><Reason>" + SecurityElement.Escape(reason) + "</Reason></rtn_msg></head><body>"
                + SecurityElement.Escape(body) + "</body></service></spec:service>";
        }

        private string CheckVersion(string in0)
        {
            string[] parts = in0.Split('%');
            string version = parts[0].Trim();
            string nsrsbh = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            string min = Text(Data().SelectSingleNode("TaxBureau/MinVersion"));
            if (Locked(nsrsbh)) return "<response><flag>200</flag><SerAuth>用户被锁定</SerAuth></response>";
            if (CompareVersion(version, min) < 0) return "<response><flag>100</flag><SerAuth>" + SecurityElement.Escape(min) + "</SerAuth></response>";
            return "<response><flag>000</flag><SerAuth>" + SecurityElement.Escape(min) + "</SerAuth></response>";
        }

        private static int CompareVersion(string a, string b)
        {
            Version va, vb;
            if (Version.TryParse(a, out va) && Version.TryParse(b, out vb)) return va.CompareTo(vb);
            return string.CompareOrdinal(a, b);
        }

        private string DoService(string in0)
        {
            XmlDocument pkg = new XmlDocument { XmlResolver = null };
            pkg.LoadXml(in0);
            string serviceId = Text(pkg.SelectSingleNode("tiripPackage/service/serviceId"));
            string nsrsbh = Text(pkg.SelectSingleNode("tiripPackage/identity/nsrsbh"));
            string djxh = Text(pkg.SelectSingleNode("tiripPackage/identity/djxh"));
            string content = TryUnCompress(Text(pkg.SelectSingleNode("tiripPackage/businessContent")));
            if (nsrsbh == string.Empty) nsrsbh = FirstText(content, "nsrsbh");
            if (!Known(nsrsbh)) return ReturnState("01", "纳税人" + nsrsbh + "不存在，局端没有该纳税人的登记信息。", null);

            string lsh = NextLsh();
            string answer;
            string error = null;
            Func<Call, string> service = ServiceFor(serviceId);
            if (service != null)
            {
                Call call = new Call { ServiceId = serviceId, Nsrsbh = nsrsbh, Djxh = djxh, Content = content, Lsh = lsh, TranSeq = Text(pkg.SelectSingleNode("tiripPackage/service/tranSeq")) };
                answer = service(call);
                error = call.Error;
            }
            else if (serviceId.StartsWith("SJJZ.DJ.") && serviceId.EndsWith("CX.Submit") || serviceId == "SJJZ.DJ.CXNSRXXANDZRRXXBYNSRSBH.Commom" || serviceId.StartsWith("C00.TY.SFYZ."))
            {
                answer = "<taxML><nsrxxVO>" + RegistrationElements(nsrsbh) + "</nsrxxVO><lsh>" + lsh + "</lsh></taxML>";
            }
            else
            {
                answer = "<taxML><lsh>" + lsh + "</lsh><returnMessage>处理成功</returnMessage></taxML>";
            }
            if (error != null) return ReturnState("01", error, null);
            Store("soap", nsrsbh, serviceId, content, answer, lsh);
            return ReturnState("00", "处理成功", answer);
        }

        private static string NsrxxVO(string pzxh, string sbuuid, string djxh, string sbrq, string serviceId)
        {
            return string.Format("<nsrxxVO><pzxh>{0}</pzxh><sbuuid>{1}</sbuuid><scenceCs>0</scenceCs><djxh>{2}</djxh><sbrq1>{3}</sbrq1><yzpzzlDm>{4}</yzpzzlDm><sbsxDm1>11</sbsxDm1></nsrxxVO>",
                pzxh, sbuuid, SecurityElement.Escape(djxh), sbrq, SecurityElement.Escape(serviceId));
        }

        private static string ReturnState(string code, string message, string answer)
        {
            return "<tiripPackage><returnState><returnCode>" + code + "</returnCode><returnMessage>" + SecurityElement.Escape(message)
                + "</returnMessage></returnState><businessContent>" + (answer == null ? string.Empty : Compress(answer)) + "</businessContent></tiripPackage>";
        }

        private static bool InPeriod(XmlElement s, string q, string z)
        {
            string sq = Attr(s, "Sssqq"), sz = Attr(s, "Sssqz");
            if (q != string.Empty && sz != string.Empty && string.CompareOrdinal(sz, q) < 0) return false;
            if (z != string.Empty && sq != string.Empty && string.CompareOrdinal(sq, z) > 0) return false;
            return true;
        }

        #endregion

        #region servlets

        private string Captcha()
        {
            string code = _random.Next(1000, 9999).ToString();
            string picId = Guid.NewGuid().ToString("N");
            string session = Guid.NewGuid().ToString("N");
            lock (_lock) _captchas[picId] = new KeyValuePair<string, DateTime>(code, DateTime.Now);
            return "<response><sessionId>" + session + "</sessionId><picId>" + picId + "</picId><image>" + Convert.ToBase64String(CaptchaImage.Bitmap(code)) + "</image></response>";
        }

        private string SafeVerify(Req req)
        {
            string plain;
            try { plain = DesDecode(req.Fields["SfyzDesStr"] ?? string.Empty); }
            catch { return "<response><flag>1</flag></response>"; }
            string[] p = plain.Split(new[] { "&&" }, StringSplitOptions.None);
            if (p.Length < 4) return "<response><flag>1</flag></response>";
            XmlElement tp = Taxpayer(p[0]);
            if (tp == null) return "<response><flag>1</flag></response>";
            if (Attr(tp, "Password") != p[1]) return "<response><flag>2</flag></response>";
            if (p[2] == "Mcode")
            {
                if (Attr(tp, "MachineCode") == string.Empty || Attr(tp, "MachineCode") != p[3]) return "<response><flag>3</flag></response>";
            }
            else
            {
                KeyValuePair<string, DateTime> captcha;
                lock (_lock)
                {
                    // a captcha stays valid for the transactions of 30 minutes
                    if (!_captchas.TryGetValue(p[2], out captcha) || captcha.Value.AddMinutes(30) < DateTime.Now) return "<response><flag>4</flag></response>";
                }
                if (captcha.Key != p[3]) return "<response><flag>3</flag></response>";
            }
            if (Attr(tp, "Status") == "5" || Locked(p[0])) return "<response><flag>5</flag></response>";
            return "<response><flag>0</flag></response>";
        }

        private string Ca(Req req)
        {
            string type = req.Fields["type"] ?? string.Empty;
            if (type == "CLIENT-HELLO")
            {
                string serial = req.Fields["clientHello"] ?? string.Empty;
                string hello = Guid.NewGuid().ToString("N");
                string random = _random.Next(100000, 999999).ToString();
                lock (_lock) _serverHellos[random] = serial + "|" + hello;
                return "0::" + hello + "::" + random;
            }
            if (type == "CLIENT-AUTHCODE")
            {
                string random = req.Fields["serverRandom"] ?? string.Empty;
                string pair;
                lock (_lock)
                {
                    if (!_serverHellos.TryGetValue(random, out pair)) return "-1::握手已失效";
                    _serverHellos.Remove(random);
                }
                string[] sp = pair.Split('|');
                X509Certificate2 cert;
                byte[] signature;
                try
                {
                    cert = new X509Certificate2(FromHex(sp[0].Substring(sp[0].IndexOf('.') + 1)));
                    signature = FromHex(req.Fields["clientAuthCode"] ?? string.Empty);
                }
                catch (Exception) { return "-1::证书认证失败"; }
                XmlNode tp = Data().SelectSingleNode("TaxBureau/Taxpayer[@CaSerial!='' and @CaSerial=" + XPathLiteral(cert.SerialNumber) + "]");
                if (tp == null) return "-1::证书未在税务机关登记";
                using (RSA key = cert.GetRSAPublicKey())
                {
                    if (key == null || !key.VerifyData(Encoding.UTF8.GetBytes(sp[0] + sp[1]), signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)) return "-1::证书认证失败";
                }
                return "0::认证成功";
            }
            return "-1::未知请求";
        }

        private string BaseData(Req req)
        {
            string nsrsbh = req.Fields["NSRSBH"] ?? string.Empty;
            XmlElement tp = Taxpayer(nsrsbh);
            if (tp == null) return "<response><flag>2</flag></response>";
            XmlNode sqsj = tp.SelectSingleNode("Sqsj");
            if (sqsj == null || sqsj.InnerXml.Trim() == string.Empty) return "<response><flag>1</flag></response>";
            return "<response><flag>0</flag><sqsj>" + SecurityElement.Escape(sqsj.InnerXml) + "</sqsj></response>";
        }

        private string PlainServlet(Req req)
        {
            string nsrsbh = req.Fields["NSRSBH"] ?? req.Fields["nsrsbh"] ?? string.Empty;
            if (!Known(nsrsbh)) return "<response><flag>1</flag><message>纳税人不存在</message></response>";
            string lsh = Store("servlet", nsrsbh, req.Path, FieldsXml(req.Fields), null, null);
            return "<response><flag>0</flag><qjlsh>" + lsh + "</qjlsh><SerAuth>" + SecurityElement.Escape(Text(Data().SelectSingleNode("TaxBureau/MinVersion"))) + "</SerAuth></response>";
        }

        private string GenericServlet(Req req)
        {
            string nsrsbh = req.Fields["NSRSBH"] ?? req.Fields["nsrsbh"] ?? string.Empty;
            if (!Known(nsrsbh)) return "<response><flag>1</flag><returnCode>001</returnCode><returnMessage>纳税人不存在</returnMessage><message>纳税人不存在</message></response>";
            string lsh = Store("servlet", nsrsbh, req.Path, FieldsXml(req.Fields), null, null);
            StringBuilder sb = new StringBuilder("<response><flag>0</flag><returnCode>000</returnCode><returnMessage>处理成功</returnMessage><qjlsh>" + lsh + "</qjlsh><message>处理成功</message>");
            // the plan/record queries list what was stored for this taxpayer and servlet pair
            if (req.Path.StartsWith("/wssb/servlet_get") || req.Path.EndsWith("_cx"))
            {
                string done = req.Path.Replace("servlet_get", "servlet_do").Replace("_cx", string.Empty);
                foreach (XmlElement s in Submissions(nsrsbh).Where(e => Attr(e, "ServiceId") == done))
                {
                    sb.Append("<row><qjlsh>" + Attr(s, "Lsh") + "</qjlsh><sbrq>" + Attr(s, "Time").Substring(0, 10) + "</sbrq>" + Text(s.SelectSingleNode("Request")) + "</row>");
                }
            }
            sb.Append("</response>");
            return sb.ToString();
        }

        private string Directory(string swjgdm)
        {
            if (string.IsNullOrEmpty(swjgdm)) return "<es_response><es_bz>2</es_bz></es_response>";
            XmlNodeList rows = Data().SelectNodes("TaxBureau/Contact[@SWJGDM=" + XPathLiteral(swjgdm) + "]");
            if (rows.Count == 0) return "<es_response><es_bz>1</es_bz></es_response>";
            StringBuilder sb = new StringBuilder("<es_response><es_bz>0</es_bz><es_content><ROWSET>");
            foreach (XmlElement r in rows)
            {
                sb.Append("<ROW>");
                foreach (string a in new[] { "ID", "Name", "Region", "Post", "QQ", "SWJGDM", "Phone", "Tel" })
                    sb.AppendFormat("<{0}>{1}</{0}>", a.ToUpperInvariant(), SecurityElement.Escape(Attr(r, a)));
                sb.Append("</ROW>");
            }
            sb.Append("</ROWSET></es_content></es_response>");
            return sb.ToString();
        }

        #endregion

        #region data file and store

        private XmlDocument Data()
        {
            lock (_lock)
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.Load(_dataFile);
                return doc;
            }
        }

        private XmlElement Taxpayer(string nsrsbh)
        {
            if (string.IsNullOrEmpty(nsrsbh)) return null;
            return Data().SelectSingleNode("TaxBureau/Taxpayer[@NSRSBH=" + XPathLiteral(nsrsbh.Trim()) + "]") as XmlElement;
        }

        private bool Known(string nsrsbh) { return Taxpayer(nsrsbh) != null; }

        private bool Locked(string nsrsbh)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            return tp != null && Attr(tp, "Locked") == "1";
        }

        /// <summary>registration file DZSBB/SB_NSRJBXX as the company import reads it; null when unknown</summary>
        private string CompFile(string nsrsbh)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            if (tp == null) return null;
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"gb2312\"?><DZSBB><SB_NSRJBXX><nsrsbh>" + SecurityElement.Escape(nsrsbh) + "</nsrsbh>");
            sb.AppendFormat("<SB_NSRJBXX_NSRSBH>{0}</SB_NSRJBXX_NSRSBH>", SecurityElement.Escape(nsrsbh));
            XmlNode reg = tp.SelectSingleNode("Registration");
            if (reg != null)
                foreach (XmlElement f in reg.ChildNodes.OfType<XmlElement>())
                    sb.AppendFormat("<SB_NSRJBXX_{0}>{1}</SB_NSRJBXX_{0}>", f.Name, SecurityElement.Escape(f.InnerText));
            // the core registration (Djxx) under its own names, as the import reads the G3_ fields (djxh, nsrztDm, zgswjDm, ...),
            // and its nsrxxkz block whole (the import reads nsrxxkz/zcdyzbm, hsfsDm, cyrs, ...)
            XmlNode djxx = tp.SelectSingleNode("Djxx");
            if (djxx != null)
                foreach (XmlElement f in djxx.ChildNodes.OfType<XmlElement>().Where(f => f.Name != "nsrsbh"))
                    sb.Append(f.FirstChild is XmlText ? string.Format("<{0}>{1}</{0}>", f.Name, SecurityElement.Escape(f.InnerText)) : f.OuterXml);
            sb.Append("</SB_NSRJBXX></DZSBB>");
            return sb.ToString();
        }

        private string RegistrationElements(string nsrsbh)
        {
            XmlElement tp = Taxpayer(nsrsbh);
            StringBuilder sb = new StringBuilder("<nsrsbh>" + SecurityElement.Escape(nsrsbh) + "</nsrsbh>");
            XmlNode reg = tp.SelectSingleNode("Registration");
            if (reg != null)
                foreach (XmlElement f in reg.ChildNodes.OfType<XmlElement>())
                    sb.AppendFormat("<{0}>{1}</{0}>", f.Name.ToLowerInvariant(), SecurityElement.Escape(f.InnerText));
            return sb.ToString();
        }

        private XmlDocument Store()
        {
            lock (_lock)
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                if (File.Exists(_storeFile)) doc.Load(_storeFile);
                else doc.LoadXml("<Store/>");
                return doc;
            }
        }

        private IEnumerable<XmlElement> Submissions(string nsrsbh)
        {
            return Store().DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => Attr(e, "NSRSBH") == (nsrsbh ?? string.Empty).Trim());
        }

        private XmlElement FindSubmission(string nsrsbh, string lsh)
        {
            List<XmlElement> all = Submissions(nsrsbh).ToList();
            if (!string.IsNullOrEmpty(lsh)) return all.FirstOrDefault(e => Attr(e, "Lsh") == lsh);
            return all.LastOrDefault(e => Attr(e, "Kind") == "sb") ?? all.LastOrDefault();
        }

        private string StoredList(string nsrsbh, Func<XmlElement, bool> which)
        {
            StringBuilder sb = new StringBuilder("<result>");
            foreach (XmlElement s in Submissions(nsrsbh).Where(which))
                sb.Append("<row><lsh>" + Attr(s, "Lsh") + "</lsh><rq>" + Attr(s, "Time") + "</rq><nr>" + Text(s.SelectSingleNode("Request")) + "</nr></row>");
            sb.Append("</result>");
            return sb.ToString();
        }

        private string Store(string kind, string nsrsbh, string serviceId, string request, string answer, string lsh, Dictionary<string, string> extra = null)
        {
            lock (_lock)
            {
                XmlDocument doc = Store();
                XmlElement s = doc.CreateElement("Submission");
                if (lsh == null) lsh = NextLsh();
                s.SetAttribute("Lsh", lsh);
                s.SetAttribute("Kind", kind);
                s.SetAttribute("NSRSBH", (nsrsbh ?? string.Empty).Trim());
                s.SetAttribute("ServiceId", serviceId ?? string.Empty);
                s.SetAttribute("Time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                if (extra != null) foreach (var kv in extra) s.SetAttribute(kv.Key, kv.Value ?? string.Empty);
                XmlElement rq = doc.CreateElement("Request");
                rq.InnerText = request ?? string.Empty;
                s.AppendChild(rq);
                XmlElement an = doc.CreateElement("Answer");
                an.InnerText = answer ?? string.Empty;
                s.AppendChild(an);
                doc.DocumentElement.AppendChild(s);
                doc.Save(_storeFile);
                return lsh;
            }
        }

        private string NextLsh()
        {
            return DateTime.Now.ToString("yyyyMMdd") + Interlocked.Increment(ref _seq).ToString("D8");
        }

        #endregion

        #region helpers

        private static string Attr(XmlNode n, string name)
        {
            XmlAttribute a = n == null || n.Attributes == null ? null : n.Attributes[name];
            return a == null ? string.Empty : a.Value;
        }

        private static string Text(XmlNode n) { return n == null ? string.Empty : n.InnerText.Trim(); }

        /// <summary>text of the first element (any depth, local name) among the names given, in a content that may not be XML</summary>
        private static string FirstText(string content, params string[] names)
        {
            if (string.IsNullOrEmpty(content) || !content.TrimStart().StartsWith("<")) return string.Empty;
            try
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(content);
                foreach (string name in names)
                {
                    XmlNode n = doc.SelectSingleNode("//*[local-name()=" + XPathLiteral(name) + "]");
                    if (n != null && n.InnerText.Trim() != string.Empty) return n.InnerText.Trim();
                }
            }
            catch (XmlException) { }
            return string.Empty;
        }

        private static string FieldsXml(NameValueCollection fields)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string k in fields.AllKeys.Where(k => !string.IsNullOrEmpty(k)))
            {
                string name = XmlConvert.EncodeLocalName(k.ToLowerInvariant());
                sb.AppendFormat("<{0}>{1}</{0}>", name, SecurityElement.Escape(fields[k]));
            }
            return sb.ToString();
        }

        private static string XPathLiteral(string s)
        {
            if (!s.Contains("'")) return "'" + s + "'";
            if (!s.Contains("\"")) return "\"" + s + "\"";
            return "concat('" + s.Replace("'", "',\"'\",'") + "')";
        }

        public static string Compress(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress)) gz.Write(bytes, 0, bytes.Length);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>gzip+base64 content decoded; content that is not gzip+base64 is returned as it came</summary>
        private static string TryUnCompress(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            try
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    using (GZipStream gz = new GZipStream(new MemoryStream(Convert.FromBase64String(value.Trim())), CompressionMode.Decompress)) gz.CopyTo(outStream);
                    return Encoding.UTF8.GetString(outStream.ToArray());
                }
            }
            catch (FormatException) { return value; }
            catch (InvalidDataException) { return value; }
        }

        /// <summary>DES-CBC, key = IV = the shared 8-byte key, upper-case hex (the client's SafeVerify encoding)</summary>
        private static string DesDecode(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++) data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Key = Encoding.ASCII.GetBytes(DesKey);
                des.IV = Encoding.ASCII.GetBytes(DesKey);
                using (ICryptoTransform t = des.CreateDecryptor())
                    return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static byte[] FromHex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return bytes;
        }

        #endregion
    }

    /// <summary>The captcha picture: the digits drawn as a small 24-bit BMP (5x7 dot font, scaled 3x).</summary>
    internal static class CaptchaImage
    {
        private static readonly string[] Font =
        {
            "01110100011001110101110011000101110", "00100011000010000100001000010001110", "01110100010000100010001000100011111",
            "11111000100010000010000011000101110", "00010001100101010010111110001000010", "11111100001111000001000011000101110",
            "00110010001000011110100011000101110", "11111000010001000100010000100001000", "01110100011000101110100011000101110",
            "01110100011000101111000010001001100"
        };

        public static byte[] Bitmap(string digits)
        {
            const int scale = 3, cw = 6 * scale, h = 9 * scale;
            int w = digits.Length * cw + scale * 2;
            int stride = (w * 3 + 3) & ~3;
            byte[] pixels = new byte[stride * h];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = 0xFF;
            for (int d = 0; d < digits.Length; d++)
            {
                string glyph = Font[digits[d] - '0'];
                for (int gy = 0; gy < 7; gy++)
                    for (int gx = 0; gx < 5; gx++)
                    {
                        if (glyph[gy * 5 + gx] != '1') continue;
                        for (int sy = 0; sy < scale; sy++)
                            for (int sx = 0; sx < scale; sx++)
                            {
                                int x = scale * 2 + d * cw + gx * scale + sx;
                                int y = h - 1 - (scale + gy * scale + sy);
                                int o = y * stride + x * 3;
                                pixels[o] = 0x40; pixels[o + 1] = 0x20; pixels[o + 2] = 0x20;
                            }
                    }
            }
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                bw.Write((byte)'B'); bw.Write((byte)'M');
                bw.Write(54 + pixels.Length); bw.Write(0); bw.Write(54);
                bw.Write(40); bw.Write(w); bw.Write(h); bw.Write((short)1); bw.Write((short)24);
                bw.Write(0); bw.Write(pixels.Length); bw.Write(2835); bw.Write(2835); bw.Write(0); bw.Write(0);
                bw.Write(pixels);
                bw.Flush();
                return ms.ToArray();
            }
        }
    }
}
