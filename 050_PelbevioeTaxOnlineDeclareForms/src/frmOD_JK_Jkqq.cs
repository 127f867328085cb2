using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 税费缴纳清册：所选期间内已申报的记录（凭证序号、所属期、应补退税额）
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
            dtpQ.Value = new DateTime(now.Year, now.Month, 1).AddMonths(-1);
            dtpZ.Value = new DateTime(now.Year, now.Month, 1).AddDays(-1);
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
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

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
