/*
 * Lets the user pick a code for one spreadsheet cell. Load reads the code list file under the
 * startup folder, lists entries whose Type attribute matches Type, and preselects the cell's
 * current value. OK writes the choice back as code, a space, then name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 代码表选择：列出XML_OD_BB_ComLst.xml中类型为Type的代码和名称，确定后把"代码 名称"写入表格的指定单元格
    /// </summary>
    public class frmOD_BB_ComLst : Form
    {
        private FpSpread fpSpread;
        private int iRow;
        private int iCol;
        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 代码表类型（XML节点的Type属性）
        /// </summary>
        public string Type { get; set; }

        public frmOD_BB_ComLst(FpSpread inFpSpread, int inRow, int inCol)
        {
            fpSpread = inFpSpread;
            iRow = inRow;
            iCol = inCol;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(464, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("代码", 140);
            lvItems.Columns.Add("名称", 300);
            lvItems.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(316, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(397, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(lvItems);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 368);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmOD_BB_ComLst";
            this.Text = "代码选择";
            this.Load += new EventHandler(frmOD_BB_ComLst_Load);
            this.ResumeLayout(false);
        }

        private void frmOD_BB_ComLst_Load(object sender, EventArgs e)
        {
            // A null Type is treated as empty, so only entries whose trimmed Type attribute is
            // empty match.
            string sType = Type == null ? string.Empty : Type.Trim();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst.xml"));
            string current = fpSpread.ActiveSheet.Cells[iRow, iCol].Text;
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                // Entries without a Type attribute are skipped. Matching entries are expected to
                // carry Code and Name attributes.
                if (node.Attributes == null || node.Attributes["Type"] == null || node.Attributes["Type"].Value.Trim() != sType)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(node.Attributes["Code"].Value.Trim());
                item.SubItems.Add(node.Attributes["Name"].Value.Trim());
                lvItems.Items.Add(item);
                // The match must be exact. For example, cell text "01 A" selects the entry with
                // Code "01" and Name "A".
                if (current == item.Text + " " + item.SubItems[1].Text)
                {
                    item.Selected = true;
                }
            }
            // If nothing matched, the first entry is preselected, so OK has a choice whenever the
            // list is non-empty.
            if (lvItems.SelectedItems.Count == 0 && lvItems.Items.Count > 0)
            {
                lvItems.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Runs for the OK button, for Enter through AcceptButton and for a double-click on the
        /// list. With no selection it does nothing and the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            fpSpread.ActiveSheet.Cells[iRow, iCol].Text = lvItems.SelectedItems[0].Text + " " + lvItems.SelectedItems[0].SubItems[1].Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// 减免性质代码选择：代码表类型由构造时给出
    /// </summary>
    public class frmOD_BB_ComLstset : frmOD_BB_ComLst
    {
        /// <param name="inType">代码表类型</param>
        /// <param name="inFlag">调用方传入的标志（均为"1"）</param>
        public frmOD_BB_ComLstset(string inType, string inFlag, FpSpread inFpSpread, int inRow, int inCol)
            : base(inFpSpread, inRow, inCol)
        {
            // Set in the constructor so it is in place before Load reads it.
            Type = inType;
        }
    }
}
