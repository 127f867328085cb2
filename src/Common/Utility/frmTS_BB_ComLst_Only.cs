/*
 * Shows a pick list of codes and names from TaxService\XMLDB\XML_TS_BB_ComLst.xml under the
 * program directory, filtered by an optional Type, an optional parent code in the Code1 attribute
 * and an optional list of allowed codes. Every constructor funnels into the three-argument one,
 * which trims the filters and builds the controls. The list is filled on Load. OK or a
 * double-click stores the selected row in CodeName and closes with DialogResult.OK; cancelling
 * leaves CodeName null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.Common.Utility
{
    /// <summary>
    /// 代码选择（限定范围）：列出代码表XML_TS_BB_ComLst.xml中给定的代码，或某类型下上级代码（Code1）为给定值的代码，
    /// 确定后CodeName为所选项
    /// </summary>
    public class frmTS_BB_ComLst_Only : Form
    {
        private string _Type;
        private string _Parent;
        /// <summary>
        /// Null means no limit; entries are compared untrimmed against trimmed attribute values.
        /// </summary>
        private List<string> _Codes;
        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        private CodeNameItem _CodeName;
        /// <summary>
        /// 所选的代码和名称
        /// </summary>
        public CodeNameItem CodeName
        {
            get { return _CodeName; }
        }

        /// <param name="codes">可选的代码</param>
        public frmTS_BB_ComLst_Only(List<string> codes) : this(null, null, codes)
        {
        }

        /// <param name="codes">可选的代码</param>
        /// <param name="inType">代码表类型</param>
        public frmTS_BB_ComLst_Only(List<string> codes, string inType) : this(inType, null, codes)
        {
        }

        /// <param name="inType">代码表类型</param>
        public frmTS_BB_ComLst_Only(string inType) : this(inType, null, null)
        {
        }

        /// <param name="inType">代码表类型</param>
        /// <param name="inParent">上级代码（Code1）</param>
        public frmTS_BB_ComLst_Only(string inType, string inParent) : this(inType, inParent, null)
        {
        }

        /// <param name="inType">代码表类型</param>
        /// <param name="inParent">上级代码（Code1）</param>
        /// <param name="codes">再限定的代码</param>
        public frmTS_BB_ComLst_Only(string inType, string inParent, List<string> codes)
        {
            // Null stays null, meaning no filter; a blank value still filters, matching only nodes
            // whose attribute is present and empty after trimming.
            _Type = inType == null ? null : inType.Trim();
            _Parent = inParent == null ? null : inParent.Trim();
            _Codes = codes;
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
            this.Name = "frmTS_BB_ComLst_Only";
            this.Text = "代码选择";
            this.Load += new EventHandler(frmTS_BB_ComLst_Only_Load);
            this.ResumeLayout(false);
        }

        private static string Attr(XmlNode node, string name)
        {
            // Returns null when the attribute is absent and its trimmed value otherwise, so every
            // filter compares trimmed text.
            return node.Attributes[name] == null ? null : node.Attributes[name].Value.Trim();
        }

        private void frmTS_BB_ComLst_Only_Load(object sender, EventArgs e)
        {
            string xmlPath = Path.Combine(Application.StartupPath, @"TaxService\XMLDB\XML_TS_BB_ComLst.xml");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(xmlPath);
            // Tracks codes already listed, so a code found in several nodes shows once, with the
            // first node's name.
            List<string> added = new List<string>();
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                // Skips comments and text nodes, which have no attributes, and elements without a
                // Code.
                if (node.Attributes == null || Attr(node, "Code") == null)
                    continue;
                string code = Attr(node, "Code");
                if (_Type != null && Attr(node, "Type") != _Type)
                    continue;
                if (_Parent != null && Attr(node, "Code1") != _Parent)
                    continue;
                if (_Codes != null && !_Codes.Contains(code))
                    continue;
                if (added.Contains(code))
                    continue;
                added.Add(code);
                ListViewItem item = new ListViewItem(code);
                item.SubItems.Add(Attr(node, "Name") ?? "");
                lvItems.Items.Add(item);
            }
            // Given codes that the code list lacks are still offered, under their code.
            if (_Codes != null && _Type == null && _Parent == null)
            {
                // Runs only when no Type or parent filter is set; nulls are skipped. Given codes A
                // and Z with only A in the file, A is listed with its name and Z with a blank
                // name.
                foreach (string code in _Codes)
                {
                    if (code == null || added.Contains(code))
                        continue;
                    added.Add(code);
                    ListViewItem item = new ListViewItem(code);
                    item.SubItems.Add("");
                    lvItems.Items.Add(item);
                }
            }
            if (lvItems.Items.Count > 0)
            {
                // Preselecting the first row lets Enter confirm at once through the accept button.
                lvItems.Items[0].Selected = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no row selected, OK does nothing and the dialog stays open.
            if (lvItems.SelectedItems.Count == 0)
            {
                return;
            }
            _CodeName = new CodeNameItem();
            _CodeName.Code = lvItems.SelectedItems[0].Text;
            // SubItems[1] exists on every row, because each row is built with one name subitem,
            // empty when the name is missing.
            _CodeName.Name = lvItems.SelectedItems[0].SubItems[1].Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
