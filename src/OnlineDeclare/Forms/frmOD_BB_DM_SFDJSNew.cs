/*
 * Lets the user pick an administrative-division code from a grid and writes the chosen entry into
 * one cell of a caller-supplied FarPoint spreadsheet. On load the form fetches the list for
 * XXType, sorts it by code and binds it; pressing Enter in the text box filters that list by name.
 * OK or a double-click checks the current row with CheckDate, formats the text according to SXBZ,
 * writes it at RowIndex/ColIndex (and the parent-region name at ColIndex + 1 when HaveOtherColunm
 * is "Y"), closes the form and logs the operation. The biaozhi flag is shared by all handlers: if
 * it is false when the form closes, the target cell is blanked.
 */
#region 系统引用命名空间类
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
#endregion

#region 第三方引用命名空间类
using FarPoint.Win.Spread;
#endregion

#region eTax引用命名空间类
using Pelbevio.eTax.OnlineDeclare.Model;
using eTaxBLLFactory = Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
#endregion

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// Dialog bound to a spreadsheet cell; the caller must supply Fp, RowIndex and ColIndex before
    /// the form closes, because both the selection handlers and FormClosed write into that cell.
    /// </summary>
    public class frmOD_BB_DM_SFDJSNew : Form
    {
        private IContainer components = null;
        #region 变量
        /// <summary>
        /// Full sorted list kept for filtering; the Enter-key search always filters this list, not
        /// the currently shown rows, so a new search never narrows an earlier result.
        /// </summary>
        List<OD_BB_DM_SFDJS> SFDJS_lst = new List<OD_BB_DM_SFDJS>();

        /// <summary>
        /// List as loaded and sorted in Load; after Load it is the same list object as SFDJS_lst.
        /// </summary>
        List<OD_BB_DM_SFDJS> SFDJS_l;

        /// <summary>
        /// True once OK or double-click has started a selection; FormClosed clears the target cell
        /// when it is still false, so Cancel, the Load reset or an emptied search all end with an
        /// empty cell.
        /// </summary>
        bool biaozhi = false;
        #endregion

        private ToolStrip toolStrip1;
        private ToolStripButton tsbOK;
        private ToolStripButton tsbCancel;
        private GroupBox grbHydm;
        private TextBox txtXXMC;
        private Label labXXMC;
        private DataGridViewTextBoxColumn ColDM;
        private DataGridViewTextBoxColumn ColMC;
        private DataGridViewTextBoxColumn ColSYJXZQMC;

        #region 属性

        /// <summary>
        /// Row and column of the target spreadsheet cell; the second cell written is ColIndex + 1
        /// in the same row.
        /// </summary>
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public FpSpread Fp { get; set; }
        /// <summary>
        /// Chooses the text layout: "NX" gives name, space, code; "SX" and any other value give
        /// code, space, then parent name and name with no separator.
        /// </summary>
        public string SXBZ { get; set; }
        /// <summary>
        /// "Y" hides the parent-region column, "N" shows it, null or empty hides it, and any other
        /// value keeps the designer setting (visible); its values are still read when hidden.
        /// </summary>
        public string YCBZ { get; set; }
        private DataGridView dgvSFDJS;

        //表对应
        public string BDH { get; set; }

        //表名称
        public string BMC { get; set; }

        public string XXType { get; set; }

        public string XXColumnName { get; set; }

        /// <summary>
        /// When "Y", the parent-region name is also written to the cell right of the target.
        /// </summary>
        public string HaveOtherColunm { get; set; }
        #endregion

        /// <summary>
        /// Hides the control box, so the toolbar buttons are the usual ways to close the form.
        /// </summary>
        public frmOD_BB_DM_SFDJSNew(FpSpread fs, int row, int col)
        {
            this.InitializeComponent();
            this.ControlBox = false;
            this.Fp = fs;
            this.RowIndex = row;
            this.ColIndex = col;
        }

        /// <summary>
        /// Leaves Fp and the cell indexes unset; the caller has to assign them before the form is
        /// shown.
        /// </summary>
        public frmOD_BB_DM_SFDJSNew()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the three grid columns bind to XZQHSZ_DM, XZQHMC and SSXZQMC through
        /// DataPropertyName, and double-clicking either the grid or the toolbar runs the same
        /// selection handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOD_BB_DM_SFDJSNew));
            this.toolStrip1 = new ToolStrip();
            this.tsbOK = new ToolStripButton();
            this.tsbCancel = new ToolStripButton();
            this.dgvSFDJS = new DataGridView();
            this.grbHydm = new GroupBox();
            this.txtXXMC = new TextBox();
            this.labXXMC = new Label();
            this.ColDM = new DataGridViewTextBoxColumn();
            this.ColMC = new DataGridViewTextBoxColumn();
            this.ColSYJXZQMC = new DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvSFDJS)).BeginInit();
            this.grbHydm.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbOK,
            this.tsbCancel});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(777, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.DoubleClick += new EventHandler(this.dgvHWLWFW_DoubleClick);
            // 
            // tsbOK
            // 
            this.tsbOK.Image = ((Image)(resources.GetObject("tsbOK.Image")));
            this.tsbOK.ImageTransparentColor = Color.Magenta;
            this.tsbOK.Name = "tsbOK";
            this.tsbOK.Size = new Size(60, 22);
            this.tsbOK.Text = "确定  ";
            this.tsbOK.Click += new EventHandler(this.tsbOK_Click);
            // 
            // tsbCancel
            // 
            this.tsbCancel.Image = ((Image)(resources.GetObject("tsbCancel.Image")));
            this.tsbCancel.ImageTransparentColor = Color.Magenta;
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Size = new Size(52, 22);
            this.tsbCancel.Text = "取消";
            this.tsbCancel.Click += new EventHandler(this.tsbCancel_Click);
            // 
            // dgvSFDJS
            // 
            this.dgvSFDJS.AllowUserToAddRows = false;
            this.dgvSFDJS.AllowUserToDeleteRows = false;
            this.dgvSFDJS.AllowUserToResizeColumns = false;
            this.dgvSFDJS.AllowUserToResizeRows = false;
            this.dgvSFDJS.BackgroundColor = Color.FromArgb(181, 203, 227);
            this.dgvSFDJS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSFDJS.Columns.AddRange(new DataGridViewColumn[] {
            this.ColDM,
            this.ColMC,
            this.ColSYJXZQMC});
            this.dgvSFDJS.Dock = DockStyle.Bottom;
            this.dgvSFDJS.Location = new Point(0, 64);
            this.dgvSFDJS.MultiSelect = false;
            this.dgvSFDJS.Name = "dgvSFDJS";
            this.dgvSFDJS.ReadOnly = true;
            this.dgvSFDJS.RowTemplate.Height = 23;
            this.dgvSFDJS.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSFDJS.Size = new Size(777, 398);
            this.dgvSFDJS.TabIndex = 4;
            this.dgvSFDJS.DoubleClick += new EventHandler(this.dgvHWLWFW_DoubleClick);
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
            // ColDM
            // 
            this.ColDM.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColDM.DataPropertyName = "XZQHSZ_DM";
            this.ColDM.HeaderText = "代码";
            this.ColDM.Name = "ColDM";
            this.ColDM.ReadOnly = true;
            // 
            // ColMC
            // 
            this.ColMC.DataPropertyName = "XZQHMC";
            this.ColMC.HeaderText = "名称";
            this.ColMC.Name = "ColMC";
            this.ColMC.ReadOnly = true;
            this.ColMC.Width = 200;
            // 
            // ColSYJXZQMC
            // 
            this.ColSYJXZQMC.DataPropertyName = "SSXZQMC";
            this.ColSYJXZQMC.HeaderText = "上一级行政区";
            this.ColSYJXZQMC.Name = "ColSYJXZQMC";
            this.ColSYJXZQMC.ReadOnly = true;
            this.ColSYJXZQMC.Width = 250;
            // 
            // frmOD_BB_DM_SFDJSNew
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(777, 462);
            this.Controls.Add(this.grbHydm);
            this.Controls.Add(this.dgvSFDJS);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmOD_BB_DM_SFDJSNew";
            this.Text = "所在地行政区划代码";
            this.FormClosed += new FormClosedEventHandler(this.frmOD_BB_DM_SFDJSNew_FormClosed);
            this.Load += new EventHandler(this.frmOD_BB_DM_SFDJSNew_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvSFDJS)).EndInit();
            this.grbHydm.ResumeLayout(false);
            this.grbHydm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 事件
        /// <summary>
        /// Resetting the flag makes FormClosed blank the target cell.
        /// </summary>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            biaozhi = false;
            Close();
        }

        /// <summary>
        /// The flag is set before validation, so a refused row keeps the form open with the flag
        /// already true.
        /// </summary>
        private void tsbOK_Click(object sender, EventArgs e)
        {
            biaozhi = true;

            // With no current row nothing happens; CheckDate shows its own warning when it refuses
            // the row.
            if (dgvSFDJS.CurrentRow == null || !CheckDate())
                return;

            string m = string.Empty;
            // Example for code 320581, parent P, name N: "SX" writes "320581 PN".
            if (this.SXBZ == "SX")
            {
                m = dgvSFDJS.CurrentRow.Cells["ColDM"].Value.ToString() + " " + dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString()
                    + dgvSFDJS.CurrentRow.Cells["ColMC"].Value.ToString();
                // Both branches write m to the target cell; only "Y" also writes the parent name
                // to ColIndex + 1.
                if (HaveOtherColunm == "Y")
                {
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex + 1].Text = dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString();
                }
                else
                {
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                }
            }
            else if (this.SXBZ == "NX")
            {
                // Same example under "NX" gives "N 320581".
                m = dgvSFDJS.CurrentRow.Cells["ColMC"].Value.ToString() + " " + dgvSFDJS.CurrentRow.Cells["ColDM"].Value.ToString();
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                if (HaveOtherColunm == "Y")
                {
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex + 1].Text = dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString();
                }
                else
                {
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                }
            }
            else
            {
                m = dgvSFDJS.CurrentRow.Cells["ColDM"].Value.ToString() + " " + dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString()
                    + dgvSFDJS.CurrentRow.Cells["ColMC"].Value.ToString();
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                if (HaveOtherColunm == "Y")
                {
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex + 1].Text = dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString();
                }
                else
                {
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                }
            }

            // The flag is already true here, so FormClosed leaves the written cell in place; the
            // log entry is added after Close is called.
            Close();

            PublicInfo pub = new PublicInfo();
            pub.AddOprLog("保存修改所在地行政区划代码");
        }

        /// <summary>
        /// Runs on every close path, so any close without a successful selection blanks the target
        /// cell.
        /// </summary>
        private void frmOD_BB_DM_SFDJSNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (biaozhi == false)
            {
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
            }
           
        }
        #endregion

        #region 方法
        /// <summary>
        /// Both title branches set the same text.
        /// </summary>
        private void frmOD_BB_DM_SFDJSNew_Load(object sender, EventArgs e)
        {
            if (XXType == "SFDJS")
            {
                this.Text = "所在地行政区划代码";
            }
            else
            {
                this.Text = "所在地行政区划代码";
            }

            // Column visibility is set before binding, so the hidden parent column still carries
            // data used by the output text and by CheckDate.
            if (!string.IsNullOrEmpty(YCBZ))
            {
                if (YCBZ == "Y")
                {
                    dgvSFDJS.Columns["ColSYJXZQMC"].Visible = false;
                }
                else if (YCBZ == "N")
                {
                    dgvSFDJS.Columns["ColSYJXZQMC"].Visible = true;
                }
            }
            else
            {
                dgvSFDJS.Columns["ColSYJXZQMC"].Visible = false;
            }

            // Only the three designed columns are shown; properties of the model without a
            // matching column get no column of their own.
            dgvSFDJS.AutoGenerateColumns = false;

            SFDJS_l = eTaxBLLFactory.BLLInstance.CreateOD_BB_DM_SFDJS().GetModelListAllByXXType(XXType);

            // Sorting by code puts parent codes (ending in zeros) before their children within the
            // same prefix.
            SFDJS_l = SFDJS_l.OrderBy(r => r.XZQHSZ_DM).ToList();

            // Setting DataSource to null first makes the grid rebind even when the same list is
            // assigned again.
            SFDJS_lst = SFDJS_l;
            dgvSFDJS.DataSource = null;
            dgvSFDJS.DataSource = SFDJS_l;

            biaozhi = false;
        }

        /// <summary>
        /// Mirrors tsbOK_Click, except that with no current row it shows a message instead of
        /// returning silently.
        /// </summary>
        private void dgvHWLWFW_DoubleClick(object sender, EventArgs e)
        {
            biaozhi = true;

            // A row that fails CheckDate returns here and keeps the form open.
            if (dgvSFDJS.CurrentRow != null && !CheckDate())
                return;

            if (dgvSFDJS.CurrentRow != null)
            {
                string m = string.Empty;
                if (this.SXBZ == "SX")
                {
                    m = dgvSFDJS.CurrentRow.Cells["ColDM"].Value.ToString() + " " + dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString()
                        + dgvSFDJS.CurrentRow.Cells["ColMC"].Value.ToString();

                    if (HaveOtherColunm == "Y")
                    {
                        Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                        Fp.ActiveSheet.Cells[RowIndex, ColIndex + 1].Text = dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString();
                    }
                    else
                    {
                        Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                    }

                }
                else if (this.SXBZ == "NX")
                {
                    m = dgvSFDJS.CurrentRow.Cells["ColMC"].Value.ToString() + " " + dgvSFDJS.CurrentRow.Cells["ColDM"].Value.ToString();
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                    if (HaveOtherColunm == "Y")
                    {
                        Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                        Fp.ActiveSheet.Cells[RowIndex, ColIndex + 1].Text = dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString();
                    }
                    else
                    {
                        Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                    }
                }
                else
                {
                    m = dgvSFDJS.CurrentRow.Cells["ColDM"].Value.ToString() + " " + dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString()
                        + dgvSFDJS.CurrentRow.Cells["ColMC"].Value.ToString();
                    Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                    if (HaveOtherColunm == "Y")
                    {
                        Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                        Fp.ActiveSheet.Cells[RowIndex, ColIndex + 1].Text = dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString();
                    }
                    else
                    {
                        Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = m;
                    }

                }

                Close();

                PublicInfo pub = new PublicInfo();
                pub.AddOprLog("保存修改所在地行政区划代码");

            }
            else
            {
                MessageEx.ShowInfoMsg("请输入正确的名称进行查询");
            }
        }

        /// <summary>
        /// Filters only when Enter is pressed; other keys pass through to the text box unchanged.
        /// </summary>
        private void txtXXMC_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                List<OD_BB_DM_SFDJS> list = new List<OD_BB_DM_SFDJS>();

                if (e.KeyChar == 13)
                {
                    if (txtXXMC.Text != "")
                    {
                        list.Clear();
                        for (int i = 0; i < SFDJS_lst.Count; i++)
                        {
                            // A row matches if the trimmed text occurs in either its parent-region
                            // name or its own name; the comparison is case-sensitive.
                            if (SFDJS_lst[i].SSXZQMC.Contains(txtXXMC.Text.Trim()) || SFDJS_lst[i].XZQHMC.Contains(txtXXMC.Text.Trim()))
                            {
                                list.Add(SFDJS_lst[i]);
                            }
                        }

                        dgvSFDJS.DataSource = null;
                        dgvSFDJS.DataSource = list;
                    }
                    else
                    {
                        // Empty text restores the full list and clears the flag, so closing the
                        // form now blanks the target cell.
                        dgvSFDJS.DataSource = null;
                        dgvSFDJS.DataSource = SFDJS_lst;
                        biaozhi = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, for example from a null name during matching, is logged and the
                // grid keeps its previous rows.
                Log.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// 数据校验
        /// </summary>
        /// <returns></returns>
        private bool CheckDate()
        {
            // Code of the current row; the caller ensures CurrentRow is not null before calling.
            string m = dgvSFDJS.CurrentRow.Cells["ColDM"].Value.ToString();

            string mc = dgvSFDJS.CurrentRow.Cells["ColSYJXZQMC"].Value.ToString() + dgvSFDJS.CurrentRow.Cells["ColMC"].Value.ToString();
            // Rows whose parent-plus-name text mentions Hong Kong, Macau or Taiwan skip the code
            // check and always pass.
            if (!mc.Contains("香港特别行政区") && !mc.Contains("澳门特别行政区") && !mc.Contains("台湾省"))
            {
                // Codes ending in "000" are treated as non-leaf and refused: "320000" returns
                // false with a warning, while "320581" passes.
                if (m.Substring(m.Length - 4) == "0000" || m.Substring(m.Length - 3) == "000")
                {
                    MessageEx.ShowWarnMsg("您只能选择最细代码的行政区域");
                    return false;
                }
            }
            return true;
        }

    }
}
