/*
 * Loads an XML spreadsheet template into a FarPoint Spread grid so the user can fill in an
 * external filing registration, then validates the grid and hands it on for saving. When the form
 * is shown, a StartupDialog2 runs first and gates everything else. If it succeeds, the template is
 * opened and the company's NSRSBH and NSRMC values and today's date are written into it. The
 * dialog's lss_uuid and lss_wcjyhdssglzmbh are stored, and Initialization_Message is called.
 * Saving runs Daiban_Check and a series of cell checks before calling Data_Transfer, and Add_line
 * inserts a row above the sheet's last six rows.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Spire.Xls;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class ExternalFilingRegistrationForm : Form
    {

        public ExternalFilingRegistrationForm()
        {
            InitializeComponent();
        }
        private int PrimaryLine = 0;
        /// <summary>
        /// Stays null until the form is shown and the startup dialog succeeds; it then holds the
        /// dialog's lss_uuid as text.
        /// </summary>
        private string certificateUuid = null;
        // 文书文件编码
        private string certificateNumber;
        /// <summary>
        /// The public lists start empty rather than null, so code outside the form can add to them
        /// or enumerate them before anything is loaded.
        /// </summary>
        public List<SW_SX_WBBYDJ_CSH> InitialItems = new List<SW_SX_WBBYDJ_CSH>();

        public List<OutboundCertificateInfo> ApplicationInfoList = new List<OutboundCertificateInfo>();

        public List<GoodsItemInfo> GoodsInfoList = new List<GoodsItemInfo>();

        public List<ServiceItemInfo> ServiceInfoList = new List<ServiceItemInfo>();

        public List<AcceptingAuthorityInfo> AcceptanceInfos = new List<AcceptingAuthorityInfo>();

        public List<TaxpayerRegistrationInfo> TaxpayerRegistrationInfos = new List<TaxpayerRegistrationInfo>();

        public List<TaxpayerIndustryInfo> TaxpayerRegistrationAttachmentList = new List<TaxpayerIndustryInfo>();

        private int SecondaryLine = 0;

        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;
     
        #region
        private void frmSX_WBBYDJ_Shown(object sender, EventArgs e)
        {
            StartupDialog2 csh = new StartupDialog2();
            csh.ShowDialog();
            // If the startup dialog leaves bool_bz false, the template is never opened and saving
            // is disabled, so the empty grid cannot be submitted.
            if (!csh.bool_bz)
            {
                this.tsbSave.Enabled = false;
                return;
            }
            WaitFormService.CreateWaitForm();
            #region "生成Excel模板"

            // The path is relative to the application's startup folder, so the
            // TaxManagement\BBBY\WBBYDJ folder with SSSX_WBBYDJ.xml must sit beside the
            // executable.
            string strExcel_Pathurl = Application.StartupPath + "\\TaxManagement\\BBBY\\WBBYDJ";

            string strExcel_Paths = System.IO.Path.Combine(strExcel_Pathurl, "SSSX_WBBYDJ.xml");

            this.fpSpread1.Open(strExcel_Paths);

            SheetView sv = this.fpSpread1.ActiveSheet;

            Sys_Comp obj_sys = PublicInfo.Sys_Comp;
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = obj_sys.NSRSBH;

            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = obj_sys.NSRMC;

            // The date goes into the second-to-last row, column 5, which is the same cell the save
            // handler requires and parses, so an untouched date passes both checks.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount-2, 5].Text = DateTime.Now.ToString("yyyy-MM-dd");

            #endregion

            certificateUuid = csh.lss_uuid.ToString();
            certificateNumber = csh.lss_wcjyhdssglzmbh.ToString();
            // This is called only after the template is filled and both identifiers are stored.
            Initialization_Message();
        }
        #endregion

        #region
        private void frmSX_WBBYDJ_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region
        //保存
        private void tsbSave_Click(object sender, EventArgs e)
        {
            SheetView sv = this.fpSpread1.ActiveSheet;

            #region 非空判断
            // The checks run in a fixed order and stop at the first failure, so each save attempt
            // shows at most one warning, and Data_Transfer runs only when every check passes.
            if (!Daiban_Check())
            {
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[5, 1].Text == string.Empty || fpSpread1.ActiveSheet.Cells[5, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + "\r\n\r\n" + "税务登记地信息不能为空！");
                return;
            }
            // Cells addressed as RowCount - 2 stay on the same bottom row even after Add_line
            // inserts rows above it, because the insertion point is counted from the bottom as
            // well.
            if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text == string.Empty || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + "\r\n\r\n" + "办税人姓名不能为空！");
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 3].Text == string.Empty || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 3].Text == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + "\r\n\r\n" + "联系电话不能为空！");
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[7, 1].Text == string.Empty || fpSpread1.ActiveSheet.Cells[7, 1].Text == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + "\r\n\r\n" + "隶属关系不能为空，请选择！");
                return;
            }
            if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].Text == string.Empty || fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].Text == null)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + "\r\n\r\n" + "申请日期不能为空！");
                return;
            }

            #endregion

            #region
            //验证时间格式
            DateTime lds_day;
            // DateTime.TryParse uses the current culture, so any date that culture accepts passes
            // here, not only the YYYY-MM-DD form named in the message.
            if (!DateTime.TryParse(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].Text, out lds_day))
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + "\r\n\r\n" + "申请日期格式不正确,请参照（YYYY-MM-DD）填写！");
                return;
            }
            #endregion

            #region
            //验证手机号号码
            Boolean bool路号判断 = System.Text.RegularExpressions.Regex.IsMatch(fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 3].Text, "^(1[3-9]\\d{9}|(0\\d{2,3}-?)?[1-9]\\d{6,7})$");
            // The pattern accepts an 11-digit mobile number starting with 1 and then 3 to 9, or a
            // landline of 7 or 8 digits with an optional area code starting with 0 and an optional
            // dash. For example, 13812345678 and 010-12345678 pass, while a number with spaces fails.
            if (!bool路号判断)
            {
                MessageEx.ShowWarnMsg("电子税务局系统提示：" + "\r\n\r\n" + "手机号输入错误，请输入正确的手机号码！");
                return;
            }
            #endregion
            this.Data_Transfer();
        }
        //打印模板
        #endregion

        #region
        private void tsbPrint_Click(object sender, EventArgs e)
        {
        }
        #endregion

        // 添加行
        #region 添加行
        private void Add_line()
        {
            // Inserts one row at RowCount - 6, then copies the row below it, formatting included,
            // into the new row. For example, with 20 rows a row is inserted at index 14 and the
            // count becomes 21. Row 15 is copied into row 14, and then the text of row 15
            // (RowCount - 6) is cleared. The copied values stay in the new row, and the row below
            // it starts blank.
            SheetView sv = this.fpSpread1.Sheets[0];
            //备注头行
            sv.AddRows(sv.RowCount - 6, 1);
            //将Main单元格区域移到指定位置
            sv.CopyRange(sv.RowCount - 6, 0, sv.RowCount - 7, 0, 1, sv.ColumnCount, false);

            //内容行
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                sv.Cells[sv.RowCount - 6, i].Text = "";
            }
            // Every row from index 1 to the last gets a height of 30, while row 0 keeps its
            // template height.
            for (int i = 1; i <= sv.RowCount - 1; i++)
            {
                sv.Cells[i, 0].Row.Height = 30;
            }
        }
        #endregion
    }
}
