/*
 * Lets a taxpayer fill in and check a write-off application for an out-of-area business
 * certificate on a spreadsheet form, then passes the collected data to a confirmation dialog. When
 * the form is shown, it loads two sheet templates and asks a selection dialog which certificate to
 * use. It then queries a remote service for that certificate's goods lines, fills them in, adds
 * the taxpayer details and turns the toolbar off if any check fails. The main sheet holds a goods
 * section and a receipt section, each found by a marker text in column 1. location, location1 and
 * location2 cache those marker rows in shared fields, so every method that edits or reads rows
 * calls them first. Saving asks the service whether a pending item already exists, validates every
 * row, and builds three lists of model objects for the confirmation form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using System.Text;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.Forms;
using System.Linq;
using Spire.Xls;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class AttachmentUploadForm2 : Form
    {
        /// <summary>
        /// Only builds the controls; all data loading waits for the Shown event, so the selection
        /// dialog opens over an already visible form.
        /// </summary>
        public AttachmentUploadForm2()
        {
            InitializeComponent();
        }

        // 完税凭证
        string TaxVoucherCode = "";
        /// <summary>
        /// Row index of the "* 完税证种类" marker row. Goods rows end just above it and receipt rows
        /// start just below it. It is set by location() and keeps its previous value if the marker
        /// is not found.
        /// </summary>
        int cj_count = 0;
        /// <summary>
        /// Row index of the "货物(服务)名称" header row, set by location1(). Goods rows run from
        /// cj_count1 + 1 to cj_count - 1, and their column 0 holds a 1-based sequence number
        /// counted from this row.
        /// </summary>
        int cj_count1 = 0;
        /// <summary>
        /// Row index of the "应税劳务" marker row, set by location2().
        /// </summary>
        int cj_count2 = 0;
        /// <summary>
        /// Uuid returned by the selection dialog. An empty value means nothing was chosen, and the
        /// toolbar is then disabled.
        /// </summary>
        string ClearanceUuid = "";
        /// <summary>
        /// Certificate number from the selection dialog, trimmed. It is written into the
        /// second-to-last sheet row and used as a filter in Dbsx.
        /// </summary>
        string OutOfAreaCertNo = "";
        /// <summary>
        /// hwuuid of the goods entry most recently read from the query reply; it is written to
        /// column 7 of that goods row.
        /// </summary>
        string GoodsUuid = "";
        /// <summary>
        /// wcjyzmuuid from the query reply; on save it becomes the uuid of the application record.
        /// </summary>
        string CertUuid = "";
        /// <summary>
        /// Set to "Y" on save when the first attachment row is marked uploaded; passed to the
        /// confirmation form as isUploadFlag and otherwise stays empty.
        /// </summary>
        string IsSubmittedFlag = "";
        /// <summary>
        /// Flag from the selection dialog; the value "yc" stops loading just as an empty uuid does.
        /// </summary>
        string ls_ycts = "";

        /// <summary>
        /// Loads the templates, lets the user pick a certificate, fills the goods rows from the
        /// service reply, then fills the taxpayer cells. Each early exit disables add, delete and
        /// save, so the form stays read-only.
        /// </summary>
        private void frmSX_WCJYHX_Shown(object sender, EventArgs e)
        {
            string hw = "";
            int hw_count = 0;
            DateTime c1 = DateTime.Now;
            DateTime c2 = DateTime.Now;
            // Both templates come from a fixed folder under the application start path; fpSpread1
            // is the main form and fpSpread2 is the attachment list.
            string path_wc = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\WCJY", "SSSX_WCJYHX.xml");
            fpSpread1.Open(path_wc);

            string path_fjzl = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\WCJY", "SSSX_WCJY_HX_FJZL.xml");
            fpSpread2.Open(path_fjzl);

            fpSpread1.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread1.ActiveSheet.RowHeader.Visible = true;

            fpSpread2.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread2.ActiveSheet.RowHeader.Visible = true;

            // The dialog is modal, so the uuid, certificate number and ls_ycts are read only after
            // the user closes it.
            OutOfAreaInitForm lfrmMain1 = new OutOfAreaInitForm();
            lfrmMain1.ShowDialog();
            ClearanceUuid = lfrmMain1.lss_uuid;
            OutOfAreaCertNo = lfrmMain1.lss_wcjyhdssglzmbh.Trim();
            ls_ycts = lfrmMain1.ls_ycts.Trim();

            // Anything other than a non-empty uuid with ls_ycts not equal to "yc" goes to the else
            // branch, which disables the toolbar and returns before the taxpayer cells are filled.
            if (ClearanceUuid != "" && ls_ycts != "yc")
            {
                try
                {
                    #region 提交的内容
                    PackData_WCJYHX_UUI_CSH objPack = new PackData_WCJYHX_UUI_CSH();

                    //请求的具体信息
                    objPack.ls_str = ClearanceUuid;

                    // The request packet carries only the selected uuid and is compressed before
                    // submission.
                    string ls_xml = SB_CompressStr.Compress(objPack.GetBwData());

                    SxParm.GetTranSeq("0012");

                    // res.Flag reports success; res.Value holds either the reply XML or the text
                    // shown as a warning.
                    SxResult res = new SxSoapClient().Submit_Request("SJJZ.ZM.WCZMUUIDCXZMXX.Commom", ls_xml);
                    XmlDocument i_xdd = new XmlDocument();
                    i_xdd.XmlResolver = null;
                    i_xdd.LoadXml(res.Value);

                    XmlDocument xmlDocCom = new XmlDocument();
                    xmlDocCom.XmlResolver = null;
                    xmlDocCom.InnerXml = i_xdd.InnerXml;
                    XmlNode nodeMsg = SBBW_XmlOpr.GetNodeByPath(xmlDocCom, "tiripPackage/returnState/returnMessage");

                    if (res.Flag)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(res.Value);
                        XmlElement root = doc.DocumentElement;
                        try
                        {
                            XmlNodeList childList = root.GetElementsByTagName("wcjyzmhwxxGridlb");
                            // A reply without any wcjyzmhwxxGridlb element means the certificate
                            // has no goods lines, so editing is blocked.
                            if (childList.Count <= 0)
                            {
                                MessageEx.ShowWarnMsg("系统提示：\r\n没有查询到该用户外出经营活动税收管理证明信息！");
                                tsbAddLine.Enabled = false;
                                tsbDeleteLine.Enabled = false;
                                tsbSave.Enabled = false;
                                return;
                            }
                          
                            // Every goods entry's lrrq date is compared against a fixed cutoff. A
                            // single entry on or after that cutoff blocks the whole form, so the
                            // check must finish before any row is filled.
                            foreach (XmlNode childList1 in childList)
                            {
                                XmlNode Xnode1 = (XmlNode)childList1;
                                XmlNodeList Xnodelst1 = ((XmlElement)Xnode1).GetElementsByTagName("lrrq");
                                c2 = Convert.ToDateTime(Xnodelst1[0].InnerText);
                                c1 = Convert.ToDateTime("2017-09-30");
                                if (c2 >= c1)
                                {
                                    MessageEx.ShowWarnMsg("系统提示：\r\n于2017年09月30日前的外出经营证明，才可以进行外出经营证明缴销！");
                                    tsbAddLine.Enabled = false;
                                    tsbDeleteLine.Enabled = false;
                                    tsbSave.Enabled = false;
                                    return;
                                }
                            }

                            // When several certificate elements carry exactly one wcjyzmuuid, the
                            // last one read wins.
                            XmlNodeList childList3 = root.GetElementsByTagName("zmWcjyhdssglzmxxVO");
                            foreach (XmlNode childList2 in childList3)
                            {
                                XmlNode Xnode1 = (XmlNode)childList2;
                                XmlNodeList Xnodelst1 = ((XmlElement)Xnode1).GetElementsByTagName("wcjyzmuuid");
                                if (Xnodelst1.Count == 1)
                                {
                                    CertUuid = Xnodelst1[0].InnerText;
                                }
                            }

                            // The first goods entry goes into the template's existing row 4
                            // (hw_count 1 + 3). Each later entry first appends a blank row through
                            // AddGoodsRow, so entry 2 lands in row 5, entry 3 in row 6, and so on.
                            XmlNodeList childList4 = root.GetElementsByTagName("wcjyzmhwxxGridlb");
                            foreach (XmlNode childList2 in childList4)
                            {
                                XmlNode Xnode1 = (XmlNode)childList2;
                                XmlNodeList Xnodelst1 = ((XmlElement)Xnode1).GetElementsByTagName("wcjyhwmc");
                                XmlNodeList Xnodelst2 = ((XmlElement)Xnode1).GetElementsByTagName("hwuuid");

                                if (Xnodelst1.Count == 1)
                                {
                                    hw_count++;
                                    hw = Xnodelst1[0].InnerText;
                                    GoodsUuid = Xnodelst2[0].InnerText;
                                }

                                if (hw_count > 1)
                                {
                                    AddGoodsRow();
                                }
                                fpSpread1.ActiveSheet.Cells[hw_count + 3, 1].Text = hw;
                                // Column 7 keeps the goods uuid, which is read back as hwuuid when
                                // saving.
                                fpSpread1.ActiveSheet.Cells[hw_count + 3, 7].Text = GoodsUuid;
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(res.Value);
                    }


                    #endregion
                }
                catch(Exception ex)
                {
                }
            }
            else
            {
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbSave.Enabled = false;
                return;
            }

            // Taxpayer id and name go into rows 1 and 2, and the certificate number into the
            // second-to-last row. These cells are filled before the status check below, so they
            // stay visible even when that check disables the toolbar.
            Sys_Comp lSys_Comp = PublicInfo.Sys_Comp;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = lSys_Comp.NSRSBH;
            fpSpread1.ActiveSheet.Cells[2, 1].Text = lSys_Comp.NSRMC;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text = OutOfAreaCertNo;
            // Editing is allowed only when FxNsrztDm is "03" or "04" and kqccsztdjbz is exactly
            // "N"; any other combination disables the toolbar.
            if ((lSys_Comp.FxNsrztDm != "03" && lSys_Comp.FxNsrztDm != "04") || lSys_Comp.kqccsztdjbz != "N")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态为非正常或不是跨区财产税登记纳税人，不能操作！");
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbSave.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Empty; all setup runs in the Shown handler.
        /// </summary>
        private void frmSX_WCJYHX_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends a blank, template-formatted row at the end of the receipt section, which ends
        /// four rows above the sheet's last row.
        /// </summary>
        private void AddCertRow()
        {
            location();
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Example with 20 rows: a row is inserted at 16, giving 21 rows. The old last receipt
            // row moves to 17, is copied with its formatting into 16, and 17 is then cleared. The
            // net result is a blank formatted row at the new RowCount - 4.
            sheetView.AddRows(sheetView.RowCount - 4, 1);
            sheetView.CopyRange(sheetView.RowCount - 4, 1, sheetView.RowCount - 5, 1, 1, sheetView.ColumnCount, false);
            for (int i = 0; i <= sheetView.ColumnCount - 1; i++)
            {
                sheetView.Cells[sheetView.RowCount - 4, i].Text = "";
            }

            // Resets every receipt row, from cj_count + 1 to RowCount - 4, to the same height.
            for (int j = cj_count + 1; j <= sheetView.RowCount - 4; j++)
            {
                sheetView.Cells[j, 0].Row.Height = 29f;
            }
        }

        /// <summary>
        /// Appends a blank goods row just above the receipt marker and renumbers the goods rows. It
        /// relies on location() and location1() being fresh.
        /// </summary>
        private void AddGoodsRow()
        {
            location();
            location1();
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Example with cj_count1 = 3 and cj_count = 5 (one goods row, row 4): a row is
            // inserted at 4, the old row 4 moves to 5 and the marker moves to 6. Row 5 is copied
            // into 4, then row 5 is cleared. cj_count is not refreshed, so it now points at the
            // new last goods row.
            sheetView.AddRows(cj_count - 1, 1);
            sheetView.CopyRange(cj_count, 1, cj_count - 1, 1, 1, sheetView.ColumnCount, false);
            for (int i = 0; i <= sheetView.ColumnCount - 1; i++)
            {
                sheetView.Cells[cj_count, i].Text = "";
            }

            // In the example above, rows 4 and 5 get sequence numbers "1" and "2".
            for (int j = cj_count1 + 1; j <= cj_count; j++)
            {
                sheetView.Cells[j, 0].Row.Height = 29f;
                sheetView.Cells[j, 0].Text = (j - cj_count1).ToString();
            }
        }

        /// <summary>
        /// Deletes the active goods row and renumbers the rest. The goods section must keep at
        /// least one row.
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            // The active row must lie in the goods section, from cj_count1 + 1 to cj_count - 1.
            if (sheetView.ActiveCell.Row.Index >= (cj_count1 + 1) && sheetView.ActiveCell.Row.Index < cj_count)
            {
                // cj_count - cj_count1 - 1 is the number of goods rows, so deletion needs at least
                // two of them.
                if (cj_count - cj_count1 > 2)
                {
                    sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }

                // After removal the marker has moved up to cj_count - 1, so renumbering stops at
                // cj_count - 2. For example, with cj_count1 = 3 and cj_count = 6, deleting row 4
                // leaves one row, row 4, numbered "1".
                for (int i = cj_count1 + 1; i <= (cj_count - 2); i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count1).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }

        /// <summary>
        /// Deletes the active receipt row when it lies between cj_count + 1 and RowCount - 4. The
        /// minimum-row rule is enforced by the caller, toolStripButton1_Click.
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            if (sheetView.ActiveCell.Row.Index >= (cj_count + 1) && sheetView.ActiveCell.Row.Index <= sheetView.RowCount - 4)
            {
                sheetView.RemoveRows(sheetView.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！");
            }
        }

        /// <summary>
        /// Scans column 1 from the top and stores the index of the first row whose text matches the
        /// marker. If no row matches, the field keeps its old value.
        /// </summary>
        private void location()
        {
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetView.RowCount - 1; i++)
            {
                if (sheetView.Cells[i, 1].Text == "* 完税证种类")
                {
                    cj_count = i;
                    return;
                }
            }
        }
        /// <summary>
        /// Same scan as location(), for the goods header; sets cj_count1.
        /// </summary>
        private void location1()
        {
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetView.RowCount - 1; i++)
            {
                if (sheetView.Cells[i, 1].Text == "货物(服务)名称")
                {
                    cj_count1 = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Same scan as location(), for the "应税劳务" marker; sets cj_count2.
        /// </summary>
        private void location2()
        {
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheetView.RowCount - 1; i++)
            {
                if (sheetView.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    return;
                }
            }
        }

        #region 工具栏效果和单击按钮事件

        /// <summary>
        /// Save handler: refreshes the marker rows, refuses to continue if a pending item exists,
        /// then packs the attachment list. It validates both sections and the application matter,
        /// and hands three model lists to the confirmation form.
        /// </summary>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            location();
            location1();
            location2();
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            string lsfs_uuid = "";
            string lsfs_wjbh = "";

            try
            {

                // "1" means a pending item already exists, so the toolbar is disabled. An
                // exception here is swallowed and saving continues.
                if (Dbsx() == "1")
                {
                    tsbAddLine.Enabled = false;
                    tsbDeleteLine.Enabled = false;
                    tsbSave.Enabled = false;
                    return;
                }
            }
            catch (Exception ex)
            {
            }

            // The attachment block runs only when the first attachment row, row 2, has column 7
            // marked "已上传".
            if (fpSpread2.ActiveSheet.Cells[2, 7].Text == "已上传")
            {
                IsSubmittedFlag = "Y";
                XmlDocument doc = new XmlDocument();
                doc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
                XmlNode Xnode = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/wjmxxxGrid");

                //先堆数据
                for (int i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {
                    // Cloning the template's first child RowCount - 3 times gives one child per
                    // attachment row from row 2. For example, RowCount 5 gives 3 children for rows
                    // 2 to 4.
                    Xnode.AppendChild(Xnode.ChildNodes.Item(0).Clone());
                }
                // Child i - 2 corresponds to attachment row i. Rows not marked uploaded leave
                // their child exactly as cloned from the template.
                for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
                {

                    if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                    {
                        lsfs_uuid = fpSpread2.ActiveSheet.Cells[i, 10].Text;

                        // The first two child fields get fixed values; the third gets the
                        // attachment uuid from column 10.
                        Xnode.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = "00120001";
                        Xnode.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                        Xnode.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = lsfs_uuid;
                        lsfs_wjbh += lsfs_uuid + ",";
                    }

                }
                // The filled grid XML and the comma-terminated uuid list, for example "u1,u2,",
                // are stored on SxParm.
                SxParm.wjmx = Xnode.InnerXml;
                SxParm.wjbh = lsfs_wjbh;
            }

            // Goods rows run from row 4 to the row above the receipt marker. Columns 1 to 6 and
            // column 8 must not be empty; column 7 is the goods uuid and is not checked.
            for (int i = 4; i <= cj_count - 1; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "" || fpSpread1.ActiveSheet.Cells[i, 1].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n货物(服务)名称不能为空！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 2].Text == "" || fpSpread1.ActiveSheet.Cells[i, 2].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n预缴税款征收率(2%或3%)不能为空，请选择预缴税款征收率(2%或3%)！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "" || fpSpread1.ActiveSheet.Cells[i, 3].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n已缴纳税款金额不能为空，请重新填写已缴纳税款金额！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n实际合同不能为空，请重新填写实际合同！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n开具发票金额(自开)不能为空，请重新填写开具发票金额(自开)！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n开具发票金额(代开)不能为空，请重新填开具发票金额(代开)！");
                    return;
                }

                if (fpSpread1.ActiveSheet.Cells[i, 8].Text == "" || fpSpread1.ActiveSheet.Cells[i, 8].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n应补预缴税款金额不能为空，请重新填写应补预缴税款金额！");
                    return;
                }
            }

            // Receipt rows run from cj_count + 1 to RowCount - 4. Columns 1, 3, 4, 5, 6 and 8 must
            // not be empty, and the first empty one stops the save with its own message.
            for (int i = cj_count + 1; i <= sheetView.RowCount - 4; i++)
            {
                if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "" || fpSpread1.ActiveSheet.Cells[i, 1].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n完税证种类不能为空，请选择完税证种类！");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "" || fpSpread1.ActiveSheet.Cells[i, 3].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n完税凭证号码不能为空，请重新填写完税凭证号码！");
                    return;
                }
                // Receipt numbers in columns 3 and 4 may be at most 20 characters long.
                if (fpSpread1.ActiveSheet.Cells[i, 3].Text.Length > 20)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n完税凭证号码位数不能大于20位，请核实后再填写");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n电子税票号码不能为空，请重新填写电子税票号码");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 4].Text.Length > 20)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n电子税票号码位数不能大于20位，请核实后再填写");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n征收项目不能为空，请重新填写征收项目");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 6].Text == "" || fpSpread1.ActiveSheet.Cells[i, 6].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n征收品目不能为空，请重新填写征收品目");
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 8].Text == "" || fpSpread1.ActiveSheet.Cells[i, 8].Text == null)
                {
                    MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n税额不能为空，请重新填税额");
                    return;
                }
            }

            // The last row holds the application matter. If it is empty, only a warning is shown
            // and nothing is built.
            if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：\r\n申请事项不能为空，请重新填写申请事项！");
            }
            else
            {
                // The header record takes its taxpayer cells from rows 1 and 2 and its office and
                // staff from the third-to-last row. The certificate number, application matter and
                // CertUuid come from the last two rows and the query reply.
                List<Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX> lst_tcnrxx = new List<TS_WCJYHX>();
                Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX tc_nrxx = new Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX();
                tc_nrxx = new TS_WCJYHX
                {
                    nsrmc = sheetView.Cells[2, 1].Text,
                    nsrsbh = sheetView.Cells[1, 1].Text,
                    wcjydswjg = sheetView.Cells[sheetView.RowCount - 3, 1].Text,
                    wcjydbsry = sheetView.Cells[sheetView.RowCount - 3, 4].Text,
                    wcjyzmbh = sheetView.Cells[sheetView.RowCount - 2, 1].Text,
                    sqsy = sheetView.Cells[sheetView.RowCount - 1, 1].Text,
                    uuid = CertUuid
                };
                fpSpread1.StopCellEditing();
                lst_tcnrxx.Add(tc_nrxx);

                List<Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX_FP> lst_tcmx = new List<TS_WCJYHX_FP>();
                Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX_FP tc_mx;
                // Column 1, 5 and 6 codes are read from the cell Tag, and column 2 from the cell
                // Value. Both are set by the pickers in fpSpread1_CellClick, so every receipt row
                // needs those cells picked before saving.
                for (int i = cj_count + 1; i <= sheetView.RowCount - 4; i++)
                {
                    tc_mx = new Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX_FP();
                    tc_mx = new Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX_FP
                        {
                            pzzl = sheetView.Cells[i, 1].Text
                            ,
                            pzzl_dm = (sheetView.Cells[i, 1].Tag).ToString()
                            ,
                            pzzg = (sheetView.Cells[i, 2].Value).ToString()
                            ,
                            pzhm = sheetView.Cells[i, 3].Text
                            ,
                            sphm = sheetView.Cells[i, 4].Text
                            ,
                            zsxm = sheetView.Cells[i, 5].Text
                            ,
                            zsxm_dm = (sheetView.Cells[i, 5].Tag).ToString()
                            ,
                            zspm = sheetView.Cells[i, 6].Text
                            ,
                            zspm_dm = (sheetView.Cells[i, 6].Tag).ToString()
                            ,
                            se = sheetView.Cells[i, 8].Text
                                
                        };
                    fpSpread1.StopCellEditing();
                    lst_tcmx.Add(tc_mx);

                }

                List<Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX_HF> lst_tcnrxx_hw = new List<TS_WCJYHX_HF>();
                Pelbevio.eTax.TaxManagement.Model.TS_WCJYHX_HF tc_nrxx_hw;
                // One goods record is built per goods row, including the hwuuid that the Shown
                // handler placed in column 7.
                for (int i = 4; i <= cj_count - 1; i++)
                {
                    tc_nrxx_hw = new TS_WCJYHX_HF();
                    tc_nrxx_hw = new TS_WCJYHX_HF
                    {
                        mc = sheetView.Cells[i, 1].Text,
                        sl = sheetView.Cells[i, 2].Text,
                        yjje = sheetView.Cells[i, 3].Text,
                        sjht = sheetView.Cells[i, 4].Text,
                        zkje = sheetView.Cells[i, 5].Text,
                        dkje = sheetView.Cells[i, 6].Text,
                        hwuuid = sheetView.Cells[i, 7].Text,
                        ybtje = sheetView.Cells[i, 8].Text,
                    };
                    fpSpread1.StopCellEditing();
                    lst_tcnrxx_hw.Add(tc_nrxx_hw);
                }


                // The confirmation dialog receives the three lists and the upload flag and is
                // shown modally.
                OutboundBusinessConfirmForm lfrm = new OutboundBusinessConfirmForm();
                lfrm.applicationList = lst_tcnrxx;
                lfrm.invoiceList = lst_tcmx;
                lfrm.writeOffItemList = lst_tcnrxx_hw;
                lfrm.isUploadFlag = IsSubmittedFlag;
                lfrm.ShowDialog();
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends a blank receipt row through AddCertRow.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            AddCertRow();
        }

        /// <summary>
        /// Delete button handler: tries a receipt-row delete first and falls back to a goods-row
        /// delete.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int i = 0;
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView sheetView = fpSpread1.ActiveSheet;
            // A receipt row is deleted only when the active row is inside the receipt section and
            // that section has more than one row (cj_count + 1 differs from RowCount - 4).
            if (sheetView.ActiveCell.Row.Index >= (cj_count + 1) && sheetView.ActiveCell.Row.Index <= sheetView.RowCount - 4 && (cj_count + 1) != sheetView.RowCount - 4)
            {
                DeleteLinePTFPJCCX1();
                i = i + 1;
            }
            // Otherwise DeleteLinePTFPJCCX decides: it deletes a goods row or shows the
            // cannot-delete message.
            if (i == 0)
            {
                DeleteLinePTFPJCCX();
            }
        }

        #endregion

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
        }

        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends one blank goods row.
        /// </summary>
        private void tsbAddLine_hw_Click(object sender, EventArgs e)
        {
            AddGoodsRow();
        }

        /// <summary>
        /// Deletes the active goods row with the minimum-row check.
        /// </summary>
        private void tsbDeleteLine_hw_Click(object sender, EventArgs e)
        {
            DeleteLinePTFPJCCX();
        }

        private void fpSpread2_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
        }

        /// <summary>
        /// Opens a code picker when a receipt-row cell in column 1, 2, 5 or 6 is clicked. Chosen
        /// codes go into the cell Tag or Value, and names go into the cell Text. TaxVoucherCode
        /// receives the last code picked in columns 1, 5 or 6.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            location();
            CodeListForm lFrm_Comlst;
            // 完税证种类
            if (e.Column == 1 && (e.Row >= cj_count + 1 && e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
            {
                // Column 1 picks the receipt kind from the "DM_WSPZ" list.
                lFrm_Comlst = new CodeListForm("DM_WSPZ");
                if (lFrm_Comlst.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = lFrm_Comlst.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = lFrm_Comlst.CodeName.Name.ToString();
                    TaxVoucherCode = lFrm_Comlst.CodeName.Code.ToString();
                }
                // Column 2 depends on column 1, so it is cleared after every column 1 click, even
                // when the picker is cancelled.
                fpSpread1.ActiveSheet.Cells[e.Row, 2].Value = string.Empty;
            }

            // Column 2 offers only the codes allowed for the kind chosen in column 1, so nothing
            // opens while column 1 is empty.
            if (e.Column == 2 && (e.Row >= cj_count + 1 && e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
            {

                List<string> lstr = new List<string>();
                
                string lswspz = "";
                if ((fpSpread1.ActiveSheet.Cells[e.Row, 1].Text.Trim() != null) && (fpSpread1.ActiveSheet.Cells[e.Row, 1].Text.Trim() != ""))
                {
                    lswspz = (fpSpread1.ActiveSheet.Cells[e.Row, 1].Tag).ToString();
                    FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, e.Row, e.Column, "DM_WSPZ_ZG");
                    string filePath__2 = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\XMLDB\XML_TS_SX_ComLst.xml");
                    XmlDocument __xdoc = new XmlDocument();
                    //装载指定的XML文档
                    __xdoc.Load(filePath__2);
                    // Keeps the Code of every entry whose Type is "DM_WSPZ_ZG" and whose Code1
                    // equals the column 1 code stored in Tag.
                    foreach (XmlNode _xnode_tsxml in __xdoc.ChildNodes[1].ChildNodes)
                    {
                        if (_xnode_tsxml.Attributes["Type"].Value.Trim() == "DM_WSPZ_ZG" && _xnode_tsxml.Attributes["Code1"].Value.Trim() == lswspz)
                        {
                            lstr.Add(_xnode_tsxml.Attributes["Code"].Value.Trim());
                        }
                    }


                    frmTS_BB_ComLst_Only lFrm = new frmTS_BB_ComLst_Only(lstr);
                    lFrm.Owner = this;

                    // Cancelling the list picker empties column 2 instead of keeping its old
                    // value.
                    if (lFrm.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = lFrm.CodeName.Code.ToString().Trim();
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Value = "";
                    }
                }


            }

            // 征收项目
            if (e.Column == 5 && (e.Row >= cj_count + 1 && e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
            {
                // Column 5 picks a collection item from the "zsxm" list. Choosing one clears the
                // next column's Tag and Text, so a stale dependent choice is not kept.
                lFrm_Comlst = new CodeListForm("zsxm");
                if (lFrm_Comlst.ShowDialog() == DialogResult.OK)
                {
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = lFrm_Comlst.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = lFrm_Comlst.CodeName.Name.ToString();
                    TaxVoucherCode = lFrm_Comlst.CodeName.Code.ToString();
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column + 1].Tag = "";
                    fpSpread1.ActiveSheet.Cells[e.Row, e.Column+1].Text = "";
                }
            }  
          	
            // 征收品目
            if (e.Column == 6 && (e.Row >= cj_count + 1 && e.Row <= fpSpread1.ActiveSheet.RowCount - 4))
            {
                List<string> lstr = new List<string>();
                string lswspz = "";
                string lszsxm = "";

                // Column 6 needs a column 5 code, which filters the "DM_ZSPM_GS" list. Choosing
                // one also clears column 7 of the row.
                if ((fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.Trim() != null) && (fpSpread1.ActiveSheet.Cells[e.Row, 5].Text.Trim() != ""))
                {
                    lszsxm = (fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag).ToString();
                    lFrm_Comlst = new CodeListForm("DM_ZSPM_GS", lszsxm);
                    if (lFrm_Comlst.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = lFrm_Comlst.CodeName.Code.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = lFrm_Comlst.CodeName.Name.ToString();
                        TaxVoucherCode = lFrm_Comlst.CodeName.Code.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column+1].Tag = "";
                        fpSpread1.ActiveSheet.Cells[e.Row,e.Column+1].Text = "";
                    }
                }

            }
        }


        /// <summary>
        /// Returns the Type of the first list entry whose Code is longer than five characters and
        /// starts with the given five-character code. For example, "ABCDE" matches an entry coded
        /// "ABCDE123". The result is empty when nothing matches.
        /// </summary>
        private string Get_xmlcode(string Code)
        {
            string di_code = "";
            string zlx_code = "";
            string filePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"TaxManagement\XMLDB\XML_TS_SX_ComLst.xml");
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(filePath);
            foreach (XmlNode xnode in xdoc.ChildNodes[1].ChildNodes)
            {
                if (xnode.Attributes["Code"].Value.Trim() == "101100700")
                {
                    zlx_code = xnode.Attributes["Code"].Value.Trim().Substring(0, 5);
                }
                if (xnode.Attributes["Code"].Value.Trim().Length > 5)
                {
                    if (xnode.Attributes["Code"].Value.Trim().Substring(0, 5) == Code)
                    {
                        di_code = xnode.Attributes["Type"].Value.Trim();
                        break;
                    }
                }
            }
            return di_code;
        }

        /// <summary>
        /// Asks the remote query service whether a pending write-off item exists for this taxpayer
        /// and certificate. It returns "1" after showing a warning when one does, and "0"
        /// otherwise, including when the request fails.
        /// </summary>
        private string Dbsx()
        {
            string cls_flag = "";
            string ls_swsxdm = "0012";
            Sys_Comp lSys_Comp = PublicInfo.Sys_Comp;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The query accepts only pending rows with status '05' or '07', and its filter
            // combines the taxpayer's FxDjxh, the fixed item code and the certificate number.
            strSql.Append("select distinct a.clzt   clztdm,a.tjsj   sj,'','','','','','' from etax.sw_sx_wcjyzmhx t,etax.sw_sx_bsy a  ");
            strSql.Append("where t.djxh = a.djxh and (a.clzt = '05' or a.clzt = '07') and  ");
            // Single quotes in FxDjxh and the certificate number are doubled before being placed
            // in the text; a null FxDjxh becomes an empty string.
            strSql.Append(" t.djxh= '" + (lSys_Comp.FxDjxh ?? "").Replace("'", "''") + "' and a.swsxdm='" + ls_swsxdm + "' and wcjyhdssglzmbh ='" + OutOfAreaCertNo.Trim().Replace("'", "''") + "'  ");

            // The query text is compressed and sent like the other requests; a false Flag falls
            // through to "0".
            SxResult res = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(strSql.ToString()));
            if (res.Flag)
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(res.Value);
                XmlDocument xmlDocCom = new XmlDocument();
                xmlDocCom.XmlResolver = null;
                xmlDocCom.InnerXml = doc.InnerXml;
                XmlNode nodeMsg = SBBW_XmlOpr.GetNodeByPath(xmlDocCom, "tiripPackage/returnState/returnMessage");
                XmlElement root = doc.DocumentElement;
                // No jmbaGridlb rows means nothing is pending.
                XmlNodeList childList = root.GetElementsByTagName("jmbaGridlb");
                if (childList.Count <= 0)
                {
                }
                else
                {
                    string aa = "";
                    string bb = "";
                    string cc = "";
                    // Each row maps its "aa" status to a label: "05" gives "等待预审" and any other
                    // value gives "审批中". Its "bb" text is taken as the time. When several rows
                    // exist, the last one's values appear in the message.
                    foreach (XmlNode childList1 in childList)
                    {
                        XmlNode Xnode = (XmlNode)childList1;
                        XmlNodeList Xnodelst = ((XmlElement)Xnode).GetElementsByTagName("bb");
                        XmlNodeList Xnodelst1 = ((XmlElement)Xnode).GetElementsByTagName("aa");
                        if (Xnodelst1[0].InnerText == "05")
                        {
                            cc = "等待预审";
                        }
                        else
                        {
                            cc = "审批中";
                        }
                        aa = Xnodelst[0].InnerText;
                    }

                    // The wait form is closed here before returning "1", so the caller can stop
                    // without leaving it open.
                    MessageEx.ShowWarnMsg("系统提示：\r\n您在" + aa + "已存在【外出经营证明缴销】待办信息,当前状态【" + cc + "】");
                    WaitFormService.CloseWaitForm();
                    return cls_flag = "1";
                }
            }
            return cls_flag = "0";
        }
    }
}
