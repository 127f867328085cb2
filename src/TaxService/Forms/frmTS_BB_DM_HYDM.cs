/*
 * Shows a picker of industry code entries for one cell of a FarPoint spread sheet and writes the
 * chosen entry back into that cell. The caller passes the spread and the cell position to the
 * constructor, and can set hydmCD before the form loads to limit the list by code length. Load
 * reads all entries, then filters and sorts them into HYDM_lst, which Enter-key searches narrow by
 * name. The biaozhi flag records whether a choice was made; closing without one clears the target
 * cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using System.Linq;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_BB_DM_HYDM :Form
    {
        /// <summary>
        /// Unfiltered list from the data layer; only Load uses this field, since the key handler
        /// declares a local of the same name.
        /// </summary>
        List<TS_BB_DM_HYDMMX> HYDM_l;

        int rowIndex;

        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        int colIndex;

        public int ColIndex
        {
            get { return colIndex; }
            set { colIndex = value; }
        }

        /// <summary>
        /// Filtered, sorted list the grid starts with; searches read from it rather than from the
        /// grid.
        /// </summary>
        List<TS_BB_DM_HYDMMX> HYDM_lst = new List<TS_BB_DM_HYDMMX>();
        FpSpread fp;

        public frmTS_BB_DM_HYDM(FarPoint.Win.Spread.FpSpread fs, int row, int col)
        {
            InitializeComponent();
            this.Fp = fs;
            RowIndex = row;
            ColIndex = col;
        }

        public FarPoint.Win.Spread.FpSpread Fp
        {
            get { return fp; }
            set { fp = value; }
        }

        TS_BB_DM_HYDMMX modHydm;

        public TS_BB_DM_HYDMMX ModHydm
        {
            get { return modHydm; }
            set { modHydm = value; }
        }
        string anx;

        /// <summary>
        /// Read in Load: "2", "3" or "4" keep entries whose DM has that many characters, and "0" or
        /// empty keeps all; any other value leaves HYDM_lst as the empty list from its initializer,
        /// so the grid shows nothing.
        /// </summary>
        public string hydmCD
        {
            get { return anx; }
            set { anx = value; }
        }


        private void frmTS_BB_DM_HYDM_Load(object sender, EventArgs e)
        {

            dgvHYDM.AutoGenerateColumns = false;

            HYDM_l = BLLInstance.CreateTS_BB_DM_HYDMMX().GetModelListAll();
            if (!string.IsNullOrEmpty(hydmCD))
            {
                if (hydmCD == "3")
                {
                    HYDM_lst = HYDM_l.FindAll(o => o.DM.Length == 3);
                }
                else if (hydmCD == "4")
                {
                    HYDM_lst = HYDM_l.FindAll(o => o.DM.Length == 4);
                }
                else if (hydmCD == "2")
                {
                    HYDM_lst = HYDM_l.FindAll(o => o.DM.Length == 2);
                }
                else if (hydmCD == "0")
                {
                    HYDM_lst = HYDM_l;
                }
            }
            else
            {
                HYDM_lst = HYDM_l;
            }
            // OrderBy with ToList builds a new list, so HYDM_lst never shares the list object
            // returned by the data layer.
            HYDM_lst = HYDM_lst.OrderBy(r => r.HYDM1).ToList();

            dgvHYDM.DataSource = null;
            dgvHYDM.DataSource = HYDM_lst;
            biaozhi = false;
        }

        private void frmTS_BB_DM_HYDM_Shown(object sender, EventArgs e)
        {
        }

        bool biaozhi = false;

        /// <summary>
        /// Writes name then code, since col1 is bound to MC and col2 to DM, e.g. name Farming and
        /// code 01 give "Farming 01"; unlike the double-click path, the cell's Tag is left
        /// unchanged.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (!CheckData())
            {
                return;
            }
            // Set before Close, because FormClosed checks this flag and would otherwise clear the
            // text just written.
            biaozhi = true;
            if (dgvHYDM.CurrentRow != null)
            {
                string qd = dgvHYDM.CurrentRow.Cells["col1"].Value.ToString() + " " + dgvHYDM.CurrentRow.Cells["col2"].Value.ToString();
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = qd;
                this.Close();
                PublicInfo pi = new PublicInfo();
                pi.AddOprLog("保存修改行业代码");
            }
            else
            {
                MessageEx.ShowInfoMsg("请输入正确的行业代码名称进行查询");
            }
        }

        /// <summary>
        /// Clears the target cell even if it held a value before the dialog opened.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
            this.Close();

        }

        /// <summary>
        /// Also runs for the title-bar close button, so any close without a choice empties the
        /// cell.
        /// </summary>
        private void frmTS_BB_DM_HYDM_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!biaozhi)
            {
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
            }
        }

        private void dgvHYDM_DoubleClick(object sender, EventArgs e)
        {
            if (!CheckData())
            {
                return;
            }
            biaozhi = true;
            if (dgvHYDM.CurrentRow != null)
            {
                string qd = dgvHYDM.CurrentRow.Cells["col1"].Value.ToString() + " " + dgvHYDM.CurrentRow.Cells["col2"].Value.ToString();
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = qd;
                // Tag keeps only the code part, e.g. 01, beside the combined text.
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Tag = dgvHYDM.CurrentRow.Cells["col2"].Value.ToString();
                this.Close();
                PublicInfo pi = new PublicInfo();
                pi.AddOprLog("保存修改行业代码");
            }
            else
            {
                MessageEx.ShowInfoMsg("请输入正确的行业代码名称进行查询");
            }

        }

        /// <summary>
        /// Always returns true, so the checks in both choice handlers never stop them.
        /// </summary>
        private bool CheckData()
        {
            return true;
        }

        /// <summary>
        /// Only Enter (char 13) acts: it keeps HYDM_lst entries whose MC contains the trimmed text,
        /// using a case-sensitive ordinal match; a box holding only spaces trims to empty, which
        /// every MC contains, so all entries show.
        /// </summary>
        private void txtHydm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                List<TS_BB_DM_HYDMMX> HYDM_l = new List<TS_BB_DM_HYDMMX>();
                if (e.KeyChar == (char)13)
                {
                    if (txtHydm.Text != "")
                    {
                        // Results go into a new list each time, so every search starts from the
                        // full HYDM_lst, not the previous result.
                        HYDM_l.Clear();
                        for (int i = 0; i < HYDM_lst.Count; i++)
                        {
                            if (HYDM_lst[i].MC.Contains(txtHydm.Text.Trim()))
                            {
                                HYDM_l.Add(HYDM_lst[i]);
                            }
                        }
                        dgvHYDM.DataSource = null;
                        dgvHYDM.DataSource = HYDM_l;
                    }
                    else
                    {
                        // An empty box restores the full list and resets biaozhi, undoing an
                        // earlier choice flag.
                        dgvHYDM.DataSource = null;
                        dgvHYDM.DataSource = HYDM_lst;
                        biaozhi = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
    }
}
