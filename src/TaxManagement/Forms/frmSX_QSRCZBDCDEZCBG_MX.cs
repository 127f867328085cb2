/*
 * Shows a list of asset records on a spreadsheet loaded from an XML layout, so the user can
 * confirm them, then submits them in two steps. On Shown, each record in lst fills one row, and
 * the first record supplies the applicant name and date on the last row. Submit packs and
 * compresses lst first, then calls the upload check. The report itself is sent only when the
 * check's reply carries returnCode "00000000". Receipt takes the second call's Flag, and the form
 * closes after that call whether or not it succeeded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 欠税纳税人处置不动产或者大额资产报告_确认表：提交时先确认附件上传（C00.TY.ZLBS.Upload 回 00000000），再报送 RealEstateRequestBuilder
    /// 组的报文；报送成功 Receipt 为 true（同注销登记的确认表 frmSX_ZXDJ_MX）
    /// </summary>
    public class frmSX_QSRCZBDCDEZCBG_MX : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, because Shown reads lst.Count and submit
        /// packs it.
        /// </summary>
        public List<RealEstateTransferRecord> lst;
        /// <summary>
        /// 报送成功
        /// </summary>
        public bool Receipt = false;

        private FpSpread fpSpread1;
        private Label label1;
        private Button button1;
        private Button button3;

        public frmSX_QSRCZBDCDEZCBG_MX()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            fpSpread1 = new FpSpread() { Location = new Point(0, 0), Size = new Size(1024, 540), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Name = "fpSpread1" };
            label1 = new Label() { Text = "请确认下表与您填报的数据是否一致", ForeColor = Color.Red, AutoSize = true, Location = new Point(60, 558), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            button1 = new Button() { Text = "提交", Location = new Point(468, 552), Size = new Size(75, 26), Anchor = AnchorStyles.Bottom };
            button3 = new Button() { Text = "返回", Location = new Point(597, 552), Size = new Size(75, 26), Anchor = AnchorStyles.Bottom };
            button1.Click += new EventHandler(button1_Click);
            button3.Click += new EventHandler(button3_Click);
            this.Controls.AddRange(new Control[] { fpSpread1, label1, button1, button3 });
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 590);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_QSRCZBDCDEZCBG_MX";
            this.Text = "欠税纳税人处置不动产或者大额资产报告_确认表";
            this.Shown += new EventHandler(frmSX_QSRCZBDCDEZCBG_MX_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmSX_QSRCZBDCDEZCBG_MX_Shown(object sender, EventArgs e)
        {
            string path = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\QSRCZBDCDEZCBG", "SSSX_QSRCZBDCBG_MX.xml");
            fpSpread1.Open(path);
            // the assets being reported, one row each from row 2 (the report's own cells), and the applicant and date
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i < lst.Count; i++)
            {
                // The layout holds one data row at row 2, so each further record inserts a row at
                // 2 + i before writing. With three records, rows 3 and 4 are added and rows 2 to 4
                // are filled. The applicant row is pushed down, so RowCount - 1 still points at
                // it.
                if (i > 0) sv.AddRows(2 + i, 1);
                string[] cells = { lst[i].ewbhxh, lst[i].zczl, lst[i].zcmc, lst[i].bdccqzsh, lst[i].bdczld, lst[i].jzmj, lst[i].zcxh, lst[i].sl, lst[i].zcyz,
                    lst[i].zcjz, lst[i].cffs, lst[i].cfjg, lst[i].jsrnsrsbh, lst[i].jsrnsrmc, lst[i].jsrlxdh, lst[i].jsrbgdz, lst[i].jsrdzls, lst[i].jsrzz };
                // Array order is column order: element c goes to column c, so reordering the array
                // moves values between columns.
                for (int c = 0; c < cells.Length; c++) sv.Cells[2 + i, c].Text = cells[c];
            }
            // With an empty list, no data rows are written and the applicant cells stay blank.
            if (lst.Count > 0)
            {
                sv.Cells[sv.RowCount - 1, 2].Text = lst[0].sqrmc;
                sv.Cells[sv.RowCount - 1, 5].Text = lst[0].sqrq;
            }
            Pelbevio.eTax.Fpyy.ClassLib.ComMethod.LockSpread(fpSpread1);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            RealEstateRequestBuilder packData = new RealEstateRequestBuilder();
            packData.Records = lst;
            // A fresh 32-hex-digit id without hyphens is made on each click.
            packData.ls_lcslid = Guid.NewGuid().ToString("N");
            string strXmlPacked = SB_CompressStr.Compress(packData.GetBwData());

            // The upload check sends an empty body. A false Flag shows the raw Value and stops
            // before the report is sent.
            SxResult upload = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
            if (!upload.Flag)
            {
                MessageEx.ShowWarnMsg(upload.Value);
                return;
            }
            string code = "", message = "";
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(upload.Value);
                // If several returnState nodes are present, the last one with exactly one
                // returnCode wins. A missing returnMessage leaves message empty.
                foreach (XmlNode state in doc.DocumentElement.GetElementsByTagName("returnState"))
                {
                    XmlNodeList c = ((XmlElement)state).GetElementsByTagName("returnCode");
                    XmlNodeList m = ((XmlElement)state).GetElementsByTagName("returnMessage");
                    if (c.Count == 1)
                    {
                        code = c[0].InnerText;
                        message = m.Count > 0 ? m[0].InnerText : "";
                    }
                }
            }
            catch
            { }
            // A parse failure is swallowed and leaves code empty, so it is handled as a rejection
            // here.
            if (code != "00000000")
            {
                // Falls back to the whole raw reply when no returnMessage text was found.
                MessageEx.ShowWarnMsg(message == "" ? upload.Value : message);
                return;
            }
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.TY.BCQSRCZBDCDEZCBG.SP", strXmlPacked);
            Receipt = result.Flag;
            MessageEx.ShowWarnMsg(result.Flag ? "系统提示：\r\n\r\n欠税纳税人处置不动产或者大额资产报告已提交！" : result.Value);
            Close();
        }
    }
}
