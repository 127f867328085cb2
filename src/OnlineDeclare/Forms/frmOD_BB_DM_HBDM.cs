/*
 * Lets the user pick a currency from the full code table and writes the chosen name, not the code,
 * into one cell of the caller's spreadsheet. Load fills the list and preselects the row whose name
 * equals the cell's trimmed text. OK or a double-click writes the selection back and closes with
 * DialogResult OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 币种选择：列出币种代码表（OD_BB_DM_HBDM），确定后把币种名称写入表格的指定单元格（表单按名称取代码）
    /// </summary>
    public class frmOD_BB_DM_HBDM : Form
    {
        /// <summary>
        /// The caller's spreadsheet; iRow and iCol address the cell on its active sheet that is
        /// read at load and written on OK.
        /// </summary>
        private FpSpread fpSpread;
        private int iRow;
        private int iCol;
        private ListView lvHBDM;
        private Button btnOK;
        private Button btnCancel;

        public frmOD_BB_DM_HBDM(FpSpread inFpSpread, int inRow, int inCol)
        {
            fpSpread = inFpSpread;
            iRow = inRow;
            iCol = inCol;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvHBDM = new ListView() { Location = new Point(8, 8), Size = new Size(344, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvHBDM.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvHBDM.Columns.Add("币种名称", 200);
            lvHBDM.Columns.Add("币种代码", 120);
            lvHBDM.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(196, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(277, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(lvHBDM);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 368);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmOD_BB_DM_HBDM";
            this.Text = "币种选择";
            this.Load += new EventHandler(frmOD_BB_DM_HBDM_Load);
            this.ResumeLayout(false);
        }

        private void frmOD_BB_DM_HBDM_Load(object sender, EventArgs e)
        {
            string current = fpSpread.ActiveSheet.Cells[iRow, iCol].Text.Trim();
            foreach (OD_BB_DM_HBDM hb in BLLInstance.CreateOD_BB_DM_HBDM().GetModelListAll())
            {
                ListViewItem item = new ListViewItem(hb.HBMC);
                item.SubItems.Add(hb.HBSZ_DM);
                lvHBDM.Items.Add(item);
                if (hb.HBMC == current)
                {
                    item.Selected = true;
                }
            }
            // With no name match, for example an empty cell, the first currency is preselected so
            // OK has something to write; an empty table leaves nothing selected.
            if (lvHBDM.SelectedItems.Count == 0 && lvHBDM.Items.Count > 0)
            {
                lvHBDM.Items[0].Selected = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Without a selection, OK and double-click do nothing and the dialog stays open.
            if (lvHBDM.SelectedItems.Count == 0)
            {
                return;
            }
            fpSpread.ActiveSheet.Cells[iRow, iCol].Text = lvHBDM.SelectedItems[0].Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
