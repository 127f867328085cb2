/*
 * Lists filed declarations for a chosen period and pays the selected ones. Load sets both pickers
 * to the previous calendar month. Search sends the two dates as yyyy-MM-dd text, copies each
 * sbqkGridlb element of the reply into a five-column table and binds it to the grid. Pay needs a
 * stored agreement and at least one selected row: it fills a payment template read from disk,
 * sends it compressed and reads the return code from the reply. Before a search the grid has no
 * rows, so pay stops with a warning.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 税费缴纳清册：所选期间内已申报的记录（凭证序号、所属期、应补退税额），选中的记录扣款
    /// </summary>
    public partial class frmOD_JK_Jkqq : Form
    {
        public frmOD_JK_Jkqq()
        {
            InitializeComponent();
        }

        private void frmOD_JK_Jkqq_Load(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // The start is the first of this month minus one month, and the end is the first of
            // this month minus one day. If today is in March, the range runs from February 1 to
            // the last day of February. In January the start moves back to December of the year
            // before.
            dtpQ.Value = new DateTime(now.Year, now.Month, 1).AddMonths(-1);
            dtpZ.Value = new DateTime(now.Year, now.Month, 1).AddDays(-1);
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // When Flag is false, Value holds the error text to show. On success, Value is the XML
            // reply parsed below.
            FxResult result = new FxSoap().GetSbjgNew(dtpQ.Value.ToString("yyyy-MM-dd"), dtpZ.Value.ToString("yyyy-MM-dd"));
            if (!result.Flag)
            {
                MessageEx.ShowErrorMsg(result.Value);
                return;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("凭证序号");
            dt.Columns.Add("申报日期");
            dt.Columns.Add("所属期起");
            dt.Columns.Add("所属期止");
            dt.Columns.Add("应补退税额");
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(result.Value);
            // Each sbqkGridlb element becomes one row, in document order. NodeText turns a missing
            // child into an empty cell. No such elements gives an empty grid and the info message.
            foreach (XmlNode row in doc.GetElementsByTagName("sbqkGridlb"))
            {
                dt.Rows.Add(NodeText(row, "pzxh"), NodeText(row, "sbrq1"), NodeText(row, "skssqq"), NodeText(row, "skssqz"), NodeText(row, "ybtse"));
            }
            dgvJkqq.DataSource = dt;
            if (dt.Rows.Count == 0)
                MessageEx.ShowInfoMsg("所选期间没有申报记录。");
        }

        private static string NodeText(XmlNode row, string name)
        {
            XmlNode n = row.SelectSingleNode(name);
            return n == null ? "" : n.InnerText;
        }

        /// <summary>
        /// 扣款: the chosen declarations are paid through the bureau's payment request (the one 地税申报's 申报划款 sends),
        /// from the agreement ticked for 税种划款 in 三方协议设置
        /// </summary>
        private void tsbKk_Click(object sender, EventArgs e)
        {
            // Only agreements with this taxpayer's G3_djxh and dssz equal to '1' count. Single
            // quotes in the id are doubled before it goes into the filter text, and a null id
            // becomes empty. When several agreements match, only the first one's sfxyh is sent.
            var agreements = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SB_SFXY().GetModelList(
                "djxh='" + (PublicInfo.Sys_Comp.G3_djxh ?? string.Empty).Replace("'", "''") + "' and dssz = '1'");
            if (agreements.Count <= 0)
            {
                MessageEx.ShowWarnMsg("请先去三方协议设置中设置“地税税种”的三方协议号！");
                return;
            }
            if (dgvJkqq.SelectedRows.Count <= 0)
            {
                MessageEx.ShowWarnMsg("请先选择要扣款的申报记录！");
                return;
            }
            XmlDocument doc = new XmlDocument { XmlResolver = null };
            doc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_CXHK.xml"));
            XmlNode root = doc.SelectSingleNode("taxML");
            // The template is read by position under taxML. Child 1 is the grid, and its first
            // child is the entry. Children 0, 2, 3 and 4 take the taxpayer id, the agreement
            // number, the tax office code and the entering user code. The entry is held before
            // RemoveAll empties the grid, so each selected row gets a fresh clone with its voucher
            // number in the first child.
            XmlNode grid = root.ChildNodes.Item(1);
            XmlNode entry = grid.ChildNodes.Item(0);
            grid.RemoveAll();
            foreach (DataGridViewRow row in dgvJkqq.SelectedRows)
            {
                XmlNode one = entry.Clone();
                one.ChildNodes.Item(0).InnerText = Convert.ToString(row.Cells["凭证序号"].Value);
                grid.AppendChild(one);
            }
            root.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;
            root.ChildNodes.Item(2).InnerText = agreements[0].sfxyh;
            root.ChildNodes.Item(3).InnerText = PublicInfo.Sys_Comp.G3_zgswjDm;
            root.ChildNodes.Item(4).InnerText = PublicInfo.Sys_Comp.G3_lrrDm;
            FxResult result = new FxSoap().Submit_Request("SJJZ.ZS.NFJK.Submit.nfjk", SB_CompressStr.Compress(doc.InnerXml));
            if (!result.Flag)
            {
                MessageEx.ShowWarnMsg(result.Value);
                return;
            }
            doc.LoadXml(result.Value);
            // Only a kkfhDm of "000" counts as success. Any other value, or no such element, shows
            // the failure text from kkfhmc.
            if (NodeText(doc.DocumentElement, "kkfhDm") == "000")
                MessageEx.ShowOkMsg("扣款成功！");
            else
                MessageEx.ShowWarnMsg("扣款失败！" + NodeText(doc.DocumentElement, "kkfhmc"));
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
