/*
 * Lets the user choose which reports in pubXMLFileInfoLst are selected for one tax period and
 * UISZDM code, then stores that choice. The caller sets pubXMLFileInfoLst and pubTS_SB_UISZDM and
 * passes the period to the constructor. Load binds the list to the grid, and DataBindingComplete
 * numbers the rows and locks mandatory rows as selected. The select-all button and each cell click
 * keep the button's checked state in step with the rows. Save replaces the stored selections for
 * this company, code and period with one record per selected report.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_BB_SelEx : Form
    {
        /// <summary>
        /// Its int value is stored as UISZDM on each saved selection and limits the delete in
        /// tsbSave_Click.
        /// </summary>
        EnumTS_SB_UISZDM uiszdm;
        /// <summary>
        /// 报表列表
        /// </summary>
        public EnumTS_SB_UISZDM pubTS_SB_UISZDM
        {
            get { return uiszdm; }
            set { uiszdm = value; }
        }
        /// <summary>
        /// Must be set before the form loads, because Load binds it to the grid; after Save it
        /// holds the grid's list with the user's IsVisible flags.
        /// </summary>
        IList<TS_XMLFileInfoEx> xmlFileInfoLst;
        /// <summary>
        /// 报表列表
        /// </summary>
        public IList<TS_XMLFileInfoEx> pubXMLFileInfoLst
        {
            get { return xmlFileInfoLst; }
            set { xmlFileInfoLst = value; }
        }
        /// <summary>
        /// Period from the constructor, used in the edit check, the delete and every added record.
        /// </summary>
        string sssq;
        /// <summary>
        /// 所属期
        /// </summary>
        string pubSSSQ
        {
            get { return sssq; }
            set { sssq = value; }
        }

        public frmTS_BB_SelEx(string inSSSQ)
        {
            pubSSSQ = inSSSQ;
            InitializeComponent();
        }

        /// <summary>
        ///  设置选中状态全部修改
        /// </summary>
        private void SetSelectAllEx()
        {
            // The button counts as checked only if every editable row is ticked in both the cell
            // and the bound item; read-only mandatory rows are skipped. For example, with three
            // rows, one mandatory and two ticked, it is true, and if one is unticked it is false.
            // An empty grid gives true.
            bool excs = true;
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_XMLFileInfoEx tsx = dgvBXX.Rows[i].DataBoundItem as TS_XMLFileInfoEx;
                if (!dgvBXX.Rows[i].Cells[colIsVisible.Name].ReadOnly)
                {
                    if (!(bool)dgvBXX.Rows[i].Cells[colIsVisible.Name].Value)
                    {
                        excs = false;
                        break;
                    }
                    if (!tsx.IsVisible)
                    {
                        excs = false;
                        break;
                    }
                }
            }
            tsbSelAll.Checked = excs;
        }

        private void frmTS_BB_SelEx_Load(object sender, EventArgs e)
        {
            Text = "选择报表";
            // Only the three designer columns show; colIsVisible binds through DataPropertyName,
            // and the other two are filled in DataBindingComplete.
            dgvBXX.AutoGenerateColumns = false;
            dgvBXX.DataSource = pubXMLFileInfoLst;
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> lstXml = dgvBXX.DataSource as List<TS_XMLFileInfoEx>;
            // Only the first report's BDH is checked; if IfCanEditMsg returns false, nothing is
            // saved and the dialog stays open. An empty list skips the check.
            if (lstXml.Count > 0)
            {
                int DeclareState = new TS_SB_Declare().GetDeclareState(lstXml[0].TS_BB_BXX.BDH, pubSSSQ);
                if (!TS_SB_Declare.IfCanEditMsg(lstXml[0].TS_BB_BXX.BDH,pubSSSQ))
                    return;
            }
            // Commits a pending checkbox edit to IsVisible before the list is read.
            dgvBXX.EndEdit();
            pubXMLFileInfoLst = dgvBXX.DataSource as List<TS_XMLFileInfoEx>;
            // Deleting first gives replace semantics: unticked reports end up with no stored
            // record.
            BLLInstance.CreateTS_BB_BXXSel().Delete(PublicInfo.Sys_Comp.NSRSBH, (int)pubTS_SB_UISZDM, pubSSSQ);
            for (int i = 0; i < pubXMLFileInfoLst.Count; i++)
            {
                if (pubXMLFileInfoLst[i].IsVisible)
                {
                    BLLInstance.CreateTS_BB_BXXSel().Add(new TS_BB_BXXSel()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        UISZDM = (int)pubTS_SB_UISZDM,
                        BDH = pubXMLFileInfoLst[i].TS_BB_BXX.BDH,
                        SSSQ = pubSSSQ,
                        OrderNo = pubXMLFileInfoLst[i].TS_BB_BXX.OrderNo
                    });
                }
            }
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_XMLFileInfoEx tsx = dgvBXX.Rows[i].DataBoundItem as TS_XMLFileInfoEx;
                // Mandatory reports are forced to selected, locked and tinted, matching the
                // toolbar hint that light green rows are required.
                if (tsx.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colBJC.Name].Value = string.Format("{0}(必填，{1})", tsx.TS_BB_BXX.BJC,
                        tsx.TS_BB_BXX.BSM);
                    tsx.IsVisible = tsx.IsMust;
                    dgvBXX.Rows[i].Cells[colIsVisible.Name].ReadOnly = true;
                    dgvBXX.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.PaleTurquoise;
                }
                // Numbering follows grid position, starting at 1.
                dgvBXX.Rows[i].Cells[colOrderNo.Name].Value = i + 1;
                dgvBXX.Rows[i].Cells[colBJC.Name].Value = string.Format("{0}({1})", tsx.TS_BB_BXX.BJC, tsx.TS_BB_BXX.BSM);
            }
            SetSelectAllEx();
        }

        private void tsbSelAll_Click(object sender, EventArgs e)
        {
            // The flipped state becomes the target for every editable row.
            tsbSelAll.Checked = !tsbSelAll.Checked;
            dgvBXX.EndEdit();
            dgvBXX.Update();
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_XMLFileInfoEx tsx = dgvBXX.Rows[i].DataBoundItem as TS_XMLFileInfoEx;
                if (!dgvBXX.Rows[i].Cells[colIsVisible.Name].ReadOnly)
                {
                    tsx.IsVisible = tsbSelAll.Checked;
                    dgvBXX.Rows[i].Cells[colIsVisible.Name].Value = tsbSelAll.Checked;
                }
            }
            dgvBXX.DataSource = dgvBXX.DataSource;
            dgvBXX.RefreshEdit();
            dgvBXX.Refresh();
            // With all editable rows set, this recomputation leaves Checked equal to the flipped
            // value.
            SetSelectAllEx();
        }

        private void dgvBXX_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the clicked checkbox so that SetSelectAllEx reads the new value rather than
            // the one held before the click.
            dgvBXX.EndEdit();
            dgvBXX.Update();
            dgvBXX.RefreshEdit();
            dgvBXX.Refresh();
            SetSelectAllEx();
        }

        private void dgvBXX_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Repeats the single-click sequence, so a double click also brings the select-all
            // state back in step.
            dgvBXX.EndEdit();
            dgvBXX.Update();
            dgvBXX.RefreshEdit();
            dgvBXX.Refresh();
            SetSelectAllEx();
        }

        

    }
}
