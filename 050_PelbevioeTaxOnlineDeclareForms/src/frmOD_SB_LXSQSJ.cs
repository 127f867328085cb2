using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 编辑基础数据：提取到 OnlineDeclare\SQSJ 下的基础数据文件，逐项（name/value）查看与修改后保存
    /// </summary>
    public partial class frmOD_SB_LXSQSJ : Form
    {
        private XmlDocument doc;
        private string fileName;

        public frmOD_SB_LXSQSJ()
        {
            InitializeComponent();
        }

        private static string SqsjPath
        {
            get { return Path.Combine(Application.StartupPath, "OnlineDeclare\\SQSJ"); }
        }

        private void frmOD_SB_LXSQSJ_Load(object sender, EventArgs e)
        {
            lstFile.Items.Clear();
            if (!Directory.Exists(SqsjPath)) return;
            foreach (string f in Directory.GetFiles(SqsjPath, "*.xml"))
            {
                lstFile.Items.Add(Path.GetFileName(f));
            }
        }

        private void lstFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstFile.SelectedItem == null) return;
            fileName = Path.Combine(SqsjPath, lstFile.SelectedItem.ToString());
            DataTable dt = new DataTable();
            dt.Columns.Add("XH", typeof(int));
            dt.Columns.Add("NAME");
            dt.Columns.Add("VALUE");
            doc = new XmlDocument { XmlResolver = null };
            try
            {
                doc.Load(fileName);
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("基础数据文件读取出错！\r\n" + ex.Message);
                doc = null;
                dgvSJ.DataSource = dt;
                return;
            }
            int i = 0;
            foreach (XmlElement item in doc.SelectNodes("//*[@name and @value]"))
            {
                dt.Rows.Add(i++, item.GetAttribute("name"), item.GetAttribute("value"));
            }
            dgvSJ.DataSource = dt;
            dgvSJ.Columns["XH"].Visible = false;
            dgvSJ.Columns["NAME"].ReadOnly = true;
            dgvSJ.Columns["NAME"].HeaderText = "项目";
            dgvSJ.Columns["VALUE"].HeaderText = "内容";
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (doc == null) return;
            dgvSJ.EndEdit();
            XmlNodeList items = doc.SelectNodes("//*[@name and @value]");
            foreach (DataRow row in ((DataTable)dgvSJ.DataSource).Rows)
            {
                ((XmlElement)items[(int)row["XH"]]).SetAttribute("value", row["VALUE"].ToString());
            }
            doc.Save(fileName);
            MessageEx.ShowOkMsg("保存成功！");
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
