/*
 * Collects one real-name person in a fixed dialog. The two drop-downs map to codes, and the name
 * and ID number are required. On a valid 确定, model_cjxx is filled, bz becomes "1" and the dialog
 * returns OK. Cancel leaves bz at "0".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 实名认证采集初始化：录入实名人员（实名类型、姓名、证件类型、证件号码、联系电话）。确定后 bz 为 "1"、model_cjxx 为所录信息；
    /// 取消时 bz 为 "0"（采集表据此停用保存）
    /// </summary>
    public class frmSX_SMRZ_CSH : Form
    {
        public SMRZ_CJXX model_cjxx = new SMRZ_CJXX();
        public string bz = "0";

        // 实名类型按列表顺序取代码（01 起）
        private static readonly string[] Sflx = { "法定代表人", "财务负责人", "办税人", "其他" };
        // 证件类型的代码与名称取税务管理类的身份证件类型代码表（TS_SX_CodeToText.TS_DM_SFZJLX）
        private static readonly string[] Zjlx = { "201", "208", "210", "213", "215" };

        private ComboBox cbSflx;
        private TextBox txtXm;
        private ComboBox cbZjlx;
        private TextBox txtZjhm;
        private TextBox txtLxdh;
        private Button btnOK;
        private Button btnCancel;

        public frmSX_SMRZ_CSH()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            cbSflx = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            cbSflx.Items.AddRange(Sflx);
            txtXm = new TextBox();
            cbZjlx = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            foreach (string dm in Zjlx)
            {
                cbZjlx.Items.Add(Pelbevio.eTax.TaxManagement.ClassLib.TS_SX_CodeToText.TS_DM_SFZJLX(dm));
            }
            txtZjhm = new TextBox();
            txtLxdh = new TextBox();
            string[] labels = { "实名类型", "姓名", "证件类型", "证件号码", "联系电话" };
            Control[] inputs = { cbSflx, txtXm, cbZjlx, txtZjhm, txtLxdh };
            for (int i = 0; i < inputs.Length; i++)
            {
                this.Controls.Add(new Label() { Text = labels[i], Location = new Point(12, 17 + 30 * i), AutoSize = true });
                inputs[i].Location = new Point(90, 13 + 30 * i);
                inputs[i].Size = new Size(260, 21);
                this.Controls.Add(inputs[i]);
            }
            btnOK = new Button() { Text = "确定", Location = new Point(194, 166), Size = new Size(75, 23) };
            btnCancel = new Button() { Text = "取消", Location = new Point(275, 166), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(364, 202);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_SMRZ_CSH";
            this.Text = "实名认证采集";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 联系电话 is optional. Invalid input returns with no message, and the dialog stays open.
            if (cbSflx.SelectedIndex < 0 || cbZjlx.SelectedIndex < 0 || txtXm.Text.Trim() == "" || txtZjhm.Text.Trim() == "")
            {
                return;
            }
            // The code is the list position plus one, padded to two digits, so 办税人 at index 2
            // gives "03".
            model_cjxx.SFLXDM = (cbSflx.SelectedIndex + 1).ToString("00");
            model_cjxx.SFLXMC = cbSflx.Text;
            model_cjxx.XM = txtXm.Text.Trim();
            // The combo items were added in Zjlx order, so the selected index picks the matching
            // code.
            model_cjxx.ZJLX = Zjlx[cbZjlx.SelectedIndex];
            model_cjxx.ZJHM = txtZjhm.Text.Trim();
            model_cjxx.LXDH = txtLxdh.Text.Trim();
            model_cjxx.YXBZ = "Y";
            bz = "1";
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
