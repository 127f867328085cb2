/*
 * Shows a pick-list dialog of country records and writes the chosen row into one cell of a
 * caller-supplied FpSpread sheet. The list loads once, sorted by ordernum, and pressing Enter in
 * the text box filters it by pinyin abbreviation. Confirming with the button or a double-click
 * writes the Col1 value (bound to gjmc) into the target cell. The bz flag is shared by the
 * handlers and FormClosed: a close without a confirmed choice clears the target cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_BB_DM_Country : Form
    {
        private FarPoint.Win.Spread.FpSpread fp;
        public FarPoint.Win.Spread.FpSpread Fp
        {
            get { return fp; }
            set { fp = value; }
        }
        private int rowIndex;
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        private int colIndex;
        public int ColIndex
        {
            get { return colIndex; }
            set { colIndex = value; }
        }
        //国家代码集合
        List<OD_BB_DM_Country> gjdm_l;
        //国家代码集合（查询后的集合）
        List<OD_BB_DM_Country> gjdm_ls = new List<OD_BB_DM_Country>();
        //判定是否关闭该窗体
        bool bz = false;
        /// <summary>
        /// Stores the target sheet, row and column that every write and clear uses, and hides the
        /// title-bar control box.
        /// </summary>
        public frmOD_BB_DM_Country(FpSpread fs,int row,int col)
        {
            InitializeComponent();
            this.ControlBox = false;
            Fp = fs;
            RowIndex = row;
            ColIndex = col;
        }

        private void frmOD_BB_DM_Country_Load(object sender, EventArgs e) 
        {
            this.dgvCountry.AutoGenerateColumns = false;
            //获取国家代码集合
            gjdm_l = BLLInstance.CreateOD_BB_DM_Country().GetModelListAll();
            //根据序号排序
            gjdm_l = gjdm_l.OrderBy(r => r.ordernum).ToList();
            // Setting DataSource to null before reassigning makes the grid rebind even when the
            // same list instance is assigned again.
            dgvCountry.DataSource = null;
            dgvCountry.DataSource = gjdm_l;
            //判定是否关闭该窗体
            bz = false;
        }

        /// <summary>
        /// bz is set before Close because Close raises FormClosed, which clears the cell unless bz
        /// is true. The log entry is written after the dialog has closed.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            bz = true;
            if (dgvCountry.CurrentRow != null)
            {
                string value = dgvCountry.CurrentRow.Cells["col1"].Value.ToString();
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = value;
                this.Close();
                PublicInfo pl_Info = new PublicInfo();
                pl_Info.AddOprLog("保存修改国家代码");
            }
            else
            {
                MessageEx.ShowInfoMsg("选择项为空，请输入正确的国家代码拼音简称进行查询");
            }
        }

        /// <summary>
        /// Leaving bz false makes FormClosed clear the target cell, so cancelling empties it.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            bz = false;
            this.Close();
            return;
        }

        private void frmOD_BB_DM_Country_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!bz)
            {
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
            }
        }

        /// <summary>
        /// Does the same work as the confirm button, so either way of choosing writes the cell.
        /// </summary>
        private void dgvCountry_DoubleClick(object sender, EventArgs e)
        {
            bz = true;
            if (dgvCountry.CurrentRow != null)
            {
                string value = dgvCountry.CurrentRow.Cells["col1"].Value.ToString();
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = value;
                this.Close();
                PublicInfo pl_Info = new PublicInfo();
                pl_Info.AddOprLog("保存修改国家代码");
            }
            else
            {
                MessageEx.ShowInfoMsg("请输入正确的国家代码拼音简称进行查询");
            }
        }

        /// <summary>
        /// gjdm_ls is reused and cleared on each search, and the grid is rebound to it. Matching is
        /// a substring test against pyjc or pyjm, using the trimmed, upper-cased input.
        /// Whitespace-only input passes the empty check, but it trims to "", which every entry
        /// contains, so all rows are shown.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //按回车键
            if (e.KeyChar == '\r')
            {
                if (textBox1.Text != "")
                {
                    gjdm_ls.Clear();
                    for (int i = 0; i < gjdm_l.Count; i++)
                    {
                        //根据拼音简称进行模糊查询
                        if (gjdm_l[i].pyjc.Contains(textBox1.Text.Trim().ToUpper()) || gjdm_l[i].pyjm.Contains(textBox1.Text.Trim().ToUpper()))
                        {
                            gjdm_ls.Add(gjdm_l[i]);
                        }
                    }
                    dgvCountry.DataSource = null;
                    dgvCountry.DataSource = gjdm_ls;
                }
                //文本框内没有文字显示默认所有的国家代码
                else
                {
                    // An empty box restores the full sorted list and resets bz.
                    dgvCountry.DataSource = null;
                    dgvCountry.DataSource = gjdm_l;
                    //判定是否关闭该窗体
                    bz = false;
                }
            }
        }
    }
}
