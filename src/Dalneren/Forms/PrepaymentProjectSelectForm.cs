/*
 * Modal picker for projects. On load it sends a compressed SQL query for the current taxpayer's
 * projects to the remote service and fills a three-column list from the XML reply. On OK it copies
 * the chosen row into public fields that the caller reads after the dialog closes. The service
 * name, the row and nature tags and the query are virtual, so BiddingProjectSelectForm points the
 * same flow at another table.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;

namespace Pelbevio.eTax.Dalneren.Forms
{
    /// <summary>
    /// 选择预付款项目：列出本纳税人已登记完成的付款项目（DALNEREN_XM_FKXMDJ），确定后返回项目代码、名称、项目性质
    /// </summary>
    public class PrepaymentProjectSelectForm : Form
    {
        /// <summary>
        /// Receipt becomes true only after OK with a row selected; on cancel the three strings keep
        /// their previous values.
        /// </summary>
        public bool Receipt = false;
        public string ls_fkxmdm = "";
        public string ls_fkxmmc = "";
        public string ls_xmxzlx = "";

        protected ListView lvProjects;
        private Button btnOk;
        private Button btnCancel;

        public PrepaymentProjectSelectForm()
        {
            InitializeComponent();
            this.Text = "选择预付款项目";
            this.Load += new EventHandler(this.SelectForm_Load);
        }

        /// <summary>查询的服务名</summary>
        protected virtual string ServiceId { get { return "SJJZ.DALNEREN.FKXMDJCX.Commom"; } }
        /// <summary>应答中每个项目的元素名</summary>
        protected virtual string RowTag { get { return "fkxmGridlb"; } }
        /// <summary>项目性质的元素名</summary>
        protected virtual string NatureTag { get { return "xmxz"; } }

        /// <summary>查询语句（本纳税人、已完成且有效的项目，按项目代码排序）</summary>
        protected virtual string QuerySql(string djxh)
        {
            return "select A.XMDM,A.XMMC,A.XMXZ from DALNEREN_XM_FKXMDJ A where A.DJXH='" + djxh.Replace("'", "''") + "' and A.ZT = 'wc' and A.YXBZ='Y' order by xmdm ";
        }

        /// <summary>
        /// Searches all descendants of row and takes the first match; a missing tag gives an empty
        /// cell instead of an exception.
        /// </summary>
        private static string FirstText(XmlElement row, string tag)
        {
            XmlNodeList list = row.GetElementsByTagName(tag);
            return list.Count > 0 ? list[0].InnerText : string.Empty;
        }

        private void SelectForm_Load(object sender, EventArgs e)
        {
            try
            {
                Sys_Comp comp = PublicInfo.Sys_Comp;
                // A missing company or FxDjxh becomes an empty string, so QuerySql's Replace never
                // receives null.
                string djxh = comp == null ? string.Empty : (comp.FxDjxh ?? string.Empty);
                SxResult sxr = new SxSoap().Submit_Request(ServiceId, SB_CompressStr.Compress(QuerySql(djxh)));
                if (!sxr.Flag)
                {
                    MessageEx.ShowInfoMsg(sxr.Value);
                    return;
                }
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(sxr.Value);
                // The third column is read from NatureTag, which lets a subclass change which
                // element fills it.
                foreach (XmlNode node in doc.DocumentElement.GetElementsByTagName(RowTag))
                {
                    XmlElement row = (XmlElement)node;
                    lvProjects.Items.Add(new ListViewItem(new string[] { FirstText(row, "xmdm"), FirstText(row, "xmmc"), FirstText(row, NatureTag) }));
                }
                if (lvProjects.Items.Count == 0)
                {
                    MessageEx.ShowInfoMsg("没有可选择的项目。");
                }
            }
            catch (Exception ex)
            {
                // Any exception, malformed XML included, is logged and shown, and rows already
                // added stay in the list.
                Log.Error(ex);
                MessageEx.ShowErrorMsg("查询项目失败！", ex.Message);
            }
        }

        /// <summary>
        /// Also wired to the list's double-click, so the same selection check applies there.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lvProjects.SelectedItems.Count == 0)
            {
                MessageEx.ShowInfoMsg("请选择项目！");
                return;
            }
            ListViewItem item = lvProjects.SelectedItems[0];
            ls_fkxmdm = item.SubItems[0].Text;
            ls_fkxmmc = item.SubItems[1].Text;
            // The third column goes into ls_xmxzlx whichever tag filled it.
            ls_xmxzlx = item.SubItems[2].Text;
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
            this.lvProjects = new ListView();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lvProjects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvProjects.FullRowSelect = true;
            this.lvProjects.HideSelection = false;
            this.lvProjects.Location = new System.Drawing.Point(12, 12);
            this.lvProjects.MultiSelect = false;
            this.lvProjects.Name = "lvProjects";
            this.lvProjects.Size = new System.Drawing.Size(560, 300);
            this.lvProjects.View = View.Details;
            this.lvProjects.Columns.Add("项目代码", 150);
            this.lvProjects.Columns.Add("项目名称", 300);
            this.lvProjects.Columns.Add("项目性质", 90);
            this.lvProjects.DoubleClick += new EventHandler(this.btnOk_Click);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(416, 322);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(497, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 359);
            this.Controls.Add(this.lvProjects);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = this.GetType().Name;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
