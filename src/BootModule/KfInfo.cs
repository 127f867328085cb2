/*
 * Keeps a small XML record of customer-service contact details for each tax-office code under the
 * application's startup folder, and fills that record from a remote query service. The instance
 * method GetSvrInfoFromSvr takes the office code from PublicInfo.Sys_Comp, shortens it, posts it,
 * and on a success reply passes the parsed rows to ShowKfInfo, which picks the contacts, writes
 * them through Save and returns them. If the reply is not a success, it falls back to Get, which
 * reads the stored file, through ShowKfInfoExist. GetSvrInfoFromSvr1 and ShowKfInfo1 make the same
 * query but return one raw row and store nothing. Every file path goes through GetPath, which
 * keeps it inside the KfInfo folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxAgent.ClassLib;
using Pelbevio.eTax.Common.Utility;
using QT_SvrInfo = Pelbevio.eTax.Common.Model.Kfxx;

namespace Pelbevio.eTax.BootModule
{
    /// <summary>
    /// Only static helpers and instance methods with no fields, so instances carry no state; an
    /// instance is needed only for GetSvrInfoFromSvr, ShowKfInfo and ShowKfInfoExist.
    /// </summary>
    public class KfInfoOpr
    {
        /// <summary>
        /// The folder that holds every stored contact file, resolved against
        /// Application.StartupPath on each call.
        /// </summary>
        private static string GetFolder()
        {
            string directory = Application.StartupPath;
            return Path.Combine(directory, "TaxAgent\\KfInfo");
        }

        /// <summary>
        /// Builds "&lt;startup&gt;\TaxAgent\KfInfo\&lt;code&gt;-KfInfo.xml"; for example, code
        /// 13101000000 gives "...\KfInfo\13101000000-KfInfo.xml". A code such as "..\x" that
        /// resolves outside the folder throws ArgumentException, which callers without a try block
        /// (IsAlreadyVerify) let propagate.
        /// </summary>
        private static string GetPath(string inSwjgdm)
        { 
            string directory = Application.StartupPath;
            string path = Path.Combine(directory, string.Format("TaxAgent\\KfInfo\\{0}-{1}", inSwjgdm, "KfInfo.xml"));
            // The folder is normalized and given exactly one trailing separator, so a prefix check
            // cannot be passed by a sibling folder whose name merely starts with "KfInfo".
            string folder = Path.GetFullPath(KfInfoOpr.GetFolder()).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(path).StartsWith(folder, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid tax office code.", "inSwjgdm");
            }
            return path;
        }

        /// <summary>
        /// 保存服务端客服信息
        /// </summary>
        /// <param name="inSwjgdm"></param>
        /// <param name="inDiqu"></param>
        /// <param name="inZuoji"></param>
        /// <param name="inZhichi"></param>
        /// <param name="inShouquan"></param>
        public static void Save(string inSwjgdm, string inDiqu, string inZuoji, string inZhichi, string inShouquan)
        {
            // Failures of any kind, including a bad code or a missing element, are logged and
            // swallowed, so callers cannot tell whether the file was written.
            try
            {
                string folder = KfInfoOpr.GetFolder();
                // The folder must exist before Save can write into it; CreateDirectory is skipped
                // when it is already there.
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                string path = KfInfoOpr.GetPath(inSwjgdm);
                XmlDocument xmlDoc = new XmlDocument();

                // An existing file is edited in place so that any other content in it survives;
                // otherwise the embedded KfInfo resource serves as the template.
                if (File.Exists(path)) { xmlDoc.Load(path); }
                else { xmlDoc.LoadXml(BootModule.Properties.Resources.KfInfo); }
                
                XmlNode oSwjgdm = xmlDoc.SelectSingleNode("KfInfo/Swjgdm");
                XmlNode oDiqu = xmlDoc.SelectSingleNode("KfInfo/Diqu");
                XmlNode oZuoji = xmlDoc.SelectSingleNode("KfInfo/Zuoji");
                XmlNode oZhich = xmlDoc.SelectSingleNode("KfInfo/Zhich");
                XmlNode oShouquan = xmlDoc.SelectSingleNode("KfInfo/Shouquan");

                // Each of the five elements must exist in the loaded document; a missing one
                // leaves its node null, throws here before anything is saved, and ends in the
                // catch.
                oSwjgdm.InnerText = inSwjgdm;
                oDiqu.InnerText = inDiqu;
                oZuoji.InnerText = inZuoji;
                oZhich.InnerText = inZhichi;
                oShouquan.InnerText = inShouquan;

                // Overwrites the whole file; each value replaces the old text, and null values are
                // assigned to InnerText as given.
                xmlDoc.Save(path);
            }
            catch (Exception ex) { 
                Log.Error("KfInfo", ex); 
            }
        }

        /// <summary>
        /// Returns true exactly when a file for this code exists, whatever its content. It creates
        /// the folder as a side effect and does not catch the ArgumentException from GetPath.
        /// </summary>
        public static  bool IsAlreadyVerify(string inSwjgdm)
        {
            string folder = KfInfoOpr.GetFolder();
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            string path = KfInfoOpr.GetPath(inSwjgdm);
            if (File.Exists(path))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取服务端客服信息
        /// </summary>
        /// <param name="inSwjgdm"></param>
        /// <returns></returns>
        public static Kfinfo Get(string inSwjgdm)
        {
            try
            {
                string folder = KfInfoOpr.GetFolder();
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

                string path = KfInfoOpr.GetPath(inSwjgdm);
                // With no stored file, returns empty strings for four fields and leaves Swjgdm
                // unset (null), which differs from the fully empty object built in ShowKfInfo's
                // catch.
                if (!File.Exists(path)) return new Kfinfo()
                {
                    Diqu = string.Empty,
                    Zuoji =string.Empty,
                    Zhich = string.Empty,
                    Shouquan = string.Empty
                };

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);

                XmlNode oSwjgdm = xmlDoc.SelectSingleNode("KfInfo/Swjgdm");
                XmlNode oDiqu = xmlDoc.SelectSingleNode("KfInfo/Diqu");
                XmlNode oZuoji = xmlDoc.SelectSingleNode("KfInfo/Zuoji");
                XmlNode oZhich = xmlDoc.SelectSingleNode("KfInfo/Zhich");
                XmlNode oShouquan = xmlDoc.SelectSingleNode("KfInfo/Shouquan");

                // Values are trimmed when read, so whitespace written by Save or by hand does not
                // reach callers.
                Kfinfo oKfinfo = new Kfinfo()
                {
                    Swjgdm = oSwjgdm.InnerText.Trim(),
                    Diqu = oDiqu.InnerText.Trim(),
                    Zhich = oZhich.InnerText.Trim(),
                    Zuoji = oZuoji.InnerText.Trim(),
                    Shouquan =  oShouquan.InnerText.Trim()
                };

                return oKfinfo;
            }
            catch (Exception ex)
            {
                Log.Error("KfInfo", ex);
                // A malformed file, a missing element or a rejected code all give the same empty
                // result with Swjgdm null, so an empty result does not show which one happened.
                return new Kfinfo()
                {
                    Diqu = string.Empty,
                    Zuoji = string.Empty,
                    Zhich = string.Empty,
                    Shouquan = string.Empty
                };
            }
        }

        /// <summary>
        /// 检录界面补全本地库，从服务端获取客服信息
        /// </summary>
        /// <returns></returns>
        public Kfinfo GetSvrInfoFromSvr()
        {
            try
            {
                // Without a current company there is no office code to send, so an empty record is
                // returned and no request is made.
                if (PublicInfo.Sys_Comp == null) return new Kfinfo()
                {
                    Diqu = string.Empty,
                    Zuoji = string.Empty,
                    Zhich = string.Empty,
                    Shouquan = string.Empty
                };

                string url = "http://www.taxservice.example/jspt/jsptKfmx_kfmxEszs.action";

                string swjgdm = PublicInfo.Sys_Comp.ZGSWJG;
                // Keeps the first five characters and pads with zeros to eleven, e.g. 13101050000
                // becomes 13101000000. A code shorter than five characters throws here and ends in
                // the catch with an empty record.
                swjgdm = swjgdm.Substring(0, 5).PadRight(11, '0');
                
                List<JDataBody> oDatas = new List<JDataBody>();
                oDatas.Add(new JDataBody(EnumJDataType.String, "SWJGDM", swjgdm));

                // Posts the single SWJGDM string field; only a Success flag leads to parsing, and
                // any other flag is logged below before the local fallback.
                JResult oRes = new JTransmit(url).PostData(oDatas);
                if (oRes.Flag == EnumJFlag.Success) //联网成功
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(oRes.Value);

                    // es_bz is the service's status: "0" carries rows, and "1", "2", "3" and
                    // unknown codes are logged. A reply without this node throws and skips the
                    // local fallback, because the catch returns an empty record.
                    XmlNode oNode = doc.SelectSingleNode("es_response/es_bz");
                    switch (oNode.InnerText)
                    {
                        case "0": //客服
                            return ShowKfInfo(doc);
                        case "1":
                            Log.Error("jsptKfmx_kfmxEszs没有找到客服信息！");
                            break;
                        case "2":
                            Log.Error("jsptKfmx_kfmxEszs税务机关代码参数为空值！");
                            break;
                        case "3":
                            Log.Error("jsptKfmx_kfmxEszs数据库异常，查询客服信息失败！");
                            break;
                        default:
                            Log.Error("jsptKfmx_kfmxEszs未知异常代码！");
                            break;
                    }
                }
                else
                {
                    Log.Error("jsptKfmx_kfmxEszs查询客服信息失败！");
                }

                // Reached after every non-"0" status or failed request; it reads the local file
                // for the padded code, which is not always the code ShowKfInfo saved under.
                return ShowKfInfoExist(swjgdm);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new Kfinfo()
                {
                    Diqu = string.Empty,
                    Zuoji = string.Empty,
                    Zhich = string.Empty,
                    Shouquan = string.Empty
                };
            }
        }

        /// <summary>
        /// The static variant returns the raw record of one row and writes nothing to disk. With no
        /// company it returns null, not an empty record.
        /// </summary>
        public static QT_SvrInfo GetSvrInfoFromSvr1()
        {
            try
            {
                if (PublicInfo.Sys_Comp == null) return null;

                string url = "http://www.taxservice.example/jspt/jsptKfmx_kfmxEszs.action";

                string swjgdm = PublicInfo.Sys_Comp.ZGSWJG;
                // A leading "2" is replaced by "1" before shortening, e.g. 23101050000 becomes
                // 13101050000 and then 13101000000.
                if (swjgdm.StartsWith("2"))
                {
                    var s = swjgdm.Substring(1);
                    swjgdm = "1" + s;
                }

                swjgdm = swjgdm.Substring(0, 5).PadRight(11, '0');

                List<JDataBody> oDatas = new List<JDataBody>();
                oDatas.Add(new JDataBody(EnumJDataType.String, "SWJGDM", swjgdm));

                JResult oRes = new JTransmit(url).PostData(oDatas);
                if (oRes.Flag == EnumJFlag.Success) //联网成功
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(oRes.Value);

                    XmlNode oNode = doc.SelectSingleNode("es_response/es_bz");
                    switch (oNode.InnerText)
                    {
                        case "0": //客服
                            // May return null when rows exist but none has a matching position;
                            // see ShowKfInfo1.
                            return ShowKfInfo1(doc);
                        case "1":
                            Log.Error("jsptKfmx_kfmxEszs没有找到客服信息！");
                            break;
                        case "2":
                            Log.Error("jsptKfmx_kfmxEszs税务机关代码参数为空值！");
                            break;
                        case "3":
                            Log.Error("jsptKfmx_kfmxEszs数据库异常，查询客服信息失败！");
                            break;
                        default:
                            Log.Error("jsptKfmx_kfmxEszs未知异常代码！");
                            break;
                    }
                }
                else
                {
                    Log.Error("jsptKfmx_kfmxEszs查询客服信息失败！");
                }

                // Unlike the instance method, there is no local fallback here; non-success paths
                // get an all-empty record.
                return new QT_SvrInfo()
                {
                    KfmxDq = string.Empty,
                    KfmxDz = string.Empty,
                    KfmxGw = string.Empty,
                    KfmxId = string.Empty,
                    KfmxName = string.Empty,
                    KfmxPhone = string.Empty,
                    KfmxSwjgdm = string.Empty,
                    KfmxTelephone = string.Empty,
                    KfmxTencent = string.Empty
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new QT_SvrInfo()
                {
                    KfmxDq = string.Empty,
                    KfmxDz = string.Empty,
                    KfmxGw = string.Empty,
                    KfmxId = string.Empty,
                    KfmxName = string.Empty,
                    KfmxPhone = string.Empty,
                    KfmxSwjgdm = string.Empty,
                    KfmxTelephone = string.Empty,
                    KfmxTencent = string.Empty
                };
            }
        }

        /// <summary>
        /// Turns the returned ROWSET into contacts, persists them through Save and returns them.
        /// Office code, region and landline come from the first row; the two phone numbers come
        /// from the first rows whose position contains the matching keyword.
        /// </summary>
        private Kfinfo ShowKfInfo(XmlDocument doc)
        {
            try
            {
                List<QT_SvrInfo> list = new List<QT_SvrInfo>();
                XmlNode node = doc.SelectSingleNode("es_response/es_content/ROWSET");
                // Columns are read by position, not by name, so each row must have at least eight
                // child nodes in this order; a shorter row throws and the whole result becomes
                // empty.
                foreach (XmlNode n in node)
                {
                    list.Add(new QT_SvrInfo()
                    {
                        KfmxId = n.ChildNodes[0].InnerText.Trim(),
                        KfmxName = n.ChildNodes[1].InnerText.Trim(),
                        KfmxDq = n.ChildNodes[2].InnerText.Trim(),
                        KfmxGw = n.ChildNodes[3].InnerText.Trim(),
                        KfmxTencent = n.ChildNodes[4].InnerText.Trim(),
                        KfmxSwjgdm = n.ChildNodes[5].InnerText.Trim(),
                        KfmxPhone = n.ChildNodes[6].InnerText.Trim(),
                        KfmxTelephone = n.ChildNodes[7].InnerText.Trim()
                    });
                }

                string swjgdm = string.Empty;
                string diqu = string.Empty;
                string zuoji = string.Empty;
                string zhichi = string.Empty;
                string shouquan = string.Empty;

                // With no rows all five values stay empty, and Save is still called, with an empty
                // office code.
                if (list.Count > 0)
                {
                    swjgdm = list[0].KfmxSwjgdm;
                    diqu = list[0].KfmxDq;
                    zuoji = list[0].KfmxTelephone;
                }
                // Find returns the first match in row order; a row whose position contains "技术"
                // supplies the support phone, one containing "授权" the authorization phone, and the
                // same row can supply both.
                QT_SvrInfo o1 = list.Find(o => o.KfmxGw.Contains("技术"));
                if (o1 != null) zhichi = o1.KfmxPhone.Trim();
                QT_SvrInfo o2 = list.Find(o => o.KfmxGw.Contains("授权"));
                if (o2 != null) shouquan = o2.KfmxPhone.Trim();

                // Stores under the office code from the reply's first row. Save swallows its own
                // errors, so the values are returned even when the write fails.
                Save(swjgdm, diqu, zuoji, zhichi, shouquan);

                return new Kfinfo()
                {
                    Swjgdm = swjgdm,
                    Diqu = diqu,
                    Zuoji = zuoji,
                    Zhich = zhichi,
                    Shouquan = shouquan
                }
                ;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new Kfinfo()
                {
                    Swjgdm = string.Empty,
                    Diqu = string.Empty,
                    Zuoji = string.Empty,
                    Zhich = string.Empty,
                    Shouquan = string.Empty
                };
            }
        }

        /// <summary>
        /// Same parsing as ShowKfInfo, but each row must have a ninth column (KfmxDz), and only the
        /// first row whose position contains "技术" is returned.
        /// </summary>
        private static QT_SvrInfo ShowKfInfo1(XmlDocument doc)
        {
            try
            {
                List<QT_SvrInfo> list = new List<QT_SvrInfo>();
                XmlNode node = doc.SelectSingleNode("es_response/es_content/ROWSET");
                foreach (XmlNode n in node)
                {
                    list.Add(new QT_SvrInfo()
                    {
                        KfmxId = n.ChildNodes[0].InnerText.Trim(),
                        KfmxName = n.ChildNodes[1].InnerText.Trim(),
                        KfmxDq = n.ChildNodes[2].InnerText.Trim(),
                        KfmxGw = n.ChildNodes[3].InnerText.Trim(),
                        KfmxTencent = n.ChildNodes[4].InnerText.Trim(),
                        KfmxSwjgdm = n.ChildNodes[5].InnerText.Trim(),
                        KfmxPhone = n.ChildNodes[6].InnerText.Trim(),
                        KfmxTelephone = n.ChildNodes[7].InnerText.Trim(),
                        KfmxDz = n.ChildNodes[8].InnerText.Trim()
                    });
                }

                if (list.Count > 0)
                {
                    // Find yields null when no row matches, so callers can get null here even
                    // though the empty case below returns an empty object.
                    var o = list.Find(i => i.KfmxGw.Contains("技术"));
                    return o;
                }
                return new QT_SvrInfo()
                {
                    KfmxDq = string.Empty,
                    KfmxDz = string.Empty,
                    KfmxGw = string.Empty,
                    KfmxId = string.Empty,
                    KfmxName = string.Empty,
                    KfmxPhone = string.Empty,
                    KfmxSwjgdm = string.Empty,
                    KfmxTelephone = string.Empty,
                    KfmxTencent = string.Empty
                };
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new QT_SvrInfo()
                {
                    KfmxDq = string.Empty,
                    KfmxDz = string.Empty,
                    KfmxGw = string.Empty,
                    KfmxId = string.Empty,
                    KfmxName = string.Empty,
                    KfmxPhone = string.Empty,
                    KfmxSwjgdm = string.Empty,
                    KfmxTelephone = string.Empty,
                    KfmxTencent = string.Empty
                };
            }
        }

        /// <summary>
        /// 显示本地客服信息
        /// </summary>
        public Kfinfo ShowKfInfoExist(string strSwjg)
        {
            try
            {
                // Get catches its own exceptions, so this catch is reached only by errors raised
                // outside Get.
                Kfinfo o = KfInfoOpr.Get(strSwjg);
                return o;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return new Kfinfo()
                {
                    Swjgdm = string.Empty,
                    Diqu = string.Empty,
                    Zuoji = string.Empty,
                    Zhich = string.Empty,
                    Shouquan = string.Empty
                };
            }
        }
    }

    /// <summary>
    /// Plain holder of the stored contact values with no validation; the fields stay null unless
    /// set.
    /// </summary>
    public class Kfinfo
    {
        private string swjgdm;
        public string Swjgdm
        {
            get { return swjgdm; }
            set { swjgdm = value; }
        }

        private string diqu;
        public string Diqu
        {
            get { return diqu; }
            set { diqu = value; }
        }

        private string zuoji;
        public string Zuoji
        {
            get { return zuoji; }
            set { zuoji = value; }
        }

        private string zhichi;
        /// <summary>
        /// The property is named Zhich while its field is zhichi; both Save and Get use the XML
        /// element name Zhich.
        /// </summary>
        public string Zhich
        {
            get { return zhichi; }
            set { zhichi = value; }
        }

        private string shouquan;
        public string Shouquan
        {
            get { return shouquan; }
            set { shouquan = value; }
        }
    }
}
