/*
 * Shows a read-only confirmation of the simplified-collection filing and submits it. The two
 * sheets passed in by the caller go into two spreads, which are locked on load so the user can
 * only review them. Submit builds an XML request from objYBSimple's fields and grid rows,
 * compresses it and sends it through SxSoapClient. IsSubmit becomes true only when the result
 * reports success, and then the form closes.
 */
using System;
using System.Drawing;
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
    /// 一般纳税人简易办法征收备案_确认表：显示备案表和附件表（锁定），提交后 IsSubmit 为 true（同延期申报的确认表）
    /// </summary>
    public class frmSX_YBSimple_MX : Form
    {
        /// <summary>
        /// Stays false if the user closes the form with Return or the window's close button, or if
        /// the request fails.
        /// </summary>
        public bool IsSubmit = false;
        private SheetView sheet;
        private SheetView sheet2;
        private YBSimple objYBSimple;
        private FpSpread fpSpread1;
        private FpSpread fpSpread2;
        private Label label1;
        private Button btnSubmit;
        private Button btnReturn;

        /// <summary>
        /// The sheets and filing object are only stored here; they are attached to the spreads at
        /// Load, after InitializeComponent has created the spreads.
        /// </summary>
        public frmSX_YBSimple_MX(SheetView sv1, SheetView sv2, YBSimple obj)
        {
            this.sheet = sv1;
            this.sheet2 = sv2;
            this.objYBSimple = obj;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            fpSpread1 = new FpSpread() { Location = new Point(0, 0), Size = new Size(1024, 340), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Name = "fpSpread1" };
            fpSpread2 = new FpSpread() { Location = new Point(0, 344), Size = new Size(1024, 196), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Name = "fpSpread2" };
            label1 = new Label() { Text = "请确认下表与您填报的数据是否一致", ForeColor = Color.Red, AutoSize = true, Location = new Point(60, 558), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            btnSubmit = new Button() { Text = "提交", Location = new Point(468, 552), Size = new Size(75, 26), Anchor = AnchorStyles.Bottom };
            btnReturn = new Button() { Text = "返回", Location = new Point(597, 552), Size = new Size(75, 26), Anchor = AnchorStyles.Bottom };
            btnSubmit.Click += new EventHandler(btnSubmit_Click);
            btnReturn.Click += new EventHandler(btnReturn_Click);
            this.Controls.AddRange(new Control[] { fpSpread1, fpSpread2, label1, btnSubmit, btnReturn });
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 590);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_YBSimple_MX";
            this.Text = "一般纳税人简易办法征收备案_确认表";
            this.Load += new EventHandler(frmSX_YBSimple_MX_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmSX_YBSimple_MX_Load(object sender, EventArgs e)
        {
            // Clearing first leaves each spread showing only the sheet passed in.
            fpSpread1.Sheets.Clear();
            fpSpread1.Sheets.Add(sheet);
            fpSpread2.Sheets.Clear();
            fpSpread2.Sheets.Add(sheet2);
            Pelbevio.eTax.Fpyy.ClassLib.ComMethod.LockSpread(fpSpread1);
            Pelbevio.eTax.Fpyy.ClassLib.ComMethod.LockSpread(fpSpread2);
        }

        /// <summary>
        /// 备案信息（objYBSimple 的各属性和各条简易征收明细）报给税务端；成功则 IsSubmit 为 true 并关闭，失败提示税务端的信息
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument doc = new XmlDocument();
            // Each click makes a new GUID in "N" format (32 hex digits, no hyphens), so a retry
            // builds a new request.
            XmlElement taxML = PackData_Xml.NewTaxML(doc, cp.FxDjxh, Guid.NewGuid().ToString("N"), cp.FxZgswjDm);
            XmlElement ba = PackData_Xml.AddNode(taxML, "ybnsrjybfzsba");
            PackData_Xml.AddFields(ba, objYBSimple);
            PackData_Xml.AddGrid(ba, "insertYbnsrjybfzsGrid", "insertYbnsrjybfzsGridlb", objYBSimple.insertYbnsrjybfzsGridlb);
            SxParm.GetTranSeq("ZSBA");
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.RD.BCYBNSRJYBFZSBA.SP", SB_CompressStr.Compress(doc.InnerXml));
            if (result.Flag)
            {
                IsSubmit = true;
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n一般纳税人简易办法征收备案已提交！\r\n" + result.ReturnMessage);
                this.Close();
            }
            else
            {
                // The form stays open so the user can try again or return; result.Value is shown
                // here, not ReturnMessage.
                MessageEx.ShowWarnMsg(result.Value);
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
