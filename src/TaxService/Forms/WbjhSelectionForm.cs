/*
 * Lets the user pick pollutant discharge permit outlet records held by the tax service. On load it
 * puts the taxpayer's registration number into a request template, submits it, and turns each
 * record in the reply into a WbjhPermitRecord. Each record becomes one checkbox row, with the
 * record kept in its Tag. OK copies the checked records into lst_10121021_WBSJJH_Select and sets
 * Choice; if OK is never pressed, both keep their initial values of an empty list and false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 排污许可外部交换信息选择：打开时向税务服务查询本纳税人的排污许可排放口信息并列出，
    /// 确定后 Choice 为 true，lst_10121021_WBSJJH_Select 为勾选的记录
    /// </summary>
    public class WbjhSelectionForm : Form
    {
        public bool Choice = false;
        public List<WbjhPermitRecord> lst_10121021_WBSJJH_Select = new List<WbjhPermitRecord>();

        private ListView lvItems;
        private Button btnOK;
        private Button btnCancel;

        public WbjhSelectionForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lvItems = new ListView() { Location = new Point(8, 8), Size = new Size(744, 320), View = View.Details, FullRowSelect = true, CheckBoxes = true, GridLines = true };
            lvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvItems.Columns.Add("排污许可证编号", 160);
            lvItems.Columns.Add("排放口编号", 110);
            lvItems.Columns.Add("排放口名称", 180);
            lvItems.Columns.Add("排放口位置", 200);
            lvItems.Columns.Add("有效期起", 80);
            btnOK = new Button() { Text = "确定", Location = new Point(596, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(677, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(lvItems);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(760, 368);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "WbjhSelectionForm";
            this.Text = "外部交换信息";
            this.Load += new EventHandler(WbjhSelectionForm_Load);
            this.ResumeLayout(false);
        }

        private void WbjhSelectionForm_Load(object sender, EventArgs e)
        {
            XmlDocument doc_bw = new XmlDocument();
            doc_bw.XmlResolver = null;
            doc_bw.Load(Path.Combine(Application.StartupPath, "TaxService\\SBMB\\HBS\\TaxMLBw_HXZG_SB_HBS_10121021_WBXXJH_Request_V1.0.xml"));
            Sys_Comp hbs = PublicInfo.Sys_Comp;
            // The registration number goes into the first child node under taxML, so the template
            // must keep that element first.
            SBBW_XmlOpr.GetNodeByPath(doc_bw, "taxML").ChildNodes.Item(0).InnerText = hbs.G3_djxh;

            DsResult dr = new DsSoap().Submit_Request("SJJZ.SB.HBS.HBSCXPWXKWBJHXX.Commom", SB_CompressStr.Compress(doc_bw.InnerXml));
            // On a failed call only a warning is shown; the list stays empty and the dialog stays
            // open.
            if (!dr.Flag)
            {
                MessageEx.ShowWarnMsg(dr.Value);
                return;
            }
            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.LoadXml(dr.Value);
            // 每条记录是含 wbjhpfkuuid 的节点，其子节点按名称对应 WbjhPermitRecord 的同名属性
            foreach (XmlNode uuidNode in xdoc.DocumentElement.GetElementsByTagName("wbjhpfkuuid"))
            {
                WbjhPermitRecord record = new WbjhPermitRecord();
                // A child element is copied only when its local name matches a writable string
                // property; all others are ignored.
                foreach (XmlNode child in uuidNode.ParentNode.ChildNodes)
                {
                    PropertyInfo property = typeof(WbjhPermitRecord).GetProperty(child.LocalName);
                    if (property != null && property.PropertyType == typeof(string) && property.CanWrite)
                    {
                        property.SetValue(record, TS_BB_TextToCode.TS_NULLToEmpty(child.InnerText), null);
                    }
                }
                // A missing field shows as empty text in its column.
                ListViewItem item = new ListViewItem(record.pwxkzbh ?? "");
                item.SubItems.Add(record.pfkbh ?? "");
                item.SubItems.Add(record.pfkmc ?? "");
                item.SubItems.Add(record.pfkwz ?? "");
                item.SubItems.Add(record.yxqq ?? "");
                item.Tag = record;
                lvItems.Items.Add(item);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvItems.CheckedItems.Count == 0)
            {
                MessageEx.ShowWarnMsg("请选择外部交换信息！");
                return;
            }
            // The list is rebuilt on each OK and holds the checked records in list order.
            lst_10121021_WBSJJH_Select = new List<WbjhPermitRecord>();
            foreach (ListViewItem item in lvItems.CheckedItems)
            {
                lst_10121021_WBSJJH_Select.Add((WbjhPermitRecord)item.Tag);
            }
            Choice = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
