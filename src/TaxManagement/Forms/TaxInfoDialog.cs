/*
 * Shows the current taxpayer's registration details as read-only item and content rows in a
 * two-column list, filled once when the dialog loads. The close button is also the Cancel button,
 * so Esc closes the dialog too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 纳税人基础信息：当前纳税人（PublicInfo.Sys_Comp）的登记信息，只读
    /// </summary>
    public class TaxInfoDialog : Form
    {
        private ListView lvInfo;
        private Button btnClose;

        public TaxInfoDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvInfo = new ListView() { Location = new Point(8, 8), Size = new Size(464, 280), View = View.Details, FullRowSelect = true, GridLines = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            lvInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvInfo.Columns.Add("项目", 140);
            lvInfo.Columns.Add("内容", 300);
            btnClose = new Button() { Text = "关闭", Location = new Point(397, 296), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            this.Controls.Add(lvInfo);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 328);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "TaxInfoDialog";
            this.Text = "纳税人基础信息";
            this.Load += new EventHandler(TaxInfoDialog_Load);
            this.ResumeLayout(false);
        }

        private void Add(string item, string text)
        {
            ListViewItem lvi = new ListViewItem(item);
            // A null value still adds an empty second column, so every row has its content cell.
            lvi.SubItems.Add(text ?? string.Empty);
            lvInfo.Items.Add(lvi);
        }

        private void TaxInfoDialog_Load(object sender, EventArgs e)
        {
            Sys_Comp comp = PublicInfo.Sys_Comp;
            // With no current taxpayer the list stays empty.
            if (comp == null)
            {
                return;
            }
            Add("纳税人识别号", comp.NSRSBH);
            Add("纳税人名称", comp.NSRMC);
            Add("法定代表人", comp.G3_fddbrxm);
            // The code is translated to text only when it is present, and a null or empty code
            // shows as a blank cell.
            Add("登记注册类型", string.IsNullOrEmpty(comp.G3_djzclxDm) ? string.Empty : TS_SX_CodeToText.TS_DM_DJZCLX(comp.G3_djzclxDm));
            Add("生产经营地址", comp.G3_scjydz);
            Add("营业地址", comp.YYDZ);
            Add("主管税务机关", comp.ZGSWJG);
        }
    }
}
