/*
 * Shows the data a caller has gathered for a deregistration filing as a read-only spreadsheet,
 * then submits it in two calls to the tax service. The caller must set the three public lists, and
 * usually ls_xml, before showing the form. The Shown handler opens a template sheet, writes the
 * taxpayer's number and name, and writes one header item and two detail lists into it. The submit
 * button packs and compresses the three lists and sends an upload request. It parses the
 * returnState code of the reply, and only when that code is "00000000" does it send the packed
 * message. The form closes after that second reply, whatever it is.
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
    /// 注销扣缴税款登记_确认表：提交时先确认附件上传（C00.TY.ZLBS.Upload 回 00000000），再报送 PackData_ZXDJ_KJSK 组的报文
    /// （同注销登记的确认表 frmSX_ZXDJ_MX）
    /// </summary>
    public class frmSX_ZXDJ_KJSKDJ_MX : Form
    {
        /// <summary>
        /// Only element 0 is read, so the list must hold at least one item before the form is
        /// shown.
        /// </summary>
        public List<SW_SX_ZXDJ_KJSKDJ_ZB> lst_zxdj_kjsk_zb;
        public List<SW_SX_ZXDJ_KJSKDJ_MX> lst_zxdj_kjsk_mx;
        public List<SW_SX_ZXDJ_KJSKDJ_MX1> lst_zxdj_kjsk_mx1;
        /// <summary>
        /// 附件清单（报文片段）
        /// </summary>
        public string ls_xml = "";
        /// <summary>
        /// 是否有附件上传（Y）
        /// </summary>
        public string ls_sfscbz = "";

        private FpSpread fpSpread1;
        private Label label1;
        private Button button1;
        private Button button3;

        public frmSX_ZXDJ_KJSKDJ_MX()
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
            this.Name = "frmSX_ZXDJ_KJSKDJ_MX";
            this.Text = "注销扣缴税款登记_确认表";
            this.Shown += new EventHandler(frmSX_ZXDJ_KJSKDJ_MX_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmSX_ZXDJ_KJSKDJ_MX_Shown(object sender, EventArgs e)
        {
            // The sheet's contents come from this template, so every cell write must happen after
            // Open.
            string path = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\ZXDJ", "SSSX_ZXDJ_KJSKDJ_MX.xml");
            fpSpread1.Open(path);
            Sys_Comp model = PublicInfo.Sys_Comp;
            // Cell indexes are zero-based [row, column].
            fpSpread1.ActiveSheet.Cells[1, 1].Text = model.NSRSBH;
            fpSpread1.ActiveSheet.Cells[1, 4].Text = model.NSRMC;
            // what is filed: the application, the certificates (from row 7) and the other papers (the last two rows on)
            SheetView sv = fpSpread1.ActiveSheet;
            sv.Cells[2, 1].Text = lst_zxdj_kjsk_zb[0].zxyy;
            sv.Cells[2, 4].Text = lst_zxdj_kjsk_zb[0].pzjgmc;
            sv.Cells[3, 1].Text = lst_zxdj_kjsk_zb[0].pzrq;
            sv.Cells[3, 4].Text = lst_zxdj_kjsk_zb[0].pzwh;
            sv.Cells[4, 1].Text = lst_zxdj_kjsk_zb[0].yjsm;
            for (int i = 0; i < lst_zxdj_kjsk_mx.Count; i++)
            {
                // The template has one row, row 7, for the first item; each further item inserts a
                // row at 7 + i and pushes the rows below it down. With 3 items, rows 8 and 9 are
                // inserted and the later template rows move down by two.
                if (i > 0) sv.AddRows(7 + i, 1);
                sv.Cells[7 + i, 0].Text = lst_zxdj_kjsk_mx[i].lx;
                sv.Cells[7 + i, 3].Text = lst_zxdj_kjsk_mx[i].hm;
            }
            // Read after the inserts, so it points at the second-to-last row of the grown sheet.
            // For example, a 12-row template plus 2 inserted rows gives 14 rows, so paper = 12.
            int paper = sv.RowCount - 2;
            for (int i = 0; i < lst_zxdj_kjsk_mx1.Count; i++)
            {
                // The first two items fill existing rows, and each later item appends a row at the
                // end. With 3 items and 14 rows, rows 12 and 13 are filled, then row 14 is added.
                if (paper + i >= sv.RowCount) sv.AddRows(sv.RowCount, 1);
                sv.Cells[paper + i, 0].Text = lst_zxdj_kjsk_mx1[i].lx;
                sv.Cells[paper + i, 3].Text = lst_zxdj_kjsk_mx1[i].sl;
            }
            // Runs only after every cell has been written.
            Pelbevio.eTax.Fpyy.ClassLib.ComMethod.LockSpread(fpSpread1);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            PackData_ZXDJ_KJSK packData = new PackData_ZXDJ_KJSK();
            packData.lst_zxdj_kjsk_zb = lst_zxdj_kjsk_zb;
            packData.lst_zxdj_kjsk_mx = lst_zxdj_kjsk_mx;
            packData.lst_zxdj_kjsk_mx1 = lst_zxdj_kjsk_mx1;
            // Built before any request, so the same packed string is sent later if the upload
            // check passes.
            string strXmlPacked = SB_CompressStr.Compress(packData.GetBwData());
            // Set before the upload request, which is sent with an empty body.
            SxParm.wjmx = ls_xml;

            SxResult upload = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
            // On a failed call the reply text is shown and the form stays open, so the user can
            // press submit again.
            if (!upload.Flag)
            {
                MessageEx.ShowWarnMsg(upload.Value);
                return;
            }
            string code = "", message = "";
            XmlDocument doc = new XmlDocument();
            try
            {
                // Malformed XML is swallowed and leaves code empty, which fails the check below.
                // For each returnState holding exactly one returnCode, code and message are
                // overwritten, so the last such element wins.
                doc.LoadXml(upload.Value);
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
            // Any other value stops the submission, including no code found at all; the raw reply
            // is shown when no message was read.
            if (code != "00000000")
            {
                MessageEx.ShowWarnMsg(message == "" ? upload.Value : message);
                return;
            }
            // Success or failure, a message is shown and the form closes, so a failed filing must
            // be started again from the caller.
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.DJ.ZXDJKJSKDJ.SP", strXmlPacked);
            MessageEx.ShowWarnMsg(result.Flag ? "系统提示：\r\n\r\n注销扣缴税款登记已提交！" : result.Value);
            Close();
        }
    }
}
