/*
 * Shows a list of declaration receipts in a read-only grid. The caller assigns ReceiptList before
 * showing the form. The Shown handler binds that list, which raises DataBindingComplete. That
 * handler turns the numeric and string codes on each bound DeclarationInfo into display text and
 * sets the receipt count on the tool-strip label. The exit button closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class DeclarationReceiptForm : Form
    {
        /// <summary>
        /// Must be set before the form is shown; it is bound as-is and its Count feeds the
        /// tool-strip label.
        /// </summary>
        public List<DeclarationInfo> ReceiptList;

        public DeclarationReceiptForm()
        {
            InitializeComponent();
        }

        private void DeclarationReceiptForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's placeholder title at load time.
            this.Text="申报回执信息";            
        }

        private void DeclarationReceiptForm_Shown(object sender, EventArgs e)
        {            
            // With auto-generation off, only the seven designer columns appear, and bound
            // properties without a matching DataPropertyName stay hidden.
            dgvBXX.AutoGenerateColumns = false;
            // Assigning the source raises DataBindingComplete, where the codes get their display
            // text.
            dgvBXX.DataSource = this.ReceiptList;
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                this.tslInfo.Text = string.Format("友情提示：自动取回 {0} 条申报回执信息", this.ReceiptList.Count);
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    // If a row's bound item is not a DeclarationInfo, SBXX is null and the switch
                    // below throws, which the catch handles.
                    DeclarationInfo SBXX = dgvBXX.Rows[i].DataBoundItem as DeclarationInfo;
                    // The status column has no DataPropertyName, so codes outside 0 to 3 leave it
                    // empty. Code 1 is shown in green and code 2 in red.
                    switch (SBXX.SBBZ)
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
                    // Every row gets the same taxpayer name, read from the current company record
                    // rather than the receipt.
                    dgvBXX.Rows[i].Cells[NSRMC.Name].Value = PublicInfo.Sys_Comp.NSRMC;
                    // Only codes "32" and "34" are mapped; any other code leaves this unbound cell
                    // blank.
                    if (SBXX.SBFS_DM == "32")
                    {
                        dgvBXX.Rows[i].Cells[SBFS.Name].Value = "网页在线申报";
                    }
                    else if (SBXX.SBFS_DM == "34")
                    {
                        dgvBXX.Rows[i].Cells[SBFS.Name].Value = "客户端软件申报";
                    }
                    // The column is bound to KKJG, so this overwrites the raw value. Anything
                    // other than "1", including null, shows as not deducted.
                    if (SBXX.KKJG == "1")
                    {
                        dgvBXX.Rows[i].Cells[KKQK.Name].Value = "扣款成功";
                    }
                    else
                    {
                        dgvBXX.Rows[i].Cells[KKQK.Name].Value = "未扣款";
                    }
                    // The column is bound to SZ, so an SZLB value without a case here, such as 8,
                    // keeps the bound SZ value.
                    switch (SBXX.SZLB)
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
                    // Runs inside the loop, so columns and rows are resized again after each row.
                    dgvBXX.AutoResizeColumns();
                    dgvBXX.AutoResizeRows();
                }
            }
            catch
            {
                // An exception stops the remaining rows and shows one warning; rows already filled
                // keep their text.
                MessageEx.ShowWarnMsg("加载数据出错。");
            }
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
