/*
 * Shows a modal dialog that collects a cancellation reason from a fixed list, a new taxpayer
 * number and a district chosen from a code-list dialog. The values are copied into the public
 * fields, which the caller reads after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 注销登记初始化：选注销原因（依法合并、迁移时再填新纳税人识别号、迁入行政区划）。确定后 gs_zxyy 为所选原因，
    /// 取消或未选原因时 gs_zxyy 为空串（注销登记据此停用保存）
    /// </summary>
    public class frmSX_ZXDJ_CSH : Form
    {
        public string gs_zxyy = "";
        public string gs_xnsrsbh = "";
        public string gs_xzqhdm = "";
        public string gs_xzqhmc = "";

        private ComboBox cbZxyy;
        private TextBox txtXnsrsbh;
        private TextBox txtXzqh;
        private Button btnXzqh;
        private Button btnOK;
        private Button btnCancel;

        public frmSX_ZXDJ_CSH()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label l1 = new Label() { Text = "注销原因", Location = new Point(12, 17), AutoSize = true };
            cbZxyy = new ComboBox() { Location = new Point(110, 13), Size = new Size(400, 20), DropDownStyle = ComboBoxStyle.DropDownList };
            // 注销原因的名称取税务管理类的注销原因代码表（TS_SX_CodeToText.TS_DM_ZXYY）
            cbZxyy.Items.AddRange(new object[] { "依法解散", "依法合并", "依法分立", "依法破产", "依法终止扣缴义务",
                "境外企业在中国境内承包建筑、安装、装配、勘探工程和提供劳务，项目完工", "非境内注册居民企业经税务总局确认终止居民身份",
                "因住所、经营地点变动而改变税务登记机关", "被工商行政管理机关吊销营业执照", "有关机关批准或者宣告终止", "被其他机关予以撤销登记",
                "自然人离境", "自然人离职", "自然人死亡", "经确认非正常户期限达到规定期限以上", "其他注销原因" });
            Label l2 = new Label() { Text = "新纳税人识别号", Location = new Point(12, 49), AutoSize = true };
            txtXnsrsbh = new TextBox() { Location = new Point(110, 45), Size = new Size(400, 21) };
            Label l3 = new Label() { Text = "迁入行政区划", Location = new Point(12, 81), AutoSize = true };
            txtXzqh = new TextBox() { Location = new Point(110, 77), Size = new Size(340, 21), ReadOnly = true };
            btnXzqh = new Button() { Text = "选择", Location = new Point(456, 76), Size = new Size(54, 23) };
            btnXzqh.Click += new EventHandler(btnXzqh_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(354, 116), Size = new Size(75, 23) };
            btnCancel = new Button() { Text = "取消", Location = new Point(435, 116), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.AddRange(new Control[] { l1, cbZxyy, l2, txtXnsrsbh, l3, txtXzqh, btnXzqh, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(524, 152);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_ZXDJ_CSH";
            this.Text = "注销登记";
            this.ResumeLayout(false);
        }

        private void btnXzqh_Click(object sender, EventArgs e)
        {
            frmTS_SX_ComLst frm = new frmTS_SX_ComLst("DM_WCJY_XZQH_QU");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The district code and name change only when the picker returns OK, so cancelling
                // it keeps the earlier choice.
                gs_xzqhdm = frm.CodeName.Code;
                gs_xzqhmc = frm.CodeName.Name;
                txtXzqh.Text = gs_xzqhmc;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no reason selected, the click does nothing and the dialog stays open.
            if (cbZxyy.SelectedIndex < 0)
            {
                return;
            }
            gs_zxyy = cbZxyy.Text;
            gs_xnsrsbh = txtXnsrsbh.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
