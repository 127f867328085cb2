// OnlineVerify (invoice authentication) answers of the stand-in, in the shapes the client's forms
// read (the OnlineVerify forms frmOV_ZZ_Export, frmOV_ZZ_Receive, frmOV_YS_Verify, frmOV_ZZ_NetSearch):
//  /ov/servlet  (wlpz.xml <servlet>) a posted tripPackage: technology = base64 tripTechnologyPackage,
//               businessContent = base64 content, signature/messageDigest = base64 SHA-1 of the two
//               base64 texts. The reply is a tripPackage of the same shape whose technology holds
//               response/responseCode (0 = done) and responseMessage.
//    serviceId wsrz_batch_860001 (增值税专用发票), attachment FRAMEWORK_FS_MODE:
//      put  the sealed package RZ00100<x>.dat (a zip of the RZ00100 upload file, GBK): it is opened
//           with the taxpayer's key, each invoice gets its result and the package is stored under
//           its name with the RZ00101 result file;
//      get  FRAMEWORK_FS_FILE_NAME RZ00101<x>.dat: businessContent = that stored result file, zipped
//           as RZ00101<x>.xml and sealed with the taxpayer's key.
//    serviceId hyfp_wsrz (运输发票): businessContent = root/context base64 of an insertFprzxx file
//      (stored; rkjg 14 = 入库, -1 = 入库失败) or a getRzjgDm file (rzjgdm from the stored ones: 1 认证相符
//      when carrier and amount agree, 0 认证不符, 13 未入库); the answer's context holds the same
//      root with one fpmx per invoice, in order.
//  /ov/oldDown  XmlContent1 = RZ00100<x>: the sealed result file of that package, else a short text.
//  /ov/collect  NSRSBH, PASSWORD/NSRMC = first/last day (yyyyMMdd): a zip of <NSRSBH>@<package>.dat,
//               one for each package authenticated in those days, each the sealed zip of <package>.xml
//               (data/row: dm hm gf xf kr je se sy jg rq, jg in the platform's codes 0 自动通过 ...).
// Results of 增值税专用发票 (RZ00101 jg): 00 自动通过; 02 认证未通过 when the buyer is not the taxpayer
// who authenticates; 03 当月已认证 when this taxpayer had it authenticated before.
// Sealing: the taxpayer's key is the Key attribute of <OnlineVerify> under the taxpayer in the data
// file (the client holds the same text as its key file, OnlineVerify\key\key<NSRSBH>.dat); a sealed
// file is a random IV and the AES-256-CBC text of SHA-256(content) + content under SHA-256 of the
// taxpayer number and the key, as the client's stand-in of dlldat.dll (stubs/OnlineVerifyDevices)
// seals and opens it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace TaxBureau
{
    internal partial class Bureau
    {
        private static readonly Encoding Gbk = Encoding.GetEncoding("GBK");

        [Servlet("/ov/servlet")]
        private string OvServlet(Req req)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            XmlDocument tech = new XmlDocument { XmlResolver = null };
            string techText, business;
            try
            {
                doc.Load(new MemoryStream(req.Body));
                techText = Text(doc.SelectSingleNode("tripPackage/technology"));
                business = Text(doc.SelectSingleNode("tripPackage/businessContent"));
                if (Text(doc.SelectSingleNode("tripPackage/signature/messageDigest")) != OvDigest(techText + business))
                {
                    return OvPackage("-2", "报文摘要不符", string.Empty);
                }
                tech.Load(new MemoryStream(Convert.FromBase64String(techText)));
            }
            catch (Exception ex) when (ex is XmlException || ex is FormatException)
            {
                return OvPackage("-3", "报文格式错误", string.Empty);
            }
            string nsrsbh = Text(tech.SelectSingleNode("tripTechnologyPackage/identity/nsrsbh"));
            XmlElement tp = Taxpayer(nsrsbh);
            if (tp == null)
            {
                return OvPackage("-4", "纳税人不存在", string.Empty);
            }
            string key = Attr(tp.SelectSingleNode("OnlineVerify"), "Key");
            if (Text(tech.SelectSingleNode("tripTechnologyPackage/identity/serviceId")) == "hyfp_wsrz")
            {
                return OvTransport(nsrsbh, business);
            }
            string file = Path.GetFileNameWithoutExtension(Text(tech.SelectSingleNode("//Key[@Name='FRAMEWORK_FS_FILE_NAME']")));
            if (file.Length < 7)
            {
                return OvPackage("-3", "报文格式错误", string.Empty);
            }
            if (Text(tech.SelectSingleNode("//Key[@Name='FRAMEWORK_FS_MODE']")) == "put")
            {
                return OvPut(nsrsbh, key, file, business);
            }
            string result = OvResult(nsrsbh, key, "RZ00100" + file.Substring(7));
            return result == null ? OvPackage("-1", "没有该数据包", string.Empty) : OvPackage("0", "认证结果", result);
        }

        /// <summary>Opens and authenticates an uploaded package and stores it with its result file.</summary>
        private string OvPut(string nsrsbh, string key, string package, string business)
        {
            byte[] zip;
            try
            {
                zip = OvOpen(nsrsbh, key, Convert.FromBase64String(business));
            }
            catch (FormatException)
            {
                zip = null;
            }
            if (zip == null)
            {
                return OvPackage("-960016079", "<root><row><errno>2</errno></row></root>", string.Empty);
            }
            XmlDocument upload = new XmlDocument { XmlResolver = null };
            try
            {
                using (ZipArchive archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
                using (Stream s = archive.Entries.First().Open())
                {
                    upload.Load(s);
                }
            }
            catch (Exception ex) when (ex is InvalidDataException || ex is InvalidOperationException || ex is XmlException)
            {
                return OvPackage("-960016079", "<root><row><errno>1</errno></row></root>", string.Empty);
            }
            if (Text(upload.SelectSingleNode("body/head/code")) != "RZ00100" || Text(upload.SelectSingleNode("body/head/nsr")) != nsrsbh)
            {
                return OvPackage("-960016079", "<root><row><errno>3</errno></row></root>", string.Empty);
            }

            // invoices this taxpayer had authenticated before
            HashSet<string> done = new HashSet<string>();
            foreach (XmlElement s in Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "ov"))
            {
                foreach (XmlElement row in OvRows(Text(s.SelectSingleNode("Answer"))).Where(r => Text(r.SelectSingleNode("jg")) == "00"))
                {
                    done.Add(Text(row.SelectSingleNode("dm")) + "/" + Text(row.SelectSingleNode("hm")));
                }
            }
            string day = DateTime.Now.ToString("yyyyMMdd");
            StringBuilder data = new StringBuilder();
            XmlNodeList rows = upload.SelectNodes("body/data/row");
            foreach (XmlElement row in rows)
            {
                string dm = Text(row.SelectSingleNode("dm")), hm = Text(row.SelectSingleNode("hm"));
                string jg = Text(row.SelectSingleNode("gf")) != nsrsbh ? "02" : done.Contains(dm + "/" + hm) ? "03" : "00";
                data.Append("<row id=\"" + Attr(row, "id") + "\">");
                foreach (string name in new[] { "dm", "hm", "gf", "xf", "kr", "je", "se", "sy" })
                {
                    data.AppendFormat("<{0}>{1}</{0}>", name, SecurityElement.Escape(Text(row.SelectSingleNode(name))));
                }
                data.Append("<jg>" + jg + "</jg><rq>" + day + "</rq></row>");
            }
            string result = "<?xml version=\"1.0\" encoding=\"GBK\"?><body><head><code>RZ00101</code><title>增值税专用发票抵扣联信息企业采集认证结果数据</title>"
                + "<nsr>" + SecurityElement.Escape(nsrsbh) + "</nsr><qymc>" + SecurityElement.Escape(Text(upload.SelectSingleNode("body/head/qymc"))) + "</qymc>"
                + "<scrq>" + DateTime.Now.ToString("yyyyMMddHHmmss") + "</scrq><rows>" + rows.Count + "</rows></head><data>" + data + "</data></body>";
            Store("ov", nsrsbh, package, business, result, null);
            return OvPackage("0", "上传成功", string.Empty);
        }

        /// <summary>The stored result file of a package, zipped as RZ00101&lt;x&gt;.xml and sealed (base64); null when there is none.</summary>
        private string OvResult(string nsrsbh, string key, string package)
        {
            XmlElement s = Submissions(nsrsbh).LastOrDefault(e => Attr(e, "Kind") == "ov" && Attr(e, "ServiceId") == package);
            if (s == null)
            {
                return null;
            }
            return Convert.ToBase64String(OvSeal(nsrsbh, key, OvZip("RZ00101" + package.Substring(7) + ".xml", Text(s.SelectSingleNode("Answer")))));
        }

        private void OvDown(HttpListenerContext ctx, Req req)
        {
            string nsrsbh = req.Fields["NSRSBH"] ?? string.Empty;
            string name = req.Fields["XmlContent1"] ?? string.Empty;
            XmlElement tp = Taxpayer(nsrsbh);
            string result = tp == null || name.Length < 7 ? null : OvResult(nsrsbh, Attr(tp.SelectSingleNode("OnlineVerify"), "Key"), name);
            if (result == null)
            {
                Reply(ctx, 200, "text/plain; charset=UTF-8", "文件不存在");
                return;
            }
            ReplyBytes(ctx, 200, "application/octet-stream", Convert.FromBase64String(result));
        }

        private void OvCollect(HttpListenerContext ctx, Req req)
        {
            string nsrsbh = req.Fields["NSRSBH"] ?? string.Empty;
            string from = req.Fields["PASSWORD"] ?? string.Empty, to = req.Fields["NSRMC"] ?? string.Empty;
            XmlElement tp = Taxpayer(nsrsbh);
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    foreach (XmlElement s in tp == null ? Enumerable.Empty<XmlElement>() : Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "ov"))
                    {
                        string day = Attr(s, "Time").Substring(0, 10).Replace("-", string.Empty);
                        if (from != string.Empty && string.CompareOrdinal(day, from) < 0 || to != string.Empty && string.CompareOrdinal(day, to) > 0) continue;
                        string package = Attr(s, "ServiceId");
                        StringBuilder data = new StringBuilder("<?xml version=\"1.0\" encoding=\"GBK\"?><body><data>");
                        foreach (XmlElement row in OvRows(Text(s.SelectSingleNode("Answer"))))
                        {
                            data.Append("<row>");
                            foreach (string name in new[] { "dm", "hm", "gf", "xf", "kr", "je", "se", "sy", "jg", "rq" })
                            {
                                string value = Text(row.SelectSingleNode(name));
                                if (name == "jg") value = int.Parse(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                                data.AppendFormat("<{0}>{1}</{0}>", name, SecurityElement.Escape(value));
                            }
                            data.Append("</row>");
                        }
                        data.Append("</data></body>");
                        byte[] dat = OvSeal(nsrsbh, Attr(tp.SelectSingleNode("OnlineVerify"), "Key"), OvZip(package + ".xml", data.ToString()));
                        using (Stream entry = zip.CreateEntry(nsrsbh + "@" + package + ".dat").Open())
                        {
                            entry.Write(dat, 0, dat.Length);
                        }
                    }
                }
                ReplyBytes(ctx, 200, "application/zip", ms.ToArray());
            }
        }

        /// <summary>运输发票: stores an insertFprzxx file or answers a getRzjgDm file from the stored ones.</summary>
        private string OvTransport(string nsrsbh, string business)
        {
            XmlDocument file = new XmlDocument { XmlResolver = null };
            try
            {
                XmlDocument envelope = new XmlDocument { XmlResolver = null };
                envelope.Load(new MemoryStream(Convert.FromBase64String(business)));
                file.Load(new MemoryStream(Convert.FromBase64String(Text(envelope.SelectSingleNode("root/context")))));
            }
            catch (Exception ex) when (ex is XmlException || ex is FormatException)
            {
                return OvPackage("-3", "报文格式错误", string.Empty);
            }
            string workId = Attr(file.DocumentElement, "workId");
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            StringBuilder answer = new StringBuilder("<" + file.DocumentElement.Name + " workId=\"" + SecurityElement.Escape(workId) + "\">");
            if (workId == "insertFprzxx")
            {
                foreach (XmlElement fpmx in file.DocumentElement.SelectNodes("fpmx"))
                {
                    bool stored = Text(fpmx.SelectSingleNode("fpdm")) != string.Empty && Text(fpmx.SelectSingleNode("fphm")) != string.Empty;
                    answer.AppendFormat("<fpmx><rkjg>{0}</rkjg><rkjgsm>{1}</rkjgsm><rzsj>{2}</rzsj></fpmx>", stored ? "14" : "-1", stored ? "入库成功" : "入库失败", time);
                }
            }
            else if (workId == "getRzjgDm")
            {
                List<XmlElement> stored = Submissions(nsrsbh).Where(e => Attr(e, "Kind") == "ovys")
                    .SelectMany(e => OvTransportRows(Text(e.SelectSingleNode("Request")))).ToList();
                foreach (XmlElement fpmx in file.DocumentElement.SelectNodes("fpmx"))
                {
                    string dm = Text(fpmx.SelectSingleNode("fpdm")), hm = Text(fpmx.SelectSingleNode("fphm"));
                    XmlElement found = stored.LastOrDefault(r => Text(r.SelectSingleNode("fpdm")) == dm && Text(r.SelectSingleNode("fphm")) == hm);
                    string jg = found == null ? "13"
                        : Text(found.SelectSingleNode("cyrsbh")) == Text(fpmx.SelectSingleNode("cyrsbh")) && OvAmount(found) == OvAmount(fpmx) ? "1" : "0";
                    answer.AppendFormat("<fpmx><fpdm>{0}</fpdm><fphm>{1}</fphm><rzjgdm>{2}</rzjgdm><rzjgsm>{3}</rzjgsm><rzsj>{4}</rzsj></fpmx>",
                        SecurityElement.Escape(dm), SecurityElement.Escape(hm), jg, jg == "1" ? "认证相符" : jg == "0" ? "认证不符" : "未入库", time);
                }
            }
            else
            {
                return OvPackage("-3", "报文格式错误", string.Empty);
            }
            answer.Append("</" + file.DocumentElement.Name + ">");
            if (workId == "insertFprzxx")
            {
                Store("ovys", nsrsbh, workId, file.OuterXml, answer.ToString(), null);
            }
            string context = Convert.ToBase64String(Encoding.UTF8.GetBytes(answer.ToString()));
            string root = "<root id=\"hyfpwsrz\"><digitalEnvelope>0</digitalEnvelope><zip>0</zip><context>" + context + "</context></root>";
            return OvPackage("0", "处理成功", Convert.ToBase64String(Encoding.UTF8.GetBytes(root)));
        }

        private static IEnumerable<XmlElement> OvTransportRows(string stored)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(stored);
            return doc.DocumentElement.SelectNodes("fpmx").OfType<XmlElement>();
        }

        private static decimal OvAmount(XmlElement fpmx)
        {
            decimal amount;
            return decimal.TryParse(Text(fpmx.SelectSingleNode("yfxj")), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) ? amount : -1;
        }

        /// <summary>the data rows of a stored RZ00101 result file</summary>
        private static IEnumerable<XmlElement> OvRows(string result)
        {
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(result);
            return doc.SelectNodes("body/data/row").OfType<XmlElement>();
        }

        /// <summary>A reply tripPackage: technology with the response code and message, the business content as given.</summary>
        private static string OvPackage(string code, string message, string business)
        {
            string tech = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><tripTechnologyPackage version=\"1.0\"><response><responseCode>" + code
                + "</responseCode><responseMessage>" + SecurityElement.Escape(message) + "</responseMessage></response></tripTechnologyPackage>";
            string techText = Convert.ToBase64String(Encoding.UTF8.GetBytes(tech));
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><tripPackage version=\"1.0\" ssl=\"OA\"><technology>" + techText + "</technology><businessContent>" + business
                + "</businessContent><signature><messageDigest>" + OvDigest(techText + business) + "</messageDigest></signature></tripPackage>";
        }

        /// <summary>base64 of the SHA-1 of the text (the client's digest of technology + businessContent)</summary>
        private static string OvDigest(string text)
        {
            using (SHA1 sha = SHA1.Create()) return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        /// <summary>a zip holding one GBK file</summary>
        private static byte[] OvZip(string name, string text)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                using (Stream entry = zip.CreateEntry(name).Open())
                {
                    byte[] b = Gbk.GetBytes(text);
                    entry.Write(b, 0, b.Length);
                }
                return ms.ToArray();
            }
        }

        private static byte[] OvSeal(string nsrsbh, string key, byte[] content)
        {
            using (Aes aes = Aes.Create())
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = OvKey(nsrsbh, key);
                aes.GenerateIV();
                byte[] plain = sha.ComputeHash(content).Concat(content).ToArray();
                using (ICryptoTransform t = aes.CreateEncryptor()) return aes.IV.Concat(t.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
            }
        }

        /// <summary>the content of a sealed file, or null when it does not open under this taxpayer's key</summary>
        private static byte[] OvOpen(string nsrsbh, string key, byte[] sealedBytes)
        {
            if (key == string.Empty || sealedBytes.Length < 32 || sealedBytes.Length % 16 != 0) return null;
            try
            {
                using (Aes aes = Aes.Create())
                using (SHA256 sha = SHA256.Create())
                {
                    aes.Key = OvKey(nsrsbh, key);
                    aes.IV = sealedBytes.Take(16).ToArray();
                    byte[] plain;
                    using (ICryptoTransform t = aes.CreateDecryptor()) plain = t.TransformFinalBlock(sealedBytes, 16, sealedBytes.Length - 16);
                    if (plain.Length < 32) return null;
                    byte[] content = plain.Skip(32).ToArray();
                    return sha.ComputeHash(content).SequenceEqual(plain.Take(32)) ? content : null;
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        private static byte[] OvKey(string nsrsbh, string key)
        {
            using (SHA256 sha = SHA256.Create()) return sha.ComputeHash(Encoding.UTF8.GetBytes(nsrsbh.Trim() + "\n" + key.Trim()));
        }
    }
}
