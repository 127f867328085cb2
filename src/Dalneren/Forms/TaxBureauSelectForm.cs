/*
 * Shows a modal picker of code-table entries whose Type attribute matches CodeType, read from an
 * XML file under the startup folder. The list is rebuilt when the form loads and on every change
 * to the filter box. OK, the Enter key or a double-click passes the selected code and name to
 * Accept and sets Receipt and DialogResult.OK. Cancel clears Receipt. Subclasses can override
 * CodeType and Accept to offer other code types.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 选择税务机关：列出代码表 TaxManagement\XMLDB\XML_TS_SX_ComLst.xml 中 Type 为 DM_GY_SWJG 的项，确定后返回名称和代码
    /// </summary>
    public class TaxBureauSelectForm : Form
    {
        /// <summary>
        /// True only after a row was accepted; callers read it, or DialogResult, together with the
        /// two result strings.
        /// </summary>
        public bool Receipt = false;
        public string ls_swjg_mc = "";
        public string ls_swjg_dm = "";

        private TextBox txtFilter;
        protected ListView lvItems;
        private Button btnOk;
        private Button btnCancel;

        public TaxBureauSelectForm()
        {
            InitializeComponent();
            this.Text = "选择税务机关";
            this.Load += new EventHandler(this.SelectForm_Load);
        }

        /// <summary>代码表中的类型</summary>
        protected virtual string CodeType { get { return "DM_GY_SWJG"; } }

        private void SelectForm_Load(object sender, EventArgs e)
        {
            LoadItems(string.Empty);
        }

        private void LoadItems(string filter)
        {
            lvItems.Items.Clear();
            try
            {
                // The file is reread on every call, so each keystroke in the filter box parses it
                // again. A missing file just leaves the list empty.
                string file = Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
                if (!File.Exists(file)) return;
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs or entities named in the file are not fetched.
                doc.XmlResolver = null;
                doc.Load(file);
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node.Attributes == null || node.Attributes["Type"] == null || node.Attributes["Type"].Value.Trim() != CodeType) continue;
                    // Code1 wins over Code when both are present, and a missing attribute becomes
                    // an empty string.
                    XmlAttribute code = node.Attributes["Code1"] ?? node.Attributes["Code"];
                    XmlAttribute name = node.Attributes["Name"];
                    string strCode = code == null ? string.Empty : code.Value.Trim();
                    string strName = name == null ? string.Empty : name.Value.Trim();
                    // A non-empty filter keeps a row only if the filter occurs, case-sensitively,
                    // in the code or the name; e.g. filter "ab" keeps code "xab1".
                    if (filter != string.Empty && strCode.IndexOf(filter) < 0 && strName.IndexOf(filter) < 0) continue;
                    lvItems.Items.Add(new ListViewItem(new string[] { strCode, strName }));
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("读取代码表失败！", ex.Message);
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            LoadItems(txtFilter.Text.Trim());
        }

        /// <summary>选定一项：代码和名称交给子类按各自的字段返回</summary>
        protected virtual void Accept(string code, string name)
        {
            ls_swjg_dm = code;
            ls_swjg_mc = name;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count == 0)
            {
                MessageEx.ShowInfoMsg("请选择一项！");
                return;
            }
            // SubItems[0] is the code and SubItems[1] the name, the order in which LoadItems
            // builds each row.
            Accept(lvItems.SelectedItems[0].SubItems[0].Text, lvItems.SelectedItems[0].SubItems[1].Text);
            Receipt = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Receipt = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txtFilter = new TextBox();
            this.lvItems = new ListView();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.txtFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFilter.Location = new System.Drawing.Point(12, 12);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(460, 21);
            this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            this.lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvItems.FullRowSelect = true;
            this.lvItems.HideSelection = false;
            this.lvItems.Location = new System.Drawing.Point(12, 40);
            this.lvItems.MultiSelect = false;
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(460, 300);
            this.lvItems.View = View.Details;
            this.lvItems.Columns.Add("代码", 130);
            this.lvItems.Columns.Add("名称", 300);
            this.lvItems.DoubleClick += new EventHandler(this.btnOk_Click);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(316, 350);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(397, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 387);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = this.GetType().Name;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
