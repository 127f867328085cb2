/*
 * A pick-list dialog that writes a chosen code into one cell of an FpSpread sheet. The caller
 * passes the spread, row and column. On load, every OD_BB_DM_Country record is read, sorted by
 * ordernum and bound to the grid. Enter in the text box filters that list, and confirm or
 * double-click copies the current row's HYDM cell into the target and closes. The bz flag ties
 * those handlers to FormClosed: if the form closes while bz is false, the target cell is cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Public;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_BB_DM_ZDSYHYDM : Form
    {
        private FpSpread fp;
        private int rowIndex;
        private int colIndex;
        /// <summary>
        /// Full sorted list, loaded on each Load; every search filters this list, never the
        /// previous result.
        /// </summary>
        private List<OD_BB_DM_Country> gjdm_l;
        /// <summary>
        /// Holds the search result; the same instance is cleared and refilled on each search.
        /// </summary>
        private List<OD_BB_DM_Country> gjdm_ls = new List<OD_BB_DM_Country>();
        /// <summary>
        /// Set true only by a confirmed choice and read in FormClosed to decide whether the cell is
        /// kept.
        /// </summary>
        private bool bz = false;
        #region 框内数据传递
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        public int ColIndex
        {
            get { return colIndex; }
            set { colIndex = value; }
        }
        public FpSpread Fp
        {
            get { return fp; }
            set { fp = value; }
        }
        #endregion

        public frmOD_BB_DM_ZDSYHYDM(FpSpread fs, int row, int col)
        {
            InitializeComponent();
            // Removes the title-bar buttons, leaving the toolbar and the grid double-click as the
            // visible ways to close.
            this.ControlBox = false;
            Fp = fs;
            RowIndex = row;
            ColIndex = col;
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_BB_DM_ZDSYHYDM_Load(object sender, EventArgs e)
        {
            dgvZDSYHYDM.AutoGenerateColumns = false;
            gjdm_l = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();
            // Sorted by ordernum ascending; search results keep this order because the filter
            // walks the list front to back.
            gjdm_l = gjdm_l.OrderBy(r => r.ordernum).ToList();
            // Clearing DataSource first forces a full rebind. A plain List<T> raises no change
            // notifications, which matters when the same gjdm_ls instance is refilled and bound
            // again.
            dgvZDSYHYDM.DataSource = null;
            dgvZDSYHYDM.DataSource = gjdm_l;
            bz = false;
        }
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_BB_DM_ZDSYHYDM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This also wipes any text the cell held before the dialog opened.
            if (!bz)
            {
                //如果没有点击确定按钮则清空内容，否则保留。
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
            }
        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbQueding_Click(object sender, EventArgs e)
        {
            if (dgvZDSYHYDM.CurrentRow == null) return;
            // bz must be set before Close, because Close raises FormClosed synchronously, and that
            // handler would otherwise clear the cell just written.
            bz = true;
            // The HYDM column is bound to the gjmc property in the designer, so that property's
            // value is what reaches the cell; a null Value would throw on ToString.
            string str = dgvZDSYHYDM.CurrentRow.Cells["HYDM"].Value.ToString();
            Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = str;
            // The operation log entry is written after the form has already closed.
            this.Close();
            //'记录操作日志
            new PublicInfo().AddOprLog("保存修改行业代码");
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbQuxiao_Click(object sender, EventArgs e)
        {
            bz = false;
            this.Close();
        }
        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvZDSYHYDM_DoubleClick(object sender, EventArgs e)
        {
            if (dgvZDSYHYDM.CurrentRow == null) return;
            bz = true;
            string str = dgvZDSYHYDM.CurrentRow.Cells["HYDM"].Value.ToString();
            Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = str;
            this.Close();
            //'记录操作日志
            new PublicInfo().AddOprLog("保存重点税源修改行业代码");
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtZDSYHYDM_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter starts a search; other keys just edit the text.
            if (e.KeyChar == '\r')
            {
                if (!txtZDSYHYDM.Text.Equals(""))
                {
                    gjdm_ls.Clear();
                    for (int i = 0; i < gjdm_l.Count; i++)
                    {
                        // The trimmed, upper-cased text is tested with Contains against pyjc or
                        // pyjm. Typing " ab " keeps records where either field contains "AB", and
                        // an empty box restores the full list.
                        if (gjdm_l[i].pyjc.Contains(txtZDSYHYDM.Text.Trim().ToUpper()) || gjdm_l[i].pyjm.Contains(txtZDSYHYDM.Text.Trim().ToUpper()))
                        {
                            gjdm_ls.Add(gjdm_l[i] as OD_BB_DM_Country);
                        }
                    }
                    dgvZDSYHYDM.DataSource = null;
                    dgvZDSYHYDM.DataSource = gjdm_ls;
                }
                else
                {
                    dgvZDSYHYDM.DataSource = null;
                    dgvZDSYHYDM.DataSource = gjdm_l;
                    bz = false;
                }
            }
        }
    }
}
