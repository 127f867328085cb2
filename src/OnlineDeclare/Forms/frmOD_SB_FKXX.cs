/*
 * Shows a read-only grid of declaration receipt records that the caller hands in through fkxxlst.
 * The list must be assigned before the form is shown, because the Shown handler binds it to the
 * grid with column auto-generation turned off. Binding raises DataBindingComplete, which walks
 * each row, reads its bound OD_SB_SBXX and writes display text for status, filing method,
 * deduction result and tax category. It also fills in the taxpayer name from PublicInfo.Sys_Comp.
 * Any exception during that pass is reported as one generic error message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Utility;
using System.Drawing;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_FKXX : Form
    {
        #region 字段

        /// <summary>
        /// Records to display; assign them before calling Show, since the Shown handler binds this
        /// list and the binding-complete handler reads its Count.
        /// </summary>
        public List<OD_SB_SBXX> fkxxlst;

        #endregion

        #region 构造函数

        public frmOD_SB_FKXX()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件

        private void frmOD_SB_FKXX_Load(object sender, EventArgs e)
        {
            // Replaces the designer caption once the form loads.
            this.Text = "申报回执信息";
        }

        private void frmOD_SB_FKXX_Shown(object sender, EventArgs e)
        {
            // With auto-generation off, only the seven designer columns appear; NSRMC, SBFS and
            // SBBZ have no DataPropertyName and stay empty until DataBindingComplete writes them.
            dgvBXX.AutoGenerateColumns = false;
            dgvBXX.DataSource = fkxxlst;
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // The count comes from the list rather than the grid, and the two match because
                // the grid does not allow an extra new row.
                tslInfo.Text = string.Format("友情提示：自动取回 {0} 条申报回执信息", fkxxlst.Count);
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    OD_SB_SBXX tmp = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBXX;
                    // Status codes 0 to 3 get text, and only success (green) and failure (red)
                    // change the colour; any other code leaves the unbound cell empty.
                    switch (tmp.SBBZ)
                    {
                        case 0:
                            dgvBXX.Rows[i].Cells[SBBZ.Name].Value = "未申报";
                            break;
                        case 1:
                            dgvBXX.Rows[i].Cells[SBBZ.Name].Value = "申报成功";
                            dgvBXX.Rows[i].Cells[SBBZ.Name].Style.ForeColor = Color.Green;
                            break;
                        case 2:
                            dgvBXX.Rows[i].Cells[SBBZ.Name].Value = "申报失败";
                            dgvBXX.Rows[i].Cells[SBBZ.Name].Style.ForeColor = Color.Red;
                            break;
                        case 3:
                            dgvBXX.Rows[i].Cells[SBBZ.Name].Value = "申报处理中";
                            break;
                    }
                    // Every row gets the same current company name, not a value taken from the
                    // record.
                    dgvBXX.Rows[i].Cells[this.NSRMC.Name].Value = PublicInfo.Sys_Comp.NSRMC;

                    //判断申报方式
                    if (tmp.SBFS_DM == "32")
                        dgvBXX.Rows[i].Cells[SBFS.Name].Value = "网页在线申报";
                    else if (tmp.SBFS_DM == "34")
                        dgvBXX.Rows[i].Cells[SBFS.Name].Value = "客户端软件申报";

                    //扣款情况
                    if (tmp.KKJG == "1")
                    {
                        // Only the exact string "1" counts as deducted; null, empty or any other
                        // value such as "0" shows the not-deducted text.
                        dgvBXX.Rows[i].Cells[KKQK.Name].Value = "扣款成功";
                    }
                    else
                    {
                        dgvBXX.Rows[i].Cells[KKQK.Name].Value = "未扣款";
                    }
                    #region 税种类别
                    // Category codes overwrite the bound SZ value; a code with no case, such as 8,
                    // leaves whatever the SZ property supplied.
                    switch (tmp.SZLB)
                    {
                        case 1:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "增值税";
                            break;
                        case 2:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "所得税";
                            break;
                        case 3:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "消费税";
                            break;
                        case 4:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "财务报表";
                            break;
                        case 5:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "文化事业";
                            break;
                        case 6:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "文化扣缴";
                            break;
                        case 7:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "废弃电子";
                            break;
                        case 9:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "财务报表小企业附注";
                            break;
                        case 10:
                            dgvBXX.Rows[i].Cells[SZ.Name].Value = "所得税分支年度";
                            break;
                    }
                    #endregion

                    // Resizing after the cell text is written lets columns and rows fit the
                    // replaced strings rather than the raw codes.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                // One exception stops the pass, so the rows already handled keep their new text
                // and the rest keep their bound values.
                MessageEx.ShowErrorMsg("加载数据出错。");
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
