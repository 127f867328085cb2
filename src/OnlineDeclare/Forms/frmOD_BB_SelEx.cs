/*
 * Shows the report entries in pubXMLFileInfoLst as a checklist and saves the checked ones as the
 * stored report selection for the taxpayer, UI code and period. Load binds the list to the grid.
 * DataBindingComplete then fills the number and name columns, forces required rows checked and
 * read-only, and locks some reports outside month 12. Shown re-checks rows from a stored selection
 * in back-period mode, and every click re-syncs the select-all button through SetSelectAllEx. The
 * caller sets pubOD_SB_UISZDM and pubXMLFileInfoLst before showing the form and reads DialogResult
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_BB_SelEx : Form
    {
        /// <summary>
        /// The period is stored before the controls are built. Save uses it for the declare-state
        /// lookup and as the stored period unless the UI code or back-period mode replaces it.
        /// </summary>
        public frmOD_BB_SelEx(string inSSSQ)
        {
            pubSSSQ = inSSSQ;
            InitializeComponent();
        }

        #region 公共属性
        public EnumOD_SB_UISZDM pubOD_SB_UISZDM { get; set; }
        /// <summary>
        /// Save reads the grid's source back as a List&lt;OD_XMLFileInfoEx&gt; and assigns it here
        /// again, so the same list carries the user's checks back to the caller.
        /// </summary>
        public IList<OD_XMLFileInfoEx> pubXMLFileInfoLst { get; set; }
        /// <summary>
        /// 所属时期
        /// </summary>
        private string pubSSSQ { get; set; }
        /// <summary>
        /// 是否往期数据补录
        /// </summary>
        public bool isWangqishuju { get; set; }
        /// <summary>
        /// 往期申报往期点击编辑按钮传过来的所属时期
        /// </summary>
        public string wangqiSSSQ { get; set; }
        #endregion

        #region 方法
        /// <summary>
        /// 设置复选框全选位置
        /// </summary>
        private void SetSelectAllEx()
        {
            // Only editable rows decide the result, and read-only required or locked rows are
            // skipped. For example, with one required row, one checked row and one unchecked row,
            // the result is false. If there are no editable rows, the button shows as checked.
            bool isSelectAll = true;
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_XMLFileInfoEx tmpInfo = dgvBXX.Rows[i].DataBoundItem as OD_XMLFileInfoEx;

                if (!dgvBXX.Rows[i].Cells[colIsVisible.Name].ReadOnly)
                {
                    // Both the cell value and the bound IsVisible must be true, because the cell
                    // can differ from the model until an edit is committed.
                    if (!(bool)dgvBXX.Rows[i].Cells[colIsVisible.Name].Value)
                    {
                        isSelectAll = false;
                        break;
                    }
                    if (!tmpInfo.IsVisible)
                    {
                        isSelectAll = false;
                        break;
                    }
                }
            }

            this.tsbSelAll.Checked = isSelectAll;
        }
        #endregion

        #region 事件



        private void frmOD_BB_SelEx_Load(object sender, EventArgs e)
        {
            this.Text = "选择报表";

            //加载数据，绑定
            dgvBXX.AutoGenerateColumns = false;
            // Turning off auto-generation keeps only the designer's columns. Assigning the source
            // raises DataBindingComplete, which does the row setup.
            dgvBXX.DataSource = pubXMLFileInfoLst;
        }
       
        private void frmOD_BB_SelEx_Shown(object sender, EventArgs e)
        {
            // Editable rows are checked when their BDH and UISZDM match a stored selection for
            // wangqiSSSQ. The stored selection is queried once per editable row, and rows are only
            // ever set to checked here, never cleared.
            if (isWangqishuju)
            {
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    OD_XMLFileInfoEx tmpInfo = dgvBXX.Rows[i].DataBoundItem as OD_XMLFileInfoEx;

                    if (!dgvBXX.Rows[i].Cells[colIsVisible.Name].ReadOnly)
                    {
                        List<OD_BB_BXXSel> tmpInfoM = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)pubOD_SB_UISZDM, wangqiSSSQ);
                        foreach (OD_BB_BXXSel tmpMode in tmpInfoM)
                        {
                            if (tmpInfo.OD_BB_BXX.BDH == tmpMode.BDH 
                                && tmpInfo.OD_BB_BXX.UISZDM == tmpMode.UISZDM)
                            {
                                dgvBXX.Rows[i].Cells[colIsVisible.Name].Value = true;                               
                            }
                        }
                    }
                }
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
           List<OD_XMLFileInfoEx> tmpInfoMOD_BB_BXX= dgvBXX.DataSource as List<OD_XMLFileInfoEx>;
           int istate=0;
           if (tmpInfoMOD_BB_BXX.Count > 0)
           {
                // The first entry's BDH and the constructor period are used for the declare-state
                // lookup.
                istate = (new OD_SB_Declare()).GetDeclareState(tmpInfoMOD_BB_BXX[0].OD_BB_BXX.BDH, pubSSSQ);
              if (!isWangqishuju)//选择报表时，不判断其它报表是否有添加，不强制
              {
                // Outside back-period mode, this check on the first entry's SZLB can stop the
                // save, and the dialog then stays open.
                if (!OD_SB_Declare.FxIfCanEditMsg(tmpInfoMOD_BB_BXX[0].OD_BB_BXX.SZLB))
                  return;
              }
              
           }

            // Committing the edit pushes any checkbox still being edited into IsVisible before the
            // list is read.
            dgvBXX.EndEdit();

            pubXMLFileInfoLst = dgvBXX.DataSource as List<OD_XMLFileInfoEx>;
            // The stored period is chosen in order: the current month for 8001, the
            // OD_SB_WTDZSKMonth value for 150, and wangqiSSSQ in back-period mode, which wins
            // because it is applied last.
            if (pubOD_SB_UISZDM == EnumOD_SB_UISZDM.EnumOUISZDM_8001)
            {
                pubSSSQ = OD_SB_Date.MonthString;
            }
            if (pubOD_SB_UISZDM == EnumOD_SB_UISZDM.EnumOUISZDM_150)
            {
                pubSSSQ = OD_SB_Date.OD_SB_WTDZSKMonth();
            }
            if (isWangqishuju)
            {
                pubSSSQ = wangqiSSSQ ;
            }
            //删除选择的报表
            BLLInstance.CreateOD_BB_BXXSel().Delete(PublicInfo.Sys_Comp.NSRSBH, (int)pubOD_SB_UISZDM, pubSSSQ);

            //重新插入
            for (int i = 0; i < pubXMLFileInfoLst.Count; i++)
            {
                // Unchecked entries are skipped. Each checked entry is written with its report's
                // own OrderNo, after all earlier rows for this key were deleted.
                if (!pubXMLFileInfoLst[i].IsVisible) continue;

                BLLInstance.CreateOD_BB_BXXSel().Add(new OD_BB_BXXSel()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    UISZDM = (int)pubOD_SB_UISZDM,
                    BDH = pubXMLFileInfoLst[i].OD_BB_BXX.BDH,
                    SSSQ = pubSSSQ,
                    OrderNo = pubXMLFileInfoLst[i].OD_BB_BXX.OrderNo
                });
            }

            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }



        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_XMLFileInfoEx tmpInfo = dgvBXX.Rows[i].DataBoundItem as OD_XMLFileInfoEx;

                //必填
                if (tmpInfo.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colBJC.Name].Value = string.Format("{0}(必填，{1})", tmpInfo.OD_BB_BXX.BJC, tmpInfo.OD_BB_BXX.BSM);
                    // Required rows are forced checked, made read-only and shaded so they cannot
                    // be unchecked.
                    tmpInfo.IsVisible = tmpInfo.IsMust;
                    dgvBXX.Rows[i].Cells[colIsVisible.Name].ReadOnly = true;
                    dgvBXX.Rows[i].DefaultCellStyle.BackColor = Color.PaleTurquoise;
                }

                // Row numbers start at 1.
                dgvBXX.Rows[i].Cells[this.colOrderNo.Name].Value = i + 1;
                dgvBXX.Rows[i].Cells[colBJC.Name].Value = string.Format("{0}({1})", tmpInfo.OD_BB_BXX.BJC, tmpInfo.OD_BB_BXX.BSM);
                if (OD_SB_Date.MonthMonthInt == 12)
                {
                }
                else
                {
                    // When the month is not 12, these report numbers are made read-only, grayed
                    // and unchecked. This runs after the required-row step, so a required row with
                    // one of these numbers ends up unchecked.
                    if (tmpInfo.OD_BB_BXX.BDH == 222
                        || tmpInfo.OD_BB_BXX.BDH == 233
                        || tmpInfo.OD_BB_BXX.BDH == 253
                        || tmpInfo.OD_BB_BXX.BDH == 283
                       || tmpInfo.OD_BB_BXX.BDH == 512
                        )
                    {
                        dgvBXX.Rows[i].Cells[colIsVisible.Name].ReadOnly = true;
                        dgvBXX.Rows[i].DefaultCellStyle.ForeColor = Color.Gray;
                        tmpInfo.IsVisible = false;
                    }
                }

                if (tmpInfo.OD_BB_BXX.BDH == 117)
                {
                    var odConfig = new OD_SB_Config();
                    //判断是否开启新的往来抵账一期报表开关
                    if (odConfig.GetValue(EnumOD_SB_Config.OUISZDM_WLDZReportNew) != "Y")
                    {
                    }
                }


            }
            // Once binding has set the checks, the select-all button is synced.
            SetSelectAllEx();
        }
        #endregion

        private void tsbSelAll_Click(object sender, EventArgs e)
        {
            // The button state is toggled first and then copied into both the model and the cell
            // of each editable row.
            tsbSelAll.Checked = !tsbSelAll.Checked;

            dgvBXX.EndEdit();
            dgvBXX.Update();

            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_XMLFileInfoEx tmpInfo = dgvBXX.Rows[i].DataBoundItem as OD_XMLFileInfoEx;

                if (!dgvBXX.Rows[i].Cells[colIsVisible.Name].ReadOnly)
                {
                    tmpInfo.IsVisible = this.tsbSelAll.Checked;
                    dgvBXX.Rows[i].Cells[colIsVisible.Name].Value = this.tsbSelAll.Checked;
                }
            }

            // Reassigning the same source and refreshing redraws the cells with the new values.
            // SetSelectAllEx then recomputes the button, so with no editable rows it ends up
            // checked.
            dgvBXX.DataSource = dgvBXX.DataSource;
            dgvBXX.RefreshEdit();
            dgvBXX.Refresh();

            SetSelectAllEx();
        }

        private void dgvBXX_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ending the edit commits the checkbox click into IsVisible before SetSelectAllEx
            // reads both the cell and the model.
            dgvBXX.EndEdit();
            dgvBXX.Update();
            dgvBXX.RefreshEdit();
            dgvBXX.Refresh();

            SetSelectAllEx();
        }

        private void dgvBXX_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvBXX.EndEdit();
            dgvBXX.Update();
            dgvBXX.RefreshEdit();
            dgvBXX.Refresh();

            SetSelectAllEx();
        }
    }
}
