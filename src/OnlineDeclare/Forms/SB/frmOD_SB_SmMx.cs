/*
 * Shows the grid that frmOD_SB_BdMx.ResultTable builds from XmlStr and stores the button pressed
 * in zzl before closing. The caller sets XmlStr before the form loads and reads zzl once it has
 * closed; closing the window any other way leaves the 0 set in the constructor.
 */
using System;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms.SB
{
    /// <summary>
    /// 风险扫描明细：列出风险扫描应答中的各项结果；“继续申报”时 zzl=1，“返回修改”时 zzl=0
    /// </summary>
    public partial class frmOD_SB_SmMx : Form
    {
        /// <summary>
        /// 风险扫描应答报文
        /// </summary>
        public string XmlStr { get; set; }

        /// <summary>
        /// 用户的选择：1 继续申报，0 返回修改
        /// </summary>
        public int zzl { get; set; }

        public frmOD_SB_SmMx(Form inOwner)
        {
            InitializeComponent();
            zzl = 0;
            if (inOwner != null) this.Icon = inOwner.Icon;
            this.Load += new EventHandler(frmOD_SB_SmMx_Load);
        }

        private void frmOD_SB_SmMx_Load(object sender, EventArgs e)
        {
            // XmlStr is read once, here on Load, so setting it later does not refresh the grid.
            dgvSmMx.DataSource = frmOD_SB_BdMx.ResultTable(XmlStr);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            zzl = 1;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            zzl = 0;
            this.Close();
        }
    }
}
