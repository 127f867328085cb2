// Designer written from what TripartiteAgreementForm's code uses: a tool strip (增行/删行/保存/打印) over the
// agreement sheet fpSpread1 (opened from BBBY\WQSFXY\SSSX_WQSFXY.xml on Shown), and the members its code calls and
// lacks: Initialization_Message (the deposit accounts and bank outlets the account picker lists, as the 存款账户报告
// form reads them) and Button_Enabled. 查询/验证/撤销/作废/生成三方协议号 (Tsb_Select, Tsb_yz, Tsb_cs, Tsb_zf,
// Tsb_scsfxyh) have no handler in the tree and are not on the tool strip; the agreement number is typed.
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    partial class TripartiteAgreementForm
    {
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsb_Addline = new ToolStripButton();
            this.tsb_Deleteline = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.Tsb_Print = new ToolStripButton();
            this.panel1 = new Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsb_Addline, this.tsb_Deleteline, this.tsbSave, this.Tsb_Print });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1024, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsb_Addline
            // 
            this.tsb_Addline.Name = "tsb_Addline";
            this.tsb_Addline.Text = "增行";
            this.tsb_Addline.Click += new System.EventHandler(this.tsb_Addline_Click);
            // 
            // tsb_Deleteline
            // 
            this.tsb_Deleteline.Name = "tsb_Deleteline";
            this.tsb_Deleteline.Text = "删行";
            this.tsb_Deleteline.Click += new System.EventHandler(this.tsb_Deleteline_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "保存";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // Tsb_Print
            // 
            this.Tsb_Print.Name = "Tsb_Print";
            this.Tsb_Print.Text = "打印";
            this.Tsb_Print.Click += new System.EventHandler(this.Tsb_Print_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fpSpread1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 1;
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            // 
            // TripartiteAgreementForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmSX_WQSFXY";
            this.Text = "三方协议登记维护";
            this.Load += new System.EventHandler(this.frmSX_WQSFXY_Load);
            this.Shown += new System.EventHandler(this.frmSX_WQSFXY_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 初始化：纳税人已报告的存款账户（lst_cshxx）和银行营业网点（BankOfficeList），供选择缴税账户
        /// </summary>
        private void Initialization_Message()
        {
            SxResult accounts = new SxSoapClient().Submit_Request("SJJZ.DJ.CKZHMXCX.Commom", SB_CompressStr.Compress(new PackData_CKZHB_CSH().GetBwData()));
            if (accounts.Flag)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(accounts.Value);
                List<DepositAccountInitialRecord> lst = new List<DepositAccountInitialRecord>();
                foreach (XmlElement row in doc.DocumentElement.GetElementsByTagName("ckzhzhbgGridlb"))
                {
                    lst.Add(new DepositAccountInitialRecord
                    {
                        ckzhuuid = Child(row, "ckzhuuid"),
                        djxh = Child(row, "djxh"),
                        yhzhxzDm = Child(row, "yhzhxzDm"),
                        xzqhszDm = Child(row, "xzqhszDm"),
                        zhmc = Child(row, "zhmc"),
                        yhhbDm = Child(row, "yhhbDm"),
                        yhzh = Child(row, "yhzh"),
                        yhyywdDm = Child(row, "yhyywdDm"),
                        khyhhh = Child(row, "khyhhh"),
                        qsyhhh = Child(row, "qsyhhh")
                    });
                }
                lst_cshxx = lst;
            }
            else
            {
                MessageEx.ShowWarnMsg(accounts.Value);
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("select yhhb_dm,yhyywd_dm,yhyywdmc,substr(xzqhsz_dm,0,4),'','','','' from hx_dm_zdy.dm_gy_yhyywd where xybz = 'Y' and yxbz = 'Y' order by  yhhb_dm,yhyywd_dm");
            SxResult outlets = new SxSoapClient().Submit_Request("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(sb.ToString()));
            if (outlets.Flag)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(outlets.Value);
                List<BankOutletRecord> lst = new List<BankOutletRecord>();
                foreach (XmlElement row in doc.DocumentElement.GetElementsByTagName("jmbaGridlb"))
                {
                    lst.Add(new BankOutletRecord { YHHB_DM = Child(row, "aa"), YHYYWD_DM = Child(row, "bb"), YHYYWDMC = Child(row, "cc"), XZQHSZDM = Child(row, "dd") });
                }
                BankOfficeList = lst;
            }
        }

        private static string Child(XmlElement row, string name)
        {
            XmlNodeList nodes = row.GetElementsByTagName(name);
            return nodes.Count > 0 ? TS_SX_TextToCode.TS_NULLToEmpty(nodes[0].InnerText) : "";
        }

        /// <summary>
        /// 三方协议数据下载失败时停用维护按钮
        /// </summary>
        private void Button_Enabled()
        {
            tsb_Addline.Enabled = false;
            tsb_Deleteline.Enabled = false;
            tsbSave.Enabled = false;
            Tsb_Print.Enabled = false;
        }
    }
}
