/*
 * Supports the online declaration form. CZ and IFCZ check whether a report is visible in XMLList,
 * and IfExistsBxxSel and CheckIsSaved check whether saved records exist; the first three answer
 * with "Y" or "N". The Write methods set a few codes in a declaration XmlDocument from
 * PublicInfo.Sys_Comp settings. PackCRC and PackControl build the CRC and control documents from
 * templates under the startup folder, but only for "增值税". LoadSBJCXX fills the dgvJCXX grid and
 * toggles tsbDeclare. To do that it uses GetSE for the tax amount and getSZLB for the key of the
 * status lookup. Most methods read the shared company settings in PublicInfo.Sys_Comp and look up
 * records through the BLLInstance factories.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using Ionic.Zip;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareEx : Form
    {
        /// <summary>
        /// 是否参与申报(税种表类别)
        /// </summary>
        /// <param name="bxx"></param>
        /// <returns></returns>
        private string CZ(OD_BB_BXX bxx)
        {
            // Scans every entry of XMLList without breaking. Once any entry with the same BDH is
            // visible, the result becomes "Y" and stays "Y". An empty list, or matches that are
            // all hidden, gives "N". Example: two entries with the bxx's BDH, the first hidden and
            // the second visible, yield "Y".
            string result = "N";
            for (int i = 0; i < XMLList.Count; i++)
            {
                if (bxx.BDH == XMLList[i].OD_BB_BXX.BDH)
                {
                    if (XMLList[i].IsVisible)
                    {
                        result = "Y";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same scan as CZ, but keyed by a bare BDH value instead of an OD_BB_BXX. It returns "Y"
        /// when any matching entry in XMLList is visible and "N" otherwise.
        /// </summary>
        private string IFCZ(int bdh)
        {
            string result = "N";
            for (int i = 0; i < XMLList.Count; i++)
            {
                if (bdh == XMLList[i].OD_BB_BXX.BDH)
                {
                    if (XMLList[i].IsVisible)
                    {
                        result = "Y";
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 组织数据提交接口
        /// </summary>
        /// <param name="SZ"></param>
        /// <param name="SSSQ"></param>
        /// <returns></returns>
        private List<string> PackData(string SZ, string SSSQ)
        {
            return new List<string>();
        }

        /// <summary>
        /// 过滤器中是否已保存该报表，已保存为Y，否则为N
        /// </summary>
        /// <param name="bxx"></param>
        /// <param name="inSSSQ"></param>
        /// <returns></returns>
        public string IfExistsBxxSel(OD_BB_BXX bxx, string inSSSQ)
        {
            // The selection record is looked up by taxpayer id, the fixed value held in
            // Comp_EntId, the report's BDH and the period passed in. Only whether it exists
            // matters; none of its fields are read.
            int Comp_EntId = 1440;
            OD_BB_BXXSel sel = BLLInstance.CreateOD_BB_BXXSel().GetModel(PublicInfo.Sys_Comp.NSRSBH, Comp_EntId, bxx.BDH, inSSSQ);
            if (sel == null)
                return "N";
            return "Y";
        }

        /// <summary>
        /// 申报方式代码
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Only the first sbfsDm element is changed. The XmlNodeList indexer returns null when
            // the tag is absent, so a document without that tag is left as it is. OD_SB_SBFS
            // values other than 1 and 2 write nothing, so the template's value stays.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)         //网络申报
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)    //介质申报
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null) xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }
        /// <summary>
        /// 企业所得税企业类型
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteQYLX(XmlDocument xmlDoc)
        {
            // Maps QYSDSN_A_KJLX 1, 2 and 3 to "0", "1" and "2" in the first qylxDm element. Any
            // other setting, or a document without that tag, leaves the element unchanged. The
            // three checks are separate ifs, but one setting value can match only one of them.
            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null) xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "0";
            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null) xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "1";

            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null) xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "2";
        }
        /// <summary>
        /// 汇总申报模式
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBMS(XmlDocument xmlDoc)
        {
            // Writes "0" into the first hzsbms element whenever that element exists, whatever the
            // company settings are.
            string sbms = "0";
            if (xmlDoc.GetElementsByTagName("hzsbms")[0] != null) xmlDoc.GetElementsByTagName("hzsbms")[0].InnerText = sbms;
        }

        private XmlDocument PackCRC(string SZ, string SSSQ, XmlDocument doc, string reportname)
        {
            #region "CRC"文件
            // The CRC document is loaded fresh from the CRC.xml template on every call, so values
            // written by an earlier pack never carry over. A missing template makes Load throw
            // before the tax type is even checked.
            XmlDocument xmlCRCdoc = new XmlDocument();
            xmlCRCdoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMB\\CRC.xml"));
            if (SZ == "增值税")
            {
                // Navigation is by position: the third child of the template document, then that
                // node's first child. Its first attribute receives the report name and its second
                // the CRC value, so reordering nodes or attributes in CRC.xml would write into the
                // wrong places.
                XmlNode xInfoCheck = xmlCRCdoc.ChildNodes.Item(2).ChildNodes.Item(0);
                XmlNode att = xInfoCheck.Attributes.Item(0);
                att.InnerText = reportname;

                att = xInfoCheck.Attributes.Item(1);
                // The report is saved in the temp folder, because the CRC has to be computed
                // from the file bytes as written. It is deleted once the value is read. If
                // crcValue fails, the attribute gets null and the file is still deleted.
                string crcdir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), reportname);
                // Save overwrites any existing temp file with the same report name, so a leftover
                // file from an earlier run does not affect the CRC.
                doc.Save(crcdir);
                string crcvalue = crcValue(crcdir);
                att.InnerText = crcvalue;
                File.Delete(crcdir);
                return xmlCRCdoc;
            }
            // Any SZ other than "增值税" yields null, so a caller has to check the result before
            // saving or zipping it.
            return null;
            #endregion
        }
        private XmlDocument PackControl(string SZ, string SSSQ, string reportname, string crcname)
        {
            if (SZ == "增值税")
            {
                #region "Control"文件
                // As in PackCRC, a fresh copy of CONTROL.xml is loaded on each call and only "增值税"
                // is handled; other SZ values return null.
                XmlDocument xmlControldoc = new XmlDocument();
                xmlControldoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMB\\CONTROL.xml"));
                XmlNode headXN = xmlControldoc.GetElementsByTagName("HEAD").Item(0);
                // The HEAD element's first two children are filled by position: the taxpayer id,
                // then today's local date as a four-digit year, month and day joined by hyphens.
                headXN.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                headXN.ChildNodes.Item(1).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                XmlNode xN = xmlControldoc.GetElementsByTagName("SBFILE").Item(0);
                // The first SBFILE element gets "1" in its first attribute. A new ITEM with
                // FILENAME and CRCNAME children, in that order, is then appended after whatever
                // children the template already holds there.
                xN.Attributes.Item(0).InnerText = "1";
                XmlNode itemXN = xmlControldoc.CreateNode(XmlNodeType.Element, "ITEM", "");
                XmlNode temp = xmlControldoc.CreateNode(XmlNodeType.Element, "FILENAME", "");
                temp.InnerText = reportname;
                itemXN.AppendChild(temp);
                temp = xmlControldoc.CreateNode(XmlNodeType.Element, "CRCNAME", "");
                temp.InnerText = crcname;
                itemXN.AppendChild(temp);
                xN.AppendChild(itemXN);
                return xmlControldoc;
                #endregion
            }
            return null;
        }

        private string crcValue(string dir)
        {
            //调用申报方法计算CRC值
            byte[] crcval = new byte[8];
            string temp = string.Empty;
            // The saved file's path and the eight-byte buffer are passed to
            // OD_SB_CRCdll.GetFileCrc. On a false return an error box is shown and null is
            // returned, and PackCRC writes that null into the attribute as it is.
            bool success = OD_SB_CRCdll.GetFileCrc(dir, crcval);
            if (!success)
            {
                MessageEx.ShowErrorMsg("生成CRC校验码失败！");
                return null;
            }

            // Keeps only the bytes whose value lies from '0' to 'Z' (48 to 90) and drops
            // everything else, such as zero bytes. The kept characters are then left-padded with
            // '0' to eight. Example: 'A' and '1' followed by six zero bytes give "A1", which
            // becomes "000000A1". Eight kept bytes come back unchanged.
            for (int i = 0; i <= 7; i++)
            {
                if (crcval[i] >= '0' && crcval[i] <= 'Z')     //'0'~'Z'
                {
                    temp += Convert.ToChar(crcval[i]);
                }
            }

            return temp.PadLeft(8, '0');
        }

        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the node's first child to the end of the same node, so each
            // call adds one more copy of that child. The node must already have a child, or
            // Item(0) is null and the call throws.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        private void CloneNodenew(XmlNode subxmlnode)
        {
            // Same as CloneNode, but copies the child at index 1, so the node needs at least two
            // children.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true));
        }

        private void LoadSBJCXX(string SZ)
        {
            // Builds the dgvJCXX rows as name/value pairs in a fixed order: taxpayer id, taxpayer
            // name, filing method, tax amount and filing status. The period comes from GetSQ for
            // the same SZ and is used by both the amount lookup and the status lookup.
            string strSSSQ = GetSQ(SZ);
            int SBBZ = 0;
            string strSBZT = string.Empty;
            string szlb = string.Empty;
            List<OD_SB_NameValuePair> plist = new List<OD_SB_NameValuePair>();
            OD_SB_NameValuePair nv = new OD_SB_NameValuePair { Name = "纳税人识别号", Value = PublicInfo.Sys_Comp.NSRSBH };
            plist.Add(nv);
            nv = new OD_SB_NameValuePair { Name = "纳税人名称", Value = PublicInfo.Sys_Comp.NSRMC };
            plist.Add(nv);
            // OD_SB_SBFS 2 shows "介质申报"; every other value, including 1, shows "网上申报".
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                nv = new OD_SB_NameValuePair { Name = "申报方式", Value = "介质申报" };
            }
            else
            {
                nv = new OD_SB_NameValuePair { Name = "申报方式", Value = "网上申报" };
            }
            plist.Add(nv);
            // An empty SZ leaves the amount and status blank and skips every lookup. strSBZT then
            // stays empty, so the declare button ends up enabled.
            if (SZ == "")
            {
                nv = new OD_SB_NameValuePair { Name = "税额", Value = "" };
            }
            else
            {
                string temp = GetSE(SZ, strSSSQ);
                nv = new OD_SB_NameValuePair { Name = "税额", Value = temp };
            }
            plist.Add(nv);
            if (SZ == "")
            {
                nv = new OD_SB_NameValuePair { Name = "申报状态", Value = "" };
            }
            else
            {
                // The status record is keyed by taxpayer id, the SZLB from getSZLB and the period.
                // A missing record shows "未申报", the same text as SBBZ 0 and any value outside 0 to
                // 3.
                szlb = getSZLB(SZ);
                OD_SB_SBXX sbxx = BLLInstance.CreateOD_SB_SBXX().GetModel(PublicInfo.Sys_Comp.NSRSBH, szlb, strSSSQ);
                if (sbxx == null)
                {
                    strSBZT = "未申报";
                }
                else
                {
                    SBBZ = sbxx.SBBZ;
                    switch (sbxx.SBBZ)
                    {
                        case 0:
                            strSBZT = "未申报";
                            break;
                        case 1:
                            strSBZT = "申报成功";
                            break;
                        case 2:
                            strSBZT = "申报失败";
                            break;
                        case 3:
                            strSBZT = "申报处理中";
                            break;
                        default:
                            strSBZT = "未申报";
                            break;
                    }
                }
                nv = new OD_SB_NameValuePair { Name = "申报状态", Value = strSBZT };
            }
            plist.Add(nv);
            dgvJCXX.DataSource = plist;
            // Declaring is blocked only while the status is "申报处理中" or "申报成功". A failed or missing
            // declaration leaves tsbDeclare enabled, so it can be sent again.
            if (strSBZT == "申报处理中" || strSBZT == "申报成功")
            {
                tsbDeclare.Enabled = false;
            }
            else
            {
                tsbDeclare.Enabled = true;
            }
        }
        /// <summary>
        /// Returns the tax amount as text. It first finds the saved report header (OD_BB_BSY) for
        /// the taxpayer, a fixed BDH and the period, then reads fixed rows of that report's detail
        /// table by its BXH. A missing header gives "", an SZ not listed gives null, and "财务报表"
        /// always gives "--".
        /// </summary>
        private string GetSE(string SZ, string SSSQ)
        {
            OD_BB_BSY bsy;
            switch (SZ)
            {
                case "增值税":
                    // NSRLB 1 reads the BDH 100 report and any other value reads the BDH 120
                    // report. Each branch sums two columns of one row at a fixed list index, so
                    // the list must hold more rows than that index or the indexer throws.
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        #region 一般纳税人
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_ZZ_ZB> zzzbList = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + bsy.BXH.ToString());
                            // Example: if the row at index 33 holds YBBYS 10.5 and JZJTBYS 2, the
                            // result is "12.5". No fixed decimal format is applied here, unlike
                            // most 所得税 branches.
                            return (zzzbList[33].YBBYS + zzzbList[33].JZJTBYS).ToString();
                        }
                        else
                        {
                            return "";
                        }
                        #endregion
                    }
                    else
                    {
                        #region 小规模纳税人
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_ZZ_XGM_ZB> zzzbList = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + bsy.BXH.ToString());
                            return (zzzbList[18].BQYSHW + zzzbList[18].BQYSFW).ToString();
                        }
                        else
                        {
                            return "";
                        }
                        #endregion
                    }
                case "所得税":
                    // With rbYear checked the branch follows QYSDSNLB; otherwise it follows
                    // QYSDSYJLB. In both cases "A" selects one report, and any other value selects
                    // the BDH 580 report.
                    if (rbYear.Checked)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                        {
                            bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, SSSQ);
                            if (bsy != null)
                            {
                                // A single row is fetched by BXH and a fixed row number instead of
                                // by indexing a list, and its JE is printed with default
                                // formatting.
                                OD_SD_A_N_100000 zb = BLLInstance.CreateOD_SD_A_N_100000().GetModel(bsy.BXH, 33);
                                return zb.JE.ToString();
                            }
                            else
                            {
                                return "";
                            }
                        }
                        else
                        {
                            bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, SSSQ);
                            if (bsy != null)
                            {
                                OD_SD_HDZS zb = BLLInstance.CreateOD_SD_HDZS().GetModel(bsy.BXH, 14);
                                // Formatted with "0.00", so a value of 5 shows as "5.00".
                                return zb.LJJE.ToString("0.00");
                            }
                            else
                            {
                                return "";
                            }
                        }
                    }
                    else
                    {
                        if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                        {
                            #region 正常申报A类
                            // SD_SFFZJG 0, 1 and 2 all read the same BDH 510 report but sum
                            // different rows. Value 0 uses LJJE at index 16 plus BQJE at 23 and
                            // 25; value 1 uses BQJE at 27 to 29; value 2 uses BQJE at 32 alone.
                            // Any other value gives "". Example for 0: LJJE 100 plus BQJE 20 and 5
                            // gives "125.00".
                            if (PublicInfo.Sys_Comp.SD_SFFZJG == 0)
                            {
                                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                                if (bsy != null)
                                {
                                    List<OD_SD_YJ_ZB_CZZS> zbList = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsy.BXH.ToString());
                                    return (zbList[16].LJJE + zbList[23].BQJE + zbList[25].BQJE).ToString("0.00");
                                }
                                else
                                {
                                    return "";
                                }
                            }
                            else
                            {
                                if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                                {
                                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                                    if (bsy != null)
                                    {
                                        List<OD_SD_YJ_ZB_CZZS> zbList = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsy.BXH.ToString());
                                        return (zbList[27].BQJE + zbList[28].BQJE + zbList[29].BQJE).ToString("0.00");
                                    }
                                    else
                                    {
                                        return "";
                                    }
                                }
                                else
                                {
                                    if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
                                    {
                                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                                        if (bsy != null)
                                        {
                                            List<OD_SD_YJ_ZB_CZZS> zbList = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsy.BXH.ToString());
                                            return (zbList[32].BQJE).ToString("0.00");
                                        }
                                        else
                                        {
                                            return "";
                                        }
                                    }
                                    else
                                    {
                                        return "";
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, SSSQ);
                            if (bsy != null)
                            {
                                // Sums LJJE of the rows at indexes 19 and 20 of the BDH 580 detail
                                // list, so that list needs at least 21 rows.
                                List<OD_SD_HDZS> zbList = BLLInstance.CreateOD_SD_HDZS().GetModelList(@"BXH=" + bsy.BXH);
                                return (zbList[19].LJJE + zbList[20].LJJE).ToString("0.00");
                            }
                            else
                            {
                                return "";
                            }
                        }
                    }
                case "消费税":
                    // Each XF_LB value has its own BDH and detail table and returns YNSE from one
                    // row. Values 0, 1, 4, 5, 7 and 8 take the second-to-last row (Count - 2), so
                    // their list needs at least two rows. Values 2 and 3 use fixed indexes 13 and
                    // 10. Example: a 12-row list gives index 10. XF_LB 6, or any value not listed,
                    // returns "".
                    if (PublicInfo.Sys_Comp.XF_LB == 0)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_CPY_NSBB> zbList = BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList(@"BXH=" + bsy.BXH);
                            int countnum1 = zbList.Count;
                            return zbList[countnum1 - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 1)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_XQC_NSSB> zbList = BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList(@"BXH=" + bsy.BXH);
                            int countnum2 = zbList.Count;
                            return zbList[countnum2 - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 2)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_JJJJ_NSSB> zbList = BLLInstance.CreateOD_XF_JJJJ_NSSB().GetModelList(@"BXH=" + bsy.BXH);
                            int countnum3 = zbList.Count;
                            return zbList[13].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 3)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_YL_NSSB> zbList = BLLInstance.CreateOD_XF_YL_NSSB().GetModelList(@"BXH=" + bsy.BXH);
                            int countnum4 = zbList.Count;
                            return zbList[10].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 4)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_QT_NSSB> zbList = BLLInstance.CreateOD_XF_QT_NSSB().GetModelList(@"BXH=" + bsy.BXH);
                            int countnum5 = zbList.Count;
                            return zbList[countnum5 - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 5)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_JYPF_NSSBPF> zbList = BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList(@"BXH=" + bsy.BXH);
                            int countnum6 = zbList.Count;
                            return zbList[countnum6 - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 7)
                    {
                        #region 电池
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_DC_ZB> zbList = BLLInstance.CreateOD_XF_DC_ZB().GetModelList(@"BXH=" + bsy.BXH);
                            int countnum7 = zbList.Count;
                            return zbList[countnum7 - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                        #endregion
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == 8)
                    {
                        #region 涂料
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 270, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_TL_ZB> zbList = BLLInstance.CreateOD_XF_TL_ZB().GetModelList(@"BXH=" + bsy.BXH);
                            int countnum8 = zbList.Count;
                            return zbList[countnum8 - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                        #endregion
                    }
                    else
                    {
                        return "";
                    }
                case "财务报表":
                    // Always shows "--" without any lookup, which keeps it apart from the "" used
                    // when a report is missing.
                    return "--";
                case "文化事业":
                    // 文化事业, 文化扣缴 and 废弃电子 each fetch one row from their own detail table by BXH
                    // and fixed row number (18, 3 and 18). The value is printed with default
                    // formatting.
                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 310, SSSQ);
                    if (bsy != null)
                    {
                        OD_WH_ZB zb = BLLInstance.CreateOD_WH_ZB().GetModel(bsy.BXH, 18);
                        return zb.BYS.ToString();
                    }
                    else
                    {
                        return "";
                    }
                case "文化扣缴":
                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 320, SSSQ);
                    if (bsy != null)
                    {
                        OD_WHKJ_DKDJBGB zb = BLLInstance.CreateOD_WHKJ_DKDJBGB().GetModel(bsy.BXH, 3);
                        return zb.BYS.ToString();
                    }
                    else
                    {
                        return "";
                    }
                case "废弃电子":
                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 410, SSSQ);
                    if (bsy != null)
                    {
                        OD_FQ_CLJJSBB zb = BLLInstance.CreateOD_FQ_CLJJSBB().GetModel(bsy.BXH, 18);
                        return zb.HJ.ToString();
                    }
                    else
                    {
                        return "";
                    }
                default:
                    // An unknown SZ returns null rather than "", and LoadSBJCXX puts that value
                    // into the grid unchanged.
                    return null;
            }
        }

        private void CheckIsSaved(string SZ)
        {
            // Sets IsSaved on every report in LstReport from whether a BSY header exists for the
            // taxpayer, the report's BDH and the GetSQ period. Each report gets one lookup, and
            // the lookup's answer replaces the flag's earlier value.
            string SSSQ = GetSQ(SZ);
            foreach (OD_SB_SBReport rpt in LstReport)//依次判断XML报表是否保存
            {
                if (BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, rpt.OD_BB_BXX.BDH, SSSQ) == null)
                    rpt.IsSaved = false;
                else
                    rpt.IsSaved = true;
            }
        }

        private string getSZLB(string SZ)
        {
            // Maps a tax type name to the SZLB of a report definition fetched by a fixed BDH. The
            // result keys the OD_SB_SBXX status lookup in LoadSBJCXX.
            switch (SZ)
            {
                case "增值税":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB.ToString();
                case "所得税":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(530).SZLB.ToString();
                case "固定资产加速折旧":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(514).SZLB.ToString();
                case "消费税":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB.ToString();
                case "财务报表":
                    // For "财务报表" the radio buttons decide: rbxqy is tested first, then rbxqyfz,
                    // and with neither checked null is returned.
                    if (rbxqy.Checked)
                    {
                        return BLLInstance.CreateOD_BB_BXX().GetModel(941).SZLB.ToString();
                    }
                    else
                    {
                        if (rbxqyfz.Checked)
                        {
                            return BLLInstance.CreateOD_BB_BXX().GetModel(991).SZLB.ToString();
                        }
                        else { return null; }
                    }
                case "文化事业":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(310).SZLB.ToString();
                case "文化扣缴":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(320).SZLB.ToString();
                case "废弃电子":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(410).SZLB.ToString();
                case "分支机构年报":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(543).SZLB.ToString();
                // An unrecognised SZ returns "" rather than null, unlike the unmatched 财务报表 case.
                default:
                    return "";
            }
        }
    }
}
