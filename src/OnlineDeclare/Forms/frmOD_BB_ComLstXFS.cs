/*
 * A modal picker that reads a code-list XML file from the application folder and lists the code
 * and name of each entry whose Type attribute matches the trimmed type given to the constructor.
 * The load handler fills the list and selects the first row. The OK button and a double-click
 * share one handler, which copies the selected row into CodeName and closes the dialog with OK.
 * CodeName stays null after a cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 代码表选择：列出XML_OD_BB_ComLst.xml中指定类型的代码和名称，确定后CodeName为所选项
    /// </summary>
    public class frmOD_BB_ComLstXFS : Form
    {
        private string _Type;
        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        private OD_BB_ComLstItem _CodeName;
        /// <summary>
        /// 所选的代码和名称
        /// </summary>
        public OD_BB_ComLstItem CodeName
        {
            get { return _CodeName; }
        }

        /// <param name="inType">代码表类型（XML节点的Type属性）</param>
        public frmOD_BB_ComLstXFS(string inType)
        {
            // A null type becomes empty, so then only nodes whose trimmed Type is empty are
            // listed.
            _Type = inType == null ? string.Empty : inType.Trim();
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
            this.Name = "frmOD_BB_ComLstXFS";
            this.Text = "代码选择";
            this.Load += new EventHandler(frmOD_BB_ComLstXFS_Load);
            this.ResumeLayout(false);
        }

        private void frmOD_BB_ComLstXFS_Load(object sender, EventArgs e)
        {
            string xmlPath = Path.Combine(Application.StartupPath, @"OnlineDeclare\XMLDB\XML_OD_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            // Index 1 expects the document's second child, normally the root after the XML
            // declaration, to hold the entries.
            foreach (XmlNode node in xmlDoc.ChildNodes[1].ChildNodes)
            {
                if (node.Attributes == null || node.Attributes["Type"] == null || node.Attributes["Type"].Value.Trim() != _Type)
                {
                    continue;
                }
                // Every matching node needs Code and Name attributes, or this throws.
                ListViewItem item = new ListViewItem(node.Attributes["Code"].Value.Trim());
                item.SubItems.Add(node.Attributes["Name"].Value.Trim());
                lvItems.Items.Add(item);
            }
            if (lvItems.Items.Count > 0)
            {
                lvItems.Items[0].Selected = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing selected the dialog stays open.
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            _CodeName = new OD_BB_ComLstItem();
            _CodeName.Code = lvItems.SelectedItems[0].Text;
            _CodeName.Name = lvItems.SelectedItems[0].SubItems[1].Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
