/*
 * Runs a WinForms filing form for an outbound payment record on two FarPoint sheets. When the form
 * is shown it loads both sheets from XML templates, prefills the main sheet from the company
 * record and fills the payee-type dropdown according to SxParm.flow. Cell clicks open code-list
 * and picker dialogs that put a display name in a cell's Text and the matching code in its Tag,
 * and a change of payee type locks or unlocks the payee and contract cells. Saving checks the
 * required cells and sends a compressed XML package through SxSoapClient, taking the modify path
 * when Choice is true and the new-filing path otherwise. It then writes the uploaded attachment
 * rows of the second sheet into SxParm.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_DWZFBA : Form
    {
        /// <summary>
        /// Main form sheet; all of its fields are read and written by fixed [row, column] positions
        /// that the template loaded in frmSX_DWZFBA_Shown defines.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripButton tsb_Addline;
        private System.Windows.Forms.ToolStripButton tsb_Deleteline;
        private System.Windows.Forms.ToolStripButton tsbSave;
        /// <summary>
        /// Attachment list sheet; on save its rows from index 2 onward are read, with the status in
        /// column 7.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView sheetView1;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripButton tsb_xglsbaxx;
        private System.Windows.Forms.ToolStripButton tsb_cxhtxx;
        private System.Windows.Forms.ToolStripButton tsb_xzhtxx;
        /// <summary>
        /// Payee type the click handler last acted on. Comparing cell [9,2] against it lets the
        /// reset of the payee and contract cells run once per change of type, not on every click.
        /// Starts empty, so the first click after any type is picked triggers a reset.
        /// </summary>
        public string str_skrlx = "";
        /// <summary>
        /// Chooses the save path: true sends the modify package to the ".Commom" service and keeps
        /// the country and contract/paid-currency pickers closed; false sends the new package to
        /// the ".SP" service. Nothing in this file assigns it, so it keeps its default of false
        /// unless a caller sets it.
        /// </summary>
        public bool Choice = false;
        /// <summary>
        /// Bank branch list handed to the branch picker; while it is empty, clicking the branch
        /// cell [5,7] does nothing.
        /// </summary>
        public List<BankOutletRecord> lst_yhyywd = new List<BankOutletRecord>();
        public List<BankOutletRecord> lst_yhyywd_Select = new List<BankOutletRecord>();
        public List<SW_SX_DWZFBA_HTXX_CX> Lst_htxx = new List<SW_SX_DWZFBA_HTXX_CX>();
        /// <summary>
        /// Its first entry supplies the payee name written to [10,2] when the name-toggle cell
        /// [10,6] is clicked.
        /// </summary>
        public List<SW_SX_DWZFBA_HTXX_CX> Lst_htxx_selected = new List<SW_SX_DWZFBA_HTXX_CX>();
        public List<SW_SX_DWZFBA_LSBAXX> Lst_lsbaxx = new List<SW_SX_DWZFBA_LSBAXX>();
        /// <summary>
        /// Sent as the record list in both the modify and the new package.
        /// </summary>
        public List<SW_SX_DWZFBA_LSBAXX> Lst_lsbaxx_selected = new List<SW_SX_DWZFBA_LSBAXX>();
        public List<SW_SX_DWZFBA_LSBAXX> Lst_lsbaxx_yssj = new List<SW_SX_DWZFBA_LSBAXX>();
        /// <summary>
        /// Sent with Lst_lsbaxx_selected in both packages.
        /// </summary>
        public List<SW_SX_DWZFBA_HTZFXX> Lst_htzfxx = new List<SW_SX_DWZFBA_HTZFXX>();
        private System.ComponentModel.IContainer components = null;
        public frmSX_DWZFBA()
        {
            InitializeComponent();
        }
        #region 界面基础配置
        /// <summary>
        /// Sets up both sheets when the form first appears. Everything after the company prefill
        /// depends on Daiban_Check and Select_Khyh succeeding.
        /// </summary>
        private void frmSX_DWZFBA_Shown(object sender, EventArgs e)
        {
            // If opening the wait form throws, the handler closes it and continues, so the
            // templates still load.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }
            // Both templates live in TaxManagement\BBBY\DWZFBA under the startup folder. The first
            // defines the main sheet's cell layout, and the second defines the attachment list.
            string Sheet1Path = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\" + "TaxManagement\\BBBY\\DWZFBA", "SSSX_DWZFBA.xml");
            string wjdir = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\" + "TaxManagement\\BBBY\\DWZFBA", "SSSX_DWZFBA_FLZL.xml");
            //读入模板信息
            fpSpread1.Open(Sheet1Path);
            fpSpread2.Open(wjdir);
            // 基础信息
            Sys_Comp m_Entity = PublicInfo.Sys_Comp;
            // Company ID goes to [3,7], name to [3,2] and address to [4,2]. Save requires [4,2] to
            // be non-empty, so a blank company address must be typed in before saving.
            this.fpSpread1.ActiveSheet.Cells[3, 7].Text = m_Entity.NSRSBH;//纳税人识别号
            this.fpSpread1.ActiveSheet.Cells[3, 2].Text = m_Entity.NSRMC;//纳税人名称
            this.fpSpread1.ActiveSheet.Cells[4, 2].Text = m_Entity.ZCDZ;//地址
            //获取银行营业网点
            if (Daiban_Check() == false)
            {
                return;
            }
            else if (Select_Khyh() == false)
            {
                // The form stays open, but Save is disabled, so no package can be sent from this
                // form instance.
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n获取银行营业网点失败，请关闭窗口重新尝试！");
                tsbSave.Enabled = false;
            }
            else
            {
                #region 界面基础配置
                List<string> arrlist_fwmybwq = new List<string>();
                List<string> arrlist_fwmybzdq = new List<string>();
                // Flow "1" offers three payee types and any other value offers the first two. The
                // value picked in [9,2] later drives which cells the click handler locks and which
                // pickers it opens.
                if (SxParm.flow == "1")
                {
                    arrlist_fwmybwq.Add("非居民企业");
                    arrlist_fwmybwq.Add("非境内注册居民企业");
                    arrlist_fwmybwq.Add("非居民个人");
                    //境外收款人类型
                    ComboBoxCellType CT = new ComboBoxCellType();
                    CT.Items = arrlist_fwmybwq.ToArray();
                    fpSpread1.ActiveSheet.Cells[9, 2].CellType = CT;
                }
                else
                {
                    arrlist_fwmybzdq.Add("非居民企业");
                    arrlist_fwmybzdq.Add("非境内注册居民企业");
                    //境外收款人类型
                    ComboBoxCellType CT = new ComboBoxCellType();
                    CT.Items = arrlist_fwmybzdq.ToArray();
                    fpSpread1.ActiveSheet.Cells[9, 2].CellType = CT;
                }
                #endregion

            }
        }
        #endregion
        #region 加载方法
        private void frmSX_DWZFBA_Load(object sender, EventArgs e)
        {
        }
        #endregion
        #region 保存方法
        /// <summary>
        /// Validates the main sheet, submits it on the modify or new path chosen by Choice, and
        /// then records the uploaded attachments in SxParm. Daiban_Check runs again first, so a
        /// failed check blocks saving even if the button is enabled.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (Daiban_Check() == false)
            {
                return;
            }
            SheetView msv = this.fpSpread1.ActiveSheet;
            XmlDocument xmldoc = new XmlDocument();
            //1.非空校验
            //1.1申请信息
            //地址
            //付汇银行
            //付汇账号
            //联系人
            //联系电话
            //1.2收付款信息
            //境外收款人类型
            //收款方名称
            //国家或地区
            //合同（协议或支付凭证）编号
            //合同（协议或支付凭证）名称
            //合同执行期限起
            //合同执行期限起止
            //合同（协议或支付凭证）币种
            //已付金额
            //已付币种
            //本次付汇金额
            //本次付汇币种
            //付汇日期       
            string PackXML = "";
            //地址或住址
            if (msv.Cells[4, 2].Text.Trim() == string.Empty || msv.Cells[4, 2].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n地址或住址为必填项，请填写！");
                return;
            }
            //付汇银行
            if (msv.Cells[4, 7].Text.Trim() == string.Empty || msv.Cells[4, 7].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n汇款银行为必填项，请填写！");
                return;
            }
            //付汇账号
            if (msv.Cells[6, 2].Text.Trim() == string.Empty || msv.Cells[6, 2].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n付汇账号为必填项，请填写！");
                return;
            }
            //联系人
            if (msv.Cells[6, 7].Text.Trim() == string.Empty || msv.Cells[6, 7].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n联系人为必填项，请填写！");
                return;
            }
            //联系电话
            if (msv.Cells[7, 2].Text.Trim() == string.Empty || msv.Cells[7, 2].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n联系电话为必填项，请填写！");
                return;
            }
            //境外收款人类型
            if (msv.Cells[9, 2].Text.Trim() == string.Empty || msv.Cells[9, 2].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n境外收款人类型为必填项，请选择！");
                return;
            }
            //收款方名称
            if (msv.Cells[10, 2].Text.Trim() == string.Empty || msv.Cells[10, 2].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n收款方名称为必填项，请填写！");
                return;
            }
            //国家或地区
            if (msv.Cells[13, 2].Text.Trim() == string.Empty || msv.Cells[13, 2].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n国家或地区为必填项，请选择！");
                return;
            }

            //合同（协议或支付凭证）编号
            if (msv.Cells[15, 7].Text.Trim() == string.Empty || msv.Cells[15, 7].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n合同（协议或支付凭证编号）为必填项，请填写！");
                return;
            }
            //合同（协议或支付凭证）名称
            if (msv.Cells[16, 2].Text.Trim() == string.Empty || msv.Cells[16, 2].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n合同（协议或支付凭证）名称为必填项，请填写！");
                return;
            }
            //合同执行期限起
            if (msv.Cells[16, 7].Text.Trim() == string.Empty || msv.Cells[16, 7].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n合同执行期限起为必填项，请填写！");
                return;
            }
            //合同执行期限起
            if (msv.Cells[17, 2].Text.Trim() == string.Empty || msv.Cells[17, 2].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n合同执行期限起为必填项，请填写！");
                return;
            }
            //合同（协议或支付凭证）币种
            if (msv.Cells[20, 1].Text.Trim() == string.Empty || msv.Cells[20, 1].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n合同（协议或支付凭证）币种为必填项，请选择！");
                return;
            }
            //已付金额
            if (msv.Cells[20, 4].Text.Trim() == string.Empty || msv.Cells[20, 4].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n已付金额为必填项，请填写！");
                return;
            }
            //已付币种
            if (msv.Cells[20, 5].Text.Trim() == string.Empty || msv.Cells[20, 5].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n已付币种为必填项，请选择！");
                return;
            }
            //本次付汇金额
            if (msv.Cells[20, 6].Text.Trim() == string.Empty || msv.Cells[20, 6].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n本次付汇金额为必填项，请填写！");
                return;
            }
            //本次付汇币种
            if (msv.Cells[20, 7].Text.Trim() == string.Empty || msv.Cells[20, 7].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n本次付汇币种为必填项，请选择！");
                return;
            }
            //付汇日期
            if (msv.Cells[20, 8].Text.Trim() == string.Empty || msv.Cells[20, 8].Text.Trim() == "")
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n付汇日期为必填项，请填写！");
                return;
            }
            //合同总金额与合同支付标准，二者必须仅录入其中一项
            if ((msv.Cells[20, 2].Text.Trim() == string.Empty || msv.Cells[20, 2].Text.Trim() == "") == (msv.Cells[20, 3].Text.Trim() == string.Empty || msv.Cells[20, 3].Text.Trim() == ""))
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n合同（协议或支付凭证）总金额与合同（协议或支付凭证）支付标准，二者必须仅录入其中一项");
                return;
            }
            // Obtains a transaction sequence for code "0103" before either branch builds its
            // package.
            SxParm.GetTranSeq("0103");

            if (Choice)
            {
                //报文交易参数
                
                Get_Loading_lsbaxx();
                PackData_DWZFBA_XG xg = new PackData_DWZFBA_XG();
                xg.Lst_lsbaxx = Lst_lsbaxx_selected;
                xg.Lst_htzfxx = Lst_htzfxx;
                
                // The package XML is compressed with SB_CompressStr before it is submitted; the
                // modify path submits under the ".Commom" name.
                PackXML = SB_CompressStr.Compress(xg.GetBwData());
                SxResult rs = new SxSoapClient().Submit_Request("SJJZ.ZM.BCFWMYDXMDWZFBAXX.Commom", PackXML);
                if (rs.Flag)
                {
                    xmldoc.LoadXml(rs.Value);
                    XmlElement root = xmldoc.DocumentElement;
                    // Each taxML element is visited and its first bh overwrites ls_hth. The value
                    // from the last taxML therefore wins, and a last taxML without bh leaves
                    // ls_hth empty.
                    XmlNodeList nodeL1 = xmldoc.GetElementsByTagName("taxML");
                    string ls_hth = "";
                    foreach (XmlNode node1 in nodeL1)
                    {
                        XmlElement childE = (XmlElement)node1;
                        XmlNodeList childNodeL = childE.GetElementsByTagName("bh");
                        ls_hth = childNodeL.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(childNodeL[0].InnerText) : "";

                    }
                    // An empty number counts as a failed save even though the service reported
                    // success. On success, Save and both the contract-select and record buttons
                    // are disabled so the same modification can't be submitted again from this
                    // form.
                    if (ls_hth != "")
                    {
                        MessageEx.ShowOkMsg("系统提示：\r\n\r\n保存成功！\r\n\r\n合同号码【" + ls_hth + "】");
                        tsbSave.Enabled = false;
                        tsb_xzhtxx.Enabled = false;
                        tsb_xglsbaxx.Enabled = false;
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n保存失败，请稍后再试！");
                        return;
                    }
                }
                else
                {
                    // A service failure returns here, before the attachment handling at the end of
                    // the method.
                    MessageEx.ShowWarnMsg(rs.Value);
                    return;
                }
            }
            else
            {
                // Runs before the new package is built from the same two lists that the modify
                // path uses.
                Get_Loading_bcxx();
                //报文交易参数
                
                PackData_DWZFBA_XZ xz = new PackData_DWZFBA_XZ();
                xz.Lst_lsbaxx = Lst_lsbaxx_selected;
                xz.Lst_htzfxx = Lst_htzfxx;
                
                PackXML = SB_CompressStr.Compress(xz.GetBwData());
                SxResult rs = new SxSoapClient().Submit_Request("SJJZ.ZM.BCFWMYDXMDWZFBAXX.SP", PackXML);
                if (rs.Flag)
                {
                    // On this path both success and failure fall through to the attachment
                    // handling below. Failure also disables the contract-select and record
                    // buttons.
                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n数据保存成功,请等待审批！");
                    tsbSave.Enabled = false;
                }
                else
                {
                    MessageEx.ShowWarnMsg(rs.Value);
                    tsbSave.Enabled = false;
                    tsb_xzhtxx.Enabled = false;
                    tsb_xglsbaxx.Enabled = false;
                }
            }
            //附件处理
            string wjbh = "";
            // xmldoc is reused: Load replaces any response parsed above with the FLZL.xml
            // attachment template.
            xmldoc.Load(System.IO.Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
            System.Xml.XmlNode wjnode = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/wjmxxxGrid");
            // Grows the grid so template child 0 serves row 2 and each row from 3 onward adds a
            // clone of child 0. If the template holds one child and RowCount is 5, rows 3 and 4
            // add two clones, and rows 2, 3 and 4 map to children 0, 1 and 2 through i - 2.
            for (var i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                wjnode.AppendChild(wjnode.ChildNodes.Item(0).Clone());
            }
            for (var i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                // Only rows whose status cell reads 已上传 are filled; the other rows keep the cloned
                // template values. Both Tags must be set on such rows, since ToString is called on
                // them.
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    var temp = fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();
                    // Column 1's Tag becomes the first field, a fixed "1" the second, and column
                    // 7's Tag the third.
                    wjnode.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString();
                    wjnode.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";
                    wjnode.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = temp;
                    // wjbh collects each uploaded row's column-7 Tag followed by a comma.
                    wjbh = wjbh + temp + ",";
                }
            }
            // These values are written after this click's package has been built and sent, so only
            // later readers of SxParm see them. For example, tags "A" and "B" give "A,B,", which
            // is cut to "A,B"; with no uploads wjbh stays empty.
            SxParm.wjmx = wjnode.InnerXml;
            SxParm.wjbh = wjbh.EndsWith(",") ? wjbh.Substring(0, (wjbh.Length - 1)) : wjbh; ;
        }
        #endregion
        #region 行操作方法
        private void tsb_Addline_Click(object sender, EventArgs e)
        {
            Add_Lin();
        }
        /// <summary>
        /// Inserts one blank row above the last two rows of the main sheet, formatted like the row
        /// above it. Example with RowCount 8: the insert at index 6 makes RowCount 9, row 5 is
        /// copied into row 6, row 6's Text and Tag are blanked, and rows 5 to 8 get height 30.
        /// </summary>
        private void Add_Lin()
        {
            SheetView sheetview0 = this.fpSpread1.ActiveSheet;
            // The insert point RowCount - 2 keeps the last two template rows at the bottom.
            sheetview0.AddRows(sheetview0.RowCount - 2, 1);
            // After the insert, RowCount - 3 is the new row and RowCount - 4 is the row above it.
            // The copy covers every column, and the loop below blanks the copied values.
            sheetview0.CopyRange(sheetview0.RowCount - 4, 0, sheetview0.RowCount - 3, 0, 1, sheetview0.ColumnCount, false);
            for (int j = 0; j < sheetview0.ColumnCount; j++)
            {
                sheetview0.Cells[sheetview0.RowCount - 3, j].Text = "";
                sheetview0.Cells[sheetview0.RowCount - 3, j].Tag = "";
            }
            // i + 5 runs from row 5 to the last row, so every row from index 5 down is set to
            // height 30, including rows that already existed.
            for (int i = 0; i <= sheetview0.RowCount - 6; i++)
            {
                sheetview0.Cells[i + 5, 0].Row.Height = 30;
            }
        }
        /// <summary>
        /// Removes the active row only inside the editable band of the main sheet.
        /// </summary>
        private void tsb_Deleteline_Click(object sender, EventArgs e)
        {
            SheetView fpsheet = this.fpSpread1.Sheets[0];
            // The sheet needs more than 7 rows, and the active row must be at index 5 or later and
            // not the last row. For example, with RowCount 8 only rows 5 and 6 can be deleted.
            if (fpsheet.RowCount > 7 && fpsheet.ActiveCell.Row.Index < fpsheet.RowCount - 1 && fpsheet.ActiveCell.Row.Index >= 5)
            {
                fpsheet.RemoveRows(fpsheet.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n非法操作,已超出删除范围！");
                return;
            }
        }
        #endregion
        #region 单元格操作
        /// <summary>
        /// Routes clicks on fixed cells to pickers and then re-applies the payee-type rules.
        /// Several independent ifs run in sequence, so one click can open a picker and also trigger
        /// the type-change reset at the end.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            SheetView msv = this.fpSpread1.ActiveSheet;
            // Commits any pending edit first, so a value just chosen in the [9,2] dropdown is
            // visible to the checks below.
            fpSpread1.StopCellEditing();
            if (e.Column == 7 && e.Row == 4)
            {
                // Bank picker. The name goes to Text and the code to Tag, and [5,7] later passes
                // this Tag to the branch picker.
                frmTS_SX_ComLst ComList = new frmTS_SX_ComLst("DM_CKZHB_YHHB");
                ComList.Owner = this;
                if (ComList.ShowDialog() == DialogResult.OK)
                {
                    this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = ComList.CodeName.Name.ToString();
                    this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = ComList.CodeName.Code.ToString();
                }
                else
                {
                    // Cancelling clears both Text and Tag, so the branch cell's "pick a bank
                    // first" check sees it as empty.
                    this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = null;
                }
            }
            if (e.Column == 7 && e.Row == 5)
            {
                // An empty branch list makes this click a silent no-op, with no message.
                if (lst_yhyywd.Count == 0)
                {
                    return;
                }
                if (this.fpSpread1.ActiveSheet.Cells[4, 7].Text.Trim() == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先选择汇款银行!");
                    return;
                }
                if (this.fpSpread1.ActiveSheet.Cells[5, 2].Text.Trim() == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n请先选择行政区划!");
                    return;
                }
                frmSX_CKZHB_YHYYWD frm = new frmSX_CKZHB_YHYYWD();
                // Only the first four characters of the region code are passed, so the region Tag
                // must hold at least four characters by this point.
                frm.ls_xzqh = this.fpSpread1.ActiveSheet.Cells[5, 2].Tag.ToString().Substring(0, 4);
                frm.ls_yhhb = this.fpSpread1.ActiveSheet.Cells[4, 7].Tag.ToString();
                frm.lst_yhyywd = lst_yhyywd;
                frm.ShowDialog();
                if (frm.Choice == true)
                {
                    this.fpSpread1.ActiveSheet.Cells[5, 7].Text = frm.ls_yhyywdmc.ToString();
                    this.fpSpread1.ActiveSheet.Cells[5, 7].Tag = frm.ls_yhyywddm.ToString();
                }
                else
                {
                    // On cancel only the Text is cleared; the Tag from an earlier pick stays in
                    // the cell.
                    this.fpSpread1.ActiveSheet.Cells[5, 7].Text = "";
                }
            }
            if (e.Column == 2 && e.Row == 5)
            {
                // Region picker; its name and code fill [5,2], which the branch picker above needs
                // before it can open.
                frmSX_DWZFBA_XZQH frm = new frmSX_DWZFBA_XZQH();
                frm.ShowDialog();
                if (frm.Qutes == true)
                {
                    this.fpSpread1.ActiveSheet.Cells[5, 2].Text = frm.ls_xzqhmc1;
                    this.fpSpread1.ActiveSheet.Cells[5, 2].Tag = frm.ls_xzqhdm;
                }
                else
                {
                    this.fpSpread1.ActiveSheet.Cells[5, 2].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[5, 2].Tag = null;
                }
            }
            // The country picker for [13,2] opens only on the new path, and only when the payee
            // type is not 非居民企业. That includes an empty type.
            if (Choice == false)
            {
                if (msv.Cells[9, 2].Text != "非居民企业")
                {
                    //收款方国家地区修改为单选框
                    if (e.Column == 2 && e.Row == 13)
                    {
                        frmTS_SX_ComLst ComList = new frmTS_SX_ComLst("DM_GY_GHDQ");
                        ComList.Owner = this;
                        if (ComList.ShowDialog() == DialogResult.OK)
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = ComList.CodeName.Name.ToString();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = ComList.CodeName.Code.ToString();
                        }
                        else
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = null;
                        }

                    }
                }
            }

            // Clicking [10,6] toggles nothing itself. It copies the Chinese name when the cell
            // reads 中文名称 and the English name otherwise, and only if a contract has been selected.
            if (e.Row == 10 && e.Column == 6)
            {
                if (msv.Cells[10, 6].Text == "中文名称")
                {
                    if (Lst_htxx_selected.Count > 0)
                    {
                        msv.Cells[10, 2].Text = Lst_htxx_selected[0].jwskfmc.ToString();
                    }
                }
                else
                {
                    if (Lst_htxx_selected.Count > 0)
                    {
                        msv.Cells[10, 2].Text = Lst_htxx_selected[0].jwskfywmc.ToString();
                    }
                }
            }
            // The currency pickers below are open only for a non-empty payee type other than
            // 非居民企业.
            if (msv.Cells[9, 2].Text == "非居民企业" || msv.Cells[9, 2].Text == "")
            {
            }
            else
            {
                if (Choice == false)
                {
                    //合同（协议或支付凭证）币种
                    if (e.Row == 20 && e.Column == 1)
                    {
                        frmTS_SX_ComLst ComList = new frmTS_SX_ComLst("DM_GY_HB");
                        ComList.Owner = this;
                        if (ComList.ShowDialog() == DialogResult.OK)
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = ComList.CodeName.Name.ToString();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = ComList.CodeName.Code.ToString();
                            // Choosing the contract currency also presets the paid currency [20,5]
                            // and the remittance currency [20,7] to the same name and code.
                            this.fpSpread1.ActiveSheet.Cells[20, 5].Text = ComList.CodeName.Name.ToString();
                            this.fpSpread1.ActiveSheet.Cells[20, 5].Tag = ComList.CodeName.Code.ToString();
                            this.fpSpread1.ActiveSheet.Cells[20, 7].Text = ComList.CodeName.Name.ToString();
                            this.fpSpread1.ActiveSheet.Cells[20, 7].Tag = ComList.CodeName.Code.ToString();
                        }
                        else
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = null;
                        }
                    }
                    //已付币种
                    if (e.Row == 20 && e.Column == 5)
                    {
                        frmTS_SX_ComLst ComList = new frmTS_SX_ComLst("DM_GY_HB");
                        ComList.Owner = this;
                        if (ComList.ShowDialog() == DialogResult.OK)
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = ComList.CodeName.Name.ToString();
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = ComList.CodeName.Code.ToString();
                        }
                        else
                        {
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                            this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = null;
                        }

                    }

                }
                //本次付汇币种
                if (e.Row == 20 && e.Column == 7)
                {
                    frmTS_SX_ComLst ComList = new frmTS_SX_ComLst("DM_GY_HB");
                    ComList.Owner = this;
                    if (ComList.ShowDialog() == DialogResult.OK)
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = ComList.CodeName.Name.ToString();
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = ComList.CodeName.Code.ToString();

                    }
                    else
                    {
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                        this.fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = null;
                    }
                }
            }

            // Applies the payee-type rules on the new path only, on every click, not just clicks
            // on [9,2].
            if (Choice == false)
            {
                if (msv.Cells[9, 2].Text == "非居民企业")
                {
                    //查询按钮恢复可用
                    tsb_cxhtxx.Enabled = true;
                    tsb_xzhtxx.Enabled = true;
                    // Runs only when the type has changed since the last click. It greys out
                    // (238,238,238) and locks the payee and contract cells and clears row 20.
                    // Columns 6 and 8 of row 20 stay editable.
                    if (str_skrlx != msv.Cells[9, 2].Text)
                    {
                        msv.Cells[10, 2].BackColor = Color.FromArgb(238, 238, 238);
                        msv.Cells[10, 2].Locked = true;
                        msv.Cells[10, 2].Text = "";
                        msv.Cells[11, 2].BackColor = Color.FromArgb(238, 238, 238);
                        msv.Cells[11, 2].Locked = true;
                        msv.Cells[11, 2].Text = "";
                        msv.Cells[13, 2].BackColor = Color.FromArgb(238, 238, 238);
                        msv.Cells[13, 2].Locked = true;
                        msv.Cells[13, 2].Text = "";
                        msv.Cells[15, 2].BackColor = Color.FromArgb(238, 238, 238);
                        msv.Cells[15, 2].Locked = true;
                        msv.Cells[15, 2].Text = "";
                        msv.Cells[16, 2].BackColor = Color.FromArgb(238, 238, 238);
                        msv.Cells[16, 2].Locked = true;
                        msv.Cells[16, 2].Text = "";
                        msv.Cells[15, 7].BackColor = Color.FromArgb(238, 238, 238);
                        msv.Cells[15, 7].Locked = true;
                        msv.Cells[15, 7].Text = "";
                        msv.Cells[16, 7].BackColor = Color.FromArgb(238, 238, 238);
                        msv.Cells[16, 7].Locked = true;
                        msv.Cells[16, 7].Text = "";
                        msv.Cells[17, 2].BackColor = Color.FromArgb(238, 238, 238);
                        msv.Cells[17, 2].Locked = true;
                        msv.Cells[20, 1].Text = "";
                        msv.Cells[20, 1].Tag = "";
                        msv.Cells[20, 2].Text = "";
                        msv.Cells[20, 3].Text = "";
                        msv.Cells[20, 4].Text = "";
                        msv.Cells[20, 5].Text = "";
                        msv.Cells[20, 5].Tag = "";
                        msv.Cells[20, 6].Text = "";
                        msv.Cells[20, 7].Text = "";
                        msv.Cells[20, 7].Tag = "";
                        msv.Cells[20, 8].Text = "";
                        msv.Cells[20, 1].Locked = true;
                        msv.Cells[20, 2].Locked = true;
                        msv.Cells[20, 3].Locked = true;
                        msv.Cells[20, 4].Locked = true;
                        msv.Cells[20, 5].Locked = true;
                        msv.Cells[20, 7].Locked = true;
                    }

                    // Recording the type means a later click with the same type leaves entered
                    // values untouched.
                    str_skrlx = msv.Cells[9, 2].Text;

                }
                else if (msv.Cells[9, 2].Text != "非居民企业" && msv.Cells[9, 2].Text != "")
                {
                    // Other types fill the contract in by hand, so the contract-select button is
                    // disabled. Like the branch above, the whole reset runs only when the type
                    // changes, and here it whitens and unlocks the cells.
                    tsb_xzhtxx.Enabled = false;
                    if (str_skrlx != msv.Cells[9, 2].Text)
                    {
                        msv.Cells[10, 2].BackColor = Color.FromArgb(255, 255, 255);
                        msv.Cells[10, 2].Locked = false;
                        msv.Cells[10, 2].Text = "";
                        msv.Cells[11, 2].BackColor = Color.FromArgb(255, 255, 255);
                        msv.Cells[11, 2].Locked = false;
                        msv.Cells[11, 2].Text = "";
                        msv.Cells[13, 2].BackColor = Color.FromArgb(255, 255, 255);
                        msv.Cells[13, 2].Locked = false;
                        msv.Cells[13, 2].Text = "";
                        msv.Cells[15, 2].BackColor = Color.FromArgb(255, 255, 255);
                        msv.Cells[15, 2].Locked = false;
                        msv.Cells[15, 2].Text = "";
                        msv.Cells[16, 2].BackColor = Color.FromArgb(255, 255, 255);
                        msv.Cells[16, 2].Locked = false;
                        msv.Cells[16, 2].Text = "";
                        msv.Cells[15, 7].BackColor = Color.FromArgb(255, 255, 255);
                        msv.Cells[15, 7].Locked = false;
                        msv.Cells[15, 7].Text = "";
                        msv.Cells[16, 7].BackColor = Color.FromArgb(255, 255, 255);
                        msv.Cells[16, 7].Locked = false;
                        msv.Cells[16, 7].Text = "";
                        msv.Cells[17, 2].BackColor = Color.FromArgb(255, 255, 255);
                        msv.Cells[17, 2].Locked = false;
                        msv.Cells[17, 2].Text = "";
                        msv.Cells[20, 1].Text = "";
                        msv.Cells[20, 1].Tag = "";
                        msv.Cells[20, 2].Text = "";
                        msv.Cells[20, 3].Text = "";
                        msv.Cells[20, 4].Text = "";
                        msv.Cells[20, 5].Text = "";
                        msv.Cells[20, 5].Tag = "";
                        msv.Cells[20, 6].Text = "";
                        msv.Cells[20, 7].Text = "";
                        msv.Cells[20, 7].Tag = "";
                        msv.Cells[20, 8].Text = "";
                        msv.Cells[20, 1].Locked = false;
                        msv.Cells[20, 2].Locked = false;
                        msv.Cells[20, 3].Locked = false;
                        msv.Cells[20, 4].Locked = false;
                        msv.Cells[20, 5].Locked = false;
                        msv.Cells[20, 7].Locked = false;
                    }
                    str_skrlx = msv.Cells[9, 2].Text;
                }
            }
        }
        #endregion
    }
}
