/*
 * Shows every option item from the business layer in a grid so the user can pick one, and writes
 * the pick as text into one cell of a FarPoint spreadsheet. The caller supplies the sheet and the
 * cell position, and can set the title and whether the code column is shown. Load fetches and
 * binds the list, Enter in the name box filters it, and OK or a double-click writes the current
 * row into the cell and closes. When the form closes without a confirmed pick, FormClosed clears
 * that cell instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.Common.Utility;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_BB_ComDXXLXX : Form
    {

        /// <summary>
        /// Row and column of the cell in Fp's active sheet that a confirmed pick writes to, or that
        /// is cleared on close.
        /// </summary>
        private int rowIndex;

        private int colIndex;
        //表单号
        private int bdh;

        private string xxlname;
        private string ycbz;//用于判断是否显示代码列

        private string sxbz;//生效编制
        /// <summary>
        /// Set only by a successful OK or double-click, and read in FormClosed to decide whether to
        /// keep the written text or blank the cell.
        /// </summary>
        private bool biaozhi = false;//用于判断是否已确认选择

        List<OD_BB_DM_DXXLXX> xxnr = null; //xxlname相对应的选项信息，总明细
        /// <summary>
        /// Sorted list that backs the grid, and the source that the name filter searches each time.
        /// </summary>
        List<OD_BB_DM_DXXLXX> xxnrSXQ = null; //生效区选项信息，总明细

        List<OD_BB_DM_DXXLXX> xxnrSX = null; //生效选项信息，总明细

        private FpSpread fp;


        /// <summary>
        /// 选项类别名称，作为窗体标题
        /// </summary>
        public string Xxlname
        {
            get { return xxlname; }
            set { xxlname = value; }
        }

        /// <summary>
        /// 用于设置代码列是否显示
        /// </summary>
        public string YCBZ
        {
            get { return ycbz; }
            set { ycbz = value; }
        }

        /// <summary>
        /// 生效编制
        /// </summary>
        public string SXBZ
        {
            get { return sxbz; }
            set { sxbz = value; }
        }



        public List<OD_BB_DM_DXXLXX> XXNR
        {
            get { return xxnr; }
            set { xxnr = value; }
        }

        public int BDH
        {
            get { return bdh; }
            set { bdh = value; }
        }

        /// <summary>
        /// 行号
        /// </summary>
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        /// <summary>
        /// 列号
        /// </summary>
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


        public frmOD_BB_ComDXXLXX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the title-bar control box and records the target cell. Fp, RowIndex and ColIndex
        /// must be set before the form closes, because FormClosed writes to that cell.
        /// </summary>
        public frmOD_BB_ComDXXLXX(FpSpread fs, int row, int col)
        {
            InitializeComponent();
            this.ControlBox = false;
            Fp = fs;
            this.RowIndex = row;
            this.ColIndex = col;
        }

        private void frmOD_BB_ComDXXLXX_Load(object sender, EventArgs e)
        {
            // With auto generation off, only Col1 and Col2 appear, bound by their DataPropertyName
            // to XXMC and XXDM.
            dgvXXNR.AutoGenerateColumns = false;
            this.Text = Xxlname;
            xxnrSXQ = BLLFactory.BLLInstance.CreateOD_BB_DM_DXXLXX().GetModelListAll();
            // Ordered by code, so for example items with codes 03, 01, 02 show as 01, 02, 03.
            xxnrSXQ = xxnrSXQ.OrderBy(r => r.XXDM).ToList();
            // "Y" shows the code column; "N", null or empty hides it; any other value leaves the
            // designer default, which is visible.
            if (!string.IsNullOrEmpty(this.YCBZ))
            {
                if (this.YCBZ == "N")
                {
                    dgvXXNR.Columns["Col2"].Visible = false;
                }
                else if (this.YCBZ == "Y")
                {
                    dgvXXNR.Columns["Col2"].Visible = true;
                }
            }
            else {
                dgvXXNR.Columns["Col2"].Visible = false;
            }
            // Clearing the source first makes the grid rebind even when the same list object is
            // assigned again.
            dgvXXNR.DataSource = null;
            dgvXXNR.DataSource = xxnrSXQ;
            biaozhi = false;
        }

        private void frmOD_BB_ComDXXLXX_Shown(object sender, EventArgs e)
        {

        }

        private void frmOD_BB_ComDXXLXX_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reached after Cancel or any other close without a confirmed pick, so the cell ends
            // up empty rather than keeping its old text.
            if (!biaozhi)
            {
                this.Fp.ActiveSheet.Cells[this.RowIndex, this.ColIndex].Text = "";
            }
        }

        
         /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbOk_Click(object sender, EventArgs e)
        {
            if (!CheckData())
            {
                return;
            }
            biaozhi = true;
            // CurrentRow is null when the filter leaves the grid empty, so nothing is written and
            // the form stays open.
            if (this.dgvXXNR.CurrentRow != null)
            {
                string result = "";
                // With YCBZ "N" the text is name, a space and code, for example "Diesel 0101";
                // otherwise only the name is written. Trim removes spaces at either end.
                if (this.YCBZ == "N")
                {
                    result = dgvXXNR.CurrentRow.Cells["col1"].Value.ToString() + " " +dgvXXNR.CurrentRow.Cells["col2"].Value.ToString();
                }
                else {
                    result = dgvXXNR.CurrentRow.Cells["col1"].Value.ToString();
                }
                this.Fp.ActiveSheet.Cells[this.RowIndex, this.ColIndex].Text = result.Trim();
                this.Close();
            }
            else {
                MessageEx.ShowInfoMsg("选择项为空，请输入正确的代码或名称进行查询");
            }
        }



         /// <summary>
        /// DataGridView表格中数据的双击事件 相当于确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvXXName_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!CheckData())
            {
                return;
            }
            biaozhi = true;
            if (this.dgvXXNR.CurrentRow != null)
            {
                string result = "";
                if (this.YCBZ == "N")
                {
                    result = dgvXXNR.CurrentRow.Cells["col1"].Value.ToString() + " " +dgvXXNR.CurrentRow.Cells["col2"].Value.ToString();
                }
                else {
                    result = dgvXXNR.CurrentRow.Cells["col1"].Value.ToString();
                }
                this.Fp.ActiveSheet.Cells[this.RowIndex, this.ColIndex].Text = result.Trim();
                this.Close();
            }
            else
            {
                MessageEx.ShowInfoMsg("请输入正确的代码或名称进行查询");
            }
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCancel_Click(object sender, EventArgs e)
        {
            // Closing with the flag false makes FormClosed blank the target cell.
            biaozhi = false;
            this.Close();
        }



        private void txtXXName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                List<OD_BB_DM_DXXLXX> temp = new List<OD_BB_DM_DXXLXX>();
                // Acts only on Enter (character 13); other keys just edit the text.
                if (e.KeyChar == 13)
                {
                    if (this.txtXXName.Text != "")
                    {
                        temp.Clear();
                        for (int i = 0; i < this.xxnrSXQ.Count; i++)
                        {
                            // Matches on a substring of the name. Whitespace-only input trims to
                            // the empty string, which every name contains, so all items stay
                            // listed.
                            if (xxnrSXQ[i].XXMC.Contains(this.txtXXName.Text.Trim()))
                            {

                                temp.Add(xxnrSXQ[i]);
                            }
                        }
                        dgvXXNR.DataSource = null;
                        dgvXXNR.DataSource = temp;



                    }
                    else
                    {
                        // Empty input restores the full sorted list.
                        dgvXXNR.DataSource = null;
                        dgvXXNR.DataSource = xxnrSXQ;
                        biaozhi = false;


                    }
                }
            }
            catch (Exception exp)
            {
                // Any error while filtering is logged and the grid keeps its current contents.
                Log.Error(exp);
            }
        }


        #region 验证
        /// <summary>
        /// 界面数据验证
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// 根据表单号返回选项名称列表
        /// </summary>
        /// <param name="BDH"></param>
        /// <returns></returns>
        public List<string> GetXXNRList(int BDH)
        {
            // Returns an empty list for any form number other than 108.
            List<string> xxnr = new List<string>();
            if (BDH == 108) //汽柴油库存报表
            {
                // Several entries keep a trailing space and the last entry is the empty string, so
                // callers get these values exactly as written here.
                List<string> lt2 = new List<string>() { "含铅汽油", "无铅汽油", "90#无铅汽油 ", "92#无铅汽油 ", "93#无铅汽油 ", "95#无铅汽油", "97#无铅汽油", "98#无铅汽油 ", "其他无铅汽油 ", "10#柴油 ", "5#柴油 ", "0#柴油 ", "-10#柴油 ", "-20#柴油 ", "-35#柴油 ", "-50#柴油 ", "生物柴油 ", "其他柴油 ", "石脑油 ", "溶剂油 ", "润滑油 ", "燃料油 ", "航空煤油 ", "" };
                xxnr = lt2;
            }
            return xxnr;
        }

    }
}
