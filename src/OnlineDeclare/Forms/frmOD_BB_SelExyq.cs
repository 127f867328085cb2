/*
 * Dialog for choosing which reports to include in a declaration. Before showing it, the caller
 * sets pubXMLFileInfoLst and pubOD_SB_UISZDM, and optionally isWangqishuju and wangqiSSSQ. Load
 * binds the list to the grid, which raises DataBindingComplete; that handler numbers and names the
 * rows, locks mandatory reports as selected and, outside month 12, locks certain reports as
 * unselected. Shown then pre-ticks rows saved earlier for wangqiSSSQ, and save replaces the stored
 * selection for the company, declaration kind and period with the ticked rows. SetSelectAllEx
 * keeps the select-all button in step after every change.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 选择报表界面
    /// </summary>
    public partial class frmOD_BB_SelExyq : Form
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="inSSSQ">申报所属月份</param>
        public frmOD_BB_SelExyq(string inSSSQ)
        {
            // The period is stored before InitializeComponent and is what save uses, unless save
            // replaces it based on the declaration kind or on wangqiSSSQ.
            this.pubSSSQ = inSSSQ;
            InitializeComponent();
        }

        #region 属性

        /// <summary>
        /// 申报种类
        /// </summary>
        public EnumOD_SB_UISZDM pubOD_SB_UISZDM { get; set; }

        /// <summary>
        /// 报表信息集合
        /// </summary>
        public IList<OD_XMLFileInfoEx> pubXMLFileInfoLst { get; set; }

        /// <summary>
        /// 申报所属期
        /// </summary>
        private string pubSSSQ { get; set; }

        /// <summary>
        /// 是否往期数据
        /// </summary>
        public bool isWangqishuju { get; set; }

        /// <summary>
        /// 往期所属月
        /// </summary>
        public string wangqiSSSQ { get; set; }


        #endregion 属性

        #region 方法

        /// <summary>
        /// 可选的报表全部选中时，把全选按钮状态置为true，否则置为false
        /// </summary>
        private void SetSelectAllEx()
        {
            // Starting true means a grid with no rows, or only read-only rows, leaves the
            // select-all button checked.
            bool isAllSel = true;
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_XMLFileInfoEx xmlInfo = dgvBXX.Rows[i].DataBoundItem as OD_XMLFileInfoEx;
                // Read-only rows are skipped because they are mandatory or locked. An editable row
                // counts as unselected if either its cell value or its bound IsVisible is false.
                if (!dgvBXX.Rows[i].Cells[this.colIsVisible.Name].ReadOnly)
                {
                    if (((bool)dgvBXX.Rows[i].Cells[this.colIsVisible.Name].Value) == false)
                    {
                        isAllSel = false;
                        break;
                    }
                    else if (xmlInfo.IsVisible == false)
                    {
                        isAllSel = false;
                        break;
                    }
                }
            }

            //全选
            this.tsbSelAll.Checked = isAllSel;

        }

        #endregion 方法

        #region 事件

        private void frmOD_BB_SelExyq_Load(object sender, EventArgs e)
        {
            this.Text = "选择报表";
            this.dgvBXX.AutoGenerateColumns = false;
            // With AutoGenerateColumns off, only colIsVisible binds, through DataPropertyName
            // IsVisible; the order number and name columns are filled in by DataBindingComplete.
            this.dgvBXX.DataSource = pubXMLFileInfoLst;
        }

        private void frmOD_BB_SelExyq_Shown(object sender, EventArgs e)
        {
            // Stored selections are applied only when isWangqishuju is set. A row is ticked when
            // both its BDH and its UISZDM match a stored entry; ticks already present are never
            // cleared here.
            if (isWangqishuju)
            {
                for (int i = 0; i < dgvBXX.Rows.Count; i++)
                {
                    OD_XMLFileInfoEx xmlInfo = dgvBXX.Rows[i].DataBoundItem as OD_XMLFileInfoEx;
                    if (!dgvBXX.Rows[i].Cells[this.colIsVisible.Name].ReadOnly)
                    {

                        // The lookup arguments do not depend on the row, so every editable row is
                        // compared against the same list.
                        List<OD_BB_BXXSel> lstSel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)pubOD_SB_UISZDM, this.wangqiSSSQ);

                        foreach (var item in lstSel)
                        {
                            if (xmlInfo.OD_BB_BXX.BDH == item.BDH && xmlInfo.OD_BB_BXX.UISZDM == item.UISZDM)
                            {
                                dgvBXX.Rows[i].Cells[this.colIsVisible.Name].Value = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 报表信息保存时，根据IsVisible保存选报的报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // The first report's SZLB decides whether editing is allowed. If FxIfCanEditMsg
            // returns false, nothing is saved and the dialog stays open.
            List<OD_XMLFileInfoEx> bCacheXMLFileInfos = this.dgvBXX.DataSource as List<OD_XMLFileInfoEx>;
            if(bCacheXMLFileInfos.Count > 0)
            {
                int m_DeclareState = new OD_SB_Declare().GetDeclareState(bCacheXMLFileInfos[0].OD_BB_BXX.BDH, this.pubSSSQ);
                if (!OD_SB_Declare.FxIfCanEditMsg(bCacheXMLFileInfos[0].OD_BB_BXX.SZLB))
                    return;
            }

            //保存之前先把datagridview未提交的数据保存至DataView
            this.dgvBXX.EndEdit();
            // The EndEdit call above commits a pending checkbox edit, so the IsVisible values read
            // below are current.
            this.pubXMLFileInfoLst = this.dgvBXX.DataSource as List<OD_XMLFileInfoEx>; 
            // Period choice: month declarations use OD_SB_Date.MonthString, and the
            // entrusted-collection kind uses OD_SB_WTDZSKMonth(). isWangqishuju overrides both
            // with wangqiSSSQ, and any other kind keeps the constructor's value.
            if (this.pubOD_SB_UISZDM == EnumOD_SB_UISZDM.月申报)
            {
                string month = OD_SB_Date.MonthString;
                this.pubSSSQ = month;
            }
            if (this.pubOD_SB_UISZDM == EnumOD_SB_UISZDM.委托代征税款汇总申报)
            {
                string month = OD_SB_Date.OD_SB_WTDZSKMonth();
                this.pubSSSQ = month;
            }

            if (this.isWangqishuju)
            {
                this.pubSSSQ = this.wangqiSSSQ;
            }

            // The old selection for this company, kind and period is deleted before rows are
            // re-added, so unticking a report drops it. Only rows with IsVisible set are added
            // back, each with its report's OrderNo.
            BLLFactory.BLLInstance.CreateOD_BB_BXXSel().Delete(PublicInfo.Sys_Comp.NSRSBH, (int)this.pubOD_SB_UISZDM, this.pubSSSQ);
            for (int i = 0; i < pubXMLFileInfoLst.Count; i++)
            {
                if (!pubXMLFileInfoLst[i].IsVisible)
                {
                    continue;
                }
                BLLFactory.BLLInstance.CreateOD_BB_BXXSel().Add(new OD_BB_BXXSel()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    UISZDM = (int)this.pubOD_SB_UISZDM,
                    BDH = pubXMLFileInfoLst[i].OD_BB_BXX.BDH,
                    SSSQ = this.pubSSSQ,
                    OrderNo = pubXMLFileInfoLst[i].OD_BB_BXX.OrderNo
                });
            }

            // Setting DialogResult closes the modal dialog, and the caller can then read
            // pubXMLFileInfoLst.
            this.DialogResult = DialogResult.OK;
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves the stored selection untouched.
            this.DialogResult = DialogResult.Cancel;
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_XMLFileInfoEx xmlInfo = dgvBXX.Rows[i].DataBoundItem as OD_XMLFileInfoEx;
                // Mandatory rows are forced selected, their checkbox is locked, and they are
                // shaded to mark them as required.
                if (xmlInfo.IsMust)
                {
                    dgvBXX.Rows[i].Cells[this.colBJC.Name].Value = string.Format("{0}(必填，{1})",xmlInfo.OD_BB_BXX.BJC,xmlInfo.OD_BB_BXX.BSM);
                    xmlInfo.IsVisible = xmlInfo.IsMust;
                    dgvBXX.Rows[i].Cells[this.colIsVisible.Name].ReadOnly = true;
                    dgvBXX.Rows[i].DefaultCellStyle.BackColor = Color.PaleTurquoise;
                }
                //设定序号
                dgvBXX.Rows[i].Cells[this.colOrderNo.Name].Value = i + 1;

                //设定报表名称
                dgvBXX.Rows[i].Cells[this.colBJC.Name].Value = string.Format("{0}({1})", xmlInfo.OD_BB_BXX.BJC ,xmlInfo.OD_BB_BXX.BSM);

                // Outside month 12, the listed reports are greyed out, locked and deselected. This
                // block runs after the mandatory branch, so it wins for a report that is both.
                // Example: with MonthMonthInt 6, a row with BDH 233 ends up with IsVisible false
                // and a read-only checkbox.
                if (OD_SB_Date.MonthMonthInt != 12)
                {
                    //非12月不能填的报表用灰色屏蔽
                    if (xmlInfo.OD_BB_BXX.BDH == 222 || xmlInfo.OD_BB_BXX.BDH == 233 || xmlInfo.OD_BB_BXX.BDH == 253 || xmlInfo.OD_BB_BXX.BDH == 283 || xmlInfo.OD_BB_BXX.BDH == 512)
                    {
                        dgvBXX.Rows[i].Cells[this.colIsVisible.Name].ReadOnly = true;
                        dgvBXX.Rows[i].DefaultCellStyle.ForeColor = Color.Gray;
                        xmlInfo.IsVisible = false;
                    }

                }
            }


            //设置选报表时是否选了“全选”按钮
            SetSelectAllEx();
        }

        private void tsbSelAll_Click(object sender, EventArgs e)
        {
            // The button is toggled before the loop so the loop applies the new state; each
            // editable row gets both its bound IsVisible and its cell value set. Example: all
            // editable rows ticked and the button checked, then a click unchecks the button and
            // clears every editable row.
            this.tsbSelAll.Checked = !this.tsbSelAll.Checked;

            dgvBXX.EndEdit();
            dgvBXX.Update();

            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_XMLFileInfoEx xmlInfo = dgvBXX.Rows[i].DataBoundItem as OD_XMLFileInfoEx;
                if (!dgvBXX.Rows[i].Cells[this.colIsVisible.Name].ReadOnly)
                {
                    xmlInfo.IsVisible = this.tsbSelAll.Checked;
                    dgvBXX.Rows[i].Cells[this.colIsVisible.Name].Value = this.tsbSelAll.Checked;
                }
            }
            dgvBXX.DataSource = dgvBXX.DataSource;
            dgvBXX.RefreshEdit();
            dgvBXX.Refresh();

            //设置选报表时是否选了“全选”按钮
            SetSelectAllEx(); 
        }

        private void dgvBXX_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // EndEdit commits the checkbox toggle to the cell before SetSelectAllEx reads the
            // values. This runs for a content click in any column.
            dgvBXX.EndEdit();
            dgvBXX.Update();

            dgvBXX.RefreshEdit();
            dgvBXX.Refresh();

            //设置选报表时是否选了“全选”按钮
            SetSelectAllEx();
        }

        private void dgvBXX_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same sequence as the single click, so a fast double toggle also leaves the
            // select-all state in sync.
            dgvBXX.EndEdit();
            dgvBXX.Update();

            dgvBXX.RefreshEdit();
            dgvBXX.Refresh();

            //设置选报表时是否选了“全选”按钮
            SetSelectAllEx();
        }

        #endregion 事件
    }
}
