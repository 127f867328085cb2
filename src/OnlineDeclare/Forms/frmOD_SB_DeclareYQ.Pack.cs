/*
 * Builds the pieces of a VAT declaration package and fills the declaration-info grid for the
 * selected tax type. PackCRC saves the report document to a temporary file, gets an 8-character
 * check code for it through crcValue and the external GetFileCrc call, and writes the report name
 * and code into the CRC.xml template. PackControl fills the CONTROL.xml template with the taxpayer
 * ID, today's date and one ITEM that pairs the report file name with the CRC file name. Both pack
 * methods load their templates from OnlineDeclare\SBMB under the startup folder and return null
 * for any tax type other than "增值税". The other methods read company settings from
 * PublicInfo.Sys_Comp, the form's radio buttons and stored report records, and use them to show
 * status, amounts and saved flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : Form
    {
        /// <summary>
        /// 打包申报信息
        /// </summary>
        private void WriteSBMS(XmlDocument xmlDoc)
        {
            // The value written is always "0"; no input or setting changes it.
            string hzsbms = "0";

            // Only the first hzsbms element is changed, and only if the document has one;
            // otherwise the document is left as it was.
            if (xmlDoc.GetElementsByTagName("hzsbms")[0] != null)
                xmlDoc.GetElementsByTagName("hzsbms")[0].InnerText = hzsbms;

        }
        /// <summary>
        /// 生成CRC.xml
        /// </summary>
        private XmlDocument PackCRC(string SZ, string SSSQ, XmlDocument doc, string reportname)
        {
            XmlDocument xmldoc = new XmlDocument();
            // The template is loaded fresh on each call, so values written into it never carry
            // over to the next package.
            xmldoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMB\\CRC.xml"));

            // Only the VAT branch builds a CRC document; every other tax type gets null, and
            // callers must handle that.
            if (SZ == "增值税")
            {
                //生成报表xml文档的校验码
                XmlNode youNode = xmldoc.ChildNodes.Item(2).ChildNodes.Item(0);
                // Template layout is fixed: the third child of the document, then its first child,
                // holds at least two attributes. The first attribute gets the report file name and
                // the second gets the check code.
                XmlNode subNode = youNode.Attributes.Item(0);
                subNode.InnerText = reportname;
                subNode = youNode.Attributes.Item(1);
                // The report is written under its own name in the system temp folder so that
                // GetFileCrc can read it as a file; an existing temp file with that name is
                // overwritten.
                string dir = Path.Combine(Path.GetTempPath(), reportname);
                doc.Save(dir);
                // The check code is computed on the saved bytes of doc, so doc must already hold
                // its final content when this is called.
                string dm = crcValue(dir);
                subNode.InnerText = dm;
                // The temp file is removed only after the code has been read; if Save or the CRC
                // call throws, this line is not reached.
                File.Delete(dir);
                return xmldoc;
            }
            return null;
        }

        /// <summary>
        /// 生成Control.xml
        /// </summary>
        private XmlDocument PackControl(string SZ, string SSSQ, string reportname, string crcname)
        {
            // Like PackCRC, only VAT produces a control document; other tax types return null.
            if (SZ == "增值税")
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMB\\CONTROL.xml"));

                // The first two children of HEAD take the taxpayer ID and the current local date
                // in yyyy-MM-dd form, for example "2024-03-05" style text.
                XmlNode youNode = doc.GetElementsByTagName("HEAD").Item(0);
                youNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.NSRSBH.ToString();
                youNode.ChildNodes.Item(1).InnerText = DateTime.Now.ToString("yyyy-MM-dd");

                youNode = doc.GetElementsByTagName("SBFILE").Item(0);
                // The first attribute of SBFILE is set to "1", which matches the single ITEM
                // appended below.
                youNode.Attributes.Item(0).InnerText = "1";

                // Each ITEM holds a FILENAME and a CRCNAME child, in that order; the names are
                // written exactly as passed in.
                XmlNode subNode = doc.CreateNode(XmlNodeType.Element, "ITEM", "");
                XmlNode subNode2 = doc.CreateNode(XmlNodeType.Element, "FILENAME", "");
                subNode2.InnerText = reportname;
                subNode.AppendChild(subNode2);
                subNode2 = doc.CreateNode(XmlNodeType.Element, "CRCNAME", "");
                subNode2.InnerText = crcname;
                subNode.AppendChild(subNode2);
                // The new ITEM goes after any children SBFILE already has in the template.
                youNode.AppendChild(subNode);

                return doc;
            }
            return null;
        }

        /// <summary>
        /// 生成报表xml文档的校验码
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        private string crcValue(string dir)
        {
            // GetFileCrc fills this 8-byte buffer; the loop below reads all eight positions.
            byte[] crcvalue = new byte[8];
            string dm = string.Empty;
            bool result;
            result = OD_SB_CRCdll.GetFileCrc(dir, crcvalue);
            // On failure the user sees a warning and the method returns null instead of a code.
            if (result == false)
            {
                MessageEx.ShowWarnMsg("生成CRC校验码失败！");
                return null;
            }
            // Only bytes with ASCII codes 48 to 90 are kept, which covers '0' to '9', 'A' to 'Z'
            // and the signs between them (':' to '@'); any other byte, such as a zero, is dropped.
            for (int i = 0; i <= 7; i++)
            {
                if (crcvalue[i] >= 48 && crcvalue[i] <= 90)
                {
                    dm += Convert.ToChar(crcvalue[i]);
                }
            }
            // Dropped bytes make the text shorter, so it is left-padded with '0' back to 8
            // characters. For example, kept bytes "A1B2C3" become "00A1B2C3".
            return dm.PadLeft(8, '0');
        }

        /// <summary>
        /// 克隆节点
        /// </summary>
        /// <param name="subxmlnode">克隆的节点</param>
        private void CloneNode(XmlNode subxmlnode)
        {
            // Appends a deep copy of the first child at the end. The node must have at least one
            // child, since Item(0) gives null otherwise. Repeated calls always copy the first
            // child, not the last one added, so the first row works as the template row.
            subxmlnode.AppendChild((XmlNode)subxmlnode.ChildNodes.Item(0).CloneNode(true));
        }

        /// <summary>
        /// 克隆节点
        /// </summary>
        /// <param name="subxmlnode">克隆的节点</param>
        private void CloneNodenew(XmlNode subxmlnode)
        {
            // Same as CloneNode, but the second child is the one copied, so the node needs at
            // least two children.
            subxmlnode.AppendChild((XmlNode)subxmlnode.ChildNodes.Item(1).CloneNode(true));
        }

        /// <summary>
        /// 读取申报基础信息并添加至界面
        /// </summary>
        private void LoadSBJCXX(string SZ)
        {
            // The period from GetSQ is used only for the status lookup below.
            string SSSQ = GetSQ(SZ);
            int sbbz = 0;
            string Zt = string.Empty;

            string szlb = string.Empty; ;

            // The grid always gets four rows in this order: taxpayer ID, taxpayer name,
            // declaration method and declaration status.
            List<OD_SB_NameValuePair> list = new List<OD_SB_NameValuePair>();
            OD_SB_NameValuePair model = new OD_SB_NameValuePair()
            {
                Name = "纳税人识别号",
                Value = PublicInfo.Sys_Comp.NSRSBH
            };
            list.Add(model);
            model = new OD_SB_NameValuePair()
            {
                Name = "纳税人名称",
                Value = PublicInfo.Sys_Comp.NSRMC
            };
            list.Add(model);
            // Only the offline-media setting shows "介质申报"; every other setting value shows "网上申报".
            if (PublicInfo.Sys_Comp.OD_SB_SBFS == Convert.ToInt32(OD_SB_SBFS.离线介质))
            {
                model = new OD_SB_NameValuePair()
                {
                    Name = "申报方式",
                    Value = "介质申报"
                };
            }
            else
            {
                model = new OD_SB_NameValuePair()
                {
                    Name = "申报方式",
                    Value = "网上申报"
                };
            }
            list.Add(model);
            // With no tax type selected, the status row is shown blank and no record is looked up.
            if (SZ == "")
            {
                model = new OD_SB_NameValuePair()
                {
                    Name = "申报状态",
                    Value = ""
                };
            }
            else
            {
                szlb = getSZLB(SZ);
                // The declaration record is keyed by taxpayer ID, the tax category code from
                // getSZLB and the period. No record counts as "未申报".
                OD_SB_SBXX sbxx = BLLInstance.CreateOD_SB_SBXX().GetModel(PublicInfo.Sys_Comp.NSRSBH, szlb, SSSQ);
                if (sbxx == null)
                {
                    Zt = "未申报";
                }
                else
                {
                    sbbz = sbxx.SBBZ;
                    // Only the success flag shows the success text, which tells the user to go to
                    // the tax payment module; every other flag value is shown as "未申报".
                    switch (sbbz)
                    {
                        case (int)OD_SB_SBBZ.申报成功:
                            Zt = "申报成功(请进入申报管理--税费缴纳模块进行扣款)";
                            break;
                        default:
                            Zt = "未申报";
                            break;
                    }
                }

                model = new OD_SB_NameValuePair()
                {
                    Name = "申报状态",
                    Value = Zt
                };

            }
            list.Add(model);
            this.dgvJCXX.DataSource = list;

            // Declaring is blocked when the status text equals one of these two values and allowed
            // otherwise.
            if (Zt == "申报处理中" || Zt == "申报成功(请进入申报管理--税费缴纳模块进行扣款)")
            {
                this.tsbDeclare.Enabled = false;
            }
            else
            {
                this.tsbDeclare.Enabled = true;
            }

            // VAT prepayment overrides the check above and always keeps the declare button
            // enabled, even after a successful declaration.
            if (SZ == "增值税预缴税款")
            {
                this.tsbDeclare.Enabled = true;
            }

            if (PublicInfo.Sys_Comp.OD_SB_SBFS == (int)OD_SB_SBFS.网上申报
                                && PublicInfo.Sys_Comp.OD_SB_ONLINTYPE == (int)OD_SB_ONLINTYPE.外网版)
            {
                if (PublicInfo.Sys_Comp.OD_SB_SFCA == (int)OD_SB_SFCA.是)
                {
                    if (PublicInfo.Sys_Comp.QYDM == (int)OD_SB_QYDM.江苏省网)
                    {
                    }
                    if (PublicInfo.Sys_Comp.QYDM == (int)OD_SB_QYDM.安徽省网)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 获取申报额
        /// </summary>
        private string GetSE(string SZ, string SSSQ)
        {
            // Every branch first looks up the saved report header for the taxpayer, a fixed report
            // code and the period. If no header exists the result is "". Otherwise rows of that
            // report are loaded by its BXH key and fixed rows are added up.
            OD_BB_BSY bsy;
            switch (SZ)
            {
                // Row 33 of the list (the 34th row) is used for general taxpayers. The result is
                // the sum of its two columns, formatted with the default ToString.
                case "增值税":
                    if (PublicInfo.Sys_Comp.NSRLB == (int)OD_SB_NSRLB.一般纳税人)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_ZZ_ZB> list = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH=" + bsy.BXH);
                            return (list[33].YBBYS + list[33].JZJTBYS).ToString();
                        }
                        return "";
                    }
                    else
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 120, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_ZZ_XGM_ZB> list = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + bsy.BXH);
                            // 2 * 10 + 1 gives index 21, the 22nd row of the small-scale list,
                            // whose two columns are added.
                            return (list[2 * 10 + 1].BQYSHW + list[2 * 10 + 1].BQYSFW).ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                case "增值税预缴税款":
                    // VAT prepayment and financial statements show "--" because no amount is read
                    // for them.
                    return "--";
                case "所得税":
                    // The annual radio button chooses the annual reports; otherwise the prepayment
                    // reports are used.
                    if (rbYear.Checked == true)
                    {
                        if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                        {
                            bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40100000, SSSQ);
                            if (bsy != null)
                            {
                                // Here the number 33 is passed as a row argument to GetModel
                                // rather than used as a list index. The value is formatted with
                                // the default ToString, unlike the "0.00" branches.
                                OD_SD_A_N_100000 model = BLLInstance.CreateOD_SD_A_N_100000().GetModel(bsy.BXH, 33);
                                return model.JE.ToString();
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
                                OD_SD_HDZS model = BLLInstance.CreateOD_SD_HDZS().GetModel(bsy.BXH, 20);
                                // "0.00" always gives two decimals, for example 1234.5 becomes
                                // "1234.50".
                                return model.LJJE.ToString("0.00");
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
                            // SD_SFFZJG values 0, 1 and 2 each add different fixed rows of the
                            // same report 510; any other value returns "".
                            if (PublicInfo.Sys_Comp.SD_SFFZJG == 0)
                            {
                                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                                if (bsy != null)
                                {
                                    List<OD_SD_YJ_ZB_CZZS> model = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsy.BXH);
                                    // Adds column LJJE of index 16 to column BQJE of indexes 23
                                    // and 25.
                                    return (model[16].LJJE + model[23].BQJE + model[25].BQJE).ToString("0.00");
                                }
                                else
                                {
                                    return "";
                                }
                            }
                            else if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                            {
                                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                                if (bsy != null)
                                {
                                    List<OD_SD_YJ_ZB_CZZS> model = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsy.BXH);

                                    return (model[27].BQJE + model[28].BQJE + model[29].BQJE).ToString("0.00");
                                }
                                else
                                {
                                    return "";
                                }
                            }
                            else if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
                            {
                                bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 510, SSSQ);
                                if (bsy != null)
                                {
                                    List<OD_SD_YJ_ZB_CZZS> model = BLLInstance.CreateOD_SD_YJ_ZB_CZZS().GetModelList("BXH=" + bsy.BXH);
                                    return model[32].BQJE.ToString("0.00");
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
                            bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 580, SSSQ);
                            if (bsy != null)
                            {
                                List<OD_SD_HDZS> model = BLLInstance.CreateOD_SD_HDZS().GetModelList("BXH=" + bsy.BXH);

                                // Adds column LJJE of indexes 19 and 20 of report 580.
                                return (model[19].LJJE + model[20].LJJE).ToString("0.00");
                            }
                            else
                            {
                                return "";
                            }
                        }
                    }
                case "消费税":
                    // Each excise category reads its own report code and row type. Most take the
                    // second-to-last row (Count - 2); for example, a 12-row list gives index 10.
                    // The liquor and oil branches use fixed indexes 13 and 10 instead.
                    if (PublicInfo.Sys_Comp.XF_LB == (int)OD_XFS_XFZLB.卷烟消费税)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 210, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_CPY_NSBB> model = BLLInstance.CreateOD_XF_CPY_NSBB().GetModelList("BXH=" + bsy.BXH);
                            int modelcount = model.Count;
                            return model[modelcount - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == (int)OD_XFS_XFZLB.小汽车消费税)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 220, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_XQC_NSSB> model = BLLInstance.CreateOD_XF_XQC_NSSB().GetModelList("BXH=" + bsy.BXH);
                            int modelcount = model.Count;
                            return model[modelcount - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == (int)OD_XFS_XFZLB.酒及酒精消费税)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 250, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_JJJJ_NSSB> model = BLLInstance.CreateOD_XF_JJJJ_NSSB().GetModelList("BXH=" + bsy.BXH);
                            int modelcount = model.Count;
                            return model[13].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }

                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == (int)OD_XFS_XFZLB.成品油消费税)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_YL_NSSB> model = BLLInstance.CreateOD_XF_YL_NSSB().GetModelList("BXH=" + bsy.BXH);
                            int modelcount = model.Count;

                            return model[10].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == (int)OD_XFS_XFZLB.摩托车消费税)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 280, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_QT_NSSB> model = BLLInstance.CreateOD_XF_QT_NSSB().GetModelList("BXH=" + bsy.BXH);
                            int modelcount = model.Count;
                            return model[modelcount - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == (int)OD_XFS_XFZLB.化妆品消费税)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 240, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_JYPF_NSSBPF> model = BLLInstance.CreateOD_XF_JYPF_NSSBPF().GetModelList("BXH=" + bsy.BXH);
                            int modelcount = model.Count;
                            return model[modelcount - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == (int)OD_XFS_XFZLB.贵重首饰及珠宝玉石消费税)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 260, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_DC_ZB> model = BLLInstance.CreateOD_XF_DC_ZB().GetModelList("BXH=" + bsy.BXH);
                            int modelcount = model.Count;
                            return model[modelcount - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else if (PublicInfo.Sys_Comp.XF_LB == (int)OD_XFS_XFZLB.鞭炮焰火消费税)
                    {
                        bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 270, SSSQ);
                        if (bsy != null)
                        {
                            List<OD_XF_TL_ZB> model = BLLInstance.CreateOD_XF_TL_ZB().GetModelList("BXH=" + bsy.BXH);
                            int modelcount = model.Count;
                            return model[modelcount - 2].YNSE.ToString();
                        }
                        else
                        {
                            return "";
                        }
                    }
                    else
                    {
                        // An excise category not listed above returns "".
                        return "";
                    }
                case "财务报表":
                    return "--";
                case "文化事业":
                    // The three remaining types each read one row by number through GetModel (18,
                    // 3 and 18) and return one column with the default ToString.
                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 310, SSSQ);
                    if (bsy != null)
                    {
                        OD_WH_ZB model = BLLInstance.CreateOD_WH_ZB().GetModel(bsy.BXH, 18);
                        return model.BYS.ToString();
                    }
                    else
                    {
                        return "";
                    }
                case "文化扣缴":
                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 320, SSSQ);
                    if (bsy != null)
                    {
                        OD_WHKJ_DKDJBGB model = BLLInstance.CreateOD_WHKJ_DKDJBGB().GetModel(bsy.BXH, 3);
                        return model.BYS.ToString();
                    }
                    else
                    {
                        return "";
                    }
                case "废弃电子":
                    bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 410, SSSQ);
                    if (bsy != null)
                    {
                        OD_FQ_CLJJSBB model = BLLInstance.CreateOD_FQ_CLJJSBB().GetModel(bsy.BXH, 18);

                        return model.HJ.ToString();
                    }
                    else
                    {
                        return "";
                    }
                default:
                    // A tax type not handled here returns null, not "", so callers can tell the
                    // two cases apart.
                    return null;
            }
        }

        /// <summary>
        /// 检查是否已存在
        /// </summary>
        private void CheckIsSaved(string SZ)
        {
            // One period is worked out for the whole list, so every report is checked against the
            // same period.
            string SSSQ = GetSQ(SZ);
            foreach (OD_SB_SBReport report in LstReport)
            {
                // Each report's IsSaved flag is replaced, never kept: it is true exactly when a
                // saved header exists for the taxpayer, that report's BDH code and the period.
                if (BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, report.OD_BB_BXX.BDH, SSSQ) == null)
                {
                    report.IsSaved = false;
                }
                else
                {
                    report.IsSaved = true;
                }
            }
        }

        /// <summary>
        /// 税种
        /// </summary>
        private string getSZLB(string SZ)
        {
            // Maps the tax type name to the SZLB field of a fixed report definition. LoadSBJCXX
            // uses the result as the category key for the declaration record.
            switch (SZ)
            {
                case "增值税":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(100).SZLB.ToString();
                case "增值税预缴税款":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(131).SZLB.ToString();
                case "所得税":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(530).SZLB.ToString();
                case "固定资产加速折旧":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(514).SZLB.ToString();
                case "消费税":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(214).SZLB.ToString();
                case "财务报表":
                    // For financial statements the report definition depends on which of the two
                    // radio buttons is checked; if neither is checked the result is null.
                    if (this.rbxqy.Checked)
                    {
                        return BLLInstance.CreateOD_BB_BXX().GetModel(941).SZLB.ToString();
                    }
                    else if (this.rbxqyfz.Checked)
                    {
                        return BLLInstance.CreateOD_BB_BXX().GetModel(991).SZLB.ToString();
                    }
                    else
                    {
                        return null;
                    }
                case "文化事业":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(310).SZLB.ToString();
                case "文化扣缴":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(320).SZLB.ToString();
                case "废弃电子":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(410).SZLB.ToString();
                case "分支机构年报":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(543).SZLB.ToString();
                case "重点税源":
                    return BLLInstance.CreateOD_BB_BXX().GetModel(807).SZLB.ToString();
                // An unknown tax type gives "" rather than null.
                default:
                    return "";
            }
        }

    }
}
