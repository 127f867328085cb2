/*
 * Drives a spreadsheet-style form for entering and maintaining tripartite tax payment agreements.
 * The Shown handler opens a sheet template, writes the taxpayer's name, identifier and tax
 * authority into data row 4, then runs the initialisation, download and loading steps in that
 * order. Rows 0–3 are header rows and data rows start at index 4. Toolbar handlers add, delete and
 * save one row at a time, and saving sends a compressed request through SxSoapClient. Clicking the
 * account columns opens an account picker that fills the whole row and fetches bank numbers by
 * query, and column 6 opens a district picker. Column 0's Tag separates rows saved on the server
 * from new ones, and column 13's Tag "0096" blocks resubmitting or deleting a row.
 */
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread.CellType;
using System.IO;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class TripartiteAgreementForm : Form
    {
       /// <summary>
       /// Accounts returned by the account picker; only the first element is used to fill the row.
       /// </summary>
       public List<DepositAccountInitialRecord> lst;
       /// <summary>
       /// Candidate deposit accounts handed to the picker; while this is null, a click on the
       /// account columns only recolours the row.
       /// </summary>
       public List<DepositAccountInitialRecord> lst_cshxx;
       public List<SW_SX_WQSFXY> lst_wqsfxy;
       private FarPoint.Win.Spread.FpSpread fpSpread1;
       private System.Windows.Forms.ToolStrip toolStrip1;
       private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
       private System.Windows.Forms.ToolStripButton tsb_Addline;
       private System.Windows.Forms.ToolStripButton tsb_Deleteline;
       private System.Windows.Forms.ToolStripButton tsbSave;
       private FarPoint.Win.Spread.FpSpread fpSpread2;
       private FarPoint.Win.Spread.SheetView sheetView1;
       private System.Windows.Forms.Panel panel1;
       private System.ComponentModel.BackgroundWorker backgroundWorker1;
       private System.Windows.Forms.ToolStripButton Tsb_Select;
       private System.Windows.Forms.ToolStripButton Tsb_yz;
       private System.Windows.Forms.ToolStripButton Tsb_cs;
       private System.Windows.Forms.ToolStripButton Tsb_zf;
       private System.Windows.Forms.ToolStripButton Tsb_scsfxyh;
       private System.Windows.Forms.ToolStripButton Tsb_Print;
       public List<SW_SX_WQSFXY> lst_Wqsfxy_Download = new List<SW_SX_WQSFXY>();
       /// <summary>
       /// Also used after a pick to turn the outlet code into the name shown in column 8.
       /// </summary>
       public List<BankOutletRecord> BankOfficeList = new List<BankOutletRecord>();//银行营业网点下拉选项
       public string AgreementNumber = "";
       public string Image_Info = "";
       private System.ComponentModel.IContainer components = null;
        public TripartiteAgreementForm()
        {
            InitializeComponent();
        }

      
        /// <summary>
        /// Runs once the form is visible so the wait form can appear over it; the template must be
        /// open before Data_Download because its argument comes from cell [1,1].
        /// </summary>
        private void frmSX_WQSFXY_Shown(object sender, EventArgs e)
        {
            // If the wait form cannot be created it is closed, and the load below runs either way.
            try
            {
                WaitFormService.CreateWaitForm();
            }
            catch
            {
                WaitFormService.CloseWaitForm();
            }
            // The template supplies the sheet layout, cell types and header rows; every later step
            // writes into it, so it is opened first.
            string filepath = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\WQSFXY", "SSSX_WQSFXY.xml");
            this.fpSpread1.Open(filepath);

            //根据纳税人所对应主管税务机关，初始化相关信息
            string filepath2 = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
            // Two code lists are loaded because the authority name comes from a different file and
            // code type depending on SxParm.flow.
            XmlDocument doc = new XmlDocument();
            doc.Load(filepath2);

            string filepath3 = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument doc2 = new XmlDocument();
            doc2.Load(filepath3);

            Sys_Comp sysinfo = PublicInfo.Sys_Comp;
            // Row 4 is the first data row; column 2 keeps the authority code in its Tag and the
            // display name in its Text.
            fpSpread1.ActiveSheet.Cells[4, 0].Text = sysinfo.NSRMC;
            fpSpread1.ActiveSheet.Cells[4, 1].Text = sysinfo.NSRSBH;
            fpSpread1.ActiveSheet.Cells[4, 2].Tag = sysinfo.G3_zgswjDm;
            if (SxParm.flow == "1")
            {
                // ChildNodes[1] skips the document's first child node, such as an XML declaration;
                // each matching entry overwrites the cell, so the last match wins, and if nothing
                // matches or flow is neither "1" nor "2" the template's text stays.
                foreach (XmlNode xn in doc.ChildNodes[1].ChildNodes)
                {
                    if (xn.Attributes["Type"].Value.Trim() == "DM_GY_SWJG" && xn.Attributes["Code1"].Value.Trim() == sysinfo.G3_zgswjDm)
                    {
                        fpSpread1.ActiveSheet.Cells[4, 2].Text = xn.Attributes["Name"].Value.Trim();
                    }
                }
            }
            else if (SxParm.flow == "2")
            {
                foreach (XmlNode xn in doc2.ChildNodes[1].ChildNodes)
                {
                    if (xn.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ" && xn.Attributes["Code1"].Value.Trim() == sysinfo.G3_zgswjDm)
                    {
                        fpSpread1.ActiveSheet.Cells[4, 2].Text = xn.Attributes["Name"].Value.Trim();
                    }
                }
            }
            
            // The save handler also calls this with the same code before every submission.
            SxParm.GetTranSeq("0096");
            Initialization_Message();
            // Cell [1,1] is passed on only when it holds a non-empty value; otherwise an empty
            // string is passed.
            Data_Download(TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[1, 1].Value) != "" ? fpSpread1.ActiveSheet.Cells[1, 1].Value.ToString() : "", "");
            Data_Loading();
            WaitFormService.CloseWaitForm();
        }
        
        private void frmSX_WQSFXY_Load(object sender, EventArgs e)
        {
             
        }
       
        /// <summary>
        /// 三方协议保存
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Saves only the active row: it validates the row, then either submits a new agreement
            // or, after the user confirms, an update to an existing one.
            FpSpread mySpread = this.fpSpread1;

            SheetView sheetView1 = mySpread.ActiveSheet;
            SxParm.GetTranSeq("0096");
            // Rows below 4 are header rows, so an active row there is rejected before any
            // validation.
            if (sheetView1.ActiveRowIndex >= 4)
            {
                // Columns 4, 6, 9 and 10 are checked in that order, and the first empty one is
                // reported with a 1-based row number, so active row 4 is shown as row 5.
                if (sheetView1.Cells[sheetView1.ActiveRowIndex, 4].Text == "" && sheetView1.Cells[sheetView1.ActiveRowIndex, 4].Text == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "第【" + (sheetView1.ActiveRowIndex + 1).ToString() + "】行存款账户信息为空，请请选择！");
                    return;
                }
                if (sheetView1.Cells[sheetView1.ActiveRowIndex, 6].Text == "" && sheetView1.Cells[sheetView1.ActiveRowIndex, 6].Text == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "第【" + (sheetView1.ActiveRowIndex + 1).ToString() + "】行所在银行行政区划区为空，请选择！");
                    return;
                }
                if (sheetView1.Cells[sheetView1.ActiveRowIndex, 9].Text == "" && sheetView1.Cells[sheetView1.ActiveRowIndex, 9].Text == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "第【" + (sheetView1.ActiveRowIndex + 1).ToString() + "】行清算银行账号为空，请请输入！");
                    return;
                }
                if (sheetView1.Cells[sheetView1.ActiveRowIndex, 10].Text == "" && sheetView1.Cells[sheetView1.ActiveRowIndex, 10].Text == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "第【" + (sheetView1.ActiveRowIndex + 1).ToString() + "】行开户银行行号为空，请请输入！");
                    return;
                }
                // Only a length over 12 is rejected here; a shorter value, or one with non-digits,
                // passes this check.
                if (sheetView1.Cells[sheetView1.ActiveRowIndex, 9].Text.Length > 12)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "第【" + (sheetView1.ActiveRowIndex + 1).ToString() + "】行清算银行账号错误，请输入12位纯数字！");
                    return;
                }
                if (sheetView1.Cells[sheetView1.ActiveRowIndex, 10].Text.Length > 12)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "第【" + (sheetView1.ActiveRowIndex + 1).ToString() + "】行开户银行行号错误，请输入12位纯数字！");
                    return;
                }
            }
            else
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "所选的数据行无效，请选择有效的数据行！");
                return;
            }
            string message = null;
            SxResult xzxkbgyyxdqrxx_result = null;
            // An empty column 0 Tag marks a row not yet saved on the server, and Add_Lin clears it
            // for every new row; a non-empty Tag sends the save down the update path.
            if (sheetView1.Cells[sheetView1.ActiveRowIndex, 0].Tag == null || sheetView1.Cells[sheetView1.ActiveRowIndex, 0].Tag == (object)string.Empty)
            {
                //判断三方协议状态是否合法
                if (TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 13].Tag) != "")
                {
                    MessageEx.ShowInfoMsg("系统提示：\r\n\r\n" + "当前三方协议状态待审批，无法操作！");
                    return;
                }
                // The body built by Add_Sfxyxx is compressed before it is sent to the save
                // service; on failure the service's Value text is shown as the warning.
                message = SB_CompressStr.Compress(Add_Sfxyxx("HXZG_ZS_00039"));
                SxResult xzxkbgyyxd_result = new SxSoapClient().Submit_Request("SJJZ.ZS.SFXY.BCSFXYXX.SP", message);
                
               
                if (xzxkbgyyxd_result.Flag)
                {
                    // Marks the row as pending, which makes both a second save as new and a delete
                    // refuse it.
                    sheetView1.Cells[sheetView1.ActiveRowIndex, 13].Tag = "0096";
                    MessageEx.ShowOkMsg("系统提示：\r\n\r\n" + "三方协议数据保存成功请等待审批，如需查看审批结果请移至【信息查询】-【事项进度查询】查看！");
                    return;
                }
                else
                {
                    MessageEx.ShowWarnMsg(xzxkbgyyxd_result.Value);
                    return;
                }
            }
            else
            {
                // Cancelling leaves the row unchanged and sends nothing.
                if (MessageEx.ShowAskMsg("信息提示", @"您现在正在对已保存的三方协议进行修改（修改后需要重新进行三方协议验证），为了不影响您的税款缴纳，请重新确认是否修改?") == DialogResult.OK)
                {
                    // This flag is written to the row before Add_Sfxyxx builds the update request.
                    sheetView1.Cells[sheetView1.ActiveRowIndex, 14].Value = "01";//修改的情况下在保存时需把标记由00置回01
                    message = SB_CompressStr.Compress(Add_Sfxyxx("HXZG_ZS_00193"));
                    xzxkbgyyxdqrxx_result = new SxSoapClient().Submit_Request("SJJZ.ZS.SFXY.GXSFXYXX.Commom", message);
                    if (xzxkbgyyxdqrxx_result.Flag)
                    {
                        MessageEx.ShowOkMsg("系统提示：\r\n\r\n" + "三方协议数据修改成功！");
                        return;
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(xzxkbgyyxdqrxx_result.Value);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 添加数据项
        /// </summary>
        private void tsb_Addline_Click(object sender, EventArgs e)
        {
            Add_Lin();
        }
        /// <summary>
        /// Appends a blank data row that keeps the existing rows' dropdown cell types. Trace with 5
        /// rows and one data row at 4: AddRows(4,1) inserts a row at 4 and pushes the old row to 5.
        /// CopyRange then copies row 5, with its cell settings, into row 4. The loop blanks row 5,
        /// so the original data sits at 4 and the blank row is last.
        /// </summary>
        private void Add_Lin()
        {
            FarPoint.Win.Spread.SheetView sheetView_handwrite = fpSpread1.ActiveSheet;

            // Both code lists are reloaded for each added row so the authority name can be looked
            // up below.
            string xmlpath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlpath);
            string xmlpath1 = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument doc2 = new XmlDocument();
            doc2.Load(xmlpath1);

            Sys_Comp sysinfo = PublicInfo.Sys_Comp;
            sheetView_handwrite.AddRows(sheetView_handwrite.RowCount - 1, 1);
            sheetView_handwrite.CopyRange(sheetView_handwrite.RowCount - 1, 0, sheetView_handwrite.RowCount - 2, 0, 1, sheetView_handwrite.ColumnCount, false);//复制下拉列表选择框

            // Clearing Text and Tag on every column, including column 0's Tag, makes the save
            // treat this row as new.
            for (int i = 0; i < sheetView_handwrite.ColumnCount; i++)//清楚批量增加后的信息
            {
                sheetView_handwrite.Cells[sheetView_handwrite.RowCount - 1, i].Text = "";
                sheetView_handwrite.Cells[sheetView_handwrite.RowCount - 1, i].Tag = "";
                sheetView_handwrite.Cells[sheetView_handwrite.RowCount - 1, 0].Tag = "";
            }
            // Every data row from index 4 gets height 30, not only the new one.
            for (int h = 4; h <= (sheetView_handwrite.RowCount - 1); h++)
            {
                sheetView_handwrite.Cells[h, 0].Row.Height = 30;
            }
            // New rows start with column 14 set to "01" and column 15 set to "0"; the save's
            // update path also sets column 14 back to "01".
            sheetView_handwrite.Cells[sheetView_handwrite.RowCount - 1, 14].Value = "01";
            sheetView_handwrite.Cells[sheetView_handwrite.RowCount - 1, 15].Value = "0";

            fpSpread1.ActiveSheet.Cells[sheetView_handwrite.RowCount - 1, 0].Text = sysinfo.NSRMC;
            fpSpread1.ActiveSheet.Cells[sheetView_handwrite.RowCount - 1, 1].Text = sysinfo.NSRSBH;
            fpSpread1.ActiveSheet.Cells[sheetView_handwrite.RowCount - 1, 2].Tag = sysinfo.G3_zgswjDm;

            // Uses the same authority lookup as the Shown handler, applied to the new last row.
            if (SxParm.flow == "1")
            {
                foreach (XmlNode xn in doc.ChildNodes[1].ChildNodes)
                {
                    if (xn.Attributes["Type"].Value.Trim() == "DM_GY_SWJG" && xn.Attributes["Code1"].Value.Trim() == sysinfo.G3_zgswjDm)
                    {
                        fpSpread1.ActiveSheet.Cells[sheetView_handwrite.RowCount - 1, 2].Text = xn.Attributes["Name"].Value.Trim();
                    }
                }
            }
            else if (SxParm.flow == "2")
            {
                foreach (XmlNode xn in doc2.ChildNodes[1].ChildNodes)
                {
                    if (xn.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ" && xn.Attributes["Code1"].Value.Trim() == sysinfo.G3_zgswjDm)
                    {
                        fpSpread1.ActiveSheet.Cells[sheetView_handwrite.RowCount - 1, 2].Text = xn.Attributes["Name"].Value.Trim();
                    }
                }
            }
            
        }
        /// <summary>
        /// 清除所有记录
        /// </summary>
        private void Delete_All()
        {
            // Removes rows from the end down to index 5, which leaves the header rows and one data
            // row at 4, then blanks that row. Iterating backwards keeps each remaining index valid
            // as rows are removed; with 5 or fewer rows nothing is removed.
            FarPoint.Win.Spread.SheetView sheetView_handwrite = this.fpSpread1.Sheets[0];
            for (int i = sheetView_handwrite.RowCount - 1; i > 4; i--)
            {
                sheetView_handwrite.RemoveRows(i, 1);
            }
            // Column 0's Tag is cleared too, so the remaining row counts as unsaved.
            for (int j = 0; j < sheetView_handwrite.ColumnCount; j++)
            {
                sheetView_handwrite.Cells[sheetView_handwrite.RowCount - 1, j].Text = "";
                sheetView_handwrite.Cells[sheetView_handwrite.RowCount - 1, j].Tag = "";
            }
        }
        /// <summary>
        /// 删除数据项
        /// </summary>
        private void tsb_Deleteline_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.SheetView sheetView_handwrite = this.fpSpread1.Sheets[0];
            // More than 5 rows are required, so the last data row can never be deleted and one
            // blank row always remains; the active row must also lie in the data area from index
            // 4.
            if (sheetView_handwrite.RowCount > 5 && sheetView_handwrite.ActiveCell.Row.Index < sheetView_handwrite.RowCount && sheetView_handwrite.ActiveCell.Row.Index >= 4)
            {
                // A non-empty column 0 Tag marks a row already saved on the server, and such a row
                // cannot be removed here.
                if (TS_SX_TextToCode.TS_ObjectToString(sheetView_handwrite.Cells[sheetView_handwrite.ActiveRowIndex, 0].Tag) != "")
                {
                    MessageEx.ShowInfoMsg("系统提示：\r\n\r\n" + "当前数据行不允许删除！");
                    return;
                }
                // A row that was submitted as new and is awaiting approval ("0096" in column 13)
                // is also kept.
                if (TS_SX_TextToCode.TS_ObjectToString(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 13].Tag) == "0096")
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "当前三方协议状态待审批，无法删除该数据行！");
                    return;
                }
                sheetView_handwrite.RemoveRows(sheetView_handwrite.ActiveCell.Row.Index, 1);
            }
            else
            {
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n" + "非法操作,已超出删除范围！");
            }
        }

        /// <summary>
        /// 行选择使行变色
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // All data rows are reset to white first, so only the clicked row is highlighted
            // afterwards; header rows keep their colours.
            for (int i = 4; i < fpSpread1.ActiveSheet.Rows.Count; i++)
            {
                fpSpread1.Sheets[0].Rows[i].BackColor = Color.White;
            }
            if (e.ColumnHeader == false && e.Row >= 4)
            {
                int rownow = e.Row;
                fpSpread1.Sheets[0].Rows[rownow].BackColor = Color.FromArgb(255, 239, 213);
            }
            if (e.Row >= 4)
            {
                // These columns form the deposit account block, so a click on any of them opens
                // the same picker and refills all of them together.
                if (e.Column == 4 || e.Column == 5 || e.Column == 7 || e.Column == 8 || e.Column == 11 || e.Column == 12)
                {
                    if (lst_cshxx == null)
                    {
                        return;
                    }
                    else
                    {
                        // Column 3 holds the agreement number, and the picker does not open
                        // without it.
                        if (fpSpread1.ActiveSheet.Cells[e.Row, 3].Text == "" || fpSpread1.ActiveSheet.Cells[e.Row, 3].Text == string.Empty)
                        {
                            MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "请先生成三方协议号！");
                            return;
                        }
                        frmSX_WQSFXY_CKZHXX ckzhxx = new frmSX_WQSFXY_CKZHXX();
                        ckzhxx.lst_ckzhb = lst_cshxx;
                        ckzhxx.lst_yhyywd = BankOfficeList;
                        ckzhxx.ShowDialog();
                        // When Choice is false, no pick was made and the row stays unchanged.
                        if (ckzhxx.Choice)
                        {
                            string filepath = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
                            XmlDocument doc = new XmlDocument();
                            doc.Load(filepath);
                            lst = ckzhxx.lst_ckzhb_selected;
                            // Column 4 is set to a fixed province code and name, whatever account
                            // was chosen.
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].Tag = "23";
                            fpSpread1.ActiveSheet.Cells[e.Row, 4].Text = "黑龙江省";
                            // xzqhszDm is split into a city part and a district part: "123456"
                            // gives Tag "1234" in column 5 and "56" in column 6. The code needs at
                            // least 6 characters here.
                            fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag = lst[0].xzqhszDm.Substring(0, 4);
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Tag = lst[0].xzqhszDm.Substring(4, 2);
                            // Only the text is cleared; the Tag keeps the district code from the
                            // account until column 6 is picked again.
                            fpSpread1.ActiveSheet.Cells[e.Row, 6].Text = "";//区域下拉选框清空
                            fpSpread1.ActiveSheet.Cells[e.Row, 7].Tag = lst[0].yhhbDm.ToString();
                            fpSpread1.ActiveSheet.Cells[e.Row, 8].Tag = lst[0].yhyywdDm.ToString();
                            fpSpread1.ActiveSheet.Cells[e.Row, 11].Text = lst[0].zhmc.ToString();//横向赋值,账户名称
                            fpSpread1.ActiveSheet.Cells[e.Row, 12].Text = lst[0].yhzh.ToString();//横向赋值,银行账号

                            // The city and bank-category names come from the code list; the last
                            // matching entry wins, and an unmatched code leaves the cell text as
                            // it was.
                            foreach (XmlNode xn in doc.ChildNodes[1].ChildNodes)
                            {
                                if (xn.Attributes["Type"].Value.Trim() == "DM_CKZHB_XZQH_SH" && xn.Attributes["Code1"].Value.Trim() == lst[0].xzqhszDm.Substring(0, 4))
                                {
                                    fpSpread1.ActiveSheet.Cells[e.Row, 5].Text = xn.Attributes["Name"].Value.Trim();
                                }
                                if (xn.Attributes["Type"].Value.Trim() == "DM_CKZHB_YHHB" && xn.Attributes["Code"].Value.Trim() == lst[0].yhhbDm)
                                {
                                    fpSpread1.ActiveSheet.Cells[e.Row, 7].Text = xn.Attributes["Name"].Value.Trim();
                                }
                            }

                            // Outlet names are resolved from BankOfficeList rather than from the
                            // XML list; the last entry with a matching code wins.
                            foreach (BankOutletRecord yywd in BankOfficeList)//银行营业网点特殊处理
                            {
                                if (yywd.YHYYWD_DM == lst[0].yhyywdDm)
                                {
                                    fpSpread1.ActiveSheet.Cells[e.Row, 8].Text = yywd.YHYYWDMC;
                                }
                            }
                            //送行内报查询  清算行号   开户行号
                            StringBuilder jmba_builder = new StringBuilder();
                            // The query selects eight columns, but only elements aa and bb are
                            // read from the reply. Single quotes in the codes are doubled so they
                            // stay inside the string literals.
                            jmba_builder.Append(@"select QSYHHH,KHYHHH,'','','','','','' from HX_CS_ZDY.CS_ZS_SKY_YHDZ t ");
                            jmba_builder.Append("where t.yhhb_dm = '" + lst[0].yhhbDm.ToString().Replace("'", "''") + "' and t.yhyywd_dm = '" + lst[0].yhyywdDm.ToString().Replace("'", "''") + "' ");
                            jmba_builder.Append("and t.xybz = 'Y' and t.yxbz = 'Y'");
                            // The query text is compressed like the save requests; if the call
                            // fails, columns 9 and 10 keep whatever they held.
                            SxResult jmba_result = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(jmba_builder.ToString()));
                            if (jmba_result.Flag)
                            {
                                XmlDocument xmlDom = new XmlDocument();
                                xmlDom.LoadXml(jmba_result.Value);
                                XmlElement xmlRoot = xmlDom.DocumentElement;
                                XmlNodeList xmlList = xmlRoot.GetElementsByTagName("jmbaGridlb");
                                if (xmlList.Count > 0)
                                {
                                    string msz_qsh = "";
                                    string msz_khh = "";

                                    // Each jmbaGridlb element overwrites both values, so with
                                    // several matches the last element's numbers are written; a
                                    // missing aa or bb child gives an empty string.
                                    foreach (XmlNode xmlDom2 in xmlList)
                                    {
                                        XmlNodeList xmlQSH = ((XmlElement)xmlDom2).GetElementsByTagName("aa");
                                        XmlNodeList xmlKHH = ((XmlElement)xmlDom2).GetElementsByTagName("bb");

                                        msz_qsh = xmlQSH.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xmlQSH[0].InnerText) : "";
                                        msz_khh = xmlKHH.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(xmlKHH[0].InnerText) : "";
                                    }
                                    // These fill the two columns that the save later requires to
                                    // be non-empty and at most 12 characters long.
                                    fpSpread1.ActiveSheet.Cells[e.Row, 9].Text = msz_qsh;
                                    fpSpread1.ActiveSheet.Cells[e.Row, 10].Text = msz_khh;
                                }
                            }

                        }
                    }
                }
            }
            // The district in column 6 is picked separately from the account block and needs that
            // block filled first, because the picker is filtered by the city code in column 5's
            // Tag.
            if (e.Column == 6 && e.Row >= 4)
            {
                if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 4].Text == "" && fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.ActiveRowIndex, 4].Text == string.Empty)
                {
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + "第【" + (fpSpread1.ActiveSheet.ActiveRowIndex + 1).ToString() + "】行存款账户信息为空，请请选择！");
                }
                else
                {
                    frmTS_SX_ComLst wizar = new frmTS_SX_ComLst("DM_WCJY_XZQH_QU", fpSpread1.ActiveSheet.Cells[e.Row, 5].Tag.ToString());
                    wizar.Owner = this;
                    // Any result other than OK clears the district, so cancelling the picker also
                    // removes an earlier choice.
                    if (wizar.ShowDialog() == DialogResult.OK)
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = wizar.CodeName.Name.ToString();
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = wizar.CodeName.Code1.ToString();//区代码两位，与市代码拼成行政区划代码
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Text = "";
                        fpSpread1.ActiveSheet.Cells[e.Row, e.Column].Tag = "";
                    }
                }
            }
        }
    }
}
