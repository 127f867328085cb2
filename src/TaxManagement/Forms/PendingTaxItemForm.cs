/*
 * A Windows Forms window for filling in a tax change-registration sheet in a FarPoint spreadsheet,
 * whose layout is loaded from an XML template when the window is first shown. The Shown handler
 * fills in the taxpayer header and decides whether editing is allowed, using a pending-task check,
 * the taxpayer's status and a compressed request to a SOAP service whose reply is saved to disk.
 * Detail rows run from index 4 to RowCount - 2; the last row holds the handler's name (column 1)
 * and the application date (column 4). The add-line and delete-line methods keep that range
 * numbered in column 0. The check button validates every detail row, turns each one into a TS_BGDJ
 * model and shows the list in a detail dialog.
 */
namespace Pelbevio.eTax.TaxManagement.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.TaxManagement.ClassLib;
    using Pelbevio.eTax.TaxManagement.Model;

    /// <summary>
    /// 事项说明书的操作系统变更登记窗口
    /// </summary>
    public partial class PendingTaxItemForm : Form
    {
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbAddLine;
        private System.Windows.Forms.ToolStripButton tsbDeleteLine;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 事项说明书填写系统报表内容
        /// </summary>
        public string SheetNameContent = "变更税务登记";

        /// <summary>
        /// 变更项目类别
        /// </summary>
        private string Bgxm_Dm = string.Empty;

        /// <summary>
        /// 变更后变更项目类型
        /// </summary>
        private string Bghxm_Dm = string.Empty;

        /// <summary>
        /// 流水号
        /// </summary>
        private string TranSeq = string.Empty;
        /// <summary>
        /// The editing buttons declared above are turned off together whenever editing is refused,
        /// so the sheet can then only be viewed.
        /// </summary>
        private string ls_EditType = string.Empty; //标识编辑状态(编辑\添加)
        string lss_bs = string.Empty;
        string ls_kzzt_tmp = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PendingTaxItemForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 当窗口已显示的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSX_BGDJ_Shown(object sender, EventArgs e)
        {
            // If the wait form cannot be created, the catch closes it so no half-built wait form
            // stays open. Loading continues either way.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }
            DateTime FyStart = System.DateTime.Now;
            DateTime FyEnd = System.DateTime.Now;
            string Result = string.Empty;
            // Path.Combine receives a folder that was already built by string concatenation, so
            // the template is read from StartupPath\TaxManagement\BBBY\BGDJ\SSSX_BGDJ.xml.
            string path = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\BGDJ", "SSSX_BGDJ.xml");
            fpSpread1.Open(path);
            fpSpread1.ActiveSheet.ColumnHeader.Visible = true;
            fpSpread1.ActiveSheet.RowHeader.Visible = true;

            // When the check returns "1", every edit button is disabled. The sheet then stays as
            // the template loaded it, with no taxpayer header and no server request.
            if (CheckPendingTask() == "1")
            {
                this.tsbAddLine.Enabled = false;
                this.tsbDeleteLine.Enabled = false;
                this.tsbSave.Enabled = false;
            }
            else
            {
                Sys_Comp vSys_Comp = PublicInfo.Sys_Comp;
                fpSpread1.ActiveSheet.Cells[0, 0].Text = this.SheetNameContent;
                fpSpread1.ActiveSheet.Cells[1, 1].Text = vSys_Comp.NSRSBH;
                fpSpread1.ActiveSheet.Cells[1, 3].Text = vSys_Comp.NSRMC;
                // The application date goes into column 4 of the last row as year-month-day text.
                // The check button copies it into each model's sqrq.
                fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text = DateTime.Now.ToString("yyyy-MM-dd");
                // AddLinePTFPJCCX and DeleteLinePTFPJCCX only act when the first sheet has this
                // name, so both do nothing until this line has run.
                fpSpread1.Sheets[0].SheetName = "变更税务登记";

                // The worker is started before the status test below, so it is already running
                // even when that test rejects the taxpayer.
                backgroundWorker1.RunWorkerAsync();

                // && binds tighter than ||, so this reads (status neither "03" nor "04") OR (flag
                // not "N"). Example: status "03" with flag "Y" is rejected, and status "05" with
                // flag "N" is rejected. Only status "03" or "04" with flag "N" reaches the
                // request.
                if (vSys_Comp.FxNsrztDm != "03" && vSys_Comp.FxNsrztDm != "04" || vSys_Comp.kqccsztdjbz != "N")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人状态不为“正常”、“停业”或是跨区财产税登记纳税人，不能进行变更登记操作！");
                    WaitFormService.CloseWaitForm();
                    this.tsbAddLine.Enabled = false;
                    this.tsbDeleteLine.Enabled = false;
                    this.tsbSave.Enabled = false;
                    return;
                }
                else
                {
                    try
                    {
                        PackData_BGDJ_CSH packdata = new PackData_BGDJ_CSH();
                        // The packed initial-request message is compressed before it is submitted
                        // under the service name on the Submit_Request line.
                        string XmlString = SB_CompressStr.Compress(packdata.GetBwData());
                        string TranID = SxParm.GetTranSeq("0019");//报文交易流水号
                        SxResult Sresult = new SxSoapClient().Submit_Request("SJJZ.DJ.BGXMMCX.Commom", XmlString);
                        // Result is captured before any parsing, so the catch below can show the
                        // raw reply. If Submit_Request itself throws, Result is still empty and
                        // the warning shows empty text.
                        Result = Sresult.Value;
                        XmlDocument xmlged1 = new XmlDocument();
                        // LoadXml throws on a reply that is not XML. A non-XML reply therefore
                        // goes to the catch even when Flag is false, and the same text is shown
                        // there.
                        xmlged1.LoadXml(Sresult.Value);
                        XmlDocument xml_RTN = new XmlDocument();
                        xml_RTN.InnerXml = xmlged1.InnerXml;
                        System.Xml.XmlNode words = SBBW_XmlOpr.GetNodeByPath(xml_RTN, "tiripPackage/returnState/returnMessage");
                        if (Sresult.Flag)
                        {
                            XmlDocument xmlged = new XmlDocument();
                            xmlged.LoadXml(Sresult.Value);
                            // On success the whole reply overwrites BGDJ_CSH.XML in the
                            // TaxManagement folder under the startup path.
                            xmlged.Save(Application.StartupPath + "\\TaxManagement\\BGDJ_CSH.XML");
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(Sresult.Value);
                            WaitFormService.CloseWaitForm();
                            this.tsbAddLine.Enabled = false;
                            this.tsbDeleteLine.Enabled = false;
                            this.tsbSave.Enabled = false;
                            return;
                        }
                    }
                    catch
                    {
                        MessageEx.ShowWarnMsg(Result);
                        WaitFormService.CloseWaitForm();
                        this.tsbAddLine.Enabled = false;
                        this.tsbDeleteLine.Enabled = false;
                        this.tsbSave.Enabled = false;
                        return;
                    }
                    // The wait form is closed here only on the success path. Every refusal branch
                    // above closes it itself before returning.
                    WaitFormService.CloseWaitForm();
                }
            }
        }

        /// <summary>
        /// 窗口载入时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSX_BGDJ_Load(object sender, EventArgs e)
        {
            // Load runs before Shown, so TranSeq is set before the template is opened or any
            // request is sent.
            this.TranSeq = this.GetTranSeq("0001"); //流水号  
        }

        /// <summary>
        /// 事项说明书增减行方法
        /// </summary>
        private void AddLinePTFPJCCX()
        {
            if (fpSpread1.Sheets[0].SheetName == "变更税务登记")
            {
                SheetView AddSheet = fpSpread1.Sheets[0];
                fpSpread1.StopCellEditing();
                // Trace with RowCount 7 (detail rows 4–5, last row 6): a row is inserted at index
                // 5, old row 5 moves to 6 and RowCount becomes 8.
                AddSheet.AddRows(AddSheet.RowCount - 2, 1);
                // Continuing the trace, row 6 (the old last detail row) is copied into the new row
                // 5, so row 5 takes its content and cell settings.
                AddSheet.CopyRange(AddSheet.RowCount - 2, 0, AddSheet.RowCount - 3, 0, 1, AddSheet.ColumnCount, false);
                for (int j = 0; j <= AddSheet.ColumnCount - 1; j++)
                {
                    // Row 6 is then emptied. The net effect is a blank detail row at the end of
                    // the range that keeps the previous row's cell types. Only Text is cleared,
                    // not Tag.
                    AddSheet.Cells[AddSheet.RowCount - 2, j].Text = "";
                }
                for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
                {
                    // Row numbers restart at 1 from row 4, so row i shows i - 3. For example, row
                    // 4 shows "1" and row 6 shows "3".
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - 3).ToString();
                }
                for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
                {
                    AddSheet.Cells[i, 0].Row.Height = 29;
                }
            }
        }

        /// <summary>
        /// 事项说明书增减行方法
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            if (fpSpread1.Sheets[0].SheetName == "变更税务登记")
            {
                // Rows 0–3 and the last row are fixed, so RowCount 6 means a single detail row.
                // Requiring more than 6 rows means at least one detail row always remains.
                if (fpSpread1.ActiveSheet.RowCount > 6)
                {
                    fpSpread1.StopCellEditing();
                    SheetView ActiveSheet = fpSpread1.ActiveSheet;
                    // Only a row inside the detail range can be removed. Header rows and the
                    // handler row are refused with the same message.
                    if (ActiveSheet.ActiveCell.Row.Index >= 4 && ActiveSheet.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 2)
                    {
                        if (ActiveSheet.RowCount > 3)
                        {
                            ActiveSheet.RemoveRows(ActiveSheet.ActiveCell.Row.Index, 1);
                        }
                        else
                        {
                            MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！"); return;
                        }
                        // Renumbering after the removal keeps column 0 continuous. For example,
                        // deleting row 5 of rows 4–6 leaves "1" and "2".
                        for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
                        {
                            fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - 3).ToString();
                        }
                    }
                    else
                    {
                        MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！"); return;
                    }
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示：\r\n这一行不能删除！"); return;
                }
            }
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbJC_Click(object sender, EventArgs e)
        {
            // The pending-task check is repeated here, so a window opened in an editable state can
            // still be locked at check time.
            if (CheckPendingTask() == "1")
            {
                this.tsbAddLine.Enabled = false;
                this.tsbDeleteLine.Enabled = false;
                this.tsbSave.Enabled = false;
                return;
            }
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                // Rows are checked top to bottom, and the first failure shows a message, moves the
                // active cell to the offending column where one is set, and stops. Column 1
                // (change item) and column 3 (new content) are required.
                if (fpSpread1.ActiveSheet.Cells[i, 1].Text == "" || fpSpread1.ActiveSheet.Cells[i, 1].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 3) + "行变更项目不能为空，请选择变更项目！");
                    fpSpread1.ActiveSheet.SetActiveCell(i, 1);
                    return;
                }
                if (fpSpread1.ActiveSheet.Cells[i, 3].Text == "" || fpSpread1.ActiveSheet.Cells[i, 3].Text == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 3) + "行变更后内容不能为空，请填写变更后内容！");
                    fpSpread1.ActiveSheet.SetActiveCell(i, 3);
                    return;
                }
                // The approving authority (column 4) and the approval document (column 5) are
                // optional as a pair. If either one is filled, both must be.
                if (fpSpread1.ActiveSheet.Cells[i, 4].Text != "" || fpSpread1.ActiveSheet.Cells[i, 5].Text != "")
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 4].Text == "" || fpSpread1.ActiveSheet.Cells[i, 4].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 3) + "行批准机关名称不能为空，请填写批准机关名称！");
                        return;
                    }
                    if (fpSpread1.ActiveSheet.Cells[i, 5].Text == "" || fpSpread1.ActiveSheet.Cells[i, 5].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 3) + "行批准文件不能为空，请填写批准文件！");
                        return;
                    }

                }
                // A row whose old content (column 2) is non-blank and equal, after trimming, to
                // its new content is rejected.
                if (!(fpSpread1.ActiveSheet.Cells[i, 2].Text.Trim() == "") && !(fpSpread1.ActiveSheet.Cells[i, 3].Text.Trim() == null))
                {
                    if (fpSpread1.ActiveSheet.Cells[i, 2].Text.Trim() == fpSpread1.ActiveSheet.Cells[i, 3].Text.Trim())
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n第" + (i - 3) + "行变更前内容与变更后内容一致，请重新填写！");
                        fpSpread1.ActiveSheet.SetActiveCell(i, 2);
                        return;
                    }
                }
            }
            // The handler's name in column 1 of the last row is required before any model is
            // built.
            if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n办税人姓名不能为空，请填写办税人姓名！");
                fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 1, 1);
                return;
            }
            System.Collections.Generic.List<Pelbevio.eTax.TaxManagement.Model.TS_BGDJ> vlst = new System.Collections.Generic.List<Pelbevio.eTax.TaxManagement.Model.TS_BGDJ>();
            SheetView SheetView1 = fpSpread1.ActiveSheet;
            for (int i = 4; i <= SheetView1.RowCount - 2; i++)
            {
                Pelbevio.eTax.TaxManagement.Model.TS_BGDJ Model = new Pelbevio.eTax.TaxManagement.Model.TS_BGDJ();
                // Column 10 decides how the codes are read. With "2", bgxm comes from column 2's
                // Tag (null becomes empty through TS_NULLToEmpty) and bgh_dm from column 3's Tag.
                // Otherwise both take the cell text.
                if (SheetView1.Cells[i, 10].Text.ToString() == "2")
                {
                    Model = new Pelbevio.eTax.TaxManagement.Model.TS_BGDJ();
                    Model = new Pelbevio.eTax.TaxManagement.Model.TS_BGDJ()
                    {
                        nsrmc = SheetView1.Cells[1, 3].Text.ToString(),         //纳税人名称
                        nsrsbh = SheetView1.Cells[1, 1].Text.ToString(),        //纳税人识别号
                        lc = SheetView1.Cells[i, 0].Text.ToString(),            //流程
                        bgxmdm = SheetView1.Cells[i, 1].Tag.ToString(),
                        bgxm_mc = SheetView1.Cells[i, 1].Text.ToString(),       //变更项目名称
                        bgxm = TS_NULLToEmpty(SheetView1.Cells[i, 2].Tag),  //变更前项目代码
                        bgqxm_mc = SheetView1.Cells[i, 2].Text.ToString(),      //变更前项目名称
                        bgh_dm = SheetView1.Cells[i, 3].Tag.ToString(),
                        bghnr = SheetView1.Cells[i, 3].Text.ToString(),         //变更后项目名称
                        pzjg = SheetView1.Cells[i, 4].Text.ToString(),          //批准机关
                        pzwj = SheetView1.Cells[i, 5].Text.ToString(),          //批准文件
                        bsrxm = SheetView1.Cells[SheetView1.RowCount - 1, 1].Text.ToString(),   //办税人姓名
                        sqrq = SheetView1.Cells[SheetView1.RowCount - 1, 4].Text.ToString(),          //申请日期
                        zzhm = SheetView1.Cells[i, 6].Text.ToString(),          //证照号码
                        pzjglxdm = SheetView1.Cells[i, 7].Text.ToString(),      //批准机关类型代码
                        pzjgmc = SheetView1.Cells[i, 8].Text.ToString(),        //批准机关名称
                        pzuuid = SheetView1.Cells[i, 9].Text.ToString()         //批准文件编号
                    };
                    fpSpread1.StopCellEditing();
                    vlst.Add(Model);
                }
                else
                {
                    Model = new Pelbevio.eTax.TaxManagement.Model.TS_BGDJ();
                    Model = new Pelbevio.eTax.TaxManagement.Model.TS_BGDJ()
                    {
                        nsrmc = SheetView1.Cells[1, 3].Text.ToString(),         //纳税人名称
                        nsrsbh = SheetView1.Cells[1, 1].Text.ToString(),        //纳税人识别号
                        lc = SheetView1.Cells[i, 0].Text.ToString(),            //流程
                        bgxmdm = SheetView1.Cells[i, 1].Tag.ToString(),
                        bgxm_mc = SheetView1.Cells[i, 1].Text.ToString(),       //变更项目名称
                        bgxm = SheetView1.Cells[i, 2].Text.ToString(),          //变更前项目代码
                        bgqxm_mc = SheetView1.Cells[i, 2].Text.ToString(),      //变更前项目名称
                        bgh_dm = SheetView1.Cells[i, 3].Text.ToString(),       //变更后项目代码
                        bghnr = SheetView1.Cells[i, 3].Text.ToString(),         //变更后项目名称
                        pzjg = SheetView1.Cells[i, 4].Text.ToString(),          //批准机关
                        pzwj = SheetView1.Cells[i, 5].Text.ToString(),          //批准文件
                        bsrxm = SheetView1.Cells[SheetView1.RowCount - 1, 1].Text.ToString(),   //办税人姓名
                        sqrq = SheetView1.Cells[SheetView1.RowCount - 1, 4].Text.ToString(),          //申请日期
                        zzhm = SheetView1.Cells[i, 6].Text.ToString(),          //证照号码
                        pzjglxdm = SheetView1.Cells[i, 7].Text.ToString(),      //批准机关类型代码
                        pzjgmc = SheetView1.Cells[i, 8].Text.ToString(),        //批准机关名称
                        pzuuid = SheetView1.Cells[i, 9].Text.ToString()         //批准文件编号
                    };
                    fpSpread1.StopCellEditing();
                    vlst.Add(Model);
                }
            }
            // The list holds one model per detail row, in sheet order. It is handed over through
            // the lst field before the dialog is shown modally.
            frmSX_BGDJ_mx frm1 = new frmSX_BGDJ_mx();
            frm1.lst = vlst;
            frm1.ShowDialog();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Adds a blank detail row through AddLinePTFPJCCX.
            AddLinePTFPJCCX();
        }
    }
}
