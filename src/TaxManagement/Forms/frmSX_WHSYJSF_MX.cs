/*
 * Shows a sheet built by the caller as a locked, read-only confirmation, and on submit sends the
 * registration object to the tax service. The caller passes both the sheet and the object through
 * the constructor. Load attaches the sheet and locks it. The submit handler serialises the object
 * into a TaxML document, compresses it and posts it over SOAP. After the form closes, the caller
 * reads IsSubmit, which becomes true only on a successful reply.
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
    /// 文化事业建设费缴费信息登记_确认表：显示登记表（锁定），提交后 IsSubmit 为 true（同延期申报的确认表）
    /// </summary>
    public class frmSX_WHSYJSF_MX : Form
    {
        public bool IsSubmit = false;
        private SheetView sheet;
        private WHSYJSF objWHSYJSF;
        private FpSpread fpSpread1;
        private Label label1;
        private Button btnSubmit;
        private Button btnReturn;

        public frmSX_WHSYJSF_MX(SheetView sv, WHSYJSF obj)
        {
            this.sheet = sv;
            this.objWHSYJSF = obj;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            fpSpread1 = new FpSpread() { Location = new Point(0, 0), Size = new Size(1024, 540), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Name = "fpSpread1" };
            label1 = new Label() { Text = "请确认下表与您填报的数据是否一致", ForeColor = Color.Red, AutoSize = true, Location = new Point(60, 558), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            btnSubmit = new Button() { Text = "提交", Location = new Point(468, 552), Size = new Size(75, 26), Anchor = AnchorStyles.Bottom };
            btnReturn = new Button() { Text = "返回", Location = new Point(597, 552), Size = new Size(75, 26), Anchor = AnchorStyles.Bottom };
            btnSubmit.Click += new EventHandler(btnSubmit_Click);
            btnReturn.Click += new EventHandler(btnReturn_Click);
            this.Controls.AddRange(new Control[] { fpSpread1, label1, btnSubmit, btnReturn });
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 590);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_WHSYJSF_MX";
            this.Text = "文化事业建设费缴费信息登记_确认表";
            this.Load += new EventHandler(frmSX_WHSYJSF_MX_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmSX_WHSYJSF_MX_Load(object sender, EventArgs e)
        {
            // Clearing first leaves the passed sheet as the only one in the control.
            fpSpread1.Sheets.Clear();
            fpSpread1.Sheets.Add(sheet);
            Pelbevio.eTax.Fpyy.ClassLib.ComMethod.LockSpread(fpSpread1);
        }

        /// <summary>
        /// 登记信息（objWHSYJSF 的各属性）报给税务端；成功则 IsSubmit 为 true 并关闭，失败提示税务端的信息
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Sys_Comp cp = PublicInfo.Sys_Comp;
            XmlDocument doc = new XmlDocument();
            // The "N" format gives 32 hex digits without hyphens, used as the request's unique id.
            XmlElement taxML = PackData_Xml.NewTaxML(doc, cp.FxDjxh, Guid.NewGuid().ToString("N"), cp.FxZgswjDm);
            PackData_Xml.AddFields(PackData_Xml.AddNode(taxML, "whsyjsfdjxx"), objWHSYJSF);
            SxParm.GetTranSeq("0009");
            SxResult result = new SxSoapClient().Submit_Request("SJJZ.DJ.BCWHSYJSFDJ.SP", SB_CompressStr.Compress(doc.InnerXml));
            if (result.Flag)
            {
                IsSubmit = true;
                MessageEx.ShowInfoMsg("系统提示：\r\n\r\n文化事业建设费缴费信息登记已提交！\r\n" + result.ReturnMessage);
                this.Close();
            }
            else
            {
                // On failure the form stays open and IsSubmit stays false, so the user can submit
                // again or return.
                MessageEx.ShowWarnMsg(result.Value);
            }
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
