/*
 * Handles the events of a form for filing a cross-region tax matter application. The application
 * sits in one spreadsheet grid (fpSpread1) and the attachment uploads in a second (fpSpread2).
 * Attachment buttons upload a chosen file under a fresh GUID-based name and mark its row as
 * uploaded. The check button reads those rows into the FLZL.xml template and publishes the result
 * through SxParm. It then queries remote services, validates the contact and contract rows, builds
 * TS_KQY and TS_KQY_HT lists and passes them to CrossRegionTaxChangeForm. Form fields set
 * elsewhere in the class, such as ls_xhqh_dm and ls_dalneren_bs, steer several of these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxManagement.Model;
using System.IO;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Spire.Xls;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_KQYSXBG : System.Windows.Forms.Form
    {
        #region 跨区域涉税事项申请信息
        /// <summary>
        /// Runs the check-and-submit path in a fixed order: region guard, open-application query,
        /// attachment sync, field validation, an industry lookup for construction, then the detail
        /// dialog. Each failed check shows a warning and returns, so a later step runs only when
        /// every earlier one passed. The attachment sync runs before validation, so SxParm.wjmx and
        /// SxParm.wjbh are updated even when validation stops the handler afterwards.
        /// </summary>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            // time and time2 hold the start and end of the contract row being checked. requestDate
            // is midnight on the first day of the current month. So a start date anywhere in the
            // current month, taken at 23:50 that day, is later than requestDate and raises no
            // prompt.
            DateTime time = DateTime.Now;
            DateTime time2 = DateTime.Now;
            string datefirst = "";
            datefirst = DateTime.Now.ToString("yyyy-MM-") + "01";
            DateTime requestDate = Convert.ToDateTime(datefirst);

            string rs = "";
            string ls_wjbh = "";
            Sys_Comp comp = PublicInfo.Sys_Comp;
            FarPoint.Win.Spread.SheetView sheetViewsq = fpSpread1.ActiveSheet;


            // ll_depday is reassigned on each contract row to the whole days from start to end, so
            // after the loop it holds the last row's span.
            int ll_depday = 0;

            // Row 7, column 1 holds the business-mode text. For a construction mode, unless the
            // tax office code starts with one of the two listed prefixes, a region whose first
            // four characters equal characters 1 to 4 of the tax office code is refused, and
            // ls_ycts is set to "yc". Substring(0, 7) throws if FxZgswskfjDm is shorter than seven
            // characters.
            if (sheetViewsq.Cells[7, 1].Text.Trim().IndexOf("建筑安装") >= 0 && comp.FxZgswskfjDm.Substring(0, 7) != "1230833" && comp.FxZgswskfjDm.Substring(0, 7) != "1231081")
            {
                if (ls_xhqh_dm.Substring(0, 4) == comp.FxZgswskfjDm.Substring(1, 4))
                {
                    Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService.CloseWaitForm();
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人在同一地级行政区范围内跨县（市、区）提供建筑服务的，不需要开具《跨区域涉税事项申请》");
                    ls_ycts = "yc";
                    return;
                }
            }


            // The open-application query runs only when ls_dalneren_bs is "N". Any other value goes
            // straight to syncing attachments and validating the form.
            if (ls_dalneren_bs == "N")
            {
                try
                {
                    if (ls_xhqh_dm == comp.FxZgswskfjDm.Substring(1, 6))
                    {
                        Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService.CloseWaitForm();
                        MessageEx.ShowWarnMsg("系统提示：\r\n该纳税人不能在税务登记地进行跨区域涉税事项");
                        return;
                    }


                    #region "1、跨区域涉税事项进度查询接口:用于存在同一经营地跨市（州）和自治州、县市区已核销未完成事项判断；获取文件编号"
                    // The request body from PackData_WCJYSQ_SQ1 is compressed with SB_CompressStr
                    // before Submit_Request. res.Flag reports success, and res.Value carries
                    // either the XML reply or, on failure, the text shown to the user.
                    PackData_WCJYSQ_SQ1 packData_WCJYSQ = new PackData_WCJYSQ_SQ1();
                    string tmp_c = Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(packData_WCJYSQ.GetBwData());
                    var seq = Pelbevio.eTax.TaxManagement.ClassLib.SxParm.GetTranSeq("0013");
                    Pelbevio.eTax.TaxManagement.ClassLib.SxResult res = new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("SJJZ.ZM.CXWJZYKJWBYHXXXBYDJXH.Commom", tmp_c);
                    XmlDocument _xmld = new XmlDocument();
                    if (res.Flag)
                    {
                        XmlDocument doc = new XmlDocument();
                        // rs keeps the raw reply so that the catch below can show it if parsing
                        // fails.
                        rs = res.Value;
                        doc.LoadXml(res.Value);
                        XmlElement __root = doc.DocumentElement;
                        // Each wcjyzmdxxGridlb record is an existing application. A record with
                        // exactly one wcjydxzqhszDm equal to ls_xhqh_dm blocks the new one;
                        // records with zero or several region elements are ignored.
                        XmlNodeList xfywbd_infos = __root.GetElementsByTagName("wcjyzmdxxGridlb");
                        foreach (XmlNode xfywbd_info in xfywbd_infos)
                        {
                            XmlNodeList wcjydxzqhsz_dms = ((XmlElement)xfywbd_info).GetElementsByTagName("wcjydxzqhszDm");
                            if (wcjydxzqhsz_dms.Count == 1)
                            {
                                if (wcjydxzqhsz_dms[0].InnerText == ls_xhqh_dm)
                                {
                                    Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService.CloseWaitForm();
                                    MessageEx.ShowWarnMsg("系统提示：\r\n该纳税人在同一经营地存在尚未核销的《跨区域涉税事项申请》，不予受理");
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(res.Value);
                        Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService.CloseWaitForm();
                        return;
                    }
                    #endregion
                }
                catch
                {
                    MessageEx.ShowWarnMsg(rs);
                    Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService.CloseWaitForm();
                    return;
                }
            }


            #region "将附加资料里的修改的数据同步给向导"
            // FLZL.xml is loaded fresh from the startup folder on each click, so clones appended
            // below never build up across clicks. Its wjmxxxGrid node must already hold one
            // template row with at least three child elements.
            XmlDocument flzlxml = new XmlDocument();
            flzlxml.Load(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TaxManagement\\SBMB\\FLZL.xml"));
            XmlNode flzlNode = SBBW_XmlOpr.GetNodeByPath(flzlxml, "taxML/wjmxxxGrid");
            // One template row is cloned for each uploaded file after the first. The template's
            // own first row serves the first uploaded file. So the n-th uploaded row maps to child
            // node n - 1. Example: rows 2 and 4 uploaded gives two children, and row 4 writes to index 1.
            int uploadedCount = 0;
            // Scanning starts at row 2, the first row that fpSpread2_ButtonClicked handles. Column
            // 7 holds the upload status that handler writes.
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    uploadedCount++;
                    // With no uploaded rows, the template keeps its single unfilled row, and that
                    // row's InnerXml still goes to SxParm.wjmx.
                    if (uploadedCount > 1)
                        flzlNode.AppendChild(flzlNode.ChildNodes.Item(0).Clone());

                }
            }
            // The node index follows the count of uploaded rows, not the sheet row.
            int nodeIndex = 0;
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    // ls_sfscbz becomes "Y" once any row is uploaded and is passed to the dialog
                    // as UploadFlag. It is not reset in this handler, so a "Y" from an earlier
                    // click stays.
                    ls_sfscbz = "Y";
                    string zllx = "";
                    // The sheet row picks the material type code: row 2, row 3 and every later row
                    // each get their own fixed code.
                    if (i == 2) { zllx = "00930001"; }
                    else if (i == 3) { zllx = "00930002"; }
                    else { zllx = "00930003"; }
                    // Column 10 holds the stored file name written at upload. Children 0 to 2 of
                    // the grid row receive the type code, the literal "1" and that name, so the
                    // template row must keep that child order.
                    string ls_wjlsh = fpSpread2.ActiveSheet.Cells[i, 10].Text;
                    flzlNode.ChildNodes[nodeIndex].ChildNodes.Item(0).InnerText = zllx;
                    flzlNode.ChildNodes[nodeIndex].ChildNodes.Item(1).InnerText = "1";
                    flzlNode.ChildNodes[nodeIndex].ChildNodes.Item(2).InnerText = ls_wjlsh;
                    nodeIndex++;

                    // ls_wjbh collects the stored names, each followed by a comma; the trailing
                    // comma is trimmed when publishing. Example: a.jpg and b.zip give
                    // "a.jpg,b.zip".
                    ls_wjbh = ls_wjbh + ls_wjlsh + ",";
                    // ls_xml is overwritten on each uploaded row, so it ends as the full grid
                    // after the last one. With no uploads it keeps whatever value it had before.
                    ls_xml = flzlNode.InnerXml;
                }
            }
            // SxParm is used through its type name, so wjmx and wjbh are static and carry these
            // values to any code that reads them after this handler.
            Pelbevio.eTax.TaxManagement.ClassLib.SxParm.wjmx = flzlNode.InnerXml;
            Pelbevio.eTax.TaxManagement.ClassLib.SxParm.wjbh = ls_wjbh.EndsWith(",") ? ls_wjbh.Substring(0, ls_wjbh.Length - 1) : ls_wjbh;
            #endregion
            #region "保存申请数据"
            // StopCellEditing commits a cell still in edit mode, so the checks below read its
            // final text.
            fpSpread1.StopCellEditing();
            //经办人
            if (sheetViewsq.Cells[3, 1].Text.ToString() == "" || sheetViewsq.Cells[3, 1].Text.ToString() == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n经办人不能为空，请重新填写！");
                fpSpread1.ActiveSheet.SetActiveCell(3, 1);
            }
            else if (sheetViewsq.Cells[3, 3].Text.ToString().Trim() == "" && sheetViewsq.Cells[3, 6].Text.ToString().Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n经办人手机或座机必录其一！");
                fpSpread1.ActiveSheet.SetActiveCell(3, 3);
            }
            else
            {
                if (sheetViewsq.Cells[3, 6].Text.ToString().Trim() != "")
                {
                    // jyZjm counts the characters that are not digits, '-', '(' or ')'; any count
                    // above zero rejects the landline and stops the handler.
                    int str_jyzjm = jyZjm(sheetViewsq.Cells[3, 6].Text.Trim());

                    if (str_jyzjm > 0)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n经办人座机格式不正确！");
                        return;
                    }

                }

                if (sheetViewsq.Cells[4, 1].Text.ToString() == "" || sheetViewsq.Cells[4, 1].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n跨区域涉税事项联系人不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(4, 1);
                }
                else if (sheetViewsq.Cells[4, 3].Text.ToString().Trim() == "" && sheetViewsq.Cells[4, 6].Text.ToString().Trim() == "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n联系人手机或座机必录其一！");
                    fpSpread1.ActiveSheet.SetActiveCell(4, 3);
                }
                else
                {

                    if (sheetViewsq.Cells[4, 6].Text.ToString().Trim() != "")
                    {
                        // The same landline rule as for the handler contact, applied to the tax
                        // matter contact in row 4.
                        int str_jyzjm = jyZjm(sheetViewsq.Cells[4, 6].Text.Trim());

                        if (str_jyzjm > 0)
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n联系人座机格式不正确！");
                            return;
                        }

                    }




                    //经营方式
                    if (sheetViewsq.Cells[7, 1].Text.ToString() == "" || sheetViewsq.Cells[7, 1].Text.ToString() == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n经营方式不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(7, 1);
                    }
                    //合同对方名称
                    else if (sheetViewsq.Cells[sheetViewsq.RowCount - 2, 2].Text.ToString() == "" ||
                        sheetViewsq.Cells[sheetViewsq.RowCount - 2, 2].Text.ToString() == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n合同对方名称不能为空，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(sheetViewsq.RowCount - 2, 2);
                    }
                    else
                    {
                        ls_jyfs = sheetViewsq.Cells[7, 1].Text.ToString();

                        // Contract rows run from row 10 to RowCount - 4. Each needs a name of at
                        // most 160 characters, both dates and an amount; the first failing row
                        // gets focus and ends the handler.
                        for (int i = 10; i <= sheetViewsq.RowCount - 4; i++)
                        {
                            //合同名称
                            if (fpSpread1.ActiveSheet.Cells[i, 0].Text == "" ||
                                fpSpread1.ActiveSheet.Cells[i, 0].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n合同名称不能为空，请重新填写！");
                                fpSpread1.ActiveSheet.SetActiveCell(i, 0);
                                return;
                            }
                            if (fpSpread1.ActiveSheet.Cells[i, 0].Text.ToString().Length > 160)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n合同名称不能超过160个字符，请重新填写！");
                                fpSpread1.ActiveSheet.SetActiveCell(i, 0);
                                return;
                            }
                            //合同有效期限起
                            if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n合同有效期限起不能为空，请重新填写！");
                                fpSpread1.ActiveSheet.SetActiveCell(i, 4);
                                return;
                            }
                            //合同有效期限止
                            if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n合同有效期限止不能为空，请重新填写！");
                                fpSpread1.ActiveSheet.SetActiveCell(i, 6);
                                return;
                            }
                            // " 23:50:00" is appended so the start date is compared late in its
                            // day. Convert.ToDateTime throws on text it cannot parse, and no catch
                            // surrounds this loop.
                            time = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[i, 4].Text + " 23:50:00");
                            time2 = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[i, 6].Text);
                            if (DateTime.Compare(time, requestDate) < 0)
                            {
                                // Answering OK continues to the next check; any other answer puts
                                // focus back on the start cell and stops.
                                if (MessageEx.ShowAskMsg("系统提示：\r\n一般情况下有效期限起应大于申请日期，是否继续？") ==
                                  DialogResult.OK)
                                {
                                }
                                else
                                {
                                    fpSpread1.ActiveSheet.SetActiveCell(i, 4);
                                    return;
                                }
                            }
                            if (DateTime.Compare(time, time2) > 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n合同有效期限起不能大于合同有效期限止，请重新填写！");
                                fpSpread1.ActiveSheet.SetActiveCell(i, 4);
                                return;
                            }
                            //合同金额
                            if (fpSpread1.ActiveSheet.Cells[i, 7].Text == "" || fpSpread1.ActiveSheet.Cells[i, 7].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n合同金额不能为空或必须大于0，请填写合同金额！");
                                fpSpread1.ActiveSheet.SetActiveCell(i, 7);
                                return;
                            }
                            ll_depday = (time2 - time).Days;
                        }
                        //建筑安装择优选择
                        if (ls_jyfs.IndexOf("建筑安装") >= 0)
                        {
                            #region 国标行业
                            string shu_fk = "";
                            try
                            {
                                StringBuilder str = new StringBuilder();
                                string jdbs = "";
                                // EscapeSqlLiteral doubles any single quote in the registration
                                // number so that it stays inside its quoted literal.
                                str.Append("select case when exists (select b.mldm from zhpt.dm_gy_hy b where a.hy_dm = b.hy_dm and b.mldm = 'E'  )then 'Y' when exists (select b.mldm from zhpt.dm_gy_hy b where c.hy_dm = b.hy_dm and b.mldm = 'E') then 'Y' else 'N' end flag ,'','','','','','','' from hx_rd.rd_sfzrdxxb a,hx_dj.dj_nsrxx c where a.yxbz = 'Y' and a.rdyxqq < sysdate and a.rdyxqz > sysdate and a.djxh = c.djxh  and a.djxh ='" + EscapeSqlLiteral(PublicInfo.Sys_Comp.G3_djxh) + "'   ");


                                Pelbevio.eTax.TaxManagement.ClassLib.SxResult res = new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(str.ToString()));
                                shu_fk = res.Value;
                                XmlDocument xml = new XmlDocument();
                                // The reply is parsed before res.Flag is tested, so a failure text
                                // that is not XML throws. The catch then shows the same
                                // non-construction warning.
                                xml.LoadXml(res.Value);
                                if (res.Flag)
                                {
                                    XmlDocument _xmld = new XmlDocument();


                                    _xmld.LoadXml(res.Value);
                                    //先进行一次转义
                                    XmlDocument xmldoc = new XmlDocument();
                                    xmldoc.InnerXml = _xmld.InnerXml;
                                    XmlNode node_check_item;
                                    node_check_item = SBBW_XmlOpr.GetNodeByPath(xmldoc, "tiripPackage/returnState/returnMessage");
                                    XmlElement root = _xmld.DocumentElement;
                                    XmlNodeList xfywbd_infos = root.GetElementsByTagName("jmbaGridlb");
                                    foreach (XmlNode xfywbd_info in xfywbd_infos)
                                    {
                                        XmlNodeList xfywbd_info_items = ((XmlElement)xfywbd_info).GetElementsByTagName("aa");
                                        // jdbs becomes "Y" at the first record whose aa is "Y".
                                        // With no records it stays empty, which is neither "Y" nor
                                        // "N", so the check passes.
                                        if (xfywbd_info_items[0].InnerText == "Y")
                                        {
                                            jdbs = "Y";
                                            break;
                                        }
                                        jdbs = "N";
                                    }
                                    if (jdbs == "N")
                                    {
                                        MessageEx.ShowWarnMsg("系统提示", "该纳税人国标行业非建筑业，经营方式不得选择建筑安装");
                                        return;
                                    }
                                }
                            }
                            catch
                            {
                                MessageEx.ShowWarnMsg("系统提示", "该纳税人国标行业非建筑业，经营方式不得选择建筑安装");
                                return;
                            }
                            #endregion
                        }
                        // One TS_KQY describes the applicant, and one TS_KQY_HT is built for each
                        // contract row over the same range as the validation loop. Cells[7, 1].Tag
                        // must hold the code that fpSpread1_CellClick stores; a null Tag makes
                        // ToString throw. The region and street fields come from form fields set
                        // elsewhere in the class.
                        List<TS_KQY> KQY_sq = new List<TS_KQY>();
                        TS_KQY kqy_sq = new TS_KQY();
                        kqy_sq = new TS_KQY
                        {
                            nsrmc = sheetViewsq.Cells[1, 1].Text,
                            nsrsbh = sheetViewsq.Cells[1, 6].Text,
                            wcjydz = sheetViewsq.Cells[5, 1].Text,
                            jyfs_dm = sheetViewsq.Cells[7, 1].Tag.ToString(),
                            jyfs_name = sheetViewsq.Cells[7, 1].Text,
                            djzclx = "",
                            djzclx_dm = "",
                            htje = sheetViewsq.Cells[sheetViewsq.RowCount - 3, 2].Text,
                            sqr = sheetViewsq.Cells[3, 1].Text,
                            sqrq = sheetViewsq.Cells[sheetViewsq.RowCount - 1, 6].Text,
                            fr = "",
                            zjlx = "",
                            zjlx_dm = "",
                            zjhm = "",
                            lxr = sheetViewsq.Cells[4, 1].Text,
                            lxdh = sheetViewsq.Cells[4, 6].Text,
                            lxdh_sj = sheetViewsq.Cells[4, 3].Text,
                            hy = "",
                            hy_dm = comp.HYDM,
                            xzqh = ls_xhqh_mc,
                            xzqh_dm = ls_xhqh_dm,
                            jdxz = ls_jdxz_mc,
                            jdxz_dm = ls_jdxz_dm,
                            htfqymc = sheetViewsq.Cells[sheetViewsq.RowCount - 2, 2].Text,
                            htfnsrsbh = sheetViewsq.Cells[sheetViewsq.RowCount - 2, 6].Text,
                            jbr = sheetViewsq.Cells[3, 1].Text,
                            jbr_sj = sheetViewsq.Cells[3,3].Text,
                            jbr_zj = sheetViewsq.Cells[3, 6].Text,
                            kqysssxbh = sheetViewsq.Cells[2, 1].Text,
                            qysds = ls_qysds_bs,
                        };
                        fpSpread1.StopCellEditing();
                        KQY_sq.Add(kqy_sq);

                        List<TS_KQY_HT> KQY_ht = new List<TS_KQY_HT>();
                        for (int i = 10; i <= sheetViewsq.RowCount - 4; i++)
                        {
                            TS_KQY_HT kqy_ht = new TS_KQY_HT();
                            kqy_ht = new TS_KQY_HT
                            {
                                htmc = sheetViewsq.Cells[i, 0].Text,
                                htbh = sheetViewsq.Cells[i, 2].Text,
                                yxqq = Convert.ToDateTime(sheetViewsq.Cells[i, 4].Text).ToString("yyyy-MM-dd"),
                                yxqz = Convert.ToDateTime(sheetViewsq.Cells[i, 6].Text).ToString("yyyy-MM-dd"),
                                htje = sheetViewsq.Cells[i, 7].Text
                            };
                            fpSpread1.StopCellEditing();
                            KQY_ht.Add(kqy_ht);
                        }
                        // The dialog receives both lists, the attachment grid XML and the upload
                        // flag. ShowDialog blocks until it closes, and nothing is read back from
                        // it here.
                        CrossRegionTaxChangeForm mx = new CrossRegionTaxChangeForm();
                        mx.ApplicationList = KQY_sq;
                        mx.ContractList = KQY_ht;
                        mx.ls_xml = ls_xml;
                        mx.UploadFlag = ls_sfscbz;
                        mx.ShowDialog();
                    }

                }
            }
            #endregion
        }

        /// <summary>
        /// Runs location, location2 and location1 in that order, commits any edit, then appends a
        /// plain contract row through AddPlainDetailRow.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            int i = 0;
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.ActiveSheet;

            AddPlainDetailRow();
            i++;
            if (i == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n添加行失败，请点选想要添加行处，再进行添加！");
            }
        }

        /// <summary>
        /// Clicking the business-mode cell (row 7, column 1) opens a picker over DM_WCJY_JYFS. On
        /// OK the name goes into Text and the code into Tag, which tsbJC_Click later reads as
        /// jyfs_dm; cancelling leaves both unchanged.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (e.Column == 1 && e.Row == 7)
            {
                frmTS_SX_ComLst_jyfs form = new frmTS_SX_ComLst_jyfs("DM_WCJY_JYFS");
                if (form.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = form.ls_name.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = form.ls_code.ToString();
                }
            }
        }
        #endregion

        /// <summary>
        /// Deletes a line through DeleteLinePTFPJCCX, then re-sums the amounts, just as
        /// fpSpread1_EditChange does.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int i = 0;
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheetView1 = fpSpread1.ActiveSheet;

            DeleteLinePTFPJCCX();
            i++;
            if (i == 0)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n删除行失败，请点选想要删除行处（最后一样不能上出），再进行添加！");
            }
            else
            {
                // Column 7 is summed from row 9 to RowCount - 4, each cell converted by
                // GetDecimalFromCellText, and the total goes to row RowCount - 3, column 2.
                // Example: amounts 100.5 and 200 give 300.5.
                decimal fHtje_num = 0.00m;
                for (int i1 = 9; i1 <= fpSpread1.ActiveSheet.RowCount - 4; i1++)
                {
                    fHtje_num = fHtje_num + Pelbevio.eTax.TaxManagement.ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i1, 7].Text);

                }
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = fHtje_num.ToString();
            }
        }



        #region 附加资料操作

        private void fpSpread2_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
        }


        /// <summary>
        /// Only the upload buttons in column 8 of rows 2 to 4 react. Cancelling or a failed upload
        /// sets column 7 to the not-uploaded status in black. Success sets the uploaded status in
        /// red, the stored name in column 10 and the source path in column 9; tsbJC_Click later
        /// reads columns 7 and 10.
        /// </summary>
        private void fpSpread2_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            fpSpread2.StopCellEditing();
            if (e.Column == 8 && (e.Row == 2 || e.Row == 3 || e.Row == 4))
            {
                // The stored name is the GUID in format N (32 hex digits) plus the original
                // extension, so repeated uploads get distinct names.
                string guid = Guid.NewGuid().ToString("N");
                OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
                string File_name = "";
                fileDialog.Filter = "文件类型（*.jpg;*.jpeg;*.rar;*.zip）|*.jpg;*.jpeg;*.rar;*.zip";
                int i = 0;
                string s = string.Empty;
                string file_type = string.Empty;
                //打开文件				
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    File_name = fileDialog.FileName;
                }
                else
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);
                    return;
                }

                // LastIndexOf('.') finds the extension. Example: scan.jpg gives ".jpg"; a name
                // with no dot gives -1, and Substring then throws.
                i = fileDialog.FileName.LastIndexOf('.');
                file_type = fileDialog.FileName.Substring(i);
                string file_name = guid + file_type;
                bool u = Pelbevio.eTax.TaxManagement.ClassLib.FtpUpload.UploadFileByBW(fileDialog.FileName, file_name);
                if (u)
                {
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "已上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(255, 0, 0);
                    fpSpread2.ActiveSheet.Cells[e.Row, 10].Text = file_name;
                    // A local copy is kept in flzl_temp under the startup folder with the same
                    // stored name. The folder is created on first use, and a file of the same name
                    // is overwritten.
                    if (!Directory.Exists(Application.StartupPath + "\\\\flzl_temp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\\\flzl_temp");
                    }
                    string sourcepath = fileDialog.FileName;
                    string targetpath = Application.StartupPath + "\\\\flzl_temp\\\\" + file_name;
                    bool overwrite = true;// 默认是false 使用覆盖重名的文件
                    File.Copy(sourcepath, targetpath, overwrite);
                    fpSpread2.ActiveSheet.Cells[e.Row, 9].Text = sourcepath;
                    MessageEx.ShowOkMsg("系统提示：上传成功");
                }
                else
                {
                    MessageEx.ShowWarnMsg("系统提示：上传失败");
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].Text = "未上传";
                    fpSpread2.ActiveSheet.Cells[e.Row, 7].ForeColor = Color.FromArgb(0, 0, 0);

                }
                fpSpread2.StopCellEditing();
            }
        }
        #endregion

        /// <summary>
        /// Asks the generic query service for pending cross-region applications for this taxpayer
        /// and region ls_xhqh_dm, with status 05 or 07 and a validity range covering today (tdate
        /// and edate are both today). Returns "1" after a warning if any row comes back. Returns
        /// "0" when none do or when the call fails.
        /// </summary>
        private string Dbsx()
        {
            string ls_bs = "";
            Sys_Comp comp = PublicInfo.Sys_Comp;
            string tdate = DateTime.Now.ToString("yyyy-MM-dd");
            string edate = DateTime.Now.ToString("yyyy-MM-dd");
            #region "查询待办事项"
            //待办事项
            StringBuilder str = new StringBuilder();
            str.Append("select a.clzt   clztdm,a.tjsj   sj,'','','','','','' from etax.sw_sx_wcjyhdssglzm t,etax.sw_sx_bsy a  ");
            str.Append("where t.djxh = a.djxh and (a.clzt = '05' or a.clzt = '07') and  ");
            str.Append(" t.djxh= '" + EscapeSqlLiteral(comp.FxDjxh) + "' and a.swsxdm='0093' and t.ywlsh=a.ywlsh and t.wcjydxzqhsz_dm ='"
                                + EscapeSqlLiteral(ls_xhqh_dm) + "' and t.zmyxqxq <=to_date('" + tdate + "','yyyy-mm-dd')  and t.zmyxqxz >=to_date('" +
                                edate + "','yyyy-mm-dd')");

            Pelbevio.eTax.TaxManagement.ClassLib.SxResult res = new Pelbevio.eTax.TaxManagement.ClassLib.SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", Pelbevio.eTax.TaxManagement.ClassLib.SB_CompressStr.Compress(str.ToString()));
            if (res.Flag)
            {
                XmlDocument _xmld = new XmlDocument();

                _xmld.LoadXml(res.Value);
                //先进行一次转义
                XmlDocument _xmldd = new XmlDocument();
                _xmldd.InnerXml = _xmld.InnerXml;

                XmlNode node_check_item;
                node_check_item = SBBW_XmlOpr.GetNodeByPath(_xmldd, "tiripPackage/returnState/returnMessage");


                XmlElement root = _xmld.DocumentElement;
                XmlNodeList xfywbd_info = root.GetElementsByTagName("jmbaGridlb");

                if (xfywbd_info.Count > 0)
                {
                    string sqrq = ""; string clzt = ""; string clztmc = "";
                    // Only the last record's date and status reach the message. Status 05 is shown
                    // as waiting for pre-review, and any other status as under approval.
                    foreach (XmlNode xfywbd_infox in xfywbd_info)
                    {
                        XmlNodeList sqrqs = ((XmlElement)xfywbd_infox).GetElementsByTagName("bb");
                        XmlNodeList clztdms = ((XmlElement)xfywbd_infox).GetElementsByTagName("aa");
                        if (clztdms[0].InnerText == "05") { clztmc = "等待预审"; } else { clztmc = "审批中"; }
                        sqrq = sqrqs[0].InnerText;
                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n您在" + sqrq + "已存在【跨区域涉税事项申请】待办信息,当前状态【" + clztmc + "】");
                    Pelbevio.eTax.TaxManagement.ClassLib.WaitFormService.CloseWaitForm();
                    return ls_bs = "1";
                }
                else
                {
                    return ls_bs = "0";
                }
            }
            else
            {
                return ls_bs = "0";
            }
            #endregion 查询待办事项
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal.
        /// Example: a'b becomes a''b. Null stays null, which string concatenation then treats as
        /// empty.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Recomputes the contract total after each editor change, using the same row range and
        /// target cell as toolStripButton1_Click.
        /// </summary>
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {

            decimal fHtje_num = 0.00m;
            for (int i = 9; i <= fpSpread1.ActiveSheet.RowCount - 4; i++)
            {
                fHtje_num = fHtje_num + Pelbevio.eTax.TaxManagement.ClassLib.TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[i, 7].Text);

            }
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = fHtje_num.ToString();
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Returns how many characters of the trimmed text are not a digit, '-', '(' or ')'; zero
        /// means the landline is accepted, and an empty string returns 0. Example: "(010)123-4"
        /// returns 0, "12a4" returns 1.
        /// </summary>
        public static int jyZjm(string str)
        {
            str = str.Trim();
            int sum = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i].ToString() == "1" || str[i].ToString()
                    == "2" || str[i].ToString() == "3" || str[i].ToString() == "4" || str[i].ToString() == "5" || str[i].ToString() == "6"
                    || str[i].ToString() == "7" || str[i].ToString() == "8" || str[i].ToString() == "9" ||
                    str[i].ToString() == "0" || str[i].ToString() == "-" || str[i].ToString() == "(" || str[i].ToString() == ")")
                {
                }
                else
                {
                    sum++;
                }
            }
            return sum;
        }

        /// <summary>
        /// Disposes the components container only on an explicit Dispose, not from a finalizer,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
