/*
 * Lets the user pick a country and writes the chosen name into a given spreadsheet cell. The full
 * code list is read once on load, and ShowList refilters it on every keystroke. OK, Enter or a
 * double-click writes the first column of the selected row to the row and column given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 国家（地区）选择：按拼音简称或名称查找，确定后把国家名称写回表格单元格
    /// </summary>
    public class frmTS_BB_DM_Country : Form
    {
        private FpSpread Fp;
        private int RowIndex;
        private int ColIndex;
        private TextBox txtFind;
        private ListView lvCountry;
        private Button btnOK;
        private Button btnCancel;
        private List<TS_BB_DM_Country> lstAll;

        public frmTS_BB_DM_Country(FpSpread fs, int row, int col)
        {
            Fp = fs;
            RowIndex = row;
            ColIndex = col;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            txtFind = new TextBox() { Location = new Point(8, 8), Size = new Size(464, 21), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            txtFind.TextChanged += new EventHandler(txtFind_TextChanged);
            lvCountry = new ListView() { Location = new Point(8, 36), Size = new Size(464, 292), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };
            lvCountry.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvCountry.Columns.Add("国家名称", 200);
            lvCountry.Columns.Add("代码", 80);
            lvCountry.Columns.Add("简称", 160);
            lvCountry.DoubleClick += new EventHandler(btnOK_Click);
            btnOK = new Button() { Text = "确定", Location = new Point(316, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button() { Text = "取消", Location = new Point(397, 336), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(txtFind);
            this.Controls.Add(lvCountry);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(480, 367);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "国家（地区）选择";
            this.Load += new EventHandler(frmTS_BB_DM_Country_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmTS_BB_DM_Country_Load(object sender, EventArgs e)
        {
            lstAll = BLLFactory.BLLInstance.CreateTS_BB_DM_Country().GetModelListAll();
            ShowList("");
        }

        private void txtFind_TextChanged(object sender, EventArgs e)
        {
            ShowList(txtFind.Text.Trim());
        }

        /// <summary>
        /// 列出名称或拼音简称含查找文字的国家
        /// </summary>
        private void ShowList(string find)
        {
            lvCountry.BeginUpdate();
            lvCountry.Items.Clear();
            foreach (TS_BB_DM_Country m in lstAll)
            {
                // Names match case-sensitively and pinyin abbreviations case-insensitively, so
                // "ab" matches an abbreviation "XABY"; empty search text lists every country.
                if (find != "" && !((m.gjmc ?? "").Contains(find) || (m.PinyinAbbreviation ?? "").ToUpper().Contains(find.ToUpper())))
                    continue;
                lvCountry.Items.Add(new ListViewItem(new string[] { m.gjmc, m.gjdm, m.PinyinAbbreviation }));
            }
            lvCountry.EndUpdate();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvCountry.SelectedItems.Count == 0)
            {
                MessageEx.ShowInfoMsg("选择项为空，请输入正确的国家代码拼音简称进行查询");
                return;
            }
            // The cell is taken from whichever sheet is active at this moment, and it receives the
            // country name, not the code.
            Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = lvCountry.SelectedItems[0].Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
            // The log entry is written after the dialog closes, and only when a choice was
            // confirmed.
            new PublicInfo().AddOprLog("保存修改国家代码");
        }
    }
}
