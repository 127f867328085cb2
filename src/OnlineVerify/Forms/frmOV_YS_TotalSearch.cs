/*
 * A search form over the PPZJ table that filters by taxpayer identifier, voucher number, operator,
 * code and number, result type and one of two date ranges, then loads matching rows into
 * livSearch. When the form is shown, it fills the taxpayer combo from the current company's
 * identifier and sets default selections. Picking a taxpayer reloads the operator combo and then
 * refreshes the code and number combos through the same handler the date pickers use. The query
 * handler builds a single condition string by passing sqlWord by ref through several builder calls
 * in turn, then hands it to the loader together with the chosen report type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.OnlineVerify.Forms
{
    public partial class frmOV_YS_TotalSearch : frmOV_YS_Search_Parent
    {

        public frmOV_YS_TotalSearch()
        {
            InitializeComponent();
        }
         /// <summary>
        /// 窗体初始化后的显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void frmOV_YS_Search_shown(object sender, EventArgs e)
        {
            cmbResult.SelectedIndex = 0;
            checkKPRQ.Checked = false;
            cmbType.SelectedIndex = 0;
            OV_Format frmMat = new OV_Format();
            // Only the entry-date pickers are formatted here; the issue-date pickers stay disabled
            // because checkKPRQ starts unchecked, so the entry-date range is the default filter.
            frmMat.AccessDateFormat(this.dtLRRQ2, this.dtLRRQ1, 0);
            dtKPRQ1.Enabled = false;
            dtKPRQ2.Enabled = false;
            OV_CommonWordInDBQuery seName = new OV_CommonWordInDBQuery();
            //初始化集团多纳税人查询条件
            OV_LargeNSRLayOut largeNSRLayOut = new OV_LargeNSRLayOut();
            List<string> list = new List<string>();
            list = largeNSRLayOut.ConstructNSRLayOut(PublicInfo.Sys_Comp.NSRSBH);
            foreach (string item in list)
            {
                cmbNSR.Items.Add(item);
            }
            // The company's own identifier becomes the default taxpayer filter; later handlers
            // read cmbNSR.Text rather than the selected item, so typed text is used as it stands.
            this.cmbNSR.Text = PublicInfo.Sys_Comp.NSRSBH;
            //初始化报表类型
            comReportType.Items.Clear();  //清除原有项
            comReportType.Items.Add("统计表");
            comReportType.Items.Add("明细表");
            // Item order matters because the selected index is later cast straight to
            // OV_Enum_TableType: index 0 is 统计表 and index 1 is 明细表.
            comReportType.SelectedIndex = 1;   //明细表
            cmbResult.SelectedIndex = 0; //查询结果
            //对总查询界面初始化  批量查询隐藏按钮chkTransPic
            this.TSBExpire.Visible = false;
            this.labelTalk.Visible = false;
            this.toolStripButton1.Visible = false;
            this.chkTransPic.Visible = false;          
            this.PgsPic.Visible = false;
        }

        public override void TBSBSelect_Click(object sender, EventArgs e)
        {
            try
            {
                string sqlWord = "";
                OV_QueryMethod seName = new OV_QueryMethod();
                // 填充第一级联动
                ComboBoxSet objCombox = new ComboBoxSet();
                objCombox.CmbResult = cmbResult;
                objCombox.CmbType = cmbType;
                objCombox.CmbCZY = cmbCZY;
                ComboBoxExSet objComboxEx = new ComboBoxExSet();
                objComboxEx.CmbDM = cmbDM;
                objComboxEx.CmbHM = cmbHM;
                         
                CreateComboBoxQuery objBoxQuery = new CreateComboBoxQuery();
                OV_Enum_Invoice enumInvoice = OV_Enum_Invoice.QUERYINVOICE;
                // sqlWord starts empty and is passed by ref to each builder in turn, so every
                // condition accumulates in this one string; the taxpayer text goes both to
                // QueryInformation and to the "NSR" condition below.
                objBoxQuery.QueryInformation(enumInvoice, ref sqlWord, this.cmbNSR.Text, objCombox, objComboxEx);
                seName.QueryCondition(txtSearchPZH.Text, ref sqlWord, "PZH");
                // 纳税人识别号
                seName.QueryCondition(this.cmbNSR.Text, ref sqlWord, "NSR");
                
                // 日期查询
                string dateFrom = string.Empty;
                string dateTo = string.Empty;
                // The checkbox chooses the issue-date (KPRQ) range over the entry-date (LRRQ)
                // range, and the bool passed to QueryThroughDate tells the builder which column
                // the dates belong to.
                if (this.checkKPRQ.Checked == true)
                {
                    dateFrom = dtKPRQ1.Text;
                    dateTo = dtKPRQ2.Text;
                    seName.QueryThroughDate(dateFrom, dateTo, true, ref sqlWord);
                }
                else
                {
                    dateFrom = dtLRRQ1.Text;
                    dateTo = dtLRRQ2.Text;
                    seName.QueryThroughDate(dateFrom, dateTo, false, ref sqlWord);
                }
                // 查询界面操作    
                OV_CommonWordInDBQuery comquery = new OV_CommonWordInDBQuery();
                OV_DataBaseTable dataBaseTable = OV_DataBaseTable.PPZJ;
                int indexCMB = this.comReportType.SelectedIndex;
                // Reordering or adding report-type items in the shown handler changes which table
                // type this cast yields.
                OV_Enum_TableType tableType = (OV_Enum_TableType)indexCMB;
                comquery.LoadDataFromFilter(this.livSearch, dataBaseTable, tableType, sqlWord, this.cmbCZY.Text, 0);
            }
            catch (Exception ex)
            {
                // Details go to the log, while the user sees only a generic failure message.
                Log.Error("查询窗体的查询事件异常!", ex);
                MessageEx.ShowInfoMsg("查询失败!");
            }
        }
        /// <summary>
        ///  联动查询操作员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNSR_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sqlWord = cmbNSR.Text;
            CCommon frmCommon = new CCommon();

            // The operator list is rebuilt for the newly chosen taxpayer, with the logged-in
            // user's name passed along.
            frmCommon.InitCombox(cmbCZY, sqlWord, PublicInfo.Sys_User.UName);
            //联动加载代码和号码
            this.dateTimeRZRQ1_MouseDown(null, null);

        }
        
        private void frmOV_YS_TotalSearch_Load(object sender, EventArgs e)
        {

        }

        public override void dateTimeRZRQ1_MouseDown(object sender, MouseEventArgs e)
        {
            OV_CommonWordInDBQuery seName = new OV_CommonWordInDBQuery();
            // 联动
            ComboBoxExSet objComboxEx = new ComboBoxExSet();
            objComboxEx.CmbDM = cmbDM;
            objComboxEx.CmbHM = cmbHM;
            OV_DataBaseTable dataBaseTable = OV_DataBaseTable.PPZJ ;
            MultiPara dtStart = new MultiPara();
            // 设置日期范围
            if (checkKPRQ.Checked)
            {
                dtStart.Begin = dtKPRQ1.Text;
                dtStart.End = dtKPRQ2.Text;
                dtStart.Check = true;
            }
            else
            {
                dtStart.Begin = dtLRRQ1.Text;
                dtStart.End = dtLRRQ2.Text;
                dtStart.Check = false;
            }

            // Single quotes are doubled so the taxpayer text stays inside the literal, e.g. A'B
            // gives NSR = 'A''B'; null text becomes an empty string.
            string filterQ = string.Format("NSR = '{0}'", (this.cmbNSR.Text ?? string.Empty).Replace("'", "''"));
            // 加载代码和号码
            seName.LoadDMandHM(objComboxEx, dataBaseTable, dtStart, ref filterQ);
        }
    }
}
