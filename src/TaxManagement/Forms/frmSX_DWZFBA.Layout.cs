// frmSX_DWZFBA (服务贸易等项目对外支付税务备案): InitializeComponent (its parts 1-2 do not exist; parts 3-5 are
// frmSX_DWZFBA.Part3/4/5.Designer.cs, which set up the sheet's rows 10-20, the attachment sheet, the tool strip and the
// form; Shown replaces both sheets with the BBBY\DWZFBA layouts), and the loaders its save and history choice call:
// Get_Loading_bcxx (a new filing from the sheet), Get_Loading_lsbaxx (the chosen history filing as the sheet now has it),
// Data_Loading_lsbaxx (the chosen history filing onto the sheet).
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_DWZFBA
    {
        /// <summary>
        /// Creates every control of the form, docks fpSpread1 to fill its parent and routes its
        /// cell clicks to fpSpread1_CellClick. Reset runs before ColumnCount and RowCount, so
        /// Sheet1 starts from defaults at 11 columns by 22 rows. InitializeComponentPart3, Part4
        /// and Part5 then run in that order against the objects created here.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsb_xglsbaxx = new ToolStripButton();
            this.tsb_xzhtxx = new ToolStripButton();
            this.tsbSave = new ToolStripButton();
            this.tsb_Addline = new ToolStripButton();
            this.tsb_Deleteline = new ToolStripButton();
            this.tsb_cxhtxx = new ToolStripButton();
            this.panel1 = new Panel();
            this.fpSpread1 = new FpSpread();
            this.fpSpread1_Sheet1 = new SheetView();
            this.fpSpread2 = new FpSpread();
            this.sheetView1 = new SheetView();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheetView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSpread1
            // 
            this.fpSpread1.Dock = DockStyle.Fill;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Sheets.AddRange(new SheetView[] { this.fpSpread1_Sheet1 });
            this.fpSpread1.TabIndex = 0;
            this.fpSpread1.CellClick += new CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "服务贸易等项目对外支付税务备案表";
            this.fpSpread1_Sheet1.ColumnCount = 11;
            this.fpSpread1_Sheet1.RowCount = 22;
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

        /// <summary>
        /// 新增备案：表上填写的备案信息（境内支付人、境外收款人、合同及本次付汇）组成一条 Lst_lsbaxx_selected
        /// </summary>
        private void Get_Loading_bcxx()
        {
            // Replaces any chosen history filing with one fresh record whose dwzfbauuid and lcslid
            // are empty and isUpdate is "N". Get_Loading_lsbaxx always writes to element 0, so it
            // fills this new record rather than an earlier one.
            Lst_lsbaxx_selected = new List<SW_SX_DWZFBA_LSBAXX> { new SW_SX_DWZFBA_LSBAXX { dwzfbauuid = "", lcslid = "", isUpdate = "N" } };
            Get_Loading_lsbaxx();
        }

        /// <summary>
        /// 表上的内容写回所选（或新建）的备案 Lst_lsbaxx_selected[0]，代码取各格的 Tag
        /// </summary>
        private void Get_Loading_lsbaxx()
        {
            // Needs Lst_lsbaxx_selected to hold at least one record, set by Get_Loading_bcxx or
            // the history choice. Codes are read from a cell's Tag through TS_ObjectToString, and
            // names or free text from its Text.
            SheetView sv = fpSpread1.ActiveSheet;
            Sys_Comp comp = PublicInfo.Sys_Comp;
            SW_SX_DWZFBA_LSBAXX ba = Lst_lsbaxx_selected[0];
            // djxh comes from PublicInfo.Sys_Comp.G3_djxh, not from the sheet.
            ba.djxh = comp.G3_djxh;
            ba.jnzfrnsrsbh = sv.Cells[3, 7].Text;
            ba.jnzfrdmc = sv.Cells[3, 2].Text;
            ba.jnzfrdzhzs = sv.Cells[4, 2].Text;
            ba.jnzfrfhyxDm = TS_SX_TextToCode.TS_ObjectToString(sv.Cells[4, 7].Tag);
            ba.xzqhszDm = TS_SX_TextToCode.TS_ObjectToString(sv.Cells[5, 2].Tag);
            ba.yhyywdDm = TS_SX_TextToCode.TS_ObjectToString(sv.Cells[5, 7].Tag);
            ba.yhyywdMc = sv.Cells[5, 7].Text;
            ba.jnzfrfhzh = sv.Cells[6, 2].Text;
            ba.jnzfrlxrxm = sv.Cells[6, 7].Text;
            ba.jnzfrlxdh = sv.Cells[7, 2].Text;
            ba.jwskrlxMc = sv.Cells[9, 2].Text;
            // 境外收款人类型的选择框只有名称（Shown 设的 Items）：代码按这些名称的次序编号（01 非居民企业、02 非境内注册居民企业、03 非居民个人）
            int jwskrlx = System.Array.IndexOf(new[] { "非居民企业", "非境内注册居民企业", "非居民个人" }, sv.Cells[9, 2].Text);
            // Text outside the three names, for example an empty cell, makes IndexOf return -1 and
            // leaves the code empty; "非居民个人" at index 2 becomes "03".
            ba.jwskrlxDm = jwskrlx < 0 ? string.Empty : (jwskrlx + 1).ToString("00");
            ba.jwskfmc = sv.Cells[10, 2].Text;
            ba.jwskfdz = sv.Cells[11, 2].Text;
            ba.jwskrshyxmc = sv.Cells[12, 2].Text;
            ba.jwskrshzh = sv.Cells[12, 7].Text;
            ba.jwskfssgjhdqszDm = TS_SX_TextToCode.TS_ObjectToString(sv.Cells[13, 2].Tag);
            // jnwjgglbz is read from the cell's Value, not its Text or Tag.
            ba.jnwjgglbz = TS_SX_TextToCode.TS_ObjectToString(sv.Cells[13, 7].Value);
            ba.htdjbh = sv.Cells[15, 2].Text;
            ba.hthm = sv.Cells[15, 7].Text;
            ba.hthxymc = sv.Cells[16, 2].Text;
            ba.htzxqxq = sv.Cells[16, 7].Text;
            ba.htzxqxz = sv.Cells[17, 2].Text;
            // In row 20, columns 1, 5 and 7 each give a name as Text and a code as Tag. Columns 2,
            // 3, 4, 6 and 8 give htzje, htxyhzfpzzfbz, yzfje, bcfhje and yjfhrq as plain text.
            ba.htzjebzszDm = TS_SX_TextToCode.TS_ObjectToString(sv.Cells[20, 1].Tag);
            ba.htzjebzszMc = sv.Cells[20, 1].Text;
            ba.htzje = sv.Cells[20, 2].Text;
            ba.htxyhzfpzzfbz = sv.Cells[20, 3].Text;
            ba.yzfje = sv.Cells[20, 4].Text;
            ba.yzfjebzszDm = TS_SX_TextToCode.TS_ObjectToString(sv.Cells[20, 5].Tag);
            ba.yzfjebzszMc = sv.Cells[20, 5].Text;
            ba.bcfhje = sv.Cells[20, 6].Text;
            ba.bcfhjebzszDm = TS_SX_TextToCode.TS_ObjectToString(sv.Cells[20, 7].Tag);
            ba.bcfhjebzszMc = sv.Cells[20, 7].Text;
            ba.yjfhrq = sv.Cells[20, 8].Text;
        }

        /// <summary>
        /// 所选的历史备案写到表上（与 Get_Loading_lsbaxx 相同的格子）
        /// </summary>
        private void Data_Loading_lsbaxx()
        {
            // Writes the same cells that Get_Loading_lsbaxx reads, except row 3 and cell 13,7,
            // which keep what the sheet already shows. Cells 4,7, 5,2 and 13,2 get only a Tag, so
            // the code read back changes while their displayed text is not touched here.
            SheetView sv = fpSpread1.ActiveSheet;
            SW_SX_DWZFBA_LSBAXX ba = Lst_lsbaxx_selected[0];
            sv.Cells[4, 2].Text = ba.jnzfrdzhzs;
            sv.Cells[4, 7].Tag = ba.jnzfrfhyxDm;
            sv.Cells[5, 2].Tag = ba.xzqhszDm;
            sv.Cells[5, 7].Text = ba.yhyywdMc;
            sv.Cells[5, 7].Tag = ba.yhyywdDm;
            sv.Cells[6, 2].Text = ba.jnzfrfhzh;
            sv.Cells[6, 7].Text = ba.jnzfrlxrxm;
            sv.Cells[7, 2].Text = ba.jnzfrlxdh;
            sv.Cells[9, 2].Text = ba.jwskrlxMc;
            sv.Cells[10, 2].Text = ba.jwskfmc;
            sv.Cells[11, 2].Text = ba.jwskfdz;
            sv.Cells[12, 2].Text = ba.jwskrshyxmc;
            sv.Cells[12, 7].Text = ba.jwskrshzh;
            sv.Cells[13, 2].Tag = ba.jwskfssgjhdqszDm;
            sv.Cells[15, 2].Text = ba.htdjbh;
            sv.Cells[15, 7].Text = ba.hthm;
            sv.Cells[16, 2].Text = ba.hthxymc;
            sv.Cells[16, 7].Text = ba.htzxqxq;
            sv.Cells[17, 2].Text = ba.htzxqxz;
            sv.Cells[20, 1].Text = ba.htzjebzszMc;
            sv.Cells[20, 1].Tag = ba.htzjebzszDm;
            sv.Cells[20, 2].Text = ba.htzje;
            sv.Cells[20, 3].Text = ba.htxyhzfpzzfbz;
            sv.Cells[20, 4].Text = ba.yzfje;
            sv.Cells[20, 5].Text = ba.yzfjebzszMc;
            sv.Cells[20, 5].Tag = ba.yzfjebzszDm;
            sv.Cells[20, 6].Text = ba.bcfhje;
            sv.Cells[20, 7].Text = ba.bcfhjebzszMc;
            sv.Cells[20, 7].Tag = ba.bcfhjebzszDm;
            sv.Cells[20, 8].Text = ba.yjfhrq;
        }
    }
}
