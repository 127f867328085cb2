/*
 * Shows a grid of codes, names and units loaded for the caller's XXType and lets the user pick one
 * row to fill a spreadsheet cell. Load fetches the list through the BLL factory, sorts it by code
 * and binds it; pressing Enter in the name box rebinds the grid to a filtered subset or back to
 * the full list. OK or a double-click writes the chosen row through WriteSelectedRow, closes and
 * logs the action. FormClosed then reads the confirmed flag to decide whether to blank the cell.
 * Fp, RowIndex, ColIndex, XXType and the display flags must be set before the dialog is shown,
 * because Load and the close path read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// Lookup dialog that writes the chosen code and name into cell (RowIndex, ColIndex) of Fp's
    /// active sheet. Closing without confirming clears that cell.
    /// </summary>
    public class frmOD_BB_DM_HWLWFWCom : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbOK;
        private ToolStripButton tsbCancel;
        private DataGridView dgvHWLWFW;
        private GroupBox grbHydm;
        private TextBox txtXXMC;
        private Label labXXMC;
        private DataGridViewTextBoxColumn ColDM;
        private DataGridViewTextBoxColumn ColMC;
        private DataGridViewTextBoxColumn ColDW;

        private IContainer components = null;

        private FpSpread fp;
        private int rowIndex;
        private int colIndex;
        private string sortMode;
        private string hideUnitFlag;
        private string tableNumber;
        private string tableName;
        private string xxType;
        private string xxColumnName;
        private string haveOtherColunm;
        /// <summary>
        /// Holds the full, code-sorted list from Load. Filtering builds a new list, so this one
        /// stays complete for the empty-box restore.
        /// </summary>
        private List<OD_BB_DM_HWLWFWCom> HWLWFW_l;
        /// <summary>
        /// This flag is the only link between the confirm handlers and FormClosed. Only OK and
        /// double-click set it true.
        /// </summary>
        private bool confirmed = false;

        /// <summary>
        /// The coordinates are stored without checks and index Fp.ActiveSheet only when text is
        /// written or cleared.
        /// </summary>
        public frmOD_BB_DM_HWLWFWCom(FpSpread fs, int row, int col)
        {
            InitializeComponent();
            // This hides the title-bar buttons, so the toolbar or a double-click closes the
            // dialog.
            ControlBox = false;
            Fp = fs;
            RowIndex = row;
            ColIndex = col;
        }

        public frmOD_BB_DM_HWLWFWCom()
        {
            InitializeComponent();
        }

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

        public FpSpread Fp
        {
            get { return fp; }
            set { fp = value; }
        }

        public string SortMode
        {
            get { return sortMode; }
            set { sortMode = value; }
        }

        public string HideUnitFlag
        {
            get { return hideUnitFlag; }
            set { hideUnitFlag = value; }
        }

        // 顺序标志（SX/NX）与隐藏标志（Y/N）：SortMode、HideUnitFlag 的调用方写法
        public string SXBZ { get { return sortMode; } set { sortMode = value; } }
        public string YCBZ { get { return hideUnitFlag; } set { hideUnitFlag = value; } }

        public string TableNumber
        {
            get { return tableNumber; }
            set { tableNumber = value; }
        }

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        public string XXType
        {
            get { return xxType; }
            set { xxType = value; }
        }

        public string XXColumnName
        {
            get { return xxColumnName; }
            set { xxColumnName = value; }
        }

        public string HaveOtherColunm
        {
            get { return haveOtherColunm; }
            set { haveOtherColunm = value; }
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            confirmed = false;
            Close();
        }

        private void tsbOK_Click(object sender, EventArgs e)
        {
            // There is no current row when the grid is empty, for example after a search that
            // matched nothing.
            if (dgvHWLWFW.CurrentRow == null)
            {
                MessageEx.ShowInfoMsg("请输入正确的名称进行查询");
                return;
            }
            confirmed = true;
            WriteSelectedRow();
            Close();
            new PublicInfo().AddOprLog("保存修改货物劳务服务代码");
        }

        private void WriteSelectedRow()
        {
            DataGridViewRow row = dgvHWLWFW.CurrentRow;
            // ColDM and ColMC are bound to XXCode and XXName through DataPropertyName, so these
            // read the selected model's code and name.
            string code = row.Cells["ColDM"].Value.ToString();
            string name = row.Cells["ColMC"].Value.ToString();
            // If SortMode is "NX", the name comes first; any other value puts the code first. For
            // example, code "101" and name "Steel" give "Steel 101" or "101 Steel".
            string text = SortMode == "NX" ? name + " " + code : code + " " + name;
            // ActiveSheet is read at confirm time, so the text goes to whichever sheet is active
            // then, not when the dialog was built.
            Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = text;
            if (HaveOtherColunm == "Y")
            {
                // The unit goes into the cell to the right of the edited one, and only when
                // HaveOtherColunm is exactly "Y".
                Fp.ActiveSheet.Cells[RowIndex, ColIndex + 1].Text = row.Cells["ColDW"].Value.ToString();
            }
        }

        private void frmOD_BB_DM_HWLWFWCom_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed runs on every close, including after OK. That is why confirmed must be
            // set before Close(); otherwise the text just written would be erased here.
            if (!confirmed)
            {
                // The same coordinates are used here, so closing without confirming also blanks
                // any text the cell held before the dialog opened.
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
            }
        }

        private void frmOD_BB_DM_HWLWFWCom_Load(object sender, EventArgs e)
        {
            this.Text = "货物劳务服务代码";
            // An empty or null flag hides the unit column, and "N" shows it. Any other value
            // leaves the column as the designer set it.
            if (!string.IsNullOrEmpty(HideUnitFlag))
            {
                if (HideUnitFlag == "Y")
                {
                    dgvHWLWFW.Columns["ColDW"].Visible = false;
                }
                else if (HideUnitFlag == "N")
                {
                    dgvHWLWFW.Columns["ColDW"].Visible = true;
                }
            }
            else
            {
                dgvHWLWFW.Columns["ColDW"].Visible = false;
            }
            // Keeping this false limits the grid to the three designed columns rather than adding
            // one per model property. It is set before DataSource is assigned.
            dgvHWLWFW.AutoGenerateColumns = false;
            HWLWFW_l = BLLInstance.CreateOD_BB_DM_HWLWFWCom().GetModelListAllByXXType(XXType);
            // Every filtered subset is built by walking this list in order, so it keeps the same
            // code order.
            HWLWFW_l = HWLWFW_l.OrderBy(r => r.XXCode).ToList();
            // Clearing DataSource first makes the grid rebind even when the same list instance is
            // assigned again, as in the empty-box restore.
            dgvHWLWFW.DataSource = null;
            dgvHWLWFW.DataSource = HWLWFW_l;
            confirmed = false;
        }

        private void dgvHWLWFW_DoubleClick(object sender, EventArgs e)
        {
            // The flag is set before the row check, so a double-click with no current row leaves
            // confirmed true while the dialog stays open.
            confirmed = true;
            if (dgvHWLWFW.CurrentRow != null)
            {
                WriteSelectedRow();
                Close();
                new PublicInfo().AddOprLog("保存修改货物劳务服务代码");
            }
            else
            {
                MessageEx.ShowInfoMsg("请输入正确的名称进行查询");
            }
        }

        private void txtXXMC_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                List<OD_BB_DM_HWLWFWCom> matches = new List<OD_BB_DM_HWLWFWCom>();
                // The filter runs only on Enter and keeps rows whose name contains the trimmed
                // text, case-sensitively. A box holding only spaces trims to "", which matches
                // every row.
                if (e.KeyChar == '\r')
                {
                    if (txtXXMC.Text != "")
                    {
                        matches.Clear();
                        for (int i = 0; i < HWLWFW_l.Count; i++)
                        {
                            // The typed text is trimmed before matching, but the stored names are
                            // not. For example, typing " 10 " keeps rows whose name contains "10".
                            if (HWLWFW_l[i].XXName.Contains(txtXXMC.Text.Trim()))
                            {
                                matches.Add(HWLWFW_l[i]);
                            }
                        }
                        dgvHWLWFW.DataSource = null;
                        dgvHWLWFW.DataSource = matches;
                    }
                    else
                    {
                        // An empty box restores the full list loaded in Load.
                        dgvHWLWFW.DataSource = null;
                        dgvHWLWFW.DataSource = HWLWFW_l;
                        // A restore resets the flag to false. If the dialog then closes without a
                        // new confirmation, FormClosed blanks the cell.
                        confirmed = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is docked at the bottom under the search box. Double-clicking the toolbar runs
        /// the same handler as double-clicking the grid. Load sets the same title again at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOD_BB_DM_HWLWFWCom));
            this.toolStrip1 = new ToolStrip();
            this.tsbOK = new ToolStripButton();
            this.tsbCancel = new ToolStripButton();
            this.dgvHWLWFW = new DataGridView();
            this.ColDM = new DataGridViewTextBoxColumn();
            this.ColMC = new DataGridViewTextBoxColumn();
            this.ColDW = new DataGridViewTextBoxColumn();
            this.grbHydm = new GroupBox();
            this.txtXXMC = new TextBox();
            this.labXXMC = new Label();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.dgvHWLWFW).BeginInit();
            this.grbHydm.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbOK, this.tsbCancel });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(777, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.DoubleClick += new EventHandler(this.dgvHWLWFW_DoubleClick);
            // 
            // tsbOK
            // 
            this.tsbOK.Image = (Image)resources.GetObject("tsbOK.Image");
            this.tsbOK.ImageTransparentColor = Color.Magenta;
            this.tsbOK.Name = "tsbOK";
            this.tsbOK.Size = new Size(60, 22);
            this.tsbOK.Text = "确定  ";
            this.tsbOK.Click += new EventHandler(this.tsbOK_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = (Image)resources.GetObject("tsbCancel.Image");
            this.tsbCancel.ImageTransparentColor = Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new Size(52, 22);
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Click += new EventHandler(this.tsbCancel_Click);
            // 
            // dgvHWLWFW
            // 
            this.dgvHWLWFW.AllowUserToAddRows = false;
            this.dgvHWLWFW.AllowUserToDeleteRows = false;
            this.dgvHWLWFW.AllowUserToResizeColumns = false;
            this.dgvHWLWFW.AllowUserToResizeRows = false;
            this.dgvHWLWFW.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvHWLWFW.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHWLWFW.Columns.AddRange(new DataGridViewColumn[] { this.ColDM, this.ColMC, this.ColDW });
            this.dgvHWLWFW.Dock = DockStyle.Bottom;
            this.dgvHWLWFW.Location = new Point(0, 64);
            this.dgvHWLWFW.MultiSelect = false;
            this.dgvHWLWFW.Name = "dgvHWLWFW";
            this.dgvHWLWFW.ReadOnly = true;
            this.dgvHWLWFW.RowTemplate.Height = 23;
            this.dgvHWLWFW.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvHWLWFW.Size = new Size(777, 398);
            this.dgvHWLWFW.TabIndex = 4;
            this.dgvHWLWFW.DoubleClick += new EventHandler(this.dgvHWLWFW_DoubleClick);
            // 
            // ColDM
            // 
            this.ColDM.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColDM.DataPropertyName = "XXCode";
            this.ColDM.HeaderText = "代码";
            this.ColDM.Name = "ColDM";
            this.ColDM.ReadOnly = true;
            // 
            // ColMC
            // 
            this.ColMC.DataPropertyName = "XXName";
            this.ColMC.HeaderText = "名称";
            this.ColMC.Name = "ColMC";
            this.ColMC.ReadOnly = true;
            this.ColMC.Width = 450;
            // 
            // ColDW
            // 
            this.ColDW.DataPropertyName = "XXDW";
            this.ColDW.HeaderText = "单位";
            this.ColDW.Name = "ColDW";
            this.ColDW.ReadOnly = true;
            // 
            // grbHydm
            // 
            this.grbHydm.Controls.Add(this.txtXXMC);
            this.grbHydm.Controls.Add(this.labXXMC);
            this.grbHydm.Location = new Point(0, 28);
            this.grbHydm.Name = "grbHydm";
            this.grbHydm.Size = new Size(742, 33);
            this.grbHydm.TabIndex = 7;
            this.grbHydm.TabStop = false;
            // 
            // txtXXMC
            // 
            this.txtXXMC.Location = new Point(146, 9);
            this.txtXXMC.Name = "txtXXMC";
            this.txtXXMC.Size = new Size(605, 21);
            this.txtXXMC.TabIndex = 7;
            this.txtXXMC.KeyPress += new KeyPressEventHandler(this.txtXXMC_KeyPress);
            // 
            // labXXMC
            // 
            this.labXXMC.AutoSize = true;
            this.labXXMC.Location = new Point(12, 12);
            this.labXXMC.Name = "labXXMC";
            this.labXXMC.Size = new Size(53, 12);
            this.labXXMC.TabIndex = 6;
            this.labXXMC.Text = "选项名称";
            // 
            // frmOD_BB_DM_HWLWFWCom
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(777, 462);
            this.Controls.Add(this.grbHydm);
            this.Controls.Add(this.dgvHWLWFW);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_BB_DM_HWLWFWCom";
            this.Text = "货物劳务服务代码";
            this.FormClosed += new FormClosedEventHandler(this.frmOD_BB_DM_HWLWFWCom_FormClosed);
            this.Load += new EventHandler(this.frmOD_BB_DM_HWLWFWCom_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.dgvHWLWFW).EndInit();
            this.grbHydm.ResumeLayout(false);
            this.grbHydm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
