/*
 * Collects one new contract typed in by hand. Fields drives both the layout, one label and text
 * box per row, and the checking and copying in btnOK_Click; a label starting with "*" marks a
 * required field. On OK each trimmed value is written by reflection into the property named by its
 * field, and the single record is returned in Lst_htxx with Choice set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 对外支付备案：新增合同信息（非居民企业）。录入合同和境外收款方，确定后 Choice 为 true，Lst_htxx 为录入的一条
    /// （币种、国家或地区填代码）
    /// </summary>
    public class frmSX_DWZFBA_HTXX_XZ : Form
    {
        public bool Choice = false;
        public List<SW_SX_DWZFBA_HTXX_CX> Lst_htxx = new List<SW_SX_DWZFBA_HTXX_CX>();

        /// <summary>
        /// Each entry is {property name, label}. The name must match a writable string property of
        /// SW_SX_DWZFBA_HTXX_CX, because btnOK_Click sets it by reflection.
        /// </summary>
        private static readonly string[][] Fields =
        {
            new[] { "hthm", "* 合同号码" }, new[] { "hthxymc", "* 合同名称" }, new[] { "htzxqxq", "* 执行期限起(yyyy-MM-dd)" },
            new[] { "htzxqxz", "* 执行期限止(yyyy-MM-dd)" }, new[] { "jwskfmc", "* 境外收款方名称" }, new[] { "jwskfywmc", "境外收款方英文名称" },
            new[] { "jwskfdz", "境外收款方地址" }, new[] { "jwskfssgjhdqszDm", "* 国家或地区代码" }, new[] { "htxyhzfzbzDm", "* 币种代码" },
            new[] { "htxyhzfpzzje", "合同总金额" }, new[] { "htxyhzfpzzfbz", "支付标准" }
        };

        private readonly Dictionary<string, TextBox> boxes = new Dictionary<string, TextBox>();
        private Button btnOK;
        private Button btnCancel;

        public frmSX_DWZFBA_HTXX_XZ()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            for (int i = 0; i < Fields.Length; i++)
            {
                this.Controls.Add(new Label() { Text = Fields[i][1], Location = new Point(8, 12 + i * 28), AutoSize = true });
                TextBox box = new TextBox() { Name = Fields[i][0], Location = new Point(170, 8 + i * 28), Size = new Size(250, 21) };
                boxes[Fields[i][0]] = box;
                this.Controls.Add(box);
            }
            btnOK = new Button() { Text = "确定", Location = new Point(264, 16 + Fields.Length * 28), Size = new Size(75, 23) };
            btnCancel = new Button() { Text = "取消", Location = new Point(345, 16 + Fields.Length * 28), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.CancelButton = btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 52 + Fields.Length * 28);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSX_DWZFBA_HTXX_XZ";
            this.Text = "新增合同信息";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (string[] f in Fields)
            {
                // All required fields are checked before anything is written, so a failed check
                // leaves Choice and Lst_htxx unchanged.
                if (f[1].StartsWith("*") && boxes[f[0]].Text.Trim() == "")
                {
                    // Substring(2) drops the "* " prefix, so "* 合同号码" is shown as "合同号码".
                    MessageEx.ShowWarnMsg("系统提示：\r\n\r\n" + f[1].Substring(2) + "不能为空！");
                    return;
                }
            }
            // bh and uuid are not in Fields, so they are set empty here; a contract taken through
            // frmSX_DWZFBA_HTXX_CX gets them from the filing instead.
            SW_SX_DWZFBA_HTXX_CX ht = new SW_SX_DWZFBA_HTXX_CX { bh = "", uuid = "" };
            foreach (string[] f in Fields)
            {
                // GetProperty returns null for a name the model lacks, and the call then throws;
                // the value is always a string.
                typeof(SW_SX_DWZFBA_HTXX_CX).GetProperty(f[0]).SetValue(ht, boxes[f[0]].Text.Trim(), null);
            }
            // The list is replaced rather than appended to, so it holds exactly the one record
            // from this dialog.
            Lst_htxx = new List<SW_SX_DWZFBA_HTXX_CX> { ht };
            Choice = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
