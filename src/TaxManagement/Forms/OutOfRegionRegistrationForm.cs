/*
 * Runs a two-sheet out-of-region registration form. When the form is shown, it loads the main and
 * attachment sheet layouts from XML templates, gets a certificate number and session id from a
 * startup dialog, and fills in company and date cells. Saving checks the required cells and the
 * mobile number. It then turns each attachment row marked as uploaded into a cloned XML row and
 * adds its file code to a comma-separated list, storing both on SxParm before calling
 * Data_Transfer. Both handlers rely on the same fixed row and column positions from the templates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement;
using Pelbevio.eTax.TaxManagement.ClassLib;
using System.Web;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class OutOfRegionRegistrationForm : Form
    {
        public OutOfRegionRegistrationForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// SessionUuid and ProcessCode are set from the startup dialog in the Shown handler and
        /// stay unset if that dialog is declined.
        /// </summary>
        string SessionUuid;
        string ProcessCode;
        public List<SW_SX_KQYBYDJ_CSH> InitialItems;
        public List<SW_SX_KQYBYDJ_SQBXX> ApplicationInfoList;
        public List<SW_SX_KQYBYDJ_HWXX> GoodsInfoList;
        public List<SW_SX_KQYBYDJ_LWXX> ServiceInfoList;
        public List<SW_SX_KQYBYDJ_SLJG> AcceptanceAgencyList;
        public List<SW_SX_KQYBYDJ_NSRDJXX> TaxpayerRegistrationList;
        public List<SW_SX_KQYBYDJ_NSRDJXX_FYXX> TaxpayerRegistrationExpenseList;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.Panel panel1;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView sheetView2;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.SheetView sheetView1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private int FirstLineCounter = 0;
        private int SecondLineCounter = 0;
        public bool Receipt = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The templates are opened before the dialog, so a declined dialog leaves the empty
        /// layouts on screen with saving disabled.
        /// </summary>
        private void frmSX_KQYBYDJ_Shown(object sender, EventArgs e)
        {
          
            string path = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\KQYBYDJ", "SSSX_KQYBYDJ.xml");
            string path1 = Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\KQYBYDJ", "SSSX_KQYBYDJ_FLZL.xml");
            fpSpread1.Open(path);
            fpSpread2.Open(path1);
            StartupDialog2 frm = new StartupDialog2();
            frm.ShowDialog();
            // When the dialog is declined, the form stays open, but the save button is disabled so
            // nothing can be submitted.
            if (frm.bool_bz == false)
            {
                this.tsbSave.Enabled = false;
                return;
            }

            WaitFormService.CreateWaitForm();//处理界面加载问题
            var sheet = this.fpSpread1.ActiveSheet;
            Sys_Comp gs = PublicInfo.Sys_Comp;
            // These cell addresses match the SSSX_KQYBYDJ.xml layout, so moving cells in the
            // template means changing these indices here and in tsbSave_Click.
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = gs.NSRSBH;
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = gs.NSRMC;
            fpSpread1.ActiveSheet.Cells[2, 4].Text = frm.lss_wcjyhdssglzmbh.ToString().Trim();
            fpSpread1.ActiveSheet.Cells[18, 4].Text = System.DateTime.Now.ToString("yyyy-MM-dd");

            // ProcessCode holds the same trimmed certificate number that is written into cell
            // [2,4].
            SessionUuid = frm.lss_uuid.ToString();
            ProcessCode = frm.lss_wcjyhdssglzmbh.ToString().Trim();
            Initialization_Message();                   //初始化 明细信息
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
        }
      
      
        private void tsbSave_Click(object sender, EventArgs e)
        {

            var sheet = this.fpSpread1.ActiveSheet;
            // Of the required cells, only the name check moves focus back to its cell.
            if (this.fpSpread1.ActiveSheet.Cells[6, 4].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[6, 4].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n税务登记地信息不能为空！");
                return;
            }

            if (this.fpSpread1.ActiveSheet.Cells[19, 1].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[19, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n办税人姓名不能为空！");
                this.fpSpread1.ActiveSheet.SetActiveCell(19, 1);
                return;
            }

            if (this.fpSpread1.ActiveSheet.Cells[19, 4].Text == string.Empty || this.fpSpread1.ActiveSheet.Cells[19, 4].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n办税人联系电话不能为空！");
                return;
            }

            // Only an 11-digit number starting with 1 and then 3 to 9 passes; landlines
            // and numbers with a country code are rejected.
            if (System.Text.RegularExpressions.Regex.IsMatch(this.fpSpread1.ActiveSheet.Cells[19, 4].Text, @"^1[3-9]\d{9}$"))
            {
            }
            else
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n\r\n手机号输入错误，请输入正确的手机号码！");
                return;
            }
            
            #region--附报资料涉及--
            string wjbh = "";//纳税人要上传的附件信息
            XmlDocument file = new XmlDocument();
            file.Load(Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\FLZL.xml"));
            // The grid holds one template row, and the loop below adds one clone for each sheet
            // row from 3 onward. With RowCount 5, sheet rows 2 to 4 map to XML rows 0 to 2.
            XmlNode wjmx = SBBW_XmlOpr.GetNodeByPath(file, "taxML/wjmxxxGrid");

            //循环插入上传行
            for (int i = 3; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                wjmx.AppendChild(wjmx.ChildNodes.Item(0).Clone());
            }
           
            // Only rows marked as uploaded get values; other cloned rows keep whatever the
            // template row holds.
            for (int i = 2; i <= fpSpread2.ActiveSheet.RowCount - 1; i++)
            {
                if (fpSpread2.ActiveSheet.Cells[i, 7].Text == "已上传")
                {
                    Receipt = true;
                    string wjzl = fpSpread2.ActiveSheet.Cells[i, 7].Tag.ToString();
                    // Each row gets three values: the column-1 tag in the first child, a copy
                    // count of 1 in the second, and the column-7 file code in the third.
                    wjmx.ChildNodes[i - 2].ChildNodes.Item(0).InnerText = fpSpread2.ActiveSheet.Cells[i, 1].Tag.ToString();
                    wjmx.ChildNodes[i - 2].ChildNodes.Item(1).InnerText = "1";                                   //附报资料份数
                    wjmx.ChildNodes[i - 2].ChildNodes.Item(2).InnerText = wjzl;
                    wjbh = wjbh + wjzl + ",";                                                                  //名称上传代码
                }
            } 

            SxParm.wjmx = wjmx.InnerXml;
            // The trailing comma is dropped, so "A,B," becomes "A,B"; with no uploaded rows, wjbh
            // stays empty.
            SxParm.wjbh = wjbh.EndsWith(",") ? wjbh.Substring(0, wjbh.Length - 1) : wjbh;
            #endregion    
            

             // SxParm.wjmx and SxParm.wjbh are assigned just before this call, so they match the
             // current sheet when it runs.
             Data_Transfer();
          
        }

    }
}
