/*
 * Shows one filed return: a heading built from Pzxh, Sbrq, Sqq and Sqz, and a read-only grid that
 * frmOD_SB_BdMx.ResultTable builds from XmlStr. The caller fills these properties before the form
 * loads and checks Flag after it closes. The void button asks the user to confirm, sends Pzxh,
 * Pzzldm, Sqq and Sqz to FxSoap.SbZfNew, and sets Flag and closes only on a successful result.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 作废申报表明细：列出一条申报记录的受理结果，“作废”提交作废请求，成功后 Flag 为 true
    /// </summary>
    public partial class frmOD_SB_ZFSBB_MX : Form
    {
        /// <summary>
        /// 受理结果报文
        /// </summary>
        public string XmlStr { get; set; }

        /// <summary>
        /// 凭证序号
        /// </summary>
        public string Pzxh { get; set; }

        /// <summary>
        /// 凭证种类代码
        /// </summary>
        public string Pzzldm { get; set; }

        /// <summary>
        /// 申报日期
        /// </summary>
        public string Sbrq { get; set; }

        /// <summary>
        /// 所属期起
        /// </summary>
        public string Sqq { get; set; }

        /// <summary>
        /// 所属期止
        /// </summary>
        public string Sqz { get; set; }

        /// <summary>
        /// 已作废
        /// </summary>
        public bool Flag { get; set; }

        public frmOD_SB_ZFSBB_MX()
        {
            InitializeComponent();
            this.Load += new EventHandler(frmOD_SB_ZFSBB_MX_Load);
        }

        private void frmOD_SB_ZFSBB_MX_Load(object sender, EventArgs e)
        {
            // A null property prints as empty text here, because string.Format treats null
            // arguments that way.
            lblTitle.Text = string.Format("凭证序号：{0}    申报日期：{1}    所属期：{2} 至 {3}", Pzxh, Sbrq, Sqq, Sqz);
            dgvMx.DataSource = frmOD_SB_BdMx.ResultTable(XmlStr);
        }

        private void btnZf_Click(object sender, EventArgs e)
        {
            // Any answer other than OK leaves without calling the service.
            if (Pelbevio.eTax.Common.Utility.MessageEx.ShowAskMsg("确定作废该申报表吗？") != DialogResult.OK) return;
            FxResult result = new FxSoap().SbZfNew(Pzxh, Pzzldm, Sqq, Sqz);
            // On failure the service's Value text is shown, Flag keeps its current value and the
            // form stays open for another try.
            if (!result.Flag)
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowErrorMsg(result.Value);
                return;
            }
            Flag = true;
            Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("作废成功！");
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
