/*
 * Gathers the helpers this form uses to prepare a declaration. They look up stored report records
 * through the BLLFactory business objects, write fixed codes into report XML, build CRC and
 * CONTROL package documents from templates in the application's OnlineDeclare\SBMB folder, and
 * work out the status and amount shown for each SZ. PackCRC saves the report XML to a temporary
 * file and gets an eight-character checksum from crcValue. It then writes the report name and that
 * checksum into the CRC template. PackControl lists a report file name and a CRC file name under
 * the control template's SBFILE element. Every lookup is keyed by the taxpayer number and flags in
 * PublicInfo.Sys_Comp, and several methods read or set form controls such as rbYear, rbxqy,
 * dgvJCXX and tsbDeclare.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_Declare : Form
    {
        /// <summary>
        /// 是否存在申报信息
        /// </summary>
        /// <param name="bxx"></param>
        /// <param name="inSSSQ"></param>
        /// <returns></returns>
        public string IfExistsBxxSel(OD_BB_BXX bxx, string inSSSQ)
        {
            // The BXX type passed to the lookup is fixed. Only the report's BDH and inSSSQ change
            // between calls, and the taxpayer number always comes from PublicInfo.Sys_Comp.
            int inBXLX = 1440;
            OD_BB_BXXSel bxxsel = BLLFactory.BLLInstance.CreateOD_BB_BXXSel().GetModel(PublicInfo.Sys_Comp.NSRSBH, inBXLX, bxx.BDH, inSSSQ);
            // The answer is a "Y"/"N" string, not a bool. Any record found counts as existing,
            // whatever its contents.
            if (bxxsel == null)
            {
                return "N";
            }
            else
            {
                return "Y";
            }
        }

        /// <summary>
        /// 把报表的申报方式的标签属性赋值为报表的申报方式
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            // Only OD_SB_SBFS values 1 and 2 write a code; any other value leaves sbfsDm as the
            // template had it. Only the first sbfsDm element is changed. The null check works
            // because an XmlNodeList returns null for an index past its end, so a document without
            // the tag passes through unchanged.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }
        /// <summary>
        /// 把报表的企业类型的标签属性赋值为企业类型
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteQYLX(XmlDocument xmlDoc)
        {
            // QYSDSN_A_KJLX 1, 2 and 3 map to "0", "1" and "2" in the first qylxDm element; other
            // values leave it unchanged. The third test is a separate if rather than an else-if,
            // but the values are exclusive, so at most one branch writes.
            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
            {
                if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null)
                    xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "0";
            }
            else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
            {
                if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null)
                    xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "1";
            }
            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX==3)
            {
                if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null)
                    xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "2";
            }
        }
        /// <summary>
        /// 写申报码（0）
        /// </summary>
        /// <param name="xmlDoc"></param>
        private void WriteSBMS(XmlDocument xmlDoc)
        {
            // The value written into the first hzsbms element is always "0"; no setting is
            // consulted. Documents without the tag are left alone.
            string SBMS = "0";
            if (xmlDoc.GetElementsByTagName("hzsbms")[0] != null)
                xmlDoc.GetElementsByTagName("hzsbms")[0].InnerText = SBMS;
        }

        /// <summary>
        /// 根据文件生成其CRC校验码
        /// </summary>
        /// <param name="dir">文件的绝对路径</param>
        /// <returns>CRC校验码字符串</returns>
        private string crcValue(string dir)
        {
            // The native GetFileCrc call fills this eight-byte buffer, and the loop below reads
            // exactly these eight positions.
            byte[] chcrc = new byte[8];
            string c = string.Empty;
            // GetFileCrc reads the file at the given path and reports success as a bool. On
            // failure the user gets a warning and null is returned so the caller can give up on
            // the package.
            bool result = OD_SB_CRCdll.GetFileCrc(dir, chcrc);
            if (!result)
            {
                MessageEx.ShowWarnMsg("生成CRC校验码失败！");
                return null;
            }
            // Only bytes from 48 to 90 (ASCII '0' up to 'Z', including the symbols between them)
            // are kept; anything else, such as zero bytes, is dropped. Example: bytes
            // 'A','1','F','0',0,0,0,0 give "A1F0", which PadLeft turns into "0000A1F0". When all
            // eight bytes are kept, no padding is added.
            for (int i = 0; i <= 7; i++)
            {
                if (chcrc[i] >= 48 && chcrc[i] <= 90)
                {
                    c += Convert.ToChar(chcrc[i]);
                }
            }
            return c.PadLeft(8, '0');
        }
        /// <summary>
        /// 制造CRC.xml
        /// </summary>
        /// <param name="SZ"></param>
        /// <param name="SSSQ"></param>
        /// <param name="doc"></param>
        /// <param name="reportname"></param>
        /// <returns></returns>
        private XmlDocument PackCRC( string SZ, string SSSQ, XmlDocument doc, string reportname)
        {
            // The template is loaded fresh on each call, so values written by one call never carry
            // into the next.
            XmlDocument xmldocument = new XmlDocument();
            xmldocument.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMB\CRC.xml"));

            // Only SZ "增值税" produces a CRC document; any other SZ returns null without touching
            // the disk.
            if (SZ == "增值税")
            {
                // The target element is found by position: it is the first child of the template's
                // third top-level node. Its first attribute gets the report name and its second
                // gets the CRC. Reordering nodes or attributes in CRC.xml would send both values
                // to the wrong place.
                XmlNode xmlnode = xmldocument.ChildNodes.Item(2).ChildNodes.Item(0);
                XmlNode xmlattr = xmlnode.Attributes.Item(0);
                xmlattr.InnerText = reportname;
                xmlattr = xmlnode.Attributes.Item(1);
                // The temporary file is named after reportname inside the user's temp folder, so
                // the name written into the attribute and the file that is checksummed share one
                // name.
                string reportname1 = Path.Combine(Path.GetTempPath(), reportname);
                // The CRC is computed over the bytes on disk, so the document must be saved before
                // crcValue runs. The temporary file sits in the user's temp folder under the report
                // name.
                doc.Save(reportname1);
                // A failed CRC returns null after a warning, and then no package is returned. The
                // temporary file is still deleted.
                string CRCvalue = crcValue(reportname1);
                if (CRCvalue == null)
                {
                    File.Delete(reportname1);
                    return null;
                }
                // The template is returned, now carrying the report name and checksum, not the
                // report document itself.
                xmlattr.InnerText = CRCvalue;
                File.Delete(reportname1);
                return xmldocument;
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// 制造Control.xml
        /// </summary>
        /// <param name="SZ"></param>
        /// <param name="SSSQ"></param>
        /// <param name="reportname"></param>
        /// <param name="crcname"></param>
        /// <returns></returns>
        private XmlDocument PackControl(string SZ, string SSSQ,string reportname,string crcname)
        {
            // As in PackCRC, only "增值税" builds a document; every other SZ gets null.
            if(SZ == "增值税")
            {
                XmlDocument xmldocument = new XmlDocument();
                xmldocument.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMB\CONTROL.xml"));
                // The first two children of HEAD are filled by position with NSRSBH and the
                // current local date in yyyy-MM-dd form, so the template's child order must stay
                // fixed.
                XmlNode xmlnode = xmldocument.GetElementsByTagName("HEAD").Item(0);
                xmlnode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                xmlnode.ChildNodes.Item(1).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                // The first attribute of SBFILE is set to "1", and one ITEM element is appended
                // below it.
                xmlnode = xmldocument.GetElementsByTagName("SBFILE").Item(0);
                xmlnode.Attributes.Item(0).InnerText = "1";
                // The new nodes are created with an empty namespace URI. ITEM holds FILENAME and
                // then CRCNAME, in that order.
                XmlNode node = xmldocument.CreateNode(XmlNodeType.Element, "ITEM", "");
                XmlNode node1 = xmldocument.CreateNode(XmlNodeType.Element, "FILENAME", "");
                node1.InnerText = reportname;
                node.AppendChild(node1);
                node1 = xmldocument.CreateNode(XmlNodeType.Element, "CRCNAME", "");
                node1.InnerText = crcname;
                node.AppendChild(node1);
                // ITEM goes after any children that SBFILE already has in the template.
                xmlnode.AppendChild(node);


                return xmldocument;
            }
            return null;
        }
        /// <summary>
        /// 复制第一个子节点并追加
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the first child as the node's last child, so the node must
            // already have at least one child. Repeated calls always copy the current first child,
            // not the copy added last.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }
        /// <summary>
        /// 复制第二个子节点并追加
        /// </summary>
        /// <param name="subxmlnode"></param>
        private void CloneNodenew(XmlNode subxmlnode)
        {
            // Same as CloneNode, but copies the second child, so the node needs at least two
            // children or the call fails.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(1).CloneNode(true));
        }
        /// <summary>
        /// 设置申报基础信息
        /// </summary>
        /// <param name="SZ"></param>
        private void LoadSBJCXX(string SZ)
        {
            // The period comes from GetSQ for this SZ, and the status lookup below uses it. The
            // rows built here are bound to dgvJCXX, and the result also decides whether tsbDeclare
            // is enabled.
            string SSSQ = GetSQ(SZ);
            string SBZT = string.Empty;
            int iSBBZ = 0;
            string SZLB = string.Empty;
            // The grid always gets four rows in this order: taxpayer number, name, 申报方式 and 申报状态.
            List<OD_SB_NameValuePair> _basicinfors = new List<OD_SB_NameValuePair>();
            OD_SB_NameValuePair _pair = new OD_SB_NameValuePair()
            {
                Name = "纳税人识别号",
                Value = PublicInfo.Sys_Comp.NSRSBH
            };
            _basicinfors.Add(_pair);
            _pair = new OD_SB_NameValuePair()
            {
                Name = "纳税人名称",
                Value = PublicInfo.Sys_Comp.NSRMC
            };
            _basicinfors.Add(_pair);
            // Only OD_SB_SBFS 2 shows "介质申报"; every other value, including 1 and 0, shows "网上申报".
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)
            {
                _pair = new OD_SB_NameValuePair()
                {
                    Name = "申报方式",
                    Value = "介质申报"
                };
            }
            else
            {
                _pair = new OD_SB_NameValuePair()
                {
                    Name = "申报方式",
                    Value = "网上申报"
                };
            }
            _basicinfors.Add(_pair);
            OD_SB_SBXX sm = null;
            // An empty SZ skips the database and shows a blank status. SBZT then stays empty, so
            // the declare button ends up enabled.
            if (SZ == "")
            {
                _pair = new OD_SB_NameValuePair()
                {
                    Name = "申报状态",
                    Value = ""
                };
            }
            else
            {
                // The status record is found by the SZLB from getSZLB together with the taxpayer
                // number and the period.
                SZLB = getSZLB(SZ);
                sm = BLLFactory.BLLInstance.CreateOD_SB_SBXX().GetModel(PublicInfo.Sys_Comp.NSRSBH, SZLB, SSSQ);
                if (sm == null)
                {
                    SBZT = "未申报";
                }
                else
                {
                    // Only SBBZ 1 counts as success. Any other flag, like a missing record, shows
                    // "未申报".
                    iSBBZ = sm.SBBZ;
                    switch (iSBBZ)
                    {
                        case 1:
                            SBZT = "申报成功(请进入申报管理--税费缴纳模块进行扣款)";
                            
                            break;
                        default:
                            SBZT = "未申报";
                            break;
                    }
                }
                _pair = new OD_SB_NameValuePair()
                {
                    Name = "申报状态",
                    Value = SBZT
                };
            }
            _basicinfors.Add(_pair);
            dgvJCXX.DataSource = _basicinfors;
            // The declare button is turned off only for the two listed status texts. Any other
            // status, including an empty one, enables it.
            if (SBZT == "申报处理中" || SBZT == "申报成功(请进入申报管理--税费缴纳模块进行扣款)")
            {
                tsbDeclare.Enabled = false;
            }
            else
            {
                tsbDeclare.Enabled = true;
            }
            // For "增值税预缴税款" the button is always re-enabled, which overrides the status check
            // above even after a successful declaration.
            if (SZ == "增值税预缴税款")
            {
                tsbDeclare.Enabled = true;
            }
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1 && PublicInfo.Sys_Comp.OD_SB_ONLINTYPE == 1)
            {
                if (PublicInfo.Sys_Comp.OD_SB_SFCA == 1)
                {
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                    {
                    }
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 根据税种设置应纳税额的数据
        /// </summary>
        /// <param name="SZ"></param>
        /// <param name="SSSQ"></param>
        private string GetSE(string SZ,string SSSQ)
        {
            // Each branch first looks up the BSY header by taxpayer number, a fixed report code
            // and SSSQ, then reads detail rows by its BXH. When no header exists, the branch
            // returns "" and no detail is read.
            OD_BB_BSY bsy;
            if (SZ == "增值税")
            {
                // NSRLB 1 uses report 100 and adds two columns of the row at index 33. Any other
                // NSRLB uses report 120 and the row at index 21. Both sums use default ToString
                // formatting; most later branches format with "0.00".
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_ZZ_ZB> list = BLLFactory.BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + bsy.BXH);
                        return (list[33].YBBYS + list[33].JZJTBYS).ToString();
                    }
                    else
                    {
                        return "";
                    }
                    
                }
                else
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_ZZ_XGM_ZB> list = BLLFactory.BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + bsy.BXH);
                        return (list[21].BQYSHW + list[21].BQYSFW).ToString();
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            else if (SZ == "增值税预缴税款")
            {
                // "增值税预缴税款" and "财务报表" return "--" without any lookup, which sets them apart from
                // "" (nothing saved).
                return "--";
            }
            else if (SZ == "所得税")
            {
                // With rbYear checked, annual reports are read. Type "A" takes JE of row 33 from
                // report 40100000; every other type takes LJJE of row 20 from report 580,
                // formatted "0.00".
                if (rbYear.Checked)
                {
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, SSSQ);
                        if (bsy != null)
                        {
                            OD_SD_A_N_100000 report3 = BLLFactory.BLLInstance.CreateOD_SD_A_N_100000().GetModel(bsy.BXH, 33);
                            return report3.JE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                        
                    }
                    else
                    {
                        bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, SSSQ);
                        if (bsy != null)
                        {
                            OD_SD_HDZS ZB = BLLFactory.BLLInstance.CreateOD_SD_HDZS().GetModel(bsy.BXH, 20);
                            return ZB.LJJE.ToString("0.00");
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

                        // For quarterly type "A", SD_SFFZJG picks the rows summed from report 510.
                        // Example for 0: LJJE at index 16 plus BQJE at 23 and 25, say 1000 + 50 +
                        // 25.5, gives "1075.50". Value 1 sums indexes 27–29, value 2 uses index 32
                        // alone, and any other value returns "".
                        if (PublicInfo.Sys_Comp.SD_SFFZJG == 0)
                        {
                            bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                            if (bsy != null)
                            {
                                List<OD_SD_YJ_ZB_CZZS> ZB = BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsy.BXH);
                                return (ZB[16].LJJE + ZB[23].BQJE + ZB[25].BQJE).ToString("0.00");
                            }
                            else
                            {
                                return "";
                            }
                            
                        }
                        else if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                        {
                            bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                            if (bsy != null)
                            {
                                List<OD_SD_YJ_ZB_CZZS> ZB = BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsy.BXH);
                                return (ZB[27].BQJE + ZB[28].BQJE + ZB[29].BQJE).ToString("0.00");
                            }
                            else
                            {
                                return "";
                            }
                            
                        }
                        else if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
                        {
                            bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                            if (bsy != null)
                            {
                                List<OD_SD_YJ_ZB_CZZS> ZB = BLLFactory.BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsy.BXH);
                                return ZB[32].BQJE.ToString("0.00");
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
                    else
                    {
                        // Quarterly non-"A" adds LJJE at indexes 19 and 20 of report 580,
                        // formatted "0.00".
                        bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_SD_HDZS> LIST = BLLFactory.BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH=" + bsy.BXH);
                            return (LIST[19].LJJE + LIST[20].LJJE).ToString("0.00");
                        }
                        else
                        {
                            return "";
                        }
                        
                    }
                }
            }
            else if (SZ.Contains("消费税"))
            {
                // Every SZ containing "消费税" lands in this block. A variant not matched below, such
                // as plain "消费税", returns "".
                if (SZ == "消费税成品油")
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_XF_CPY_NSBB> LIST = BLLFactory.BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList("BXH=" + bsy.BXH);
                        // For this variant the amount is YNSE of the second-to-last row: with 15
                        // rows that is index 13. The 小汽车, 其他, 卷烟批发, 电池 and 涂料 variants read it the
                        // same way.
                        int count = LIST.Count;
                        return LIST[count - 2].YNSE.ToString();
                    }
                    else
                    {
                        return "";
                    }
                    
                }
                else if (SZ == "消费税小汽车")
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_XF_XQC_NSSB> LIST = BLLFactory.BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList("BXH=" + bsy.BXH);
                        int count = LIST.Count;
                        return LIST[count - 2].YNSE.ToString();
                    }
                    else
                    {
                        return "";
                    }
                    
                }
                else if (SZ == "消费税酒及酒精")
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_XF_JJJJ_NSSB> LIST = BLLFactory.BLLInstance.CreateOD_XF_JJJJ_NSSB().GetModelList("BXH=" + bsy.BXH);
                        int count = LIST.Count;
                        // 酒及酒精 reads a fixed index, 13, whatever the list length. 烟类 below does
                        // the same with index 10.
                        return LIST[13].YNSE.ToString();
                    }
                    else
                    {
                        return "";
                    }
                    
                }
                else if (SZ == "消费税烟类")
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_XF_YL_NSSB> LIST = BLLFactory.BLLInstance.CreateOD_XF_YL_NSSB().GetModelList("BXH=" + bsy.BXH);
                        int count = LIST.Count;
                        return LIST[10].YNSE.ToString();
                    }
                    else
                    {
                        return "";
                    }
                    
                }
                else if (SZ == "消费税其他")
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_XF_QT_NSSB> LIST = BLLFactory.BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH=" + bsy.BXH);
                        int count = LIST.Count;
                        return LIST[count - 2].YNSE.ToString();
                    }
                    else
                    {
                        return "";
                    }
                    
                }
                else if (SZ == "消费税卷烟批发")
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_XF_JYPF_NSSBPF> LIST = BLLFactory.BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH=" + bsy.BXH);
                        int count = LIST.Count;
                        return LIST[count - 2].YNSE.ToString();
                    }
                    else
                    {
                        return "";
                    }
                    
                }
                else if (SZ == "消费税电池")
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_XF_DC_ZB> LIST = BLLFactory.BLLInstance.CreateOD_XF_DC_ZB().GetModelList("BXH=" + bsy.BXH);
                        int count = LIST.Count;
                        return LIST[count - 2].YNSE.ToString();
                    }
                    else
                    {
                        return "";
                    }
                }
                else if (SZ == "消费税涂料")
                {
                    bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 270, SSSQ);
                    if (bsy != null)
                    {
                        List<OD_XF_TL_ZB> LIST = BLLFactory.BLLInstance.CreateOD_XF_TL_ZB().GetModelList("BXH=" + bsy.BXH);
                        int count = LIST.Count;
                        return LIST[count - 2].YNSE.ToString();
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
            else if (SZ == "财务报表")
            {
                return "--";
            }
            else if (SZ == "文化事业")
            {
                // 文化事业 reads row 18 of report 310 by BXH and returns its BYS. 文化扣缴 reads row 3 of
                // report 320, and 废弃电子 reads row 18 of report 410 and returns HJ.
                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 310, SSSQ);
                if (bsy != null)
                {
                    OD_WH_ZB ZB = BLLFactory.BLLInstance.CreateOD_WH_ZB().GetModel(bsy.BXH, 18);
                    return ZB.BYS.ToString();
                }
                else
                {
                    return "";
                }
            }
            else if (SZ == "文化扣缴")
            {
                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 320, SSSQ);
                if (bsy != null)
                {
                    OD_WHKJ_DKDJBGB ZB = BLLFactory.BLLInstance.CreateOD_WHKJ_DKDJBGB().GetModel(bsy.BXH, 3);
                    return ZB.BYS.ToString();
                }
                else
                {
                    return "";
                }
                
            }
            else if (SZ == "废弃电子")
            {
                bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 410, SSSQ);
                if (bsy != null)
                {
                    OD_FQ_CLJJSBB ZB = BLLFactory.BLLInstance.CreateOD_FQ_CLJJSBB().GetModel(bsy.BXH, 18);
                    return ZB.HJ.ToString();
                }
                else
                {
                    return "";
                }
            }
            else
            {
                // An SZ not listed returns null, which callers can tell apart from "" (no saved
                // report) and "--" (no amount shown).
                return null;
            }
        }
        /// <summary>
        /// 检查是否已经进行过保存
        /// </summary>
        /// <param name="SZ"></param>
        private void CheckIsSaved(string SZ)
        {
            // Every entry in LstReport has IsSaved recomputed from whether a BSY header exists for
            // its BDH and this period. This takes one query per report and overwrites earlier
            // flags.
            string SSSQ = GetSQ(SZ);
            foreach (OD_SB_SBReport item in LstReport)
            {
                OD_BB_BSY bsy = BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, item.OD_BB_BXX.BDH, SSSQ);
                if (bsy == null)
                {
                    item.IsSaved = false;
                }
                else
                {
                    item.IsSaved = true;
                }
            }
        }
        /// <summary>
        /// 根据税种返回对应的税种类别
        /// </summary>
        /// <param name="SZ"></param>
        /// <returns></returns>
        private string getSZLB(string SZ)
        {
            // Each SZ maps to a fixed BDH, and the BXX record for that BDH supplies SZLB, returned
            // as a string. Every 消费税 variant has its own code, distinct from plain "消费税".
            switch (SZ)
            {
                case "增值税":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB.ToString();
                case "增值税预缴税款":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(131).SZLB.ToString();
                case "所得税":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(530).SZLB.ToString();
                case "固定资产加速折旧":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(514).SZLB.ToString();
                case "消费税":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB.ToString();
                case "消费税成品油": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(210).SZLB.ToString();
                case "消费税小汽车": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(220).SZLB.ToString();
                case "消费税烟类": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(230).SZLB.ToString();
                case "消费税卷烟批发": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(240).SZLB.ToString();
                case "消费税酒及酒精": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(250).SZLB.ToString();
                case "消费税电池": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(260).SZLB.ToString();
                case "消费税涂料": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(270).SZLB.ToString();
                case "消费税其他": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(280).SZLB.ToString();
                case "财务报表":
                    // For "财务报表", rbxqy is checked first, so it wins if both radio buttons are
                    // checked. When neither is checked the result is null, not the "" returned for
                    // an unknown SZ.
                    if (rbxqy.Checked)
                    {
                        return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(941).SZLB.ToString();

                    }
                    if (rbxqyfz.Checked)
                    {
                        return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(991).SZLB.ToString();
                    }
                    return null;
                case "文化事业":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(310).SZLB.ToString();
                case "文化扣缴":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(320).SZLB.ToString();
                case "废弃电子":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(410).SZLB.ToString();
                case "分支机构年报":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(543).SZLB.ToString();
                case "重点税源":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(807).SZLB.ToString();
                case "关联业务往来报告表":
                    return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(8002).SZLB.ToString();
                case "委托代征": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(1501).SZLB.ToString();
                case "扣缴企业所得税报告表": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(160).SZLB.ToString();
                case "非居民企业（据实申报）季度申报": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(20001).SZLB.ToString();
                case "非居民企业（据实申报）年度申报": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(30001).SZLB.ToString();
                case "非居民企业（核定征收）季度申报": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(40001).SZLB.ToString();
                case "非居民企业（核定征收）年度申报": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(50001).SZLB.ToString();
                case "中华人民共和国企业清算所得税": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(6001).SZLB.ToString();
                case "扣缴储蓄存款利息所得个人所得税": return BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModel(181).SZLB.ToString();
            }
            // Any SZ without a case, including an empty string, falls through to "".
            return "";
        }


        

    }
}
