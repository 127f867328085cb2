/*
 * Asks for a start and an end date and hands them back through public fields, which the caller
 * reads after the dialog closes. OK accepts only when the end is not before the start; Cancel
 * closes through CancelButton and leaves Receipt false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 财务会计制度备案初始化：选会计制度的适用期间（起期、止期）。确定后 Receipt 为 true，dt1 / dt2 为起期和止期；
    /// 取消时 Receipt 为 false（备案表据此停用保存和增删行）
    /// </summary>
    public class StartupDialog : Form
    {
        public bool Receipt = false;
        public DateTime dt1;
        public DateTime dt2;

        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private Button btnOK;
        private Button btnCancel;

        public StartupDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pickers default to the first and last day of the current year.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label l1 = new Label() { Text = "适用期间起", Location = new Point(12, 17), AutoSize = true };
            dtpStart = new DateTimePicker() { Location = new Point(90, 13), Size = new Size(150, 21), Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", Value = new DateTime(DateTime.Now.Year, 1, 1) };
            Label l2 = new Label() { Text = "适用期间止", Location = new Point(12, 49), AutoSize = true };
            dtpEnd = new DateTimePicker() { Location = new Point(90, 45), Size = new Size(150, 21), Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", Value = new DateTime(DateTime.Now.Year, 12, 31) };
            btnOK = new Button() { Text = "确定", Location = new Point(84, 84), Size = new Size(75, 23) };
            btnCancel = new Button() { Text = "取消", Location = new Point(165, 84), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.AddRange(new Control[] { l1, dtpStart, l2, dtpEnd, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(254, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_CWKJZDBA_CSH";
            this.Text = "财务会计制度备案";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so two picks on the same day always pass.
            if (dtpEnd.Value.Date < dtpStart.Value.Date)
            {
                MessageEx.ShowWarnMsg("系统提示：\r\n适用期间止不能早于适用期间起，请重新选择！");
                // Returning here keeps the dialog open with the earlier fields unchanged.
                return;
            }
            dt1 = dtpStart.Value.Date;
            dt2 = dtpEnd.Value.Date;
            Receipt = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
