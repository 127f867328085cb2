/*
 * Lets the user pick an industry entry from a grid and writes it into one cell of a FarPoint
 * spread sheet supplied by the caller. Load fetches every record through the BLL factory, keeps
 * only codes of one length when hydmCD asks for it, sorts by HYDM1 and binds the result. Pressing
 * Enter in the text box narrows the grid by name. Confirming by button or double-click writes the
 * name and code into Fp's cell at RowIndex, ColIndex, sets biaozhi and closes. FormClosed blanks
 * that cell whenever biaozhi is still false, so cancelling erases what the cell held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_BB_DM_HYDM : Form
    {
        /// <summary>
        /// Row and column of the target cell in Fp's active sheet, given by the three-argument
        /// constructor or the properties.
        /// </summary>
        private int rowIndex;
        private int colIndex;
        /// <summary>
        /// Full, unfiltered and unsorted list from the data layer, loaded once in Load.
        /// </summary>
        private List<OD_BB_DM_HYDMMX> HYDM_l;
        OD_BB_DM_HYDMMX modHydm;
        private FarPoint.Win.Spread.FpSpread fp;

        /// <summary>
        /// Code-length filter read in Load: "2", "3" or "4" keep only entries whose DM has that
        /// many characters, and null, empty or "0" keep them all.
        /// </summary>
        public string hydmCD { get; set; }

        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public int ColIndex
        {
            get { return colIndex; }
            set { colIndex = value; }
        }

        public FarPoint.Win.Spread.FpSpread Fp
        {
            get { return fp; }
            set { fp = value; }
        }

        public OD_BB_DM_HYDMMX ModHydm
        {
            get { return modHydm; }
            set { modHydm = value; }
        }

        /// <summary>
        /// Working list behind the grid after Load's filter and sort; the Enter search filters from
        /// this list, not from HYDM_l.
        /// </summary>
        List<OD_BB_DM_HYDMMX> HYDM_lst = new List<OD_BB_DM_HYDMMX>();
        /// <summary>
        /// True only after a confirm path has run; FormClosed clears the target cell while it is
        /// false.
        /// </summary>
        bool biaozhi = false;
        public frmOD_BB_DM_HYDM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fp, RowIndex and ColIndex must be set before the form closes, because FormClosed writes
        /// to that cell even on cancel. Setting ControlBox to false hides the title-bar buttons.
        /// </summary>
        public frmOD_BB_DM_HYDM(FarPoint.Win.Spread.FpSpread fs, int row, int col)
        {
            InitializeComponent();
            this.ControlBox = false;
            this.Fp = fs;
            this.RowIndex = row;
            this.ColIndex = col;
        }

        private void frmOD_BB_DM_HYDM_Load(object sender, EventArgs e)
        {

            // The designer binds the columns by DataPropertyName (MC, DM), so auto-generation is
            // off to keep out extra columns.
            dgvHYDM.AutoGenerateColumns = false;

            HYDM_l = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModelListAll();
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
            // OrderBy builds a new list, so HYDM_l itself keeps its original order.
            HYDM_lst = HYDM_lst.OrderBy(r => r.HYDM1).ToList();
            // Setting null first makes the grid rebind even when the same list instance is
            // assigned again.
            dgvHYDM.DataSource = null;
            dgvHYDM.DataSource = HYDM_lst;

            biaozhi = false;

        }

        private void frmOD_BB_DM_HYDM_Shown(object sender, EventArgs e)
        {

        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
           

            if (!CheckData())
                return;

            // Set before Close so that FormClosed sees a confirmed choice and keeps the written
            // text.
            biaozhi = true;

            if (dgvHYDM.CurrentRow != null)
            {
                // The cell text is the name, a space, then the code, taken from the selected row's
                // MC and DM columns.
                string str = dgvHYDM.CurrentRow.Cells["col1"].Value.ToString() + " " + dgvHYDM.CurrentRow.Cells["col2"].Value.ToString();
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = str;
                
                this.Close();
                PublicInfo pi = new PublicInfo();
                pi.AddOprLog("保存修改行业代码");
            }
            else
            {
                MessageEx.ShowInfoMsg("选择项为空，请输入正确的行业代码名称进行查询");
            }
        

        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            biaozhi = false;
            this.Close();
        }

        private void frmOD_BB_DM_HYDM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reached on cancel and on any close without confirming; the target cell is blanked.
            if (biaozhi == false)
            {
                
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
                
            }
        }

        private void dgvHYDM_DoubleClick(object sender, EventArgs e)
        {

            if (!CheckData())
                return;

            biaozhi = true;

            if (dgvHYDM.CurrentRow != null)
            {
                string str = dgvHYDM.CurrentRow.Cells["col1"].Value.ToString() + " " + dgvHYDM.CurrentRow.Cells["col2"].Value.ToString();
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = str;
                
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
        /// Always returns true, so both confirm paths go on to write the cell.
        /// </summary>
        private bool CheckData()
        {
            return true;
        }

        private void txtHydm_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                List<OD_BB_DM_HYDMMX> HYDM_find = new List<OD_BB_DM_HYDMMX>();
                // Searches only on Enter; other keys pass through unchanged.
                if (e.KeyChar == '\r')
                {
                    if (txtHydm.Text != "")
                    {
                        HYDM_find.Clear();
                        for (int i = 0; i < HYDM_lst.Count; i++)
                        {
                            // A case-sensitive substring match of the name against the trimmed
                            // input. Text holding only spaces trims to empty, and every name
                            // contains the empty string, so all rows of HYDM_lst match.
                            if (HYDM_lst[i].MC.Contains(txtHydm.Text.Trim()))
                            {
                                HYDM_find.Add(HYDM_lst[i]);
                            }
                        }
                        dgvHYDM.DataSource = null;
                        dgvHYDM.DataSource = HYDM_find;

                    }
                    else
                    {
                        // An empty box restores the full working list and resets the flag.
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
