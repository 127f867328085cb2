/*
 * Shows a modal picker of land appreciation tax projects for one registration number. On load it
 * queries the projects only when the levy item is 10113, skips blank and repeated project numbers,
 * and stores a CodeNameItem in each row's Tag. OK, Enter or a double-click then copies the
 * selected row's item into CodeName and closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 土地增值税项目选择：列出纳税人登记的土地增值税项目（项目编号、项目名称），确定后 CodeName 为所选项
    /// </summary>
    public class frmTS_TDZZSXMXX : Form
    {
        /// <summary>
        /// Levy item code; unless it equals "10113", loading is skipped and the list stays empty.
        /// </summary>
        private string _Zsxm;
        private string _Djxh;
        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        private CodeNameItem _CodeName;
        /// <summary>
        /// 所选的项目编号和名称；取消时为 null
        /// </summary>
        public CodeNameItem CodeName
        {
            get { return _CodeName; }
        }

        /// <param name="inZsxm">征收项目代码（10113 土地增值税）</param>
        /// <param name="inDjxh">登记序号</param>
        public frmTS_TDZZSXMXX(string inZsxm, string inDjxh)
        {
            _Zsxm = inZsxm;
            _Djxh = inDjxh;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(464, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("项目编号", 140);
            lvItems.Columns.Add("项目名称", 300);
            lvItems.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(316, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(397, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(lvItems);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(480, 367);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "土地增值税项目选择";
            this.Load += new EventHandler(frmTS_TDZZSXMXX_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 按登记序号读出土地增值税项目信息（同一编号只列一次）
        /// </summary>
        private void frmTS_TDZZSXMXX_Load(object sender, EventArgs e)
        {
            if (_Zsxm != "10113")
                return;
            // Single quotes in the registration number are doubled before it goes into the filter
            // string, and concatenating with "" turns a null number into an empty string.
            IList<TS_TDZZSXMXX> lst = BLLFactory.BLLInstance.CreateTS_TDZZSXMXX().GetModelList("DJXH='" + (_Djxh + "").Replace("'", "''") + "'");
            List<string> seen = new List<string>();
            foreach (TS_TDZZSXMXX m in lst)
            {
                // Duplicates are judged by project number alone, so the first row's name wins: two
                // rows numbered alike with different names show once, with the first name.
                if (string.IsNullOrEmpty(m.TDZZSXMBH) || seen.Contains(m.TDZZSXMBH))
                    continue;
                seen.Add(m.TDZZSXMBH);
                ListViewItem item = new ListViewItem(new string[] { m.TDZZSXMBH, m.TDZZSXMMC });
                item.Tag = new CodeNameItem { Code = m.TDZZSXMBH, Name = m.TDZZSXMMC };
                lvItems.Items.Add(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no row selected, OK does nothing, the dialog stays open and CodeName keeps its
            // prior value.
            if (lvItems.SelectedItems.Count == 0)
                return;
            _CodeName = (CodeNameItem)lvItems.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
