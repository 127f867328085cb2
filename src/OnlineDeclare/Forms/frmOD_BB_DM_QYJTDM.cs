/*
 * Lets the user pick an enterprise-group entry from a grid and writes it into one cell of a
 * FarPoint spread sheet supplied by the caller. Load fetches all records through the BLL factory,
 * sorts them by ID and binds them. Pressing Enter in the text box narrows the grid by group name.
 * Confirming by button or double-click writes the code and name into Fp's cell at RowIndex,
 * ColIndex and sets biaozhi before closing. FormClosed blanks that cell whenever biaozhi is still
 * false.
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

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_BB_DM_QYJTDM : Form
    {
        /// <summary>
        /// Spread whose active sheet receives the choice; it must be set before the form closes,
        /// since FormClosed writes to it.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fp;
        
        private int rowIndex;
        private int colIndex;
        /// <summary>
        /// Sorted full list bound at Load; the Enter search filters from it.
        /// </summary>
        private List<OD_BB_DM_QYJTDM> qyjtdm_l;
        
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
        
        List<OD_BB_DM_QYJTDM> qyjtdm_ls = new List<OD_BB_DM_QYJTDM>();
        /// <summary>
        /// True only after a confirm path has run; while it is false, closing blanks the target
        /// cell.
        /// </summary>
        bool biaozhi = false;
        public frmOD_BB_DM_QYJTDM()
        {
            InitializeComponent();
        }

        public frmOD_BB_DM_QYJTDM(FarPoint.Win.Spread.FpSpread fs, int row, int col)
        {
            InitializeComponent();
            // Hides the title-bar buttons, so choosing or cancelling goes through the toolbar or a
            // double-click on the grid.
            this.ControlBox = false;
            this.Fp = fs;
            this.RowIndex = row;
            this.ColIndex = col;
        }

        private void frmOD_BB_DM_QYJTDM_Load(object sender, EventArgs e)
        {
            
            // The designer binds the columns by DataPropertyName (QYJTDM, QYJTMC), so
            // auto-generation is off to keep out extra columns.
            dgvQYJT.AutoGenerateColumns = false;
            qyjtdm_l = BLLInstance.CreateOD_BB_DM_QYJTDM().GetModelListAll();
            qyjtdm_l = qyjtdm_l.OrderBy(r => r.ID).ToList();
            // Setting null first makes the grid rebind even when the same list instance is
            // assigned again.
            dgvQYJT.DataSource = null;
            dgvQYJT.DataSource = qyjtdm_l;
            biaozhi = false;

        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            
            if (!CheckData())
                return;
          
            // Set before Close so that FormClosed keeps the text written below instead of blanking
            // it.
            biaozhi = true;
           
                if (dgvQYJT.CurrentRow != null)
                {
                    // The code comes first here, then a space, then the name, which is the reverse
                    // of the industry picker's order.
                    string str = dgvQYJT.CurrentRow.Cells["QYJTDM"].Value.ToString() + " " + dgvQYJT.CurrentRow.Cells["QYJTMC"].Value.ToString();
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = str;
                    this.Close();
                    
                    PublicInfo pi = new PublicInfo();
                    pi.AddOprLog("保存修改企业集团");
                }
                else
                {
                    MessageEx.ShowInfoMsg("请输入正确的企业集团名称进行查询");
                }
            
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            biaozhi = false;
            this.Close();
        }

        private void frmOD_BB_DM_QYJTDM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reached on cancel and on any close without confirming; the target cell is blanked.
            if (biaozhi == false)
            {
                
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
                
            }
        }

        private void dgvQYJT_DoubleClick(object sender, EventArgs e)
        {
            if (!CheckData())
                return;

            biaozhi = true;

            if (dgvQYJT.CurrentRow != null)
            {
                string str = dgvQYJT.CurrentRow.Cells["QYJTDM"].Value.ToString() + " " + dgvQYJT.CurrentRow.Cells["QYJTMC"].Value.ToString();
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = str;
                this.Close();

                PublicInfo pi = new PublicInfo();
                pi.AddOprLog("保存修改企业集团");
            }
            else
            {
                MessageEx.ShowInfoMsg("请输入正确的企业集团名称进行查询");
            }
        
        }

        private void txtQYJT_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                List<OD_BB_DM_QYJTDM> HYDM_lst = new List<OD_BB_DM_QYJTDM>();
                // Searches only on Enter; other keys do nothing here.
                if (e.KeyChar == '\r')
                {
                    if (txtQYJT.Text != "")
                    {
                        HYDM_lst.Clear();
                        for (int i = 0; i < qyjtdm_l.Count; i++)
                        {
                            // A case-sensitive substring match of QYJTMC against the trimmed
                            // input. Text holding only spaces trims to empty and matches every
                            // row.
                            if (qyjtdm_l[i].QYJTMC.Contains(txtQYJT.Text.Trim()))
                            {
                                HYDM_lst.Add(qyjtdm_l[i]);
                            }
                        }
                        dgvQYJT.DataSource = null;
                        dgvQYJT.DataSource = HYDM_lst;

                    }
                    else
                    {
                        // An empty box restores the full sorted list and resets the flag.
                        dgvQYJT.DataSource = null;
                        dgvQYJT.DataSource = qyjtdm_l;
                        biaozhi = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

        }

        private void txtQYJT_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txtQYJT_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Always returns true, so both confirm paths go on to write the cell.
        /// </summary>
        private bool CheckData()
        {
            return true;
        }


    }
}
