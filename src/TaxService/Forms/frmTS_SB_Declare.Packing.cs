/*
 * Prepares and checks tax declaration data for the declaration form. It writes fixed codes into
 * the sbfsDm, qylxDm and hzsbms elements of a report XmlDocument, using company settings in
 * PublicInfo.Sys_Comp. When SZ is 增值税, it also builds a CRC document and a control document from
 * template files under the startup folder. PackCRC saves the report to a temporary file, gets its
 * checksum through crcValue and deletes the file, and PackControl records the report name and a
 * CRC name in a new ITEM element. LoadSBJCXX fills the basic-information grid and sets the declare
 * button from the stored declaration status and the installed security controls. GetSE returns a
 * tax amount as text for each tax type, and CheckIsSaved marks each report in LstReport by whether
 * a saved record exists for the period from GetSQ.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System.Collections;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.Utility;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Ionic.Zip;
using BLLInstance = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_Declare : Form
    {
        /// <summary>
        /// Returns the string "Y" when a TS_BB_BXXSel record exists for the company's NSRSBH, PH,
        /// bxx.BDH and inSSSQ, and "N" when the lookup gives null, so callers compare text rather
        /// than a bool.
        /// </summary>
        public string IfExistsBxxSel(TS_BB_BXX bxx, string inSSSQ) //判断申报表是否有选择性表
        {
            // PH is a constant, so the result depends only on the company, the table's BDH and the
            // period passed in.
            int PH = 1440;
            TS_BB_BXXSel ck_sel = BLLInstance.CreateTS_BB_BXXSel().GetModel(PublicInfo.Sys_Comp.NSRSBH, PH, bxx.BDH, inSSSQ);
            if (ck_sel == null)
            {
                return "N";
            }
            else
            {
               return "Y";
            }
        }

        /// <summary>
        /// Sets only the first sbfsDm element. OD_SB_SBFS 1 writes "32" and 2 writes "34". Any
        /// other setting leaves the value from the template as it is.
        /// </summary>
        private void WriteSBFS(XmlDocument xmlDoc)
        {
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1)//网
            {
                // The indexer on the node list returns null when the document has no sbfsDm
                // element, so such documents pass through unchanged and no exception is thrown.
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "32";
            }
            else if (PublicInfo.Sys_Comp.OD_SB_SBFS == 2)//广州版
            {
                if (xmlDoc.GetElementsByTagName("sbfsDm")[0] != null)
                    xmlDoc.GetElementsByTagName("sbfsDm")[0].InnerText = "34";
            }
        }

        /// <summary>
        /// Maps QYSDSN_A_KJLX onto the first qylxDm element: 1 gives "0", 2 gives "1" and 3 gives
        /// "2". Any other value leaves the template's text untouched.
        /// </summary>
        private void WriteQYLX(XmlDocument xmlDoc)
        {
            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)//查账征收
            {
                if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null)
                    xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "0";
            }
            else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)//核定 应纳税所得额
            {
                if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null)
                    xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "1";
            }
            // The setting holds one value at a time, so this separate test works like another else
            // branch of the chain above.
            if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
            {
                if (xmlDoc.GetElementsByTagName("qylxDm")[0] != null)
                    xmlDoc.GetElementsByTagName("qylxDm")[0].InnerText = "2";
            }
        }

        /// <summary>
        /// Writes "0" into the first hzsbms element whenever that element exists, whatever the
        /// company settings are. Documents without the element are left alone.
        /// </summary>
        private void WriteSBMS(XmlDocument xmlDoc)
        {
            // 企业所得税月(季)度预缴纳税申报表(A类)
            // <hzsbms>0</hzsbms>
            // 默认标准申报格式
            string value = "0";
            if (xmlDoc.GetElementsByTagName("hzsbms")[0] != null)
                xmlDoc.GetElementsByTagName("hzsbms")[0].InnerText = value;
        }

        /// <summary>
        /// For 增值税 it returns a freshly loaded copy of CRC.xml holding the report name and its
        /// checksum. For every other SZ it returns null, so callers must check for null before
        /// saving or packing the result.
        /// </summary>
        private XmlDocument PackCRC(string SZ, string SSSQ, XmlDocument doc, string reportname)
        {
            XmlDocument crcDoc = new XmlDocument();
            // The template is loaded again on every call, so values written for an earlier report
            // never carry over into the next document.
            crcDoc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\CRC.xml"));
            if (SZ == "增值税")
            {
                // ChildNodes index 2 counts every top-level node of CRC.xml, including an XML
                // declaration or comments, so the template's layout decides which element is
                // reached. Attributes 0 and 1 are also picked by position, not by name.
                XmlNode xmlnode = crcDoc.ChildNodes.Item(2).ChildNodes.Item(0);
                XmlNode node = xmlnode.Attributes.Item(0);//DOCFILENAME
                node.InnerText = reportname;
                node = xmlnode.Attributes.Item(1);//DOCCRCVALUE
                // The checksum is taken over the report as it is saved to disk, so the report is
                // written to a temporary file in the temp folder under its own report name. A
                // failed save throws here, before any checksum is computed.
                string path = Path.Combine(Path.GetTempPath(), reportname);
                doc.Save(path);
                string crc = crcValue(path);
                node.InnerText = crc;
                // The temporary copy is removed once the checksum has been read, so only the name
                // and checksum leave this method inside the returned document.
                File.Delete(path);
                return crcDoc;
            }
            else
                return null;
        }

        /// <summary>
        /// For 增值税 it loads CONTROL.xml fresh and writes the company NSRSBH and today's date as
        /// yyyy-MM-dd into the first two children of the first HEAD element. It then appends
        /// exactly one ITEM under the first SBFILE element. For any other SZ it returns null.
        /// </summary>
        private XmlDocument PackControl(string SZ, string SSSQ, string reportname, string crcname)
        {
            if (SZ == "增值税")
            {
                XmlDocument ctrDoc = new XmlDocument();
                ctrDoc.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\CONTROL.xml"));
                XmlNode xmlnode = ctrDoc.GetElementsByTagName("HEAD").Item(0);
                // Both HEAD children are written by position, so the template must keep the
                // identifier first and the date second.
                xmlnode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                xmlnode.ChildNodes.Item(1).InnerText = DateTime.Now.ToString("yyyy-MM-dd");
                xmlnode = ctrDoc.GetElementsByTagName("SBFILE").Item(0);
                // The first attribute of SBFILE gets the constant "1" by position, whatever name
                // that attribute has in the template.
                xmlnode.Attributes.Item(0).InnerText = "1";
                // The nodes are created with an empty namespace, so FILENAME and CRCNAME come out
                // as plain unqualified elements inside ITEM.
                XmlNode nitem = ctrDoc.CreateNode(XmlNodeType.Element, "ITEM", "");
                XmlNode fotitem = ctrDoc.CreateNode(XmlNodeType.Element, "FILENAME", "");
                fotitem.InnerText = reportname;
                nitem.AppendChild(fotitem);
                fotitem = ctrDoc.CreateNode(XmlNodeType.Element, "CRCNAME", "");
                fotitem.InnerText = crcname;
                nitem.AppendChild(fotitem);
                // ITEM is appended after any children SBFILE already has in the template, so
                // template entries come before the new one.
                xmlnode.AppendChild(nitem);
                return ctrDoc;
            }
            else
                return null;
        }

        /// <summary>
        /// Fills an 8-byte buffer through TS_SB_CRCdll.GetFileCrc for the file at dir. If that call
        /// reports failure, it shows a warning and returns null. Otherwise it builds the checksum
        /// text from the buffer.
        /// </summary>
        private string crcValue(string dir)
        {
            byte[] crcval = new byte[8];//CRC
            string crcstr = string.Empty;
            bool rt = TS_SB_CRCdll.GetFileCrc(dir, crcval);
            if (!rt)
            {
                MessageEx.ShowWarnMsg("生成CRC校验码失败！");
                return null;
            }
            else
            {
                for (int i = 0; i <= 7; i++)
                {
                    // Only bytes from 48 to 90, the ASCII range '0' through 'Z', become
                    // characters; every other byte is skipped. For example, "1A2B" followed by
                    // four zero bytes gives "1A2B".
                    if (crcval[i] >= 48 && crcval[i] <= 90)
                    {
                        crcstr += Convert.ToChar(crcval[i]);
                    }
                }
                // PadLeft fills short results on the left with '0' up to 8 characters, so "1A2B"
                // becomes "00001A2B". The result never exceeds 8, because at most 8 bytes are
                // read.
                return crcstr.PadLeft(8, '0');
            }
        }

        //克隆出一份并添加到后面
        private void CloneNode(XmlNode subxmlnode)
        {
            // The node must have at least one child, since Item(0) returns null otherwise and the
            // call throws. The deep copy includes attributes and descendants, and repeated calls
            // always copy the original first child.
            subxmlnode.AppendChild(subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        private void CloneNodenew(XmlNode notesz)
        {
            // Same as CloneNode but copies the child at index 1, so at least two child nodes are
            // required. Text nodes count toward that index.
            notesz.AppendChild(notesz.ChildNodes.Item(1).CloneNode(true));
        }

        /// <summary>
        /// Binds four name/value rows to dgvJCXX: taxpayer id, taxpayer name, the fixed 网上申报 and
        /// the declaration status. It then turns tsbDeclare on or off from that status and from the
        /// security-control check below.
        /// </summary>
        private void LoadSBJCXX(string SZ)
        {
            string SSSQ = GetSQ(SZ);
            int SBBZ = 0;
            string SBStr = string.Empty;
            string SZLB = string.Empty;

            List<TS_SB_NameValuePair> lst = new List<TS_SB_NameValuePair>();
            TS_SB_NameValuePair pair = new TS_SB_NameValuePair { Name = "纳税人识别号", Value = PublicInfo.Sys_Comp.NSRSBH };
            lst.Add(pair);
            pair = new TS_SB_NameValuePair {Name = "纳税人名称", Value = PublicInfo.Sys_Comp.NSRMC};
            lst.Add(pair);
            pair = new TS_SB_NameValuePair {Name = "申报方式", Value = "网上申报"};
            lst.Add(pair);
            // An empty SZ skips the database lookup and shows an empty status. SBStr then stays
            // empty, so the declare button is enabled below.
            if (SZ == "")
            {
                pair = new TS_SB_NameValuePair { Name = "申报状态", Value = "" };
            }
            else
            {
                SZLB = getSZLB(SZ);
               DeclarationInfo sbxx =null;
               // The status lookup uses G3_djxh, the category from getSZLB and the period from
               // GetSQ. It adds Xmdm as a fourth key only when Xmdm is neither null nor empty.
               if(Xmdm==""|| Xmdm==null)
               {
                  sbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, SZLB, SSSQ);
               }
               else
               {
                  sbxx = BLLInstance.CreateTS_SB_SBXX().GetModel(PublicInfo.Sys_Comp.G3_djxh, SZLB, SSSQ,Xmdm);
               }
                if (sbxx == null)
                {
                    SBStr = "未申报";
                }
                else
                {
                    SBBZ = sbxx.SBBZ;
                    // SBBZ 1, 2 and 3 map to 申报成功, 申报失败 and 申报处理中. Both 0 and any unknown value
                    // show 未申报, just like a missing record.
                    switch (sbxx.SBBZ)
                    {
                        case 0:
                            SBStr = "未申报";
                            break;
                        case 1:
                            SBStr = "申报成功";
                            break;
                        case 2:
                            SBStr = "申报失败";
                            break;
                        case 3:
                            SBStr = "申报处理中";
                            break;
                        default:
                            SBStr = "未申报";
                            break;
                    }
                }
                pair = new TS_SB_NameValuePair { Name = "申报状态", Value = SBStr };
            }
            lst.Add(pair);
            dgvJCXX.DataSource = lst;

            // The declare button is off only while the status is 申报成功 or 申报处理中. Failed, undeclared
            // or empty statuses leave it on.
            if (SBStr == "申报处理中" || SBStr == "申报成功")
            {
                tsbDeclare.Enabled = false;
            }
            else
            {
                tsbDeclare.Enabled = true;
            }


            // This check runs after the status decision, so it can still turn off a button that
            // was just enabled. It applies only when OD_SB_SBFS, OD_SB_ONLINTYPE and OD_SB_SFCA
            // all equal 1.
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == 1 && PublicInfo.Sys_Comp.OD_SB_ONLINTYPE == 1) //切换是否需要CA加载控件
            {
                if (PublicInfo.Sys_Comp.OD_SB_SFCA == 1)
                {

                    // For QYDM 23 and 22 the matching ActiveX wrapper is created as a probe. Any
                    // exception shows a warning, logs the error, disables tsbDeclare and leaves
                    // the method. Other QYDM values are not checked.
                    if (PublicInfo.Sys_Comp.QYDM == 23)//上海
                    {
                        try
                        {
                            AxCRYPTOCXLib.AxCryptOCX CA32 = new AxCRYPTOCXLib.AxCryptOCX();
                            // A C# constructor call never yields null, so the catch is reached
                            // when constructing the control throws.
                            if (CA32 == null)
                            {
                                throw new Exception("CA初始化为Null");
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg("您尚未安装安全控件，请先安装！");
                            Log.Error(ex);
                            tsbDeclare.Enabled = false;
                            return;
                        }
                    }
                    if (PublicInfo.Sys_Comp.QYDM == 22)//广州
                    {
                        try
                        {
                            AxCryp_Ctl.AxCryptCtl CA = new AxCryp_Ctl.AxCryptCtl();
                            if (CA == null)
                            {
                                throw new Exception("CA初始化为Null");
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageEx.ShowWarnMsg("您尚未安装安全控件，请先安装！");
                            Log.Error(ex);
                            tsbDeclare.Enabled = false;
                            return;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Each SZ branch first finds the TS_BB_BSY header for G3_djxh, a fixed numeric code and
        /// SSSQ, then reads that header's rows by BXH and formats the amount with two decimals.
        /// When the header is missing, most branches give "0.00", 土地使用税 and 土地增值税 give "--", and
        /// 所得税 gives an empty string. 财务报表 and any unknown SZ give "--".
        /// </summary>
        private string GetSE(string SZ, string SSSQ)
        {
            TS_BB_BSY modbsy = null;

            if (SZ == "附加税费")
            {
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20901001, SSSQ);
                if (modbsy != null)
                {
                    // The filter text is built by appending BXH. Ordering by lc descending makes
                    // lst[0] the row with the highest lc, and the code reads it without checking
                    // for an empty list.
                    IList<Model.TS_CJS_20901001> lst = BLLInstance.CreateTS_CJS_20901001().GetModelList("BXH=" + modbsy.BXH + " order by lc desc ");
                    return lst[0].bqybse.Value.ToString("0.00");
                }
                else
                {
                    return "0.00";
                }
            }

            else if (SZ == "政府基金（费）-其他")
            {
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20002001, SSSQ);
                if (modbsy != null)
                {
                    IList<Model.TS_TYSB_20002001> lst = BLLInstance.CreateTS_TYSB_20002001().GetModelList("BXH=" + modbsy.BXH + " order by lc desc ");
                    return lst[0].ybse.Value.ToString("0.00");

                }
                else
                {
                    return "0.00";
                }
            }

            else if (SZ == "政府基金（费）-残疾人就业保障金")
            {
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20001001, SSSQ);
                if (modbsy != null)
                {
                    IList<Model.TS_TYSB_20001001> lst = BLLInstance.CreateTS_TYSB_20001001().GetModelList("BXH=" + modbsy.BXH + " order by lc desc ");
                    return lst[0].ybse.Value.ToString("0.00");
                }
                else
                {
                    return "0.00";
                }
            }

            else if (SZ == "代扣代缴")
            { 
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29901001, SSSQ);
                decimal dec = 0;
                if (modbsy != null)
                {
                    // Adds up sdkdjse over every row of the header. For example, rows of 100.5 and
                    // 20 give "120.50", and no rows give "0.00".
                    IList<Model.TS_DKDJ_29901001> lst = BLLInstance.CreateTS_DKDJ_29901001().GetModelList("BXH=" + modbsy.BXH);
                    if (lst.Count > 0)
                    {
                        for (int i = 0; i < lst.Count; i++)
                        {
                            dec += lst[i].sdkdjse;
                        }
                    }
                }
                else
                {
                    dec = 0;
                }

                return dec.ToString("0.00");
            }
            else if (SZ == "资源税")
            {
                decimal ybse = 0;
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20703001, SSSQ);
                if (modbsy != null)
                {
                    // Takes bqybse from the row with the highest lc. When the header has no rows
                    // the result is "0.00".
                    IList<Model.TS_ZYS_20703001> lst = BLLInstance.CreateTS_ZYS_20703001().GetModelList("BXH=" + modbsy.BXH + " order by lc desc ");
                    if (lst.Count > 0)
                    {
                        ybse = lst[0].bqybse;
                    }
                }
                else
                {
                    ybse = 0;
                }

                return ybse.ToString("0.00");

            }
            else if (SZ == "耕地占用税")
            {
                decimal ybse = 0;
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21801001, SSSQ);
                if (modbsy != null)
                {
                    // The header is looked up with code 21801001, while the rows come from the
                    // 21801002 table. Every row's ynse is added up.
                    IList<Model.TS_GDZYS_21801002> lst = BLLInstance.CreateTS_GDZYS_21801002().GetModelList("BXH=" + modbsy.BXH);
                    if (lst.Count > 0)
                    {
                        for (int i = 0; i < lst.Count; i++)
                        {
                            ybse += lst[i].ynse;
                        }
                    }
                }
                return ybse.ToString("0.00");

            }
            else if (SZ == "烟叶税")
            {
                decimal ybse = 0.00M;
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001001, SSSQ);
                if (modbsy != null)
                {
                    // Only rows with lb = '3' are read. The first row's yrkse is parsed back from
                    // its text form by GetDecimalFromCellText.
                    IList<Model.TS_YANYS_22001001> lst = BLLInstance.CreateTS_YANYS_22001001().GetModelList("BXH=" + modbsy.BXH + " and lb = '3' ");
                    if (lst.Count > 0)
                    {
                        ybse = TS_DataConvert.GetDecimalFromCellText(lst[0].yrkse.ToString());
                    }
                    
                }
                return ybse.ToString("0.00");
            }
            else if (SZ == "印花税")
            {
                decimal ybse = 0.00M;
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21101001, SSSQ);
                if (modbsy != null)
                {
                    // Reads bqybse from the row with lc = 26, or returns "0.00" when that row is
                    // absent.
                    IList<Model.TS_YHS_21101001> lst = BLLInstance.CreateTS_YHS_21101001().GetModelList("BXH=" + modbsy.BXH + " and lc = 26 ");
                    if (lst.Count > 0)
                    {
                       ybse = TS_DataConvert.GetDecimalFromCellText(lst[0].bqybse.ToString());
                    }
                }
                return ybse.ToString("0.00");
            }
            else if (SZ == "房产税")
            {
                decimal ybse = 0.00M;
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, SSSQ);
                if (modbsy != null)
                {
                    // The amount is the sum of ybse over both the _cj rows and the _cz rows of the
                    // same header. Either list may be empty.
                    IList<Model.TS_FCS_21001002_cj> lstcj = BLLInstance.CreateTS_FCS_21001002_cj().GetModelList("BXH=" + modbsy.BXH);
                    if (lstcj.Count > 0)
                    {
                        for (int i = 0; i < lstcj.Count; i++)
                        {
                            ybse += TS_DataConvert.GetDecimalFromCellText(lstcj[i].ybse.ToString());
                        }
                    }

                    IList<Model.TS_FCS_21001002_cz> lstcz = BLLInstance.CreateTS_FCS_21001002_cz().GetModelList("BXH=" + modbsy.BXH);
                    if (lstcz.Count > 0)
                    {
                        for (int i = 0; i < lstcz.Count; i++)
                        {
                            ybse += TS_DataConvert.GetDecimalFromCellText(lstcz[i].ybse.ToString());
                        }
                    }
                }
                return ybse.ToString("0.00");
            }
            else if (SZ == "车船税")
            {
                decimal ybse = 0.00M;
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21401001, SSSQ);
                if (modbsy != null)
                {
                   // Adds up bnybse over all rows of the header.
                   IList<Model.TS_CCS_21401001> lst = BLLInstance.CreateTS_CCS_21401001().GetModelList("BXH=" + modbsy.BXH);
                   if (lst.Count > 0)
                   {
                       for (int i = 0; i < lst.Count; i++)
                       {
                           ybse += TS_DataConvert.GetDecimalFromCellText(lst[i].bnybse.ToString());
                       }
                   }

                }
                return ybse.ToString("0.00");
            }
            else if (SZ == "车船税代收代缴")
            {
                decimal ybse = 0.00M;
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21402001, SSSQ);
                if (modbsy != null)
                {
                    // Adds up hj over all rows of the header.
                    IList<Model.TS_CCS_21402001> lst = BLLInstance.CreateTS_CCS_21402001().GetModelList("BXH=" + modbsy.BXH);
                    if (lst.Count > 0)
                    {
                        for (int i = 0; i < lst.Count; i++)
                        {
                            ybse += TS_DataConvert.GetDecimalFromCellText(lst[i].hj.ToString());
                        }
                    }
                   
                }
                return ybse.ToString("0.00");
            }
            else if (SZ == "委托代征")
            {
                decimal ybse = 0.00M;
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 29902001, SSSQ);
                if (modbsy != null)
                {
                    // Adds up ydzse over all rows of the header.
                    IList<Model.TS_WTDZ_29902001> lst = BLLInstance.CreateTS_WTDZ_29902001().GetModelList("BXH=" + modbsy.BXH);
                    if (lst.Count > 0)
                    {
                        for (int i = 0; i < lst.Count; i++)
                        {
                            ybse += TS_DataConvert.GetDecimalFromCellText(lst[i].ydzse.ToString());
                        }
                    }
                    
                }
                return ybse.ToString("0.00");

            }
            else if (SZ == "土地使用税")
            {
                decimal ybse = 0.00M;
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21201002, SSSQ);
                if (modbsy != null)
                {
                    // A missing header gives "--". A header with no TS_DSSBB_MAIN rows gives
                    // "0.00". Otherwise the first row's fptysmj is returned.
                    IList<Model.TS_DSSBB_MAIN> lst = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modbsy.BXH);
                    if (lst.Count > 0)
                    {
                        ybse = TS_DataConvert.GetDecimalFromCellText(lst[0].fptysmj.ToString());
                    }
                }
                else
                {
                    return "--";
                }
                return ybse.ToString("0.00");
            }
            else if (SZ == "土地增值税")
            {
                decimal ybse = 0.00M;
                // This is the only lookup in GetSE that passes Xmdm, so the amount belongs to the
                // current Xmdm. The first row's sgjk is used.
                modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21301001, SSSQ, Xmdm);
                if (modbsy != null)
                {
                    IList<Model.TS_DSSBB_MAIN> lst = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + modbsy.BXH);
                    if (lst.Count > 0)
                    {
                        ybse = TS_DataConvert.GetDecimalFromCellText(lst[0].sgjk.ToString());
                    }
                }
                else
                {
                    return "--";
                }
                return ybse.ToString("0.00");
            }
            else if (SZ == "所得税")
            {
                // rbYear chooses the annual tables and otherwise the monthly/quarterly ones. In
                // both, QYSDSNLB or QYSDSYJLB equal to "A" selects one table set and any other
                // value selects code 580.
                if (rbYear.Checked)
                {
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")  //企业所得税不是广州版标识
                    {
                        modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 40100000, SSSQ);
                        if (modbsy != null)
                        {
                            Model.TS_SD_A_N_100000 modsdn = BLLInstance.CreateTS_SD_A_N_100000().GetModel(modbsy.BXH, 33);
                            // The JE of row 33 is returned through ToString() with no "0.00"
                            // format, unlike every other branch.
                            return modsdn.JE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else
                    {
                        modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, SSSQ); //企业所得税年度广州版标识
                        if (modbsy != null)
                        {
                            Model.TS_SD_HDZS modsdn = BLLInstance.CreateTS_SD_HDZS().GetModel(modbsy.BXH, 14);
                            return modsdn.LJJE.ToString("0.00");
                        }
                        else
                        {
                            return "";
                        }
                    }
                    

                }
                else
                {
                    // SD_SFFZJG chooses which positions of the code 510 list are added up: 0 uses
                    // items 14, 23 and 25, 1 uses 27 to 29, and 2 uses item 32 alone. Any other
                    // value gives an empty string.
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A") //企业所得税不是广州版标识
                    {
                        if (PublicInfo.Sys_Comp.SD_SFFZJG == 0)
                        {
                            modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 510, SSSQ);
                            if (modbsy != null)
                            {
                                IList<Model.TS_SD_YJ_ZB_CZZS> lst = BLLInstance.CreateTS_SD_YJ_ZB_CZZS().GetModelList("BXH=" + modbsy.BXH.ToString());
                                // These are list positions, not lc values, so they depend on the
                                // order GetModelList returns and need at least that many rows.
                                return (lst[14].LJJE + lst[23].BQJE + lst[25].BQJE).ToString("0.00");

                            }
                            else
                            {
                                return "";
                            }
                        }
                        else if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                        {
                            modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 510, SSSQ);
                            if (modbsy != null)
                            {
                                IList<Model.TS_SD_YJ_ZB_CZZS> lst = BLLInstance.CreateTS_SD_YJ_ZB_CZZS().GetModelList("BXH=" + modbsy.BXH.ToString());
                                return (lst[27].BQJE + lst[28].BQJE + lst[29].BQJE).ToString("0.00");

                            }
                            else
                            {
                                return "";
                            }
                        }
                        else if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
                        {
                            modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 510, SSSQ);
                            if (modbsy != null)
                            {
                                IList<Model.TS_SD_YJ_ZB_CZZS> lst = BLLInstance.CreateTS_SD_YJ_ZB_CZZS().GetModelList("BXH=" + modbsy.BXH.ToString());
                                return lst[32].BQJE.ToString("0.00");

                            }
                            else
                            {
                                return "";
                            }
                        }
                        else
                            return "";
                    }
                    else
                    {
                        modbsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 580, SSSQ); //企业所得税月度广州版标识
                        if (modbsy != null)
                        {
                            IList<Model.TS_SD_HDZS> lst = BLLInstance.CreateTS_SD_HDZS().GetModelList("BXH=" + modbsy.BXH);
                            // Adds the LJJE of list items 19 and 20 from the code 580 rows,
                            // counted by position in the returned order.
                            return (lst[19].LJJE + lst[20].LJJE).ToString("0.00");
                        }
                        else
                        {
                            return "";
                        }
                    }

                }
            }
            else if (SZ == "财务报表")
            {
                return "--";
            }

            else
            {
                return "--";
            }
        }

        /// <summary>
        /// Sets IsSaved on every report in LstReport to true when a TS_BB_BSY header exists for
        /// G3_djxh, that report's BDH and the period from GetSQ(SZ), and to false otherwise. Every
        /// flag is overwritten on each call, so earlier results never linger.
        /// </summary>
        private void CheckIsSaved(string SZ)
        {
            string SSSQ = GetSQ(SZ);
            foreach (TS_SB_SBReport modsbr in LstReport)
            {
                if (BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, modsbr.TS_BB_BXX.BDH, SSSQ) == null)
                {
                    modsbr.IsSaved = false;
                }
                else
                {
                    modsbr.IsSaved = true;
                }
            }

        }
    }
}
