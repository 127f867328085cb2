/*
 * Edits the corporate income tax settings held in PublicInfo.Sys_Comp. When the form loads,
 * LoadSys_Comp turns the stored codes into radio-button selections, then
 * rbQYSDSYJLB_QYSDSNLB_CheckedChanged shows or hides the prepayment-method groups to match. Saving
 * runs SaveSys_Comp, which turns the selections back into codes on that model and passes it to the
 * Sys_Comp business object's Update. The form then closes with DialogResult.OK, whichever message
 * SaveSys_Comp showed. The designer disables the category radio buttons, so only code sets them;
 * the payment-method and accounting-type buttons stay editable.
 */
using System;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.BLL;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_SB_SZSZT_SDS : Form
    {
        public frmTS_SB_SZSZT_SDS()
        {
            InitializeComponent();
        }
        #region 公用方法
        /// <summary>
        /// Maps each stored code onto one radio button, and any code it does not recognise onto the
        /// group's first button. For example, QYSDSYJLB "C" with QYSDSYJBZ 2 goes through the outer
        /// default branch and selects rbQYSDSYJLB_A2. If there is no model, Save and the whole
        /// settings group are disabled, so nothing can be edited or written back.
        /// </summary>
        private void LoadSys_Comp()
        {
            Sys_Comp dataModel = PublicInfo.Sys_Comp;
            if (dataModel != null)
            {
                this.tsbSave.Enabled = true;
                gbShuizhong.Enabled = true;
                #region 所得税
                // Only the value 1 checks the box; 0, 2 or any other value clears it.
                if (dataModel.SFSDS == 1)
                {
                    chkSFSDS.Checked = true;
                }
                else
                {
                    chkSFSDS.Checked = false;
                }
                //加载企业所得税信息
                switch (dataModel.QYSDSYJLB)
                {
                    case "A":
                        // In category A, QYSDSYJBZ 1 selects the A1 button, 2 selects A2, and any
                        // other value falls back to A1.
                        switch (dataModel.QYSDSYJBZ)
                        {
                            case 1:
                                // Checking a radio button clears its siblings in the same group
                                // box, and it raises CheckedChanged when the state actually
                                // changes, which re-runs the visibility handler.
                                rbQYSDSYJLB_A1.Checked = true;
                                break;
                            case 2:
                                rbQYSDSYJLB_A2.Checked = true;
                                break;
                            default:
                                rbQYSDSYJLB_A1.Checked = true;
                                break;
                        }
                        break;
                    case "B":
                        switch (dataModel.QYSDSYJBZ)
                        {
                            case 1:
                                rbQYSDSYJLB_B1.Checked = true;
                                break;
                            case 2:
                                rbQYSDSYJLB_B2.Checked = true;
                                break;
                            default:
                                rbQYSDSYJLB_B1.Checked = true;
                                break;
                        }
                        break;
                    // An unrecognised category is treated as A, but QYSDSYJBZ still chooses
                    // between the A1 and A2 buttons.
                    default:
                        switch (dataModel.QYSDSYJBZ)
                        {
                            case 1:
                                rbQYSDSYJLB_A1.Checked = true;
                                break;
                            case 2:
                                rbQYSDSYJLB_A2.Checked = true;
                                break;
                            default:
                                rbQYSDSYJLB_A1.Checked = true;
                                break;
                        }
                        break;
                }
                // The annual category falls back to A for anything other than "A" or "B",
                // including null.
                switch (dataModel.QYSDSNLB)
                {
                    case "A":
                        rbQYSDSNLB_A.Checked = true;
                        break;
                    case "B":
                        rbQYSDSNLB_B.Checked = true;
                        break;
                    default:
                        rbQYSDSNLB_A.Checked = true;
                        break;
                }

                // In this block and the two after it, codes 1 to 3 select the buttons with the
                // same suffix, and any other value selects suffix 1.
                switch (dataModel.QYSDSYJ_A_YJFS)
                {
                    case 1:
                        rbQYSDSYJ_A_YJFS1.Checked = true;
                        break;
                    case 2:
                        rbQYSDSYJ_A_YJFS2.Checked = true;
                        break;
                    case 3:
                        rbQYSDSYJ_A_YJFS3.Checked = true;
                        break;
                    default:
                        rbQYSDSYJ_A_YJFS1.Checked = true;
                        break;
                }
                switch (dataModel.QYSDSYJ_B_YJFS)
                {
                    case 1:
                        rbQYSDSYJ_B_YJFS1.Checked = true;
                        break;
                    case 2:
                        rbQYSDSYJ_B_YJFS2.Checked = true;
                        break;
                    case 3:
                        rbQYSDSYJ_B_YJFS3.Checked = true;
                        break;
                    default:
                        rbQYSDSYJ_B_YJFS1.Checked = true;
                        break;
                }
                switch (dataModel.QYSDSN_A_KJLX)
                {
                    case 1:
                        rbQYSDSN_A_KJLX1.Checked = true;
                        break;
                    case 2:
                        rbQYSDSN_A_KJLX2.Checked = true;
                        break;
                    case 3:
                        rbQYSDSN_A_KJLX3.Checked = true;
                        break;
                    default:
                        rbQYSDSN_A_KJLX1.Checked = true;
                        break;
                }
                #endregion
            }
            else
            {
                this.tsbSave.Enabled = false;
                gbShuizhong.Enabled = false;
            }
        }
        /// <summary>
        /// Reverses LoadSys_Comp. Each group writes the code of its checked button, and each final
        /// else writes the same default that loading falls back to. An out-of-range stored value is
        /// therefore normalised on save: QYSDSYJ_A_YJFS 7 loads as button 1 and is saved as 1.
        /// </summary>
        private void SaveSys_Comp()
        {
            Sys_Comp dataModel = PublicInfo.Sys_Comp;
            // With no model, nothing is written. The form disables saving, and tsbSave_Click still
            // closes it afterwards.
            if (dataModel == null)
            {
                MessageEx.ShowWarnMsg("企业信息为空。");
                this.tsbSave.Enabled = false;
                gbShuizhong.Enabled = false;
            }
            else
            {
                #region 企业所得税保存
                if (chkSFSDS.Checked)
                {
                    dataModel.SFSDS = 1;
                }
                else
                {
                    dataModel.SFSDS = 0;
                }
                // In every branch, G3_sdslx gets the same letter as QYSDSYJLB, so the two fields
                // match after any save.
                if (rbQYSDSYJLB_A1.Checked)
                {
                    dataModel.QYSDSYJLB = "A";
                    dataModel.G3_sdslx = "A";
                    dataModel.QYSDSYJBZ = 1;
                }
                else if (rbQYSDSYJLB_A2.Checked)
                {
                    dataModel.QYSDSYJLB = "A";
                    dataModel.G3_sdslx = "A";
                    dataModel.QYSDSYJBZ = 2;
                }
                else if (rbQYSDSYJLB_B1.Checked)
                {
                    dataModel.QYSDSYJLB = "B";
                    dataModel.G3_sdslx = "B";
                    dataModel.QYSDSYJBZ = 1;
                }
                else if (rbQYSDSYJLB_B2.Checked)
                {
                    dataModel.QYSDSYJLB = "B";
                    dataModel.G3_sdslx = "B";
                    dataModel.QYSDSYJBZ = 2;
                }
                else
                {
                    dataModel.QYSDSYJLB = "A";
                    dataModel.G3_sdslx = "A";
                    dataModel.QYSDSYJBZ = 1;
                }
                if (this.rbQYSDSNLB_A.Checked)
                {
                    dataModel.QYSDSNLB = "A";
                }
                else if (this.rbQYSDSNLB_B.Checked)
                {
                    dataModel.QYSDSNLB = "B";
                }
                else
                {
                    dataModel.QYSDSNLB = "A";
                }
                if (this.rbQYSDSYJ_A_YJFS1.Checked)
                {
                    dataModel.QYSDSYJ_A_YJFS = 1;
                }
                else if (this.rbQYSDSYJ_A_YJFS2.Checked)
                {
                    dataModel.QYSDSYJ_A_YJFS = 2;
                }
                else if (this.rbQYSDSYJ_A_YJFS3.Checked)
                {
                    dataModel.QYSDSYJ_A_YJFS = 3;
                }
                else
                {
                    dataModel.QYSDSYJ_A_YJFS = 1;
                }
                if (this.rbQYSDSYJ_B_YJFS1.Checked)
                {
                    dataModel.QYSDSYJ_B_YJFS = 1;
                }
                else if (this.rbQYSDSYJ_B_YJFS2.Checked)
                {
                    dataModel.QYSDSYJ_B_YJFS = 2;
                }
                else if (this.rbQYSDSYJ_B_YJFS3.Checked)
                {
                    dataModel.QYSDSYJ_B_YJFS = 3;
                }
                else
                {
                    dataModel.QYSDSYJ_B_YJFS = 1;
                }
                if (this.rbQYSDSN_A_KJLX1.Checked)
                {
                    dataModel.QYSDSN_A_KJLX = 1;
                }
                else if (this.rbQYSDSN_A_KJLX2.Checked)
                {
                    dataModel.QYSDSN_A_KJLX = 2;
                }
                else if (this.rbQYSDSN_A_KJLX3.Checked)
                {
                    dataModel.QYSDSN_A_KJLX = 3;
                }
                else
                {
                    dataModel.QYSDSN_A_KJLX = 1;
                }

                #endregion
                // A failed update is logged and reported to the user but not rethrown, so
                // tsbSave_Click goes on to close the form either way.
                try
                {
                    Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(dataModel);
                    Sys_Comp comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
                    string Msg = string.Format("保存成功！");
                    MessageEx.ShowOkMsg(Msg);
                }
                catch (Exception exp)
                {
                    Log.Error(exp);
                    MessageEx.ShowWarnMsg("保存失败！\r\n" + exp.Message);
                }
            }
        }
        #endregion


        /// <summary>
        /// LoadSys_Comp must run before the visibility handler so that it sees the loaded
        /// selection. The handler is then called directly because a loaded value that matches the
        /// designer default (A1 checked) raises no CheckedChanged event. Both handlers ignore their
        /// arguments, so passing nulls is safe.
        /// </summary>
        private void frmTS_SB_SZSZT_SDS_Load(object sender, EventArgs e)
        {
            this.Text = "企业所得税设置";
            LoadSys_Comp();
            rbQYSDSYJLB_QYSDSNLB_CheckedChanged(null, null);
            chkSFSDS_CheckedChanged(null, null);
        }

        /// <summary>
        /// The form closes with DialogResult.OK right after SaveSys_Comp returns, without checking
        /// whether the save succeeded.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            SaveSys_Comp();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts by hiding both prepayment-method groups and then turns each one back on from the
        /// current selection; the annual A accounting-type group is always shown. For example, with
        /// A1 and annual B selected, both method groups become visible. The B group appears if
        /// either B prepayment option or annual B is selected.
        /// </summary>
        private void rbQYSDSYJLB_QYSDSNLB_CheckedChanged(object sender, EventArgs e)
        {
            gbQYSDSYJ_A_YJFS.Visible = false;
            gbQYSDSYJ_B_YJFS.Visible = false;
            gbQYSDSNLB_A.Visible = true;
            if (this.rbQYSDSYJLB_A1.Checked || this.rbQYSDSYJLB_A2.Checked)
            {
                gbQYSDSYJ_A_YJFS.Visible = true;
            }
            if (this.rbQYSDSYJLB_B1.Checked || this.rbQYSDSYJLB_B2.Checked || this.rbQYSDSNLB_B.Checked)
            {
                gbQYSDSYJ_B_YJFS.Visible = true;
            }
        }

        /// <summary>
        /// Has an empty body, so both the explicit call during load and any toggle of the hidden
        /// checkbox leave the form unchanged.
        /// </summary>
        private void chkSFSDS_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
