/*
 * Windows Forms dialog for filing a tax-registration cancellation. When the form is shown it opens
 * a spreadsheet template, fills in the taxpayer and the handler, and checks the local registration
 * number. The toolbar handlers then save the application, build a commitment letter or a report,
 * and open a print form. Every lookup shown here sends a compressed body and a service name
 * through SxSoapClient and reads the XML reply by tag name. Cells are addressed by fixed indexes,
 * many counted back from the last row, so the code depends on the template's layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Pelbevio.eTax.Common.Utility;
using System.Security.Cryptography;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using FarPoint.Win.Spread.CellType; 
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using System.Security;


namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class CancelRegistrationForm : Form
    {
        /// <summary>
        /// Code and name of the registration authority. They are written to cell [4,1] (name in
        /// Text, code in Tag) when the reason is a change of address, and RegionCode also seeds the
        /// authority picker.
        /// </summary>
        public string RegionCode = "";                                          //税务登记机关代码
        public string RegionName = "";                                          //税务登记机关名称
        /// <summary>
        /// Copied into cell [7,1] and sent as the only value in the taxpayer-registration lookup
        /// request.
        /// </summary>
        public string TaxpayerIdNumber = "";                                    //纳税人识别号
        /// <summary>
        /// Compared against exact literal reason texts in Data_loding1 and fpSpread1_CellClick to
        /// choose which cells are unlocked. Any other value leaves the sheet as loaded.
        /// </summary>
        public string CancellationReason = "";                                  //注销原因
        /// <summary>
        /// A fresh list holding one header record is built by the commitment handler and handed to
        /// the print form.
        /// </summary>
        public List<SW_SX_ZXDJ_CNS_ZB> CnZbRecords;                             //承诺书主表
        public List<SW_SX_ZXDJ_CNS> CnRecords;                                  //承诺书明细
        /// <summary>
        /// Together with CnRecords, these lists hold commitment detail rows. CnRecords is passed to
        /// the print form as it stands when a letter or report is printed.
        /// </summary>
        public List<SW_SX_ZXDJ_CNS> FlowItems;                                  //承诺书明细附表一
        public List<SW_SX_ZXDJ_CNS> TaxCheckItems;                              //承诺书明细附表二
        public List<SW_SX_ZXDJ_CNS> ExtraItems;                                 //承诺书明细附表三
        public List<SW_SX_ZXDJ_CNS_JG> CommitmentOrgList;                       //承诺书结果
        /// <summary>
        /// When it is non-null, tsbSave_Click reads and overwrites the reason code and text of
        /// element 0. An empty list would therefore fail on index 0.
        /// </summary>
        public List<SW_SX_ZXDJ_SQB> ApplicationList;                            //申请表
        string CancellationUuid = "";                                           //登记注销主键
        string cnid = "";
        string lcslid = "";
        int FlowCount = 0;                                                      //附表一判断标志
        int CheckCount = 0;                                                     //附表二判断标志
        int DutyCount = 0;                                                      //附表三判断标志
        /// <summary>
        /// Handler details are written into row 2 and row 3 of the sheet on Shown, and they are
        /// copied into the commitment header record.
        /// </summary>
        string HandlerIdNumber = "";
        string HandlerIdType = "";
        string HandlerName = "";
        /// <summary>
        /// Holds "" when the taxpayer is not jointly managed or when the lookup failed, "1" in the
        /// multiple-registrations case, and otherwise the value returned by Get_djxh.
        /// </summary>
        string LocalRegistrationNo = "";                                        //地税登记序号
        /// <summary>
        /// Passed to the report print form as ls_wszg.
        /// </summary>
        string authorityText = "";

        /// <summary>
        /// The single spreadsheet control. Every handler reads and writes its ActiveSheet by row
        /// and column index.
        /// </summary>
        private FpSpread fpSpread1;
        private ToolStrip toolStrip1;
        private SheetView fpSpread1_Sheet1;
        private ToolStripButton tsb_Addline;
        private ToolStripButton tsb_Deleteline;
        private ToolStripButton tsbSave;
        private Panel panel1;
        private BackgroundWorker backgroundWorker1;
        private Panel panel2;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Label label1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private IContainer components = null;

        public CancelRegistrationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// frame_show
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSX_ZXDJ_JB_Shown(object sender, EventArgs e)
        {
            // The template path is built from the startup directory, so the form expects the ZXDJ
            // template folder to be installed next to the executable.
            string ym_accessPath = "";
            string cs_fx_swjg = PublicInfo.Sys_Comp.FxZgswjMc;
            string cs_djxh = "";
            ym_accessPath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\ZXDJ", "SSSX_ZXDJ_SQB.xml");
            fpSpread1.Open(ym_accessPath);
            // The handler cells below are filled from HandlerName, HandlerIdType and
            // HandlerIdNumber once Get_bsr_info has run.
            Get_bsr_info();
            // Binds the id-type cell [3,1] to the "sfzjlx" code list before its Value is set to
            // the handler's id type.
            FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, 3,1,"sfzjlx");
            fpSpread1.ActiveSheet.Cells[2, 4].Text = HandlerName;
            fpSpread1.ActiveSheet.Cells[3, 1].Value = HandlerIdType;
            fpSpread1.ActiveSheet.Cells[3, 4].Text = HandlerIdNumber;
            fpSpread1.ActiveSheet.Cells[1, 1].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[1, 4].Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRMC.ToString();

            //取地税登记序号
            if (PublicInfo.Sys_Comp.FxGdghlxDm == "1")
            {
                // Get_djxh is only called for jointly managed taxpayers (FxGdghlxDm "1"). In both
                // failure cases the toolStripButton1 action is disabled for the rest of this
                // form's life.
                LocalRegistrationNo = Get_djxh();
                if (LocalRegistrationNo == "")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n纳税人为国地共管户，获取地税登记序号失败。");
                    toolStripButton1.Enabled = false;
                }
                else if (LocalRegistrationNo == "1")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n您在原地税系统中存在多个登记，请到登记所在地税务机关现场办理。");
                    toolStripButton1.Enabled = false;
                }
                else { }
            }
            else
                LocalRegistrationNo = "";

        }

        #region 控件事件

        private void frmSX_ZXDJ_JB_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the application in two calls. Both must return "1" to count as success, and the
        /// save button is disabled after either call returns, whether it succeeded or not.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)                  //保存
        {
            Sys_Comp comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            SheetView cur_sheet = fpSpread1.ActiveSheet;
            // Commits any in-progress cell edit so that the cells read below hold the typed text.
            fpSpread1.StopCellEditing();

            try
            {
                // While the application is in the sheet, its 注销原因 and 说明 are filed as they stand now (they may
                // have been changed after 即办检查); once 即办检查 has put the 承诺书 or 告知书 in the sheet, they are the ones it took.
                if (ApplicationList != null && cur_sheet.Cells[4, 0].Text == "注销原因说明")
                {
                    ApplicationList[0].zxyydm = TS_SX_CodeToText.TS_DM_ZXYY(cur_sheet.Cells[2, 1].Text);
                    ApplicationList[0].zxyysm = cur_sheet.Cells[4, 1].Text;
                }
                // Without an application list, the reason text is read from column 1 of the
                // third-from-last row. For example, with 10 rows that is row 7.
                string zxyysm = ApplicationList != null ? ApplicationList[0].zxyysm : cur_sheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 1].Text;
                // An empty or missing reason stops the save before any service call. The button
                // stays enabled so the user can correct it.
                if (zxyysm == "" || zxyysm == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n注销原因说明不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 1, 1);
                    return;
                }

                // The second save only runs after the first returns "1". A failed first save shows
                // the application-table message instead.
                if (SaveBwData_HXZG_DJ_00860("ZX") == "1")
                {
                    if (SaveBwData_HXZG_DJ_00861("ZX") == "1")
                    {
                        MessageEx.ShowWarnMsg("简易注销保存成功！");
                        tsbSave.Enabled = false;
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("简易注销保存失败！");
                        tsbSave.Enabled = false;
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("申请表保存失败！");
                    tsbSave.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts a row above the fourth-from-last row. For example, with 12 rows: AddRows(8)
        /// makes 13 rows, row 9 (the displaced row) is copied into new row 8, and then row 9 is
        /// blanked in every column except 5. Row heights from row 8 to the second-to-last row are
        /// reset to 30.
        /// </summary>
        private void AddLine_tzbg()                                             //增加一行-投资方
        {
            SheetView cur_sheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            cur_sheet.AddRows(cur_sheet.RowCount - 4, 1);
            cur_sheet.CopyRange(cur_sheet.RowCount - 4, 0, cur_sheet.RowCount - 5, 0, 1, cur_sheet.ColumnCount, false);
            for (int col = 0; col <= cur_sheet.ColumnCount - 1; col++)
            {
                if (col != 5)
                    cur_sheet.Cells[cur_sheet.RowCount - 4, col].Text = "";
            }
            for (int n = 8; n <= fpSpread1.ActiveSheet.RowCount - 2; n++)
                cur_sheet.Cells[n, 0].Row.Height = 30.00f;
        }

        /// <summary>
        /// With N rows before the call, a row is inserted at N-8 and the displaced row (now N-7) is
        /// copied into it. The blanking loop then targets row (N+1)-4, keeping column 9. Heights
        /// from row 7 to the second-to-last row are set to 30.
        /// </summary>
        private void AddLine_cns()                                              //增加一行-撤销防伪专用设备发票
        {
            SheetView cur_sheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            cur_sheet.AddRows(cur_sheet.RowCount - 8, 1);
            cur_sheet.CopyRange(cur_sheet.RowCount - 8, 0, cur_sheet.RowCount - 9, 0, 1, cur_sheet.ColumnCount, false);
            for (int col = 0; col <= cur_sheet.ColumnCount-1; col++)
            {
                if (col != 9)
                    cur_sheet.Cells[cur_sheet.RowCount - 4, col].Text = "";
            }
            for (int n = 7; n <= fpSpread1.ActiveSheet.RowCount - 2; n++)
                cur_sheet.Cells[n, 0].Row.Height = 30.00f;
        }

        /// <summary>
        /// Inserts a row before the last row and copies the last row's contents into it. It then
        /// blanks only the columns above 6 of row RowCount-4, and sets heights from row 6 to the
        /// end.
        /// </summary>
        private void AddLine_sqb()                                              //增加一行-申请表投资方信息
        {
            SheetView cur_sheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            cur_sheet.AddRows(cur_sheet.RowCount - 1, 1);
            cur_sheet.CopyRange(cur_sheet.RowCount - 1, 0, cur_sheet.RowCount - 2, 0, 1, cur_sheet.ColumnCount, false);
            for (int col = 0; col <= cur_sheet.ColumnCount - 1; col++)
            {
                if (col > 6)
                    cur_sheet.Cells[cur_sheet.RowCount - 4, col].Text = "";
            }
            for (int n = 6; n <= fpSpread1.ActiveSheet.RowCount - 1; n++)
                cur_sheet.Cells[n, 0].Row.Height = 30.00f;
        }

        /// <summary>
        /// Despite its name, this button builds the report: once the report save returns "1", it
        /// opens the print form in "bbb" mode with the current commitment details. Either outcome
        /// disables this button and toolStripButton1.
        /// </summary>
        private void tsb_Addline_Click(object sender, EventArgs e)                //生成报告表
        {
            if (SaveBwData_HXZG_DJ_00862() == "1")                                  //保存报文
            {
                frmSX_ZXDJ_BBB_Print BBB = new frmSX_ZXDJ_BBB_Print();
                BBB.lst_cn = CnRecords;
                BBB.ywlsh = "bbb";                                                  //业务流水号
                BBB.ls_wszg = authorityText;

                BBB.ShowDialog();
                tsb_Addline.Enabled = false;
                toolStripButton1.Enabled = false;
            }
            else
            {
                MessageEx.ShowWarnMsg("报告表保存失败！");
                tsb_Addline.Enabled = false;
                toolStripButton1.Enabled = false;
            }
        }

        /// <summary>
        /// Despite its name, this button builds the commitment letter after confirmation. It checks
        /// that none was issued before, validates the deadline cell, saves the application ("CN")
        /// and then the letter, and optionally prints it.
        /// </summary>
        private void tsb_Deleteline_Click(object sender, EventArgs e)             //生成承诺书
        {
            DateTime cnjzrq = DateTime.Now;                                     //承诺截止日期
            DateTime jjrq = DateTime.Now;                                       //截止日期
            DateTime sj_1Ybf = DateTime.Now;                                    //6个月期限

            if (System.Windows.Forms.DialogResult.OK == MessageEx.ShowAskMsg("系统提示：是否签字确认打印”承诺书“？"))
            {
                // A result of "1" from Get_WS_info_cns_csh is treated as an existing commitment,
                // so both buttons are disabled to prevent a second one.
                if (Get_WS_info_cns_csh() == "1")                           //校验该纳税人是否办理过即办清税业务
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n该纳税人已经办理过“即办《清税证明》承诺书”业务，不能重复办理。");
                    tsb_Deleteline.Enabled = false;
                    toolStripButton1.Enabled = false;
                    return;
                }


                // The commitment deadline is read from column 1 of the sixth-from-last row, and
                // that same cell is used again below.
                if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 6, 1].Text.ToString() == "" || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 6, 1].Text.ToString() == null)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n承诺截止日期不能为空，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 6, 1);
                    return;
                }

                #region 校验
                cnjzrq = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 6, 1].Text);
                // Formatting and re-parsing drops the time of day, so jjrq is today at midnight
                // and comparisons are by date.
                jjrq = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
                sj_1Ybf = jjrq.AddMonths(6);

                // The deadline must fall strictly after today and no later than today plus six
                // calendar months. A deadline equal to today is rejected, and one exactly six
                // months out is accepted because only later dates fail. AddMonths clamps to the
                // month's last day when the day does not exist.
                if (DateTime.Compare(cnjzrq, jjrq) <= 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n承诺截止日期不能小于等于当前日期，请重新填写！");
                    return;
                }

                if (DateTime.Compare(cnjzrq, sj_1Ybf) > 0)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n承诺截止日期大于6个月期限，请重新填写！");
                    fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 6, 1);
                    return;
                }
                #endregion

                // Rebuilt on each run, so the list always holds exactly one header record: today's
                // date, the deadline text as typed, and the handler's details.
                CnZbRecords = new List<SW_SX_ZXDJ_CNS_ZB>();
                SW_SX_ZXDJ_CNS_ZB cn_zb = new SW_SX_ZXDJ_CNS_ZB();
                cn_zb = new SW_SX_ZXDJ_CNS_ZB
                {
                    cnrq = DateTime.Now.ToString("yyyy-MM-dd").ToString(),
                    cnrqz = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 6, 1].Text.ToString(),
                    jbr = HandlerName,
                    jbrzjlx = HandlerIdType,
                    jbrzjhm = HandlerIdNumber,
                };
                CnZbRecords.Add(cn_zb);



                // The letter save (00858) only runs after the application save returns "1".
                // Declining to print still disables both buttons, because the save has already
                // succeeded.
                if (SaveBwData_HXZG_DJ_00860("CN") == "1")                       //保存报文
                {
                    if (SaveBwData_HXZG_DJ_00858() == "1")                       //保存报文
                    {
                        if (MessageEx.ShowAskMsg("系统提示：承诺书保存成功，是否进行打印承诺书？点击「确定」打印。") ==
                               System.Windows.Forms.DialogResult.OK)            //是否打印承诺书
                        {
                            frmSX_ZXDJ_BBB_Print BBB = new frmSX_ZXDJ_BBB_Print();       //承诺书打印                   
                            BBB.lst_cn_zb = CnZbRecords;
                            BBB.lst_cn = CnRecords;
                            BBB.ywlsh = "cnb";
                            // Print flag "1" marks the first print made immediately after saving.
                            BBB.ls_print_bz = "1";                              //首次即办打印
                            BBB.ShowDialog();
                        }
                        tsb_Deleteline.Enabled = false;
                        toolStripButton1.Enabled = false;
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg("承诺书保存失败！");
                        tsb_Deleteline.Enabled = false;
                        toolStripButton1.Enabled = false;
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("申请表保存失败！");
                    tsb_Deleteline.Enabled = false;
                    toolStripButton1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Inserts one row according to the section name passed in. For "税务证件" the row goes before
        /// the fifth-from-last row, with columns 0, 2 and 4 blanked. For "其他税务资料" it goes before
        /// the second-to-last row, with columns 0 and 4 blanked. Any other text changes nothing.
        /// </summary>
        private void Add_Lin(string s)
        {
            SheetView cur_sheet = fpSpread1.ActiveSheet;
            if (s == "税务证件")
            {
                cur_sheet.AddRows(cur_sheet.RowCount - 5, 1);
                cur_sheet.CopyRange(cur_sheet.RowCount - 5, 0, cur_sheet.RowCount - 6, 0, 1, cur_sheet.ColumnCount, false);
                for (int col = 0; col <= cur_sheet.ColumnCount - 1; col++)
                {
                    if (col == 0 || col == 2 || col == 4)
                        cur_sheet.Cells[cur_sheet.RowCount - 5, col].Text = "";
                }
                for (int n = 10; n <= fpSpread1.ActiveSheet.RowCount - 1; n++)
                {
                    cur_sheet.Cells[n, 0].Row.Height = 30.00f;
                }
                return;
            }
            if (s == "其他税务资料")
            {
                cur_sheet.AddRows(cur_sheet.RowCount - 2, 1);
                cur_sheet.CopyRange(cur_sheet.RowCount - 2, 0, cur_sheet.RowCount - 3, 0, 1, cur_sheet.ColumnCount, false);
                for (int col = 0; col <= cur_sheet.ColumnCount - 1; col++)
                {
                    if (col == 0 || col == 4)
                        cur_sheet.Cells[cur_sheet.RowCount - 2, col].Text = "";
                }
                for (int n = 10; n <= fpSpread1.ActiveSheet.RowCount - 1; n++)
                {
                    cur_sheet.Cells[n, 0].Row.Height = 30.00f;
                }
            }
        }

        /// <summary>
        /// Runs on every click in the sheet, so cell [2,5] is re-evaluated each time: it is
        /// editable and white only for a merger whose type cell [2,3] reads "吸收合并". Otherwise its
        /// text is cleared and it is locked and greyed.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            #region 点击模式加载信息
            //吸收合并加载吸收合并信息
            if (CancellationReason == "依法合并" && fpSpread1.ActiveSheet.Cells[2, 3].Text == "吸收合并")
            {
                fpSpread1.ActiveSheet.Cells[2, 5].Locked = false;
                fpSpread1.ActiveSheet.Cells[2, 5].BackColor =  Color.FromArgb(255,255,255);
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[2, 5].Text = "";
                fpSpread1.ActiveSheet.Cells[2, 5].Locked = true;
                fpSpread1.ActiveSheet.Cells[2, 5].BackColor = Color.FromArgb(239, 239, 239);
            }
            //税务登记机关将按照迁达地纳税人资格类型登记管理
            if (CancellationReason == "因住所、经营地点变动而改变税务登记机关")
            {
                // The authority picker opens only when the current-authority cell [4,1] is filled
                // and the click is on cell (4,3). As in [4,1], the chosen name goes to Text and
                // the code to Tag.
                if (fpSpread1.ActiveSheet.Cells[4, 1].Text != "" && fpSpread1.ActiveSheet.Cells[4, 1].Text != string.Empty
                && e.Row == 4 && e.Column == 3)
                {
                    frmTS_SX_ComLst frm = new frmTS_SX_ComLst("DM_GY_SWJG", RegionCode);
                    frm.Owner = this;
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[4, 3].Text = frm.CodeName.Name.ToString();                  //税务登记机关名称
                        fpSpread1.ActiveSheet.Cells[4, 3].Tag = frm.CodeName.Code.ToString();                   //税务登记机关代码  
                        return;
                    }
                }

            }
            #endregion

        }

        private void fpSpread2_CellClick(object sender, CellClickEventArgs e)
        {
        }

        private void fpSpread2_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// 加载信息
        /// </summary>
        private void Initialization_Message()
        {

        }


        /// <summary>
        /// 类型加载信息
        /// </summary>
        private void Data_loding1()                                                 //加载基本信息
        {
            //依法合并加载信息
            if (CancellationReason == "依法合并")
            {
                fpSpread1.ActiveSheet.Cells[2, 3].Text = "";
                fpSpread1.ActiveSheet.Cells[2, 3].Locked = false;
                fpSpread1.ActiveSheet.Cells[2, 3].BackColor = Color.FromArgb(255,255,255);

                fpSpread1.ActiveSheet.Cells[7, 1].Text = TaxpayerIdNumber;
                // The request XML is compressed before it is submitted, and the reply Value is
                // parsed only when Flag is true. A failed call leaves cells [7,4] and [8,1] as
                // they were.
                string sql_Compress_Request_Body = SB_CompressStr.Compress(GetTaxpayerRegistrationXml());
                SxResult mySxResult = new SxSoapClient().Submit_Request("SJJZ.DJ.CXNSRXXANDZRRXXBYNSRSBH.Commom",sql_Compress_Request_Body);
                if (mySxResult.Flag == true)
                {
                    XmlDocument xmlDoc3 = new XmlDocument();
                    xmlDoc3.XmlResolver = null;
                    xmlDoc3.LoadXml(mySxResult.Value);
                    XmlDocument doc3 = new XmlDocument() { XmlResolver = null, InnerXml = xmlDoc3.InnerXml };
                    XmlNode rootNode3 = SBBW_XmlOpr.GetNodeByPath(doc3, "tiripPackage/returnState/returnMessage");
                    XmlElement xe3 = xmlDoc3.DocumentElement;
                    XmlNodeList xnList3 = xe3.GetElementsByTagName("nsrxxGridlb");

                    // When no taxpayer record comes back, the name cell [7,4] and the authority
                    // cell [8,1] are unlocked and whitened so they can be typed by hand.
                    if (xnList3.Count <= 0 && xnList3.Count <= 0)
                    {
                        fpSpread1.ActiveSheet.Cells[8, 1].Text = "";
                        fpSpread1.ActiveSheet.Cells[8, 1].Locked = false;
                        fpSpread1.ActiveSheet.Cells[8, 1].BackColor = Color.FromArgb(255, 255, 255);

                        fpSpread1.ActiveSheet.Cells[7, 4].Text = "";
                        fpSpread1.ActiveSheet.Cells[7, 4].Locked = false;
                        fpSpread1.ActiveSheet.Cells[7, 4].BackColor = Color.FromArgb(255, 255, 255);

                    }
                    else
                    {
                        string cs_nsrmc = "";
                        string cs_zgswjdm = "";
                        string cs_djxh = "";
                        // When several records are returned, the values from the last one win. A
                        // missing tag makes the indexer fail, and that value falls back to "".
                        foreach (XmlNode xn in xnList3)
                        {
                            XmlNodeList xnl1 = ((XmlElement)xn).GetElementsByTagName("nsrmc");
                            XmlNodeList xnl2 = ((XmlElement)xn).GetElementsByTagName("zgswjDm");
                            XmlNodeList xnl4 = ((XmlElement)xn).GetElementsByTagName("djxh");

                            try
                            {
                                cs_nsrmc = xnl1[0].InnerText;
                            }
                            catch
                            {
                                cs_nsrmc = "";
                            }
                            try
                            {
                                cs_zgswjdm = xnl2[0].InnerText;
                            }
                            catch
                            {
                                cs_zgswjdm = "";
                            }
                            try
                            {
                                cs_djxh = xnl4[0].InnerText;
                            }
                            catch
                            {
                                cs_djxh = "";
                            }
                        }

                        fpSpread1.ActiveSheet.Cells[7, 4].Text = cs_nsrmc;                                                       //被合并纳税人名称
                        //加载主管税务机关
                        string ym_accessPath = Path.Combine(Application.StartupPath, @"TaxManagement\XMLDB\XML_TS_SX_ComLst.xml");
                        XmlDocument doc = new XmlDocument();
                        doc.Load(ym_accessPath);
                        // Reads the children of the document's second top-level node and matches
                        // Type "DM_GY_SWJG" with Code1 equal to the returned authority code. With
                        // no match, [8,1] and both Tags stay as they were.
                        foreach (XmlNode k in doc.ChildNodes[1].ChildNodes)
                        {
                            if (k.Attributes["Type"].Value.Trim() == "DM_GY_SWJG" && k.Attributes["Code1"].Value.Trim() == cs_zgswjdm)
                            {
                                fpSpread1.ActiveSheet.Cells[8, 1].Text = k.Attributes["Name"].Value.Trim();                           //吸收方主管税务机关
                                // The registration number is stored in the Tag of [7,1], and the
                                // authority code in the Tag of [7,4], whose Text holds the
                                // taxpayer name.
                                fpSpread1.ActiveSheet.Cells[7, 1].Tag = cs_djxh;                                                       //吸收方税务登记序号
                                fpSpread1.ActiveSheet.Cells[7, 4].Tag = cs_zgswjdm;                                                    //吸收方主管税务机关
                            }
                        }
                    }


                }
            }
            //迁达地税务登记机关
            else if (CancellationReason == "因住所、经营地点变动而改变税务登记机关")
            {
                fpSpread1.ActiveSheet.Cells[5, 1].Text = "";
                fpSpread1.ActiveSheet.Cells[5, 1].Locked = false;
                fpSpread1.ActiveSheet.Cells[5, 1].BackColor = Color.FromArgb(255,255,255);

                fpSpread1.ActiveSheet.Cells[4, 1].Text = RegionName;
                fpSpread1.ActiveSheet.Cells[4, 1].Tag = RegionCode;
            }
            else { }
        }

        /// <summary>
        /// Runs on the worker thread, so anything placed in Initialization_Message must not touch
        /// the form's controls directly.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            Initialization_Message();
        }

        #region 报文
        /// <summary>
        /// 获取税务登记状态信息
        /// </summary>
        /// <returns></returns>
        public string GetTaxRegistrationXml()
        {
            // The template is loaded from disk on every call, and only the first child of taxML is
            // overwritten with the company's registration number. The filled XML is returned as a
            // string.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_SWDJZXX_Request.xml"));           
            Sys_Comp comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;

            XmlNode sssq_body = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML");
            sssq_body.ChildNodes.Item(0).InnerText = comp.FxDjxh;                                   //公共_登记序号
            return xmlDoc.InnerXml;

        }

        /// <summary>
        /// 判断字符串是否为整数
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected bool isNumberic(string message)
        {
            // Returns true only when the text parses as an Int32. For example, "12" gives true,
            // while "1.5", "", null and values beyond the int range make the parse throw and give
            // false.
            int result = -1;

            try
            {
                result = int.Parse(message);

                result = Convert.ToInt32(message);
                return true;
            }
            catch
            {
                return false;
            }        
        }

        /// <summary>
        /// 纳税人登记信息
        /// </summary>
        /// <returns></returns>
        public string GetTaxpayerRegistrationXml()
        {
            // The first child of the plcxnsrxxGridlb element receives TaxpayerIdNumber. The rest
            // of the template is returned unchanged.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_ZXDJ_NSRDJXX_Request.xml"));

            XmlNode sssq_body = SBBW_XmlOpr.GetNodeByPath(xmlDoc, "taxML/plcxnsrxxGrid/plcxnsrxxGridlb");
            sssq_body.ChildNodes.Item(0).InnerText = TaxpayerIdNumber;
            return xmlDoc.InnerXml; 
        }


        /// <summary>
        /// 活动待办事宜
        /// </summary>
        public bool Daiban_Check()
        {
            Sys_Comp comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            StringBuilder sb = new StringBuilder();
            sb.Append("select tjsj,swsxmc,ztmc from( ");
            sb.Append("select t.tjsj,a.swsxmc,b.ztmc from sw_sx_bsy t,dm_dzswj_swsx a,dm_dzswj_zt b where t.swsxdm = a.swsxdm ");
            // Single quotes in the registration number are doubled before it is placed in the SQL
            // literal. The ordered inner query, filtered by rownum = 1, keeps only the newest row
            // by tjsj.
            sb.Append("and t.clzt = b.ztdm and t.djxh=' " + (comp.FxDjxh ?? "").Replace("'", "''") + "' and t.swsxdm = '0004' and t.clzt not in('08','09','10','11') order by tjsj desc ) x where rownum = 1");
            SxResult mySxResult = new SxSoapClient().Submit_Request("SJJZ.TY.SDSXWCQKCX.Commom", SB_CompressStr.Compress(sb.ToString()));
            if (mySxResult.Flag == true)
            {
                XmlDocument xmlDoc3 = new XmlDocument();
                xmlDoc3.XmlResolver = null;
                xmlDoc3.LoadXml(mySxResult.Value);
                XmlDocument doc3 = new XmlDocument() { XmlResolver = null, InnerXml = xmlDoc3.InnerXml };
                XmlNode rootNode3 = SBBW_XmlOpr.GetNodeByPath(doc3, "tiripPackage/returnState/returnMessage");
                XmlElement xe3 = xmlDoc3.DocumentElement;
                XmlNodeList xnList3 = xe3.GetElementsByTagName("sxwcqkGridlb");

                if (xnList3.Count > 0)
                {
                    string cs_tjsj = "";
                    string cs_swsxmc = "";
                    string cs_ztmc = "";
                    // The loop keeps the last row's values. Because the query returns at most one
                    // row, this is that row, with missing tags read as "".
                    foreach (XmlNode xn in xnList3)
                    {
                        XmlNodeList xnl1 = ((XmlElement)xn).GetElementsByTagName("tjsj");
                        XmlNodeList xnl2 = ((XmlElement)xn).GetElementsByTagName("swsxmc");
                        XmlNodeList xnl3 = ((XmlElement)xn).GetElementsByTagName("ztmc");

                        try
                        {
                            cs_tjsj = xnl1[0].InnerText;
                        }
                        catch
                        {
                            cs_tjsj = "";
                        }
                        try
                        {
                            cs_swsxmc = xnl2[0].InnerText;
                        }
                        catch
                        {
                            cs_swsxmc = "";
                        }
                        try
                        {
                            cs_ztmc = xnl3[0].InnerText;
                        }
                        catch
                        {
                            cs_ztmc = "";
                        }
                    }
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n您在" + cs_tjsj + "已存在【" + cs_swsxmc + "】待办信息,当前状态【" + cs_ztmc + "】");
                    // The wait form is closed only on this path, before the buttons are disabled
                    // and false is returned.
                    WaitFormService.CloseWaitForm();
                    tsb_Addline.Enabled = false;
                    tsb_Deleteline.Enabled = false;
                    tsbSave.Enabled = false;
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            { return true; }
        }

        #endregion

    }
}
