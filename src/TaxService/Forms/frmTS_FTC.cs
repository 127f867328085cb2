/*
 * Dialog that lets the user pick one land tax source for a taxpayer. The constructor stores the
 * levy item code and the taxpayer number. Load queries the land-use tax detail records and fills
 * the list. OK, Enter or a double-click on a row copies that row's CodeNameItem into CodeName and
 * closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 房土税源选择：列出纳税人已登记的土地税源（土地编号、土地名称），确定后 CodeName 为所选项
    /// </summary>
    public class frmTS_FTC : Form
    {
        private string _Zsxm;
        private string _Nsrsbh;
        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        private CodeNameItem _CodeName;
        /// <summary>
        /// 所选的税源编号和名称；取消时为 null
        /// </summary>
        public CodeNameItem CodeName
        {
            get { return _CodeName; }
        }

        /// <param name="inZsxm">征收项目代码（10112 城镇土地使用税）</param>
        /// <param name="inNsrsbh">纳税人识别号</param>
        public frmTS_FTC(string inZsxm, string inNsrsbh)
        {
            _Zsxm = inZsxm;
            _Nsrsbh = inNsrsbh;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(464, 320), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("土地编号", 140);
            lvItems.Columns.Add("土地名称", 300);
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
            this.Text = "税源选择";
            this.Load += new EventHandler(frmTS_FTC_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 按纳税人识别号读出土地税源明细中的土地编号（同一编号只列一次）
        /// </summary>
        private void frmTS_FTC_Load(object sender, EventArgs e)
        {
            // Only levy item 10112 loads records. For any other code the list stays empty, so OK
            // can never succeed.
            if (_Zsxm != "10112")
                return;
            // Appending an empty string turns a null taxpayer number into an empty one, and single
            // quotes are doubled before the value is embedded in the filter text.
            IList<TS_TDSYS_21201003> lst = BLLFactory.BLLInstance.CreateTS_TDSYS_21201003().GetModelList("nsrsbh='" + (_Nsrsbh + "").Replace("'", "''") + "'");
            List<string> seen = new List<string>();
            foreach (TS_TDSYS_21201003 m in lst)
            {
                // Records with no land number are skipped. For repeated numbers only the first
                // record is listed, so its name is the one shown.
                if (string.IsNullOrEmpty(m.tdbh) || seen.Contains(m.tdbh))
                    continue;
                seen.Add(m.tdbh);
                ListViewItem item = new ListViewItem(new string[] { m.tdbh, m.tdmc });
                item.Tag = new CodeNameItem { Code = m.tdbh, Name = m.tdmc };
                lvItems.Items.Add(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no row selected, OK and double-click do nothing and the dialog stays open.
            if (lvItems.SelectedItems.Count == 0)
                return;
            _CodeName = (CodeNameItem)lvItems.SelectedItems[0].Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
