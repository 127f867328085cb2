/*
 * Builds the file names, packages, HTTP parameter lists and state checks used when sending tax
 * declarations. Most methods are plain builders: they wrap their string arguments as JString
 * JDataBody fields in a fixed order, and the receiving service reads those fields by key, so key
 * spelling and order are part of each method's contract. The naming methods feed ZipAndEncrypt,
 * which zips the caller's files under the getZipNameBySz name and encrypts the zip to the
 * getDataNameBySz name inside Temp_TS_SB. verificate posts a prepared list to a URL read from
 * wlpz.XML and acts on a flag in the XML reply. The state methods read records for the company
 * held in PublicInfo.Sys_Comp, and IfCanEditMsg and FxIfCanEditMsg refuse edits when
 * GetDeclareState returns 1 or 3.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using Pelbevio.eTax.TaxService.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.IBLL;
using System.Xml.Serialization;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.TaxService.BLLFactory;
using TS_SB_SBXX = Pelbevio.eTax.TaxService.Model.DeclarationInfo;


namespace Pelbevio.eTax.TaxService.ClassLib
{
    /// <summary>
    /// 申报主业务类
    /// </summary>
    public class TS_SB_Declare
    {
        /// <summary>
        /// 版本标记
        /// </summary>
        private const string versionStr = "V10";

        /// <summary>
        /// 是否有在申报中的
        /// </summary>
        public static bool IsDeclaring()
        {
            List<TS_SB_SBXX> sbxxList = new List<TS_SB_SBXX>();
            // Year and month come from the local clock, so the check covers the calendar month in
            // which the call runs, whatever tax period the stored records belong to.
            string year = DateTime.Now.Year.ToString();
            string month = DateTime.Now.Month.ToString();
            string sbFilter = string.Empty;
            // The filter is built per database type because the SQLite branch uses strftime
            // instead of year()/month(); strftime('%m') yields a two-digit month, which is why the
            // month string is padded, e.g. March becomes '03'.
            if (PubConstant.DbType == EnumDBType.SQLiteDb)
            {
                // The company's NSRSBH limits the query to the current taxpayer; the declaration
                // date SBRQ is the only date field tested.
                sbFilter = "NSRSBH='" + PublicInfo.Sys_Comp.NSRSBH +
                            "' and strftime('%Y',SBRQ)='" + year + "' and strftime('%m',SBRQ)='" + month.PadLeft(2, '0') + "'";
            }
            else
            {
                // The same year string and zero-padded month are compared with year(SBRQ) and
                // month(SBRQ), so both branches aim at the same month's records for the same
                // NSRSBH.
                sbFilter = "NSRSBH='" + PublicInfo.Sys_Comp.NSRSBH +
                            "' and year(SBRQ)='" + year + "' and month(SBRQ)='" + month.PadLeft(2, '0') + "'";
            }


            // All matching declaration records for the month are loaded at once; an empty list
            // skips the loop and the method returns false.
            sbxxList = BLLInstance.CreateTS_SB_SBXX().GetModelList(sbFilter);

            // The loop stops at the first record whose SBBZ is 3, the same value that IfCanEditMsg
            // reports as in progress; records with any other SBBZ, such as 1, do not count.
            foreach (TS_SB_SBXX item in sbxxList)
            {
                //如果当月的申报中有正在申报中的直接返回
                if (item.SBBZ == 3)
                {
                    return true;
                }
            }
            // Reached only when no record of the current month has SBBZ 3, including when the
            // month has no records at all.
            return false;
        }

        /// <summary>
        /// 根据税种获取CRC文件名称
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        public string getCRCNameBySz(string SZ)
        {
            // The name uses the company's NSRSBH and today's date in yyyyMMdd form, giving
            // SB_<NSRSBH>_<yyyyMMdd>_CRC.xml, so every call on the same day returns the same name.
            string Name = "SB_" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_" + DateTime.Now.ToString("yyyyMMdd")
                + "_CRC.xml";
            return Name;
        }

        /// <summary>
        /// 根据税种获取CONTROL文件名称
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        public string getControlNameBySz(string SZ)
        {
            // The timestamp pattern yyyyMMddhhmmss_ already ends in an underscore, so versionStr
            // follows it directly, giving CONTROL_<NSRSBH>_<timestamp>_V10.XML; the name changes
            // from second to second, so a caller that needs the same name twice should keep the
            // first result.
            string Name = "CONTROL_" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_" + DateTime.Now.ToString("yyyyMMddhhmmss_")
                + versionStr + ".XML";
            return Name;
        }

        /// <summary>
        /// 根据税种获取压缩包名称
        /// </summary>
        public string getZipNameBySz(string SZ, string SSSQ)
        {
            // The template holds three placeholder words that are replaced below: firstname by a
            // three-letter code chosen from SZ, nsrsbh by the company's NSRSBH and datetime by
            // today's date, e.g. SB_XGM_<NSRSBH>_<yyyyMMdd>_CTAIS.ZIP.
            string ZipNameStr = "SB_firstname_nsrsbh_datetime_CTAIS.ZIP";
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string dateTime = DateTime.Now.ToString("yyyyMMdd");
            // SZ is matched by exact Chinese text; an SZ matched by no branch returns null, so
            // callers must check the result before building a path from it.
            if (SZ == "增值税")
            {
                // For 增值税 the code follows the company's NSRLB, not the period: 1 gives YGZ, 2
                // gives XGM.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    return ZipNameStr.Replace("firstname", "YGZ").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
                }
                else if (PublicInfo.Sys_Comp.NSRLB == 2)
                {
                    return ZipNameStr.Replace("firstname", "XGM").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
                }
                else
                {
                    // Any other NSRLB gives no name for 增值税, even though the tax kind itself is
                    // known.
                    return null;
                }
            }
            else if (SZ == "所得税")
            {
                // For 所得税 only the length of SSSQ decides the code: a four-character period gives
                // SNB and any other length gives SJB. SSSQ is read only in this branch, so other
                // tax kinds may pass null here, while 所得税 needs a non-null value.
                if (SSSQ.Length == 4)
                {
                    return ZipNameStr.Replace("firstname", "SNB").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
                }
                else
                {
                    return ZipNameStr.Replace("firstname", "SJB").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
                }
            }
            else if (SZ == "固定资产加速折旧")
            {
                // From here on each tax kind maps to one fixed code and ignores both NSRLB and
                // SSSQ.
                return ZipNameStr.Replace("firstname", "SDG").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "分支机构年报")
            {
                return ZipNameStr.Replace("firstname", "FZJ").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "消费税")
            {
                return ZipNameStr.Replace("firstname", "XFS").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "文化事业")
            {
                return ZipNameStr.Replace("firstname", "WHS").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "文化扣缴")
            {
                return ZipNameStr.Replace("firstname", "WHK").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "废弃电子")
            {
                return ZipNameStr.Replace("firstname", "FQD").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "财务报表" || SZ == "财务报表小企业附注")
            {
                return ZipNameStr.Replace("firstname", "CWB").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据税种获取加密数据包名称
        /// </summary>
        public string getDataNameBySz(string SZ, string SSSQ)
        {
            // Mirrors getZipNameBySz with a .DATA extension; the two code tables must stay
            // identical so that an encrypted file carries the same prefix as the zip it was made
            // from.
            string DataNameStr = "SB_firstname_nsrsbh_datetime_CTAIS.DATA";
            string nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();
            string dateTime = DateTime.Now.ToString("yyyyMMdd");
            // The same NSRLB rule applies: 1 gives YGZ, 2 gives XGM, anything else null.
            if (SZ == "增值税")
            {
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    return DataNameStr.Replace("firstname", "YGZ").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
                }
                else if (PublicInfo.Sys_Comp.NSRLB == 2)
                {
                    return DataNameStr.Replace("firstname", "XGM").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
                }
                else
                {
                    return null;
                }
            }
            else if (SZ == "所得税")
            {
                // Same length rule as the zip name: four characters give SNB, other lengths SJB.
                if (SSSQ.Length == 4)
                {
                    return DataNameStr.Replace("firstname", "SNB").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
                }
                else
                {
                    return DataNameStr.Replace("firstname", "SJB").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
                }
            }
            else if (SZ == "固定资产加速折旧")
            {
                return DataNameStr.Replace("firstname", "SDG").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "分支机构年报")
            {
                return DataNameStr.Replace("firstname", "FZJ").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "消费税")
            {
                return DataNameStr.Replace("firstname", "XFS").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "文化事业")
            {
                return DataNameStr.Replace("firstname", "WHS").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "文化扣缴")
            {
                return DataNameStr.Replace("firstname", "WHK").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "废弃电子")
            {
                return DataNameStr.Replace("firstname", "FQD").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else if (SZ == "财务报表" || SZ == "财务报表小企业附注")
            {
                return DataNameStr.Replace("firstname", "CWB").Replace("nsrsbh", nsrsbh).Replace("datetime", dateTime);
            }
            else
            {
                // Unknown tax kinds again give null, matching the zip name method.
                return null;
            }
        }

        /// <summary>
        /// 压缩并加密文件
        /// </summary>
        public string ZipAndEncrypt(string SZ, string SSSQ, List<string> dirlst)
        {
            //获取前置机路径
            string Http4JPath = Application.StartupPath + "\\Temp_TS_SB";
            // The working folder under the start-up path is created on first use and reused on
            // later calls.
            if (!Directory.Exists(Http4JPath))
            {
                Directory.CreateDirectory(Http4JPath);
            }

            for (int i = 0; i < dirlst.Count; i++)
            {
                // Each input file is copied to the root of drive C under its bare file name,
                // overwriting any file of that name there; the archive is then filled from these
                // copies, so two inputs with the same file name from different folders end up as
                // one copy, the later one.
                File.Copy(dirlst[i], "C:\\" + Path.GetFileName(dirlst[i]), true);
            }

            // SZ and SSSQ must be values the naming methods recognise, because they supply the
            // package file name inside the working folder.
            string zipName = Http4JPath + "\\" + getZipNameBySz(SZ, SSSQ);
            // ArchiveNew, AddNewFile and ArchiveClose are called as static methods with no handle,
            // so this sequence opens the archive at zipName, adds every copy and closes it, in
            // that order.
            TS_SB_Zipdll.ArchiveNew(zipName);
            for (int i = 0; i < dirlst.Count; i++)
            {
                // Files are added in the same order as dirlst, each from its copy on drive C.
                TS_SB_Zipdll.AddNewFile("C:\\" + Path.GetFileName(dirlst[i]));
            }

            TS_SB_Zipdll.ArchiveClose();

            // The copies are deleted only after the archive is closed; if an earlier step throws,
            // the exception leaves the method and the copies stay on drive C.
            for (int i = 0; i < dirlst.Count; i++)
            {
                File.Delete("C:\\" + Path.GetFileName(dirlst[i]));
            }

            // The encrypted output is written next to the zip in the same folder; the zip itself
            // is not deleted here.
            string decryName = Http4JPath + "\\" + getDataNameBySz(SZ, SSSQ);
            // f_encrypt reports success as a bool; the caller gets the .DATA path on success and
            // null on failure, so a null return must be checked before the file is used.
            bool flag = TS_SB_Encryption.f_encrypt(zipName, decryName);
            if (flag)
            {
                return decryName;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        ///  组装Http4J传值类
        /// </summary>
        /// <param name="XmlContent2"></param>
        /// <param name="XmlContent3"></param>
        /// <param name="XmlContent4"></param>
        /// <param name="SZ"></param>
        /// <param name="SSSQ"></param>
        /// <param name="SSSZ"></param>
        /// <param name="NSRSBH"></param>
        /// <param name="PASSWORD"></param>
        /// <param name="NSRMC"></param>
        /// <returns></returns>
        public List<JDataBody> getArrayLst(string XmlContent1, string XmlContent2, string XmlContent3, string XmlContent4, string SZ, string LXSZ,
                                           string SSSQ, string SSSZ, string NSRSBH, string PASSWORD, string NSRMC)
        {
            // Each value is wrapped as a JString field keyed by the literal name, in the order
            // XmlContent1 to XmlContent4, SZ, LXSZ, SSSQ, SSSZ, NSRSBH, PASSWORD, NSRMC; values go
            // into JDataBody as passed, null included.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "XmlContent1", XmlContent1);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XmlContent2", XmlContent2);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XmlContent3", XmlContent3);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XmlContent4", XmlContent4);
            arrList.Add(dataBody);
            // Parameter names and field keys match one to one in this overload, so the parameter
            // order is the field order.
            dataBody = new JDataBody(EnumJDataType.JString, "SZ", SZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "LXSZ", LXSZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SSSQ", SSSQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SSSZ", SSSZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "PASSWORD", PASSWORD);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "NSRMC", NSRMC);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        ///  组装Http4J传值类
        /// </summary>
        /// <param name="XmlContent2"></param>
        /// <param name="XmlContent3"></param>
        /// <param name="XmlContent4"></param>
        /// <param name="SZ"></param>
        /// <param name="SSSQ"></param>
        /// <param name="SSSZ"></param>
        /// <param name="NSRSBH"></param>
        /// <param name="PASSWORD"></param>
        /// <param name="NSRMC"></param>
        /// <returns></returns>
        public List<JDataBody> getArrayLst(string XmlContent1, string XmlContent2, string XmlContent3, string XmlContent4, string SZ, string LXSZ,
                                          string SSSQ, string SSSZ, string NSRSBH, string PASSWORD, string NSRMC, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Same eleven fields in the same order as the eleven-argument overload, followed by
            // CKEY, CRYPTEXT and JMLX, the trio that many later builders in this class also append
            // last.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "XmlContent1", XmlContent1);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XmlContent2", XmlContent2);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XmlContent3", XmlContent3);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XmlContent4", XmlContent4);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SZ", SZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "LXSZ", LXSZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SSSQ", SSSQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SSSZ", SSSZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "PASSWORD", PASSWORD);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "NSRMC", NSRMC);
            arrList.Add(dataBody);
            // The three trailing values are added as plain strings; this method does not produce
            // or check them.
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 组装反馈Http4J传值类
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="SBRQ"></param>
        /// <returns></returns>
        public List<JDataBody> getFKArrayLst(string NSRSBH, string SBRQ, string QJLSH)
        {
            // Builds the feedback query body, starting with NSRSBH and SBRQ.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SBRQ", SBRQ);
            arrList.Add(dataBody);
            // QJLSH is left out only when it equals the empty string; null is not equal to "" and
            // is added as a field, so a caller wanting no QJLSH field must pass "".
            if (QJLSH != "")
            {
                dataBody = new JDataBody(EnumJDataType.JString, "QJLSH", QJLSH);
                arrList.Add(dataBody);
            }
            // The result therefore has two or three fields depending on QJLSH.
            return arrList;
        }

        /// <summary>
        /// 组装反馈Http4J传值类
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="SBRQ"></param>
        /// <returns></returns>
        public List<JDataBody> getFKArrayLst(string NSRSBH, string SBRQ, string QJLSH, string CKEY, string CRYPTEXT, string JMLX)
        {
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SBRQ", SBRQ);
            arrList.Add(dataBody);
            // Same omission rule as the three-argument overload; CKEY, CRYPTEXT and JMLX follow
            // whether or not QJLSH was added, so their positions shift by one when it is left out.
            if (QJLSH != "")
            {
                dataBody = new JDataBody(EnumJDataType.JString, "QJLSH", QJLSH);
                arrList.Add(dataBody);
            }
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 作废信息查询
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <returns></returns>
        public List<JDataBody> getFKArrayLst(string NSRSBH, string DJXH, string CKEY, string CRYPTEXT, string JMLX)
        {
            // This overload and the six-argument one differ only in the number of strings, so C#
            // chooses between them by argument count; here the second value travels under the key
            // DJXH rather than SBRQ.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 组装仅含纳税人识别号的Http4J传值类
        /// </summary>
        public List<JDataBody> getFKArrayLst(string NSRSBH, string CKEY, string CRYPTEXT, string JMLX)
        {
            // The four-argument overload sends NSRSBH followed by the CKEY, CRYPTEXT and JMLX trio
            // and nothing else.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取申报入库查询的HTTP传参
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="SBRQ1"></param>
        /// <param name="SBRQ2"></param>
        /// <param name="SKSSQQ"></param>
        /// <param name="SKSSQZ"></param>
        /// <param name="CKEY"></param>
        /// <param name="CRYPTEXT"></param>
        /// <param name="JMLX"></param>
        /// <returns></returns>
        public List<JDataBody> getFKArrayLst(string NSRSBH, string SBRQQ,string SBRQZ, string SKSSQQ,string SKSSQZ, string CKEY, string CRYPTEXT, string JMLX)
        {
            // The eight-argument overload carries a pair of SBRQ dates and a pair of SKSSQ dates
            // between NSRSBH and the trio.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            // The parameters are named SBRQQ and SBRQZ but are sent under the keys SBRQ1 and
            // SBRQ2; renaming a key here changes what the server receives, while renaming a
            // parameter does not.
            dataBody = new JDataBody(EnumJDataType.JString, "SBRQ1", SBRQQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SBRQ2", SBRQZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SKSSQQ", SKSSQQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SKSSQZ", SKSSQZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        public List<JDataBody> getArrayLst(string XmlContent1, string XmlContent2, string XmlContent3, string XmlContent4, string SZ, string LXSZ,
                                          string SSSQ, string SSSZ, string NSRSBH, string PASSWORD, string NSRMC,string  SIGN)
        {
            // Same eleven fields and order as the eleven-argument getArrayLst, with SIGN appended
            // last; it takes one trailing value where the fourteen-argument overload takes CKEY,
            // CRYPTEXT and JMLX.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "XmlContent1", XmlContent1);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XmlContent2", XmlContent2);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XmlContent3", XmlContent3);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XmlContent4", XmlContent4);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SZ", SZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "LXSZ", LXSZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SSSQ", SSSQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SSSZ", SSSZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "PASSWORD", PASSWORD);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "NSRMC", NSRMC);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SIGN", SIGN);
            arrList.Add(dataBody);
            return arrList;
        }


        /// <summary>
        /// 获取Http4J传值类
        /// </summary>
        /// <param name="XmlContent2"></param>
        /// <param name="XmlContent3"></param>
        /// <param name="XmlContent4"></param>
        /// <param name="SZ"></param>
        /// <param name="SSSQ"></param>
        /// <param name="SSSZ"></param>
        /// <param name="NSRSBH"></param>
        /// <param name="PASSWORD"></param>
        /// <param name="NSRMC"></param>
        /// <returns></returns>
        public List<JDataBody> GetExtractFromServerParam(string NSRSBH, string SZ, string SSSQ, string SSSZ)
        {
            // Four fields in the order NSRSBH, SZ, SSSQ, SSSZ, with no CKEY, CRYPTEXT or JMLX.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SZ", SZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SSSQ", SSSQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SSSZ", SSSZ);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取Http4J传值类
        /// </summary>
        /// <param name="XmlContent2"></param>
        /// <param name="XmlContent3"></param>
        /// <param name="XmlContent4"></param>
        /// <param name="SZ"></param>
        /// <param name="SSSQ"></param>
        /// <param name="SSSZ"></param>
        /// <param name="NSRSBH"></param>
        /// <param name="PASSWORD"></param>
        /// <param name="NSRMC"></param>
        /// <returns></returns>
        public List<JDataBody> GetALLExtractFromServerParam(string NSRSBH, string YBSSSQ, string YBSSSZ, string SDSSSSQ, string SDSSSSZ)
        {
            // Two period pairs travel together, YBSSSQ/YBSSSZ and SDSSSSQ/SDSSSSZ, each pair sent
            // in the order the caller passes it.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "YBSSSQ", YBSSSQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "YBSSSZ", YBSSSZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SDSSSSQ", SDSSSSQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SDSSSSZ", SDSSSSZ);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取提取申报信息的HTTP传参
        /// </summary>
        public List<JDataBody> GetALLExtractFromServerParam(string NSRSBH, string YBSSSQ, string YBSSSZ, string SDSSSSQ, string SDSSSSZ, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Same five fields as the five-argument overload, with the CKEY, CRYPTEXT and JMLX
            // trio appended; the two overloads are chosen by argument count.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "YBSSSQ", YBSSSQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "YBSSSZ", YBSSSZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SDSSSSQ", SDSSSSQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SDSSSSZ", SDSSSSZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取异常报告对类HTTP传参
        /// </summary>
        public List<JDataBody> GetExtractYsbList(string NSRSBH, string DJXH, string GDSLX_DM, string SBRQ, string CKEY, string CRYPTEXT, string JMLX)
        {
            // SBRQ here is a single field, unlike the SBRQ1/SBRQ2 pair built by GetYsbxxList and
            // the eight-argument getFKArrayLst.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH );
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SBRQ", SBRQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取是否在提取的判断类HTTP传参
        /// </summary>
        public List<JDataBody> GetExtractSfzrdList(string NSRSBH, string DJXH, string GDSLX_DM, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Carries the same identifying NSRSBH, DJXH and GDSLX_DM fields as GetExtractYsbList,
            // but no SBRQ.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取附退抵扣HTTP传参
        /// </summary>
        public List<JDataBody> GetFTCxxList(string NSRSBH, string GDSLX_DM, string DJXH, string SKSSQQ, string SKSSQZ, string CKEY, string CRYPTEXT, string JMLX)
        {
            // This list puts GDSLX_DM before DJXH, while the neighbouring builders add DJXH first;
            // the SKSSQQ/SKSSQZ pair follows.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SKSSQQ", SKSSQQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SKSSQZ", SKSSQZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取异常报告信息的HTTP传参
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="SBRQQ"></param>
        /// <param name="SBRQZ"></param>
        /// <param name="SKSSQQ"></param>
        /// <param name="SKSSQZ"></param>
        /// <param name="CKEY"></param>
        /// <param name="CRYPTEXT"></param>
        /// <param name="JMLX"></param>
        /// <returns></returns>
        public List<JDataBody> GetYsbxxList(string NSRSBH, string DJXH,string GDSLX_DM, string SBRQQ, string SBRQZ, string SKSSQQ, string SKSSQZ, string CKEY, string CRYPTEXT, string JMLX)
        {
            // The list carries NSRSBH, DJXH, the SBRQ1/SBRQ2 pair, the SKSSQQ/SKSSQZ pair and the
            // trio; as in the eight-argument getFKArrayLst, SBRQQ and SBRQZ travel under the keys
            // SBRQ1 and SBRQ2.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SBRQ1", SBRQQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SBRQ2", SBRQZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SKSSQQ", SKSSQQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SKSSQZ", SKSSQZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 作废提取报文
        /// </summary>
        public List<JDataBody> GetALLZfFromServerParam(string NSRSBH, string DJXH, string GDSLX_DM, string ZFXML, string CKEY, string CRYPTEXT, string JMLX, string SWJG)
        {
            // ZFXML is passed as one string field and is not altered here, so any XML it holds
            // must already be complete.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "ZFXML", ZFXML);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            // SWJG is appended after the JMLX field, making it the last field of this list.
            dataBody = new JDataBody(EnumJDataType.JString, "SWJG", SWJG);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取核科的HTTP参数
        /// </summary>
        public List<JDataBody> GetALLHKFromServerParam(string NSRSBH, string DJXH, string GDSLX_DM, string HKXML, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Same layout as GetALLZfFromServerParam with HKXML in place of ZFXML and no trailing
            // SWJG.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "HKXML", HKXML);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        ///  数据完成校验
        /// </summary>
        public bool verificate(List<JDataBody> paramlst)
        {
            // The result starts as Fail, so any path that skips the post still reports failure.
            JResult result = new JResult { Flag = EnumJFlag.Fail };
            XmlDocument document = new XmlDocument();
            // The service address comes from wlpz.XML in the TaxService folder under the start-up
            // path; Load runs outside the try block, so a missing or malformed file throws to the
            // caller instead of showing the warning below.
            document.Load(Path.Combine(Application.StartupPath + "\\TaxService", "wlpz.XML"));
            // The URL joins TS_SB_Method.NetworkIP and NetworkPort with the inner text of the
            // thirteenth child (index 12) of the first SB_wlpzxx element, so the child order in
            // wlpz.XML decides which path is posted to.
            string url = "http://" + TS_SB_Method.NetworkIP + ":" + TS_SB_Method.NetworkPort +
                         document.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(12).InnerText;
            JTransmit transmit;
            try
            {
                // Only building JTransmit and PostData are guarded; any exception there, whatever
                // its cause, is shown as an IP and port warning and the method returns false.
                transmit = new JTransmit(url);
                result = transmit.PostData(paramlst);
            }
            catch
            {
                result.Flag = EnumJFlag.Fail;
                result.Value = "请确认IP和端口号是否正确！";
                MessageEx.ShowWarnMsg("请确认IP和端口号是否正确！");
                return false;
            }
            // A successful transport does not mean the data passed: the reply text is parsed as
            // XML and its flag element decides the result.
            if (result.Flag == EnumJFlag.Success)
            {
                // LoadXml replaces the configuration already held in the same XmlDocument, so
                // wlpz.XML values can no longer be read from document after this line.
                document.LoadXml(result.Value);
                // The reply must contain a flag element; without one Item(0) gives null and
                // reading InnerText throws.
                XmlNode node = document.GetElementsByTagName("flag").Item(0);
                // Flag 100 is the only refusal: the required version is read from the SerAuth
                // element, shown in the warning, and false is returned; any other flag text
                // returns true.
                if (node.InnerText == "100")
                {
                    string nsrVerstr = document.GetElementsByTagName("SerAuth").Item(0).InnerText;
                    MessageEx.ShowWarnMsg("您的版本不是最新版，请您升级到" + nsrVerstr + "以上再申报！");
                    return false;
                }
                else
                    return true;
            }
            else
            {
                // A failed transport is logged with the numeric JFlag value placed in front of the
                // reply text, and the reply text alone is shown to the user.
                Log.Error("Http4J", new Exception(((int)result.Flag).ToString() + result.Value));
                MessageEx.ShowWarnMsg(result.Value);
                return false;
            }
        }

        /// <summary>
        ///  组装报送xml
        /// </summary>
        /// <param name="nsrsbh"></param>
        /// <param name="fileName2"></param>
        /// <returns></returns>
        public List<JDataBody> getArrayLst(string nsrsbh, string fileName2)
        {
            // Two fields keyed exactly nsrsbh and fileName2; keys are case-sensitive strings, so
            // they differ from the upper-case NSRSBH used by the builders above.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "nsrsbh", nsrsbh);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "fileName2", fileName2);
            arrList.Add(dataBody);
            return arrList;
        }

        public List<JDataBody> getArrayLst(string nsrsbh, string sz, string sbfs, string yxbz, string sbtime,string zgswjg)
        {

            // Six lower-case fields in the order nsrsbh, sz, sbfs, yxbz, sbtime, zgswjg, with no
            // trio.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "nsrsbh", nsrsbh);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "sz", sz);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "sbfs", sbfs);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "yxbz", yxbz);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "sbtime", sbtime);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "zgswjg", zgswjg);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取核缴库款项目明细信息的HTTP参数
        /// </summary>
        public List<JDataBody> getHG_JKSMX_ArrayLst(string nsrsbh, string bsyf, string jhjgLx)
        {
            // The getHG_ builders use lower- and camel-case keys such as jhjgLx and carry no CKEY,
            // CRYPTEXT or JMLX; this one sends nsrsbh, bsyf and jhjgLx.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "nsrsbh", nsrsbh);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "bsyf", bsyf);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "jhjgLx", jhjgLx);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 获取核缴完税证信息的HTTP参数
        /// </summary>
        public List<JDataBody> getHG_JZRQ_ArrayLst(string nsrsbh, string jhyf, string hgwsLx)
        {
            // Same shape as getHG_JKSMX_ArrayLst but keyed by jhyf and hgwsLx after nsrsbh.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "nsrsbh", nsrsbh);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "jhyf", jhyf);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "hgwsLx", hgwsLx);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 获取核缴缴款书明细信息的HTTP参数
        /// </summary>
        public List<JDataBody> getHG_JHJGMXXX_ArrayLst(string jhjgLx, string jksxh, string qrrq, string qrbz, string bsyf)
        {
            // This builder has no nsrsbh field; it sends jhjgLx, jksxh, qrrq, qrbz and bsyf in
            // that order.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "jhjgLx", jhjgLx);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "jksxh", jksxh);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "qrrq", qrrq);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "qrbz", qrbz);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "bsyf", bsyf);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 获取核缴缴完税证查询的HTTP参数
        /// </summary>
        public List<JDataBody> getHG_HGJHAYFCX_ArrayLst(string nsrsbh, string jhyf, string jhjgLx)
        {
            // Takes jhyf like getHG_JZRQ_ArrayLst but pairs it with jhjgLx instead of hgwsLx.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "nsrsbh", nsrsbh);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "jhyf", jhyf);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "jhjgLx", jhjgLx);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 获取核缴电子缴款书查询的HTTP参数
        /// </summary>
        public List<JDataBody> getHG_DYLSJCX_ArrayLst(string nsrsbh, string bsyf)
        {
            // Sends only nsrsbh and bsyf.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "nsrsbh", nsrsbh);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "bsyf", bsyf);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 获取核缴缴款书明细信息的HTTP参数
        /// </summary>
        public List<JDataBody> getHG_JSJGLXMX_ArrayLst(string sbXh, string jsjgLx)
        {
            // Keys here are sbXh and jsjgLx with inner capitals, while getHGArrayLst sends the
            // same two values under sbxh and jsjglx; JDataBody receives the keys exactly as
            // written, so the two methods produce different field names for the same values.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "sbXh", sbXh);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "jsjgLx", jsjgLx);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取核缴电子密钥的HTTP参数
        /// </summary>
        public List<JDataBody> getHGArrayLst(string sbxh, string jsjglx)
        {
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "sbxh", sbxh);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "jsjglx", jsjglx);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取申报状态
        /// </summary>
        public int GetDeclareState(int inBDH, string inSSSQ)
        {
            // Whether a TS_BB_BSY row exists for the company's G3_djxh, the report number and the
            // period is recorded first; it only matters when no declaration record is found below.
            bool boolDjxhsscx;
            TS_BB_BSY bsyModel =  BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, inBDH, inSSSQ);
            if (bsyModel == null)
            {
                boolDjxhsscx = false;
            }
            else
            {
                boolDjxhsscx = true;
            }
            

            // The report's SZLB is looked up from its number; a report number with no TS_BB_BXX
            // record gives null here and the next line throws.
            TS_BB_BXX bxxModel =BLLInstance.CreateTS_BB_BXX().GetModel(inBDH);
            int szlb = bxxModel.SZLB;

            string sbFilter = "djxh='" + PublicInfo.Sys_Comp.G3_djxh + "' and szlb = '" + szlb.ToString() + "' and SSSQ = '" + inSSSQ + "'";
            List<TS_SB_SBXX> sbModelList = BLLInstance.CreateTS_SB_SBXX().GetModelList(sbFilter);
            // The declaration record is found by djxh, SZLB as text and the exact SSSQ string, so
            // the period must be formatted the same way it was stored.
            TS_SB_SBXX sbxxModel = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, szlb.ToString(), inSSSQ);
            
            // Return values: the record's SBBZ when one exists; otherwise 0 when a TS_BB_BSY row
            // exists and 4 when none does. IfCanEditMsg treats 1 and 3 as locked, and IsDeclaring
            // treats 3 as in progress.
            if (sbxxModel == null)
            {
                if (boolDjxhsscx) return 0;
                else return 4;
            }
            else
            {
                return sbxxModel.SBBZ;
            }
        }

        /// <summary>
        /// 获取申报状态
        /// </summary>
        public int GetDeclareState(int inBDH, string inSSSQ, string xmdm)
        {
            bool boolDjxhsscx;
            // Same state rules as the two-argument overload, with xmdm added as a key to both the
            // TS_BB_BSY lookup and the declaration lookup.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, inBDH, inSSSQ, xmdm);
            if (bsyModel == null)
            {
                boolDjxhsscx = false;
            }
            else
            {
                boolDjxhsscx = true;
            }


            TS_BB_BXX bxxModel = BLLInstance.CreateTS_BB_BXX().GetModel(inBDH);
            int szlb = bxxModel.SZLB;

            // SZLB is still taken from the report number; xmdm narrows the declaration record to
            // one item code.
            TS_SB_SBXX sbxxModel = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, szlb.ToString(), inSSSQ, xmdm);

            // Results match the two-argument overload: SBBZ if found, else 0 or 4 by the TS_BB_BSY
            // check.
            if (sbxxModel == null)
            {
                if (boolDjxhsscx) return 0;
                else return 4;
            }
            else
            {
                return sbxxModel.SBBZ;
            }
        }

        /// <summary>
        /// 判断是否已经配置报表
        /// </summary>
        /// <returns></returns>
        public bool IfExistsBxxSel(int inBDH, string inSSSQ)
        {
            bool retFlag = false;
            // The report record is loaded before the branch, but only the else branch reads it, so
            // for report numbers 511 and 513 a missing record has no effect.
            TS_BB_BXX BxxModel = BLLInstance.CreateTS_BB_BXX().GetModel(inBDH);
            int ZgswjgDm = 0;
            // Report numbers 511 and 513 use the fixed code 421 and skip the IsMust shortcut;
            // every other report takes its code from UISZDM.
            if (inBDH == 511 || inBDH == 513)
            {
                ZgswjgDm = 421;
            }
            else
            {
                ZgswjgDm = BxxModel.UISZDM;
                if (BxxModel.IsMust == 1) return true; // a required report is shown and declared without being picked in 选择报表
            }
            // The selection row is looked up by company NSRSBH, the code chosen above, the report
            // number and the exact period string; finding a row returns true, finding none returns
            // false.
            TS_BB_BXXSel BxxSelModel = BLLInstance.CreateTS_BB_BXXSel().GetModel(PublicInfo.Sys_Comp.NSRSBH, ZgswjgDm, inBDH, inSSSQ);
            if(BxxSelModel == null)
            {
                return false;
            }
            else
            {
              return true;
            }
        }

        /// <summary>
        /// 是否可以修改报表数据
        /// </summary>
        public static bool IfCanEditMsg(int inBDH, string inSSSQ)
        {
            // A new instance is created only to call the instance method GetDeclareState; the
            // two-argument overload is used, so no xmdm is involved.
            int djzt = new TS_SB_Declare().GetDeclareState(inBDH, inSSSQ);
            // States 1 and 3 each show their own warning and refuse; 0, 4 and any other SBBZ value
            // allow editing.
            if (djzt == 1)
            {
                
                MessageEx.ShowWarnMsg("当前税期报表已经申报成功，不允许修改。");
                return false;
            }
            else if (djzt == 3)
            {
                MessageEx.ShowWarnMsg("当前税期报表申报处理中，不允许修改。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询税源明细提取接口HTTP参数
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="GDSLX_DM"></param>
        /// <param name="XML"></param>
        /// <param name="CKEY"></param>
        /// <param name="CRYPTEXT"></param>
        /// <param name="JMLX"></param>
        /// <returns></returns>
        public List<JDataBody> GetExtractSxdmList(string NSRSBH, string DJXH, string GDSLX_DM, string SBYF, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Period variant keyed by SBYF after NSRSBH, DJXH and GDSLX_DM; the nine-argument
            // overload of the same name sends XZDM with an SQQ/SQZ range instead, and C# picks
            // between them by argument count.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH );
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SBYF", SBYF);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 批量缴款申报HTTP参数
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="GDSLX_DM"></param>
        /// <param name="XML"></param>
        /// <param name="CKEY"></param>
        /// <param name="CRYPTEXT"></param>
        /// <param name="JMLX"></param>
        /// <returns></returns>
        public List<JDataBody> DoExtractSbhkList(string NSRSBH, string DJXH, string GDSLX_DM, string SBJH, string SFXY,string DWRS,string DWJS,string DWFL,string DWFE,string KPJE, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Ten business fields in fixed order, NSRSBH, DJXH, GDSLX_DM, SBJH, SFXY, DWRS, DWJS,
            // DWFL, DWFE, KPJE, precede the trio; all are strings, so any amounts must be
            // formatted by the caller before the call.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SBJH", SBJH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SFXY", SFXY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DWRS", DWRS);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DWJS", DWJS);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DWFL", DWFL);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DWFE", DWFE);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "KPJE", KPJE);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 查询税源明细列表(增值税)提取接口HTTP参数
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="GDSLX_DM"></param>
        /// <param name="XZDM"></param>
        /// <param name="SQQ"></param>
        /// <param name="SQZ"></param>
        /// <param name="CKEY"></param>
        /// <param name="CRYPTEXT"></param>
        /// <param name="JMLX"></param>
        /// <returns></returns>
        public List<JDataBody> GetExtractSxdmList(string NSRSBH, string DJXH, string GDSLX_DM, string XZDM, string SQQ, string SQZ, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Sends XZDM and the SQQ/SQZ range in place of the single SBYF of the seven-argument
            // overload.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XZDM", XZDM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SQQ", SQQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SQZ", SQZ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 批量缴款确认UUID获取HTTP参数
        /// </summary>
        public List<JDataBody> DoExtractSbCheckList(string NSRSBH, string DJXH, string GDSLX_DM, string SBJH, string SPLSH, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Carries SBJH as DoExtractSbhkList does, together with SPLSH, before the trio.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SBJH", SBJH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SPLSH", SPLSH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 获取核科的HTTP参数
        /// </summary>
        public List<JDataBody> GetALLHKFromServerParam_ccs(string NSRSBH, string DJXH, string GDSLX_DM, string XML, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Identical layout to GetALLHKFromServerParam except that the fourth field is keyed
            // XML instead of HKXML.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "XML", XML);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 反馈信息查询--非税收入基本信息
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="GDSLX_DM"></param>
        /// <returns></returns>
        public List<JDataBody> GetExtractFyjbxxList(string NSRSBH, string DJXH, string GDSLX_DM, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Same fields and order as GetExtractSfzrdList: NSRSBH, DJXH, GDSLX_DM and the trio.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 明细查询--采矿采油石油明细
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="GDSLX_DM"></param>
        /// <param name="FYXXUUID"></param>
        /// <returns></returns>
        public List<JDataBody> GetExtractCjczysmxList(string NSRSBH, string DJXH, string GDSLX_DM, string FYXXUUID, string CKEY, string CRYPTEXT, string JMLX)
        {
            // The fourth field is keyed FYXXUUID; GetExtractFctdjmsxxList,
            // GetExtractFcjbxxsaveList and GetExtractTdysmxList share this seven-field layout and
            // differ only in that key.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "FYXXUUID", FYXXUUID);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 明细查询--非税土地矿产资源金
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="GDSLX_DM"></param>
        /// <param name="YSUUID"></param>
        /// <param name="CKEY"></param>
        /// <param name="CRYPTEXT"></param>
        /// <param name="JMLX"></param>
        /// <returns></returns>
        public List<JDataBody> GetExtractFctdjmsxxList(string NSRSBH, string DJXH, string GDSLX_DM, string YSUUID, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Same seven-field layout with the fourth field keyed YSUUID.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "YSUUID", YSUUID);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 非税提取核款基本信息保存
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="GDSLX_DM"></param>
        /// <param name="CKEY"></param>
        /// <param name="CRYPTEXT"></param>
        /// <param name="JMLX"></param>
        /// <returns></returns>
        public List<JDataBody> GetExtractFcjbxxsaveList(string NSRSBH, string DJXH, string GDSLX_DM, string HKZTXML2, string CKEY, string CRYPTEXT, string JMLX)
        {
            // HKZTXML2 is one string field like ZFXML and HKXML; this method does not alter its
            // text.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "HKZTXML2", HKZTXML2);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 明细查询--非税土地矿产资源金
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="GDSLX_DM"></param>
        /// <param name="SYUUID"></param>
        /// <param name="CKEY"></param>
        /// <param name="CRYPTEXT"></param>
        /// <param name="JMLX"></param>
        /// <returns></returns>
        public List<JDataBody> GetExtractTdysmxList(string NSRSBH, string DJXH, string GDSLX_DM, string SYUUID, string CKEY, string CRYPTEXT, string JMLX)
        {
            // Same seven-field layout keyed by SYUUID; GetExtractTdsynsywzzList extends it with
            // CZRSJ and ZXRQ.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SYUUID", SYUUID);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }
        /// <summary>
        /// 明细查询--非税土地矿产资源金无主之矿
        /// </summary>
        /// <param name="NSRSBH"></param>
        /// <param name="DJXH"></param>
        /// <param name="GDSLX_DM"></param>
        /// <param name="SYUUID"></param>
        /// <param name="CKEY"></param>
        /// <param name="CRYPTEXT"></param>
        /// <param name="JMLX"></param>
        /// <returns></returns>
        public List<JDataBody> GetExtractTdsynsywzzList(string NSRSBH, string DJXH, string GDSLX_DM, string SYUUID,string CZRSJ,string ZXRQ, string CKEY, string CRYPTEXT, string JMLX)
        {
            // SYUUID is followed by CZRSJ and ZXRQ and then the trio, so this list has nine
            // fields.
            List<JDataBody> arrList = new List<JDataBody>();
            JDataBody dataBody = new JDataBody(EnumJDataType.JString, "NSRSBH", NSRSBH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "DJXH", DJXH);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "GDSLX_DM", GDSLX_DM);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "SYUUID", SYUUID);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CZRSJ", CZRSJ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "ZXRQ", ZXRQ);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CKEY", CKEY);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "CRYPTEXT", CRYPTEXT);
            arrList.Add(dataBody);
            dataBody = new JDataBody(EnumJDataType.JString, "JMLX", JMLX);
            arrList.Add(dataBody);
            return arrList;
        }

        /// <summary>
        /// 是否可以修改当前表格对应报表的数据
        /// </summary>
        public static bool FxIfCanEditMsg(FpSpread fp,string SSSQ)
        {
            // The report number comes from the active sheet's Tag, which must hold a boxed int; a
            // null Tag or a value of another type makes the cast throw before any state is read.
            int djzt = new TS_SB_Declare().GetDeclareState((int)fp.ActiveSheet.Tag, SSSQ );
            // Same rule and messages as IfCanEditMsg: 1 and 3 block with a warning, anything else
            // allows editing.
            if (djzt == 1)
            {
                MessageEx.ShowWarnMsg("当前税期报表已经申报成功，不允许修改。");
                return false;
            }
            else if (djzt == 3)
            {
                MessageEx.ShowWarnMsg("当前税期报表申报处理中，不允许修改。");
                return false;
            }
            return true;
        }
    }
}
