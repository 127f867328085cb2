/*
 * Coordinate entry dialog. Degrees, minutes and seconds come from spin boxes, and the degree limit
 * is set on load from ls_bs. OK converts the entry to decimal degrees, rejects values above the
 * limit, and fills the text and number results before closing with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 排放口地理坐标录入：ls_bs 为 "1" 录经度（0-180 度），"2" 录纬度（0-90 度），按度、分、秒输入。
    /// 确定后 Receipt 为 true，ls_dlzb 为度分秒文字，ls_dlzbNum 为折算的十进制度数
    /// </summary>
    public class frmTS_HBS_DLZB : Form
    {
        /// <summary>
        /// "2" selects latitude; any other value is treated as longitude.
        /// </summary>
        public string ls_bs = "1";
        public bool Receipt = false;
        public string ls_dlzb = "";
        public string ls_dlzbNum = "";

        private NumericUpDown nudDegree;
        private NumericUpDown nudMinute;
        private NumericUpDown nudSecond;
        private Label lblTitle;
        private Button btnOK;
        private Button btnCancel;

        public frmTS_HBS_DLZB()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lblTitle = new Label() { Location = new Point(12, 16), AutoSize = true };
            nudDegree = new NumericUpDown() { Location = new Point(60, 12), Size = new Size(60, 21), Maximum = 180 };
            nudMinute = new NumericUpDown() { Location = new Point(150, 12), Size = new Size(50, 21), Maximum = 59 };
            nudSecond = new NumericUpDown() { Location = new Point(230, 12), Size = new Size(70, 21), Maximum = 59.99M, DecimalPlaces = 2 };
            this.Controls.Add(lblTitle);
            this.Controls.Add(nudDegree);
            this.Controls.Add(new Label() { Text = "度", Location = new Point(124, 16), AutoSize = true });
            this.Controls.Add(nudMinute);
            this.Controls.Add(new Label() { Text = "分", Location = new Point(204, 16), AutoSize = true });
            this.Controls.Add(nudSecond);
            this.Controls.Add(new Label() { Text = "秒", Location = new Point(304, 16), AutoSize = true });
            btnOK = new Button() { Text = "确定", Location = new Point(168, 48), Size = new Size(75, 23) };
            btnCancel = new Button() { Text = "取消", Location = new Point(249, 48), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(336, 84);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmTS_HBS_DLZB";
            this.Text = "地理坐标";
            this.Load += new EventHandler(frmTS_HBS_DLZB_Load);
            this.ResumeLayout(false);
        }

        private void frmTS_HBS_DLZB_Load(object sender, EventArgs e)
        {
            lblTitle.Text = ls_bs == "2" ? "纬度" : "经度";
            nudDegree.Maximum = ls_bs == "2" ? 90 : 180;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Example: 120°30′36″ gives 120 + 0.5 + 0.01 = 120.51. The degree box alone can reach
            // the limit, so 180°0′1″ exceeds it and is rejected.
            decimal value = nudDegree.Value + nudMinute.Value / 60M + nudSecond.Value / 3600M;
            if (value > nudDegree.Maximum)
            {
                MessageBox.Show(lblTitle.Text + "不能大于" + nudDegree.Maximum + "度！");
                return;
            }
            // Rounded to six decimal places and formatted with the current culture.
            ls_dlzbNum = Math.Round(value, 6).ToString();
            ls_dlzb = nudDegree.Value + "°" + nudMinute.Value + "′" + nudSecond.Value + "″";
            Receipt = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
