/*
 * Provides a query and statistics screen built on the shared search parent form, filtered by a
 * taxpayer ID chosen in cmbNSR. When the form is shown, it fills the combo boxes, lists the IDs
 * derived from the company's own ID, and loads the XF list for that ID. The query button builds
 * one condition string by passing it by reference through several helpers, then loads matching
 * rows into livSearch. Changing cmbNSR reloads the operator and XF lists and then calls
 * dateCtrl3_ValueChanged so the DM and HM lists follow the new ID. cmbNSR.Text is the shared
 * filter read by every step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.OnlineVerify.BLLFactory;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
	public class frmOV_ZZ_TotalSearch : frmOV_ZZ_Search_Parent
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Label label14;
        private ComboBox cmbNSR;
        private System.ComponentModel.IContainer components = null;

        public frmOV_ZZ_TotalSearch()
        {
            InitializeComponent();	
        }

        public override void frmOV_ZZ_Search_Shown(object sender, EventArgs e)
        {
            //初始化“查询结果”下拉列表
            cmbResult.SelectedIndex = 0;
            //初始化“报表类型”下拉列表
            this.comReportType.Items.Clear();
            // Item order matters: the query casts comReportType.SelectedIndex directly to
            // OV_Enum_TableType, so index 0 and 1 must match that enum's order.
            this.comReportType.Items.Add("统计表");
            this.comReportType.Items.Add("明细表");
            // Defaults the report type to the second item.
            this.comReportType.SelectedIndex = 1;
            //初始化“税率/征收率”下拉列表
            cmbTaxRate.SelectedIndex = 0;
            //初始化“发票种类”下拉列表
            cmbType.SelectedIndex = 0;

            OV_Format format = new OV_Format();
            format.AccessDateFormat(this.dtLRRQ2, this.dtLRRQ1, 0);

            OV_CommonWordInDBQuery mydbload = new OV_CommonWordInDBQuery();            
            // The zero enum value is passed as the table selector here and again in the query and
            // date handlers.
            OV_DataBaseTable mydbtableenum = 0;

            OV_LargeNSRLayOut myNSRlayout = new OV_LargeNSRLayOut();
            List<string> myNSRlayList = new List<string>();
            // The list is built from the logged-in company's taxpayer ID.
            myNSRlayList = myNSRlayout.ConstructNSRLayOut(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH);
            foreach (string mystr in myNSRlayList)
            {
                cmbNSR.Items.Add(mystr);
            }
            // The company's own ID is the starting filter, and the XF list below is loaded for it.
            cmbNSR.Text = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH;
            cmbXF.Items.Clear();
            mydbload.InitNSR(mydbtableenum, cmbXF, "XF", cmbNSR.Text);

            // Hides inherited controls that this form does not use.
            TSBExpire.Visible = false;
            chkTransPic.Visible = false;
            toolStripButton1.Visible = false;
            labeSpeak.Visible = false;
            PgsPic.Visible = false;

            // The base handler runs last, after this form's own setup.
            base.frmOV_ZZ_Search_Shown(sender, e);
        }

        public override void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                OV_QueryMethod myquery = new OV_QueryMethod();
                // Starts empty; every QueryInformation, QueryCondition and QueryThroughDate call
                // below appends to it through ref, so later filters add to earlier ones.
                string myCondition = "";

                //发票种类下拉列表框
                ComboBoxSet mycmbset = new ComboBoxSet();
                mycmbset.CmbResult = this.cmbResult;
                mycmbset.CmbTaxRate = this.cmbTaxRate;
                mycmbset.CmbType = this.cmbType;
                mycmbset.CmbCZY = this.cmbCZY; 

                //嗯，这个是发票代码，发票号码
                ComboBoxExSet myComboDMandHM = new ComboBoxExSet();
                myComboDMandHM.CmbDM = this.cmbDM;
                myComboDMandHM.CmbHM = this.cmbHM;

                CreateComboBoxQuery mycmbquery = new CreateComboBoxQuery();
                OV_Enum_Invoice myinvoicetype = 0;
                mycmbquery.QueryInformation(myinvoicetype, ref myCondition, cmbNSR.Text, mycmbset, myComboDMandHM);

                myquery.QueryCondition(this.cmbXF.Text, ref myCondition, "XF");
                // The PZH filter is added only when its checkbox is ticked; otherwise the textbox
                // is ignored.
                if (this.checkPZH.Checked)
                {
                    //查询条件
                    myquery.QueryCondition(this.textPZH.Text, ref myCondition, "PZH");
                }
                myquery.QueryCondition(cmbNSR.Text, ref myCondition, "NSR");               

                string str_B = string.Empty;
                string str_E = string.Empty;
                // Only one date range is applied: the KPRQ pickers when checkKPRQ is ticked,
                // otherwise the LRRQ pickers. The boolean tells QueryThroughDate which one it
                // received.
                if (this.checkKPRQ.Checked)
                {
                    str_B = this.dtKPRQ1.Text;
                    str_E = this.dtKPRQ2.Text;
                    myquery.QueryThroughDate(str_B, str_E, true, ref myCondition);
                }
                else
                {
                    str_B = this.dtLRRQ1.Text;
                    str_E = this.dtLRRQ2.Text;
                    myquery.QueryThroughDate(str_B, str_E, false, ref myCondition);
                }

                OV_CommonWordInDBQuery mydbload = new OV_CommonWordInDBQuery();                
                OV_DataBaseTable mydbtableenum = 0;

                int tablenum = this.comReportType.SelectedIndex;
                OV_Enum_TableType mytabletypeenum = (OV_Enum_TableType)tablenum;

                // The operator is passed separately as cmbCZY.Text rather than only through the
                // condition.
                mydbload.LoadDataFromFilter(this.livSearch, mydbtableenum, mytabletypeenum, myCondition, this.cmbCZY.Text,0);

                PublicInfo mypublicinfo = new PublicInfo();
                // The operation log is written only after a successful load, because any exception
                // jumps to the catch first.
                mypublicinfo.AddOprLog("用户使用了增值税查询统计界面的查询功能");
            }
            catch (Exception err)
            {
                // Errors are logged and shown to the user, not rethrown, so a failed query leaves
                // the form open.
                Log.Error("查询窗体的查询事件异常!", err);
                MessageEx.ShowErrorMsg("查询失败！", err.Message);
            }
        }

        private void cmbNSR_SelectedIndexChanged(object sender, EventArgs e)
        {

            string strNSR = cmbNSR.Text;
            CCommon mycommon = new CCommon();
            // Operator choices depend on both the selected ID and the current user's name.
            mycommon.InitCombox(this.cmbCZY, strNSR, Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName);

            DataSet dsXF = BLLFactory.BLLInstance.CreateOV_TaxDataZZ().ReturnCZYAccordNSR("XF", strNSR);
            this.cmbXF.Items.Clear();
            // Clears the typed text so an XF value from the previous ID is not kept.
            this.cmbXF.Text = "";
            // Reads the "XF" column from the first table of the result.
            foreach (DataRow dr in dsXF.Tables[0].Rows)
            {
                this.cmbXF.Items.Add(dr["XF"].ToString());
            }

            // Called with null arguments; the handler does not read sender or e, so it simply
            // reloads DM and HM for the new ID.
            dateCtrl3_ValueChanged(null, null);
        }

        public override void dateCtrl3_ValueChanged(object sender, System.EventArgs e)
        {
            OV_CommonWordInDBQuery myload = new OV_CommonWordInDBQuery();
            ComboBoxExSet myexset = new ComboBoxExSet();
            myexset.CmbDM = cmbDM;
            myexset.CmbHM = cmbHM;

            OV_DataBaseTable mydbenum = 0;

            MultiPara myMultiPara = new MultiPara();
            // Uses the same date-range choice as the query button, so the lists match the range
            // the query will use.
            if (checkKPRQ.Checked == true)
            {
                myMultiPara.Begin = this.dtKPRQ1.Text;
                myMultiPara.End = this.dtKPRQ2.Text;
                myMultiPara.Check = true;
            }
            else
            {
                myMultiPara.Begin = this.dtLRRQ1.Text;
                myMultiPara.End = this.dtLRRQ2.Text;
                myMultiPara.Check = false;
            }

            // Single quotes are doubled before the ID is embedded; for example, AB'C becomes NSR =
            // 'AB''C'.
            string strCondition = string.Format("NSR = '{0}'", this.cmbNSR.Text.Replace("'", "''"));
            myload.LoadDMandHM(myexset, mydbenum, myMultiPara, ref strCondition);
        }    

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose call, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.label14 = new System.Windows.Forms.Label();
            this.cmbNSR = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.cmbNSR);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 32);
            this.groupBox2.Size = new System.Drawing.Size(1008, 579);
            this.groupBox2.Controls.SetChildIndex(this.labeSpeak, 0);
            this.groupBox2.Controls.SetChildIndex(this.label14, 0);
            this.groupBox2.Controls.SetChildIndex(this.label3, 0);
            this.groupBox2.Controls.SetChildIndex(this.cmbDM, 0);
            this.groupBox2.Controls.SetChildIndex(this.label2, 0);
            this.groupBox2.Controls.SetChildIndex(this.label5, 0);
            this.groupBox2.Controls.SetChildIndex(this.label6, 0);
            this.groupBox2.Controls.SetChildIndex(this.label7, 0);
            this.groupBox2.Controls.SetChildIndex(this.cmbNSR, 0);
            this.groupBox2.Controls.SetChildIndex(this.label8, 0);
            this.groupBox2.Controls.SetChildIndex(this.label9, 0);
            this.groupBox2.Controls.SetChildIndex(this.label11, 0);
            this.groupBox2.Controls.SetChildIndex(this.label12, 0);
            this.groupBox2.Controls.SetChildIndex(this.label4, 0);
            this.groupBox2.Controls.SetChildIndex(this.label1, 0);
            this.groupBox2.Controls.SetChildIndex(this.cmbHM, 0);
            this.groupBox2.Controls.SetChildIndex(this.checkPZH, 0);
            this.groupBox2.Controls.SetChildIndex(this.cmbType, 0);
            this.groupBox2.Controls.SetChildIndex(this.checkKPRQ, 0);
            this.groupBox2.Controls.SetChildIndex(this.dtKPRQ1, 0);
            this.groupBox2.Controls.SetChildIndex(this.dtKPRQ2, 0);
            this.groupBox2.Controls.SetChildIndex(this.dtLRRQ1, 0);
            this.groupBox2.Controls.SetChildIndex(this.dtLRRQ2, 0);
            this.groupBox2.Controls.SetChildIndex(this.cmbTaxRate, 0);
            this.groupBox2.Controls.SetChildIndex(this.cmbResult, 0);
            this.groupBox2.Controls.SetChildIndex(this.cmbCZY, 0);
            this.groupBox2.Controls.SetChildIndex(this.textPZH, 0);
            this.groupBox2.Controls.SetChildIndex(this.comReportType, 0);
            this.groupBox2.Controls.SetChildIndex(this.PgsPic, 0);
            this.groupBox2.Controls.SetChildIndex(this.cmbXF, 0);
            // 
            // textPZH
            // 
            this.textPZH.Size = new System.Drawing.Size(319, 21);
            //
            //cmbType
            //
            this.cmbType.Location = new System.Drawing.Point(72, 45);
            // 
            // cmbDM
            // 
            this.cmbDM.Location = new System.Drawing.Point(70, 119);  
            // 
            // cmbHM
            // 
            this.cmbHM.Location = new System.Drawing.Point(473, 93);
            this.cmbHM.Size = new System.Drawing.Size(319, 22);
            //
            //label3
            //
            this.label3.Location = new System.Drawing.Point(12, 122);
            //
            //groupBox1
            //
            this.groupBox1.Location = new System.Drawing.Point(0, 222);
            this.groupBox1.Size = new System.Drawing.Size(1002, 394);
            //
            //labeSpeak
            //
            this.labeSpeak.Size = new Size(274, 144);  
            // 
            // livSearch
            // 
            this.livSearch.CheckBoxes = true;
            this.livSearch.Size = new System.Drawing.Size(996, 374);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 96);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 12);
            this.label14.TabIndex = 30;
            this.label14.Text = "纳税人识别号:";
            // 
            // cmbNSR
            // 
            this.cmbNSR.FormattingEnabled = true;
            this.cmbNSR.Location = new System.Drawing.Point(101, 93);
            this.cmbNSR.Name = "cmbNSR";
            this.cmbNSR.Size = new System.Drawing.Size(297, 20);
            this.cmbNSR.TabIndex = 31;
            this.cmbNSR.SelectedIndexChanged += new System.EventHandler(this.cmbNSR_SelectedIndexChanged);
            // 
            // frmOV_ZZ_TotalSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 611);
            this.Name = "frmOV_ZZ_TotalSearch";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
	}
}
