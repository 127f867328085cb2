/*
 * Shows the taxpayer's earlier-year loss ledger for report 40106000 in a read-only grid and warns
 * about years that appear more than once. The query button first confirms, through CheckData, that
 * a report record exists for the current taxpayer and period. It then loads that record's A106000
 * rows by its BXH, maps each to a grid row keyed by year, and binds them sorted by year. The
 * biaozhi flag records whether a query or double-click passed that check; Load and Cancel reset
 * it. The spread, row and column given to the second constructor are kept in Fp, RowIndex and
 * ColIndex.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class PriorLedgerQueryForm : Form
    {
        #region 属性
        private int rowIndex;
        private int colIndex;
        private FarPoint.Win.Spread.FpSpread fp;
        public string Type { get; set; }
        public string BdhNumber { get; set; }
        public string XlbzFlag { get; set; }
        public int RowIndex
        {
            get
            {
                return rowIndex;
            }

            set
            {
                rowIndex = value;
            }
        }

        public int ColIndex
        {
            get
            {
                return colIndex;
            }

            set
            {
                colIndex = value;
            }
        }

        public FarPoint.Win.Spread.FpSpread Fp
        {
            get
            {
                return fp;
            }

            set
            {
                fp = value;
            }
        }
        /// <summary>
        /// Read once when the form is constructed, so a later change to the company's G3_djxh is
        /// not seen through this field.
        /// </summary>
        public string DJXH = PublicInfo.Sys_Comp.G3_djxh;
        private bool biaozhi = false;

        #endregion
        public PriorLedgerQueryForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens the form for one cell of the given spread; the title-bar buttons are hidden,
        /// leaving the Cancel button as the visible way to close it.
        /// </summary>
        public PriorLedgerQueryForm(FarPoint.Win.Spread.FpSpread fs, int row, int col)
        {
            InitializeComponent();
            this.ControlBox = false;
            this.Fp = fs;
            this.RowIndex = row;
            this.ColIndex = col;
        }

        private void frmCXWQTZ_SDSA_YJB_Load(object sender, EventArgs e)
        {
            // Columns come only from the designer's DataPropertyName bindings instead of being
            // generated from the bound type's properties.
            dgvCom.AutoGenerateColumns = false;
            biaozhi = false;
        }
        private void frmCXWQTZ_SDSA_YJB_Shown(object sender, EventArgs e)
        {

        }

        private void frmCXWQTZ_SDSA_YJB_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// Returns true only when a report record exists for the taxpayer, report number 40106000
        /// and the current period string; both callers stop without a message when it is false.
        /// </summary>
        private bool CheckData()
        {
            string yearMonth = OD_SB_Date.YearString;
            OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40106000, yearMonth);

            if (bsy == null)
            {
                return false;
            }
            return true;
        }
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckData())
                {
                    return;
                }
                biaozhi = true;
                string G3sql = GetG3SqlByBDH(40106000);
                string yearMonth = OD_SB_Date.YearString;//年度和季度
                
                OD_BB_BSY bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 40106000, yearMonth);
                
                if (bsy != null)
                {
                    List<CXWQTZ_SDSA_YJB> model = new List<CXWQTZ_SDSA_YJB>();
                    // The filter is passed as a condition text built from the report record's BXH.
                    List<OD_SDSAN2019_A106000> model2019A106000 = BLLInstance.CreateOD_SDSAN2019_A106000().GetModelList("BXH = " + bsy.BXH);
                    if (model2019A106000 != null && model2019A106000.Count>0)
                    {
                        for (int i = 0; i < model2019A106000.Count; i++)
                        {
                            // Only the year is carried over; the amount fields are set to empty
                            // strings, so those grid columns show blank cells.
                            CXWQTZ_SDSA_YJB cX = new CXWQTZ_SDSA_YJB();
                            cX.Djxh = "";
                            cX.Nd = model2019A106000[i].ND1;
                            cX.Kmbdkse = "";
                            cX.Kshylje = "";
                            cX.Kjzwmbwdksje = "";
                            cX.Hbflqyzrkmbkse = "";
                            model.Add(cX);
                        }
                        if (model != null && model.Count > 0)
                        {
                            // Sorted by year before binding, which also places equal years next to
                            // each other.
                            model = model.OrderBy(o => o.Nd).ToList();
                            this.dgvCom.DataSource = model;

                            System.Text.StringBuilder N = new System.Text.StringBuilder();
                            System.Text.StringBuilder M = new System.Text.StringBuilder();

                            List<CXWQTZ_SDSA_YJB> commonList = new List<CXWQTZ_SDSA_YJB>();
                            // Each later row whose year matches an earlier row is added once per
                            // matching earlier row, so a year present k times is listed k(k-1)/2
                            // times; for 2019 three times, the pairs (0,2), (0,1) and (1,2) give
                            // three entries.
                            for (int google = 0; google < model.Count; google++)
                            {
                                for (int intDex = model.Count - 1; intDex > google; intDex--)
                                {
                                    if (model[google].Nd == model[intDex].Nd)
                                    {
                                        commonList.Add(model[intDex]);
                                    }
                                }
                            }
                            if (commonList != null && commonList.Count > 0)
                            {
                                for (int google1 = 0; google1 < commonList.Count; google1++)
                                {
                                    // Years are joined with commas into the warning, giving
                                    // "2019,2019,2019" in the example above.
                                    N.Append(commonList[google1].Nd);
                                    if (google1 < commonList.Count - 1)
                                    {
                                        N.Append(",");
                                    }
                                }
                                M.Append("您在");
                                M.Append(N.ToString() + "年有重复台账，请您去大厅删除多余台账");
                                label1.Text = M.ToString();

                            }
                            else
                            {
                                this.txtComdm.Text = "";

                            }
                        }
                        else
                        {
                            this.dgvCom.DataSource = null;
                            MessageEx.ShowWarnMsg("没有查询到相关数据");
                        }
                    }
                    else
                    {
                        // When the record has no A106000 rows, the grid keeps whatever it was
                        // bound to before.
                        MessageEx.ShowWarnMsg("没有查询到相关数据");
                    }
                }
                else
                {
                    this.dgvCom.DataSource = null;
                    MessageEx.ShowWarnMsg("没有查询到相关数据");
                }
            }
            catch (Exception ex)
            {
                // Any failure during lookup or binding is only logged; the user sees no message.
                Log.Error(ex);
            }
        }
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.biaozhi = false;
            this.Close();
        }
        private void dgvCom_DoubleClick(object sender, EventArgs e)
        {
            if (!CheckData())
            {
                return;
            }
            // A double-click sets the flag only after the same existence check as the query
            // button; no row data is read here.
            biaozhi = true;
        }

        private void txtComdm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        #region 获取查询SQL语句
        /// <summary>
        /// 根据inBDH报表导航ID生成SqlG3的SQL语句
        /// </summary>
        /// <param name="inBDH"></param>
        /// <returns></returns>
        public string GetG3SqlByBDH(int inBDH)
        {
            string strCxSql = "";
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            // Only report 40106000 builds a query; any other number leaves the text empty, and
            // ReplaceZF then returns an empty string.
            if (inBDH == 40106000) //往期弥补亏损
            {
                string strCWG3_djxh = PublicInfo.Sys_Comp.G3_djxh;//登记序号
                string WQlastYear = "2008";//查询上限
                string year = OD_SB_Date.YearString;//年度和季度
                str.Append("select t.DJXH,t.ND,t.KMBDSDE,t.KSHYLJE,t.KJZWMBWDKSJE,t.HBFLQYZRKMBKSE from HX_SB.SB_SDS_MBKSTZ t where ");
                str.Append(" t.DJXH='" + strCWG3_djxh + "' and ");
                // Years are compared as strings from "2008" inclusive up to the current period
                // string exclusive, keeping only rows whose ZFBZ_1 is 'N'; if the period string
                // were "2020", this would cover 2008 through 2019.
                str.Append("  t.ND >= '" + WQlastYear + "' and t.ND <'" + year + "' and ZFBZ_1='N'");
                strCxSql = str.ToString();//SQL语句 
            }

            strCxSql = ReplaceZF(strCxSql);
            return strCxSql;
        }

        /// <summary>
        /// 屏蔽掉空格符，换行符
        /// </summary>
        /// <param name="sqlG3"></param>
        /// <returns></returns>
        private string ReplaceZF(string sqlG3)
        {
            string strTemp = "";
            // Null or empty input yields an empty string; only CRLF pairs become spaces, so a lone
            // line feed is kept.
            if (!string.IsNullOrEmpty(sqlG3))
            {
                strTemp = sqlG3.ToString().Replace("\r\n", " ");
            }
            return strTemp.ToString();
        }
        #endregion
    }
}
