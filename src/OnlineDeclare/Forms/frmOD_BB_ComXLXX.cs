/*
 * Shows a tickable list of options for one cell of a FarPoint spread and writes the chosen options
 * back into that cell. The constructor records the spread and the cell's row and column. On Load
 * the option table is read, ordered by code and narrowed to the active sheet's number (its Tag),
 * then by the optional jibie and XxmclxBZ values, and for BDH 40000016 further by TeShuChuli. On
 * Shown, rows already present in the cell are pre-ticked. Confirm joins the ticked rows,
 * double-click takes the current row and cancel may clear the cell; all three close the dialog,
 * and BMCMJ decides whether codes joined by "," or names joined by "|" are read and written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Public;
using System.Text;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_BB_ComXLXX : Form
    {
        /// <summary>
        /// Full option table ordered by XXDM; Load and GetXLXXList both replace it with a fresh
        /// read before filtering.
        /// </summary>
        private List<OD_BB_DM_XLXX> XLXX_lst = new List<OD_BB_DM_XLXX>();
        /// <summary>
        /// Used when the dialog edits a cell: the spread and the cell position are stored so Load,
        /// Shown and the buttons can reach the same cell through Fp.ActiveSheet.
        /// </summary>
        public frmOD_BB_ComXLXX(FpSpread fs, int row, int col)
        {
            InitializeComponent();
            // Hides the title-bar buttons, so the dialog is closed through its toolbar buttons or
            // a double-click.
            ControlBox = false;
            this.Fp = fs;
            this.RowIndex = row;
            this.ColIndex = col;
        }

        /// <summary>
        /// Leaves Fp null; Load and Shown read fp.ActiveSheet, so Fp, RowIndex and ColIndex must be
        /// set before the form is shown.
        /// </summary>
        public frmOD_BB_ComXLXX()
        {
            InitializeComponent();
        }

        #region  列表属性
        bool biaozhi = false;

        /// <summary>
        /// 税收协定
        /// </summary>
        private string _SSSQ;
        /// <summary>
        /// Passed as the third argument of the BSY lookup in TeShuChuli.
        /// </summary>
        public string SSSQ
        {
            get { return _SSSQ; }
            set { _SSSQ = value; }
        }
        /// <summary>
        /// 列表id
        /// </summary>
        private string _xxmclxBZ;
        /// <summary>
        /// When not null, Load keeps only options whose XXLX equals this value exactly.
        /// </summary>
        public string XxmclxBZ
        {
            get { return _xxmclxBZ; }
            set { _xxmclxBZ = value; }
        }
        /// <summary>
        /// 列表id
        /// </summary>
        private string _jibie;
        /// <summary>
        /// When not null, Load keeps only options whose jibie equals this value; this filter runs
        /// before the XxmclxBZ one.
        /// </summary>
        public string jibie
        {
            get { return _jibie; }
            set { _jibie = value; }
        }
        /// <summary>
        /// 行
        /// </summary>
        private int rowIndex;
        /// <summary>
        /// Row of the target cell in Fp.ActiveSheet, read on Shown and written on confirm,
        /// double-click and cancel.
        /// </summary>
        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        private string _BMCMJ;
        /// <summary>
        /// The values "OD_ZDSY_2019JBXXB", "OD_SDSAN2017_A000000" and "OD_SDSAN2017_A107042" switch
        /// the cell format to comma-joined codes; any other value, null included, uses "|"-joined
        /// names.
        /// </summary>
        public string BMCMJ
        {
            get { return _BMCMJ; }
            set { _BMCMJ = value; }
        }
        private int _bdh;
        /// <summary>
        /// Only the value 40000016 makes Load pass the filtered list through TeShuChuli.
        /// </summary>
        public int BDH
        {
            get { return _bdh; }
            set { _bdh = value; }
        }
        /// <summary>
        /// 列
        /// </summary>
        private int colIndex;
        /// <summary>
        /// Column of the target cell, paired with RowIndex.
        /// </summary>
        public int ColIndex
        {
            get { return colIndex; }
            set { colIndex = value; }
        }
        /// <summary>
        /// 当前sheetView
        /// </summary>
        private FpSpread fp;
        /// <summary>
        /// Spread whose active sheet supplies both the target cell and the table number (its Tag,
        /// cast to int) used to filter options.
        /// </summary>
        public FpSpread Fp
        {
            get { return fp; }
            set { fp = value; }
        }
        private string xxlx;

        public string XXLX
        {
            get { return xxlx; }
            set { xxlx = value; }
        }
        /// <summary>
        /// Option table as returned by the data layer, before ordering.
        /// </summary>
        private List<OD_BB_DM_XLXX> XLXX_l;
        private List<string> lstXXMC;
        public List<string> ListXXMC
        {
            get { return lstXXMC; }
            set { lstXXMC = value; }
        }
        private List<string> lstXXDM;
        public List<string> ListXXDM
        {
            get { return lstXXDM; }
            set { lstXXDM = value; }
        }

        /// <summary>
        /// Released by Dispose in the designer part only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 列表页面方法块
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Cancelling writes nothing from the grid into the cell.
            biaozhi = false;
            this.Close();
            // For these sheet numbers cancelling also empties the target cell; on any other sheet
            // the cell text is left as it was.
            if ((int)Fp.ActiveSheet.Tag == 815 || (int)Fp.ActiveSheet.Tag == 8004 ||
                (int)Fp.ActiveSheet.Tag == 8005 || (int)Fp.ActiveSheet.Tag == 8006 ||
                (int)Fp.ActiveSheet.Tag == 8007 || (int)Fp.ActiveSheet.Tag == 8008 ||
                (int)Fp.ActiveSheet.Tag == 8009 || (int)Fp.ActiveSheet.Tag == 8010 ||
                (int)Fp.ActiveSheet.Tag == 8011 || (int)Fp.ActiveSheet.Tag == 40000003 || (int)Fp.ActiveSheet.Tag == 40000016)
            {
                Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = "";
            }
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Confirm writes the cell even when nothing is ticked, in which case the cell becomes
            // empty.
            biaozhi = true;
            string str = "";
            StringBuilder bulder = new StringBuilder();
            for (int i = 0; i < dgvXXMCDM.RowCount; i++)
            {
                // EditedFormattedValue is read instead of Value so a tick still being edited in
                // the check box column (column 0) is counted.
                if (dgvXXMCDM.Rows[i].Cells[0].EditedFormattedValue != null && dgvXXMCDM.Rows[i].Cells[0].EditedFormattedValue.ToString() == "True")
                {
                    // The three code tables append XXDM followed by ","; every other table appends
                    // XXMC followed by "|". Example: ticked codes A1 and B2 give "A1,B2," before
                    // trimming.
                    if (BMCMJ == "OD_ZDSY_2019JBXXB")
                    {
                        bulder.Append(dgvXXMCDM.Rows[i].Cells["XXDM"].Value.ToString());
                        bulder.Append(",");
                    }
                    else if (BMCMJ == "OD_SDSAN2017_A000000")
                    {
                        bulder.Append(dgvXXMCDM.Rows[i].Cells["XXDM"].Value.ToString());
                        bulder.Append(",");
                    }
                    else if (BMCMJ == "OD_SDSAN2017_A107042")
                    {
                        bulder.Append(dgvXXMCDM.Rows[i].Cells["XXDM"].Value.ToString());
                        bulder.Append(",");
                    }
                    else
                    {
                        bulder.Append(dgvXXMCDM.Rows[i].Cells["XXMC"].Value.ToString());
                        bulder.Append("|");
                    }
                }
            }
            // Drops the one trailing separator, turning "A1,B2," into "A1,B2"; skipped when
            // nothing was appended.
            if (!String.IsNullOrEmpty(bulder.ToString()))
            {
                bulder.Remove(bulder.Length - 1, 1);
            }
            
            // Overwrites the whole cell text with the joined list, so untiked values that were in
            // the cell are removed.
            Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = bulder.ToString();
           
            this.Close();
            // The operation log entry is written after the dialog closes.
            new PublicInfo().AddOprLog("保存修改多选框代码");
        }
        /// <summary>
        /// 双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvXXMCDM_DoubleClick(object sender, EventArgs e)
        {
            // A double-click selects only the current row and ignores the ticks. It writes a code
            // for the three code-storing table names and a name for all others, so the single value has the same kind
            // as the confirm button would produce for that table.
            if (dgvXXMCDM.CurrentRow == null)
            {
                return;
            }
            // Rows with no current row never reach this point because of the early return.
            biaozhi = true;
            string str = "";
            if (BMCMJ == "OD_ZDSY_2019JBXXB" || BMCMJ == "OD_SDSAN2017_A000000" || BMCMJ == "OD_SDSAN2017_A107042")
            {
                str = dgvXXMCDM.CurrentRow.Cells["XXDM"].Value.ToString();
            }
            else
            {
                str = dgvXXMCDM.CurrentRow.Cells["XXMC"].Value.ToString();
            }
            Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text = str;
            this.Close();
            new PublicInfo().AddOprLog("保存修改多选框代码");
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_BB_ComXX_Load(object sender, EventArgs e)
        {
            // Stops the grid adding columns for every model property; the three designer columns
            // bind through their DataPropertyName values.
            dgvXXMCDM.AutoGenerateColumns = false;
            // Overrides the designer's MultiSelect = false once the form loads.
            dgvXXMCDM.MultiSelect = true;
            var sv = fp.ActiveSheet;
            // Reads the whole option table; filtering happens in memory below.
            XLXX_l = BLLInstance.CreateOD_BB_DM_XLXX().GetModelListAll();
            XLXX_lst = XLXX_l.OrderBy(r => r.XXDM).ToList();
            // Keeps options whose BXH equals the active sheet's number; the sheet Tag must hold an
            // int for the cast to succeed.
            List<OD_BB_DM_XLXX> XLXX_l_1 = XLXX_lst.FindAll(o => o.BXH == (int)sv.Tag);
            List<OD_BB_DM_XLXX> XLXX_l_2 = new List<OD_BB_DM_XLXX>();
            if (jibie != null)
            {
                // XLXX_l_1 itself is reassigned, so the XxmclxBZ filter below works on the list
                // already narrowed by jibie.
                XLXX_l_1 = XLXX_l_1.FindAll(o => o.jibie == jibie);
                XLXX_l_2 = XLXX_l_1;
            }
            else
            {
                XLXX_l_2 = XLXX_l_1;
            }

            // Example: jibie "2" and XxmclxBZ "X" leave only options of this sheet with jibie "2"
            // and XXLX "X"; with both null every option of the sheet stays.
            if (XxmclxBZ != null)
            {
                XLXX_l_2 = XLXX_l_1.FindAll(o => o.XXLX == XxmclxBZ);
            }
            else
            {
                XLXX_l_2 = XLXX_l_1;
            }
            // Checks BDH, not the sheet Tag, to decide on the extra filtering.
            if (BDH == 40000016)
            {
                XLXX_l_2 = TeShuChuli(XLXX_l_2, BDH);
            }
            // Clears any earlier binding before the new list is bound.
            dgvXXMCDM.DataSource = null;
            dgvXXMCDM.DataSource = XLXX_l_2;
            // Load ends with the flag cleared whatever the later buttons set it to.
            biaozhi = false;
        }
        /// <summary>
        /// 加级联列表
        /// </summary>
        /// <param name="sv"></param>
        /// <param name="xxlx"></param>
        /// <returns></returns>
        private List<OD_BB_DM_XLXX> GetXLXXList(SheetView sv, string xxlx)
        {
            // Returns the options of the sheet's table whose trimmed XXLX equals xxlx; it also
            // refreshes XLXX_l and XLXX_lst as a side effect.
            List<OD_BB_DM_XLXX> lst = new List<OD_BB_DM_XLXX>();
            XLXX_l = BLLInstance.CreateOD_BB_DM_XLXX().GetModelListAll();
            XLXX_lst = XLXX_l.OrderBy(r => r.XXDM).ToList();
            lst = XLXX_lst.FindAll(o => o.BXH == (int)sv.Tag);
            if (lst != null)
            {
                for (int i = 0; i < lst.Count; i++)
                {
                    // Only the stored value is trimmed; xxlx is compared as given, so a padded
                    // argument matches nothing.
                    if (lst[i].XXLX.Trim() != xxlx)
                    {
                        lst.Remove(lst[i]);
                        // Steps the index back because Remove shifts the next element into slot i,
                        // which must be checked before moving on.
                        i--;
                    }
                }
            }
            return lst;
        }
        /// <summary>
        /// 获取循环列表
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private string GetXLXX(SheetView sv)
        {
            return "";
        }
        /// <summary>
        /// 加载后设置选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_BB_ComXX_Shown(object sender, EventArgs e)
        {
            var sv = fp.ActiveSheet;
            // Pre-ticks rows whose name appears in the cell text split on "|", or, for the three
            // code-storing tables, whose code appears in the cell text split on ",". This matches
            // the formats written by confirm.
            string currentValue = Fp.ActiveSheet.Cells[RowIndex, ColIndex].Text;
            bool byCode = BMCMJ == "OD_ZDSY_2019JBXXB" || BMCMJ == "OD_SDSAN2017_A000000" || BMCMJ == "OD_SDSAN2017_A107042";
            string[] strs = byCode ? currentValue.Split(',') : currentValue.Split('|');
            for (int i = 0; i < dgvXXMCDM.RowCount; i++)
            {
                // The cell value of each row is compared as a whole string with the split parts.
                // Example: cell text "A|B" pre-ticks the rows named exactly "A" or "B".
                if (strs.Contains(dgvXXMCDM.Rows[i].Cells[byCode ? "XXDM" : "XXMC"].Value.ToString()))
                {
                    // Column 0 is the check box column, so this sets the tick that confirm later
                    // reads.
                    this.dgvXXMCDM.Rows[i].Cells[0].Value = true;
                }
            }
        }
        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_BB_ComXX_FormClosed(object sender, FormClosedEventArgs e)
        {
            if ((int)Fp.ActiveSheet.Tag == 815 || (int)Fp.ActiveSheet.Tag == 8004 ||
                (int)Fp.ActiveSheet.Tag == 8005 || (int)Fp.ActiveSheet.Tag == 8006 ||
                (int)Fp.ActiveSheet.Tag == 8007 || (int)Fp.ActiveSheet.Tag == 8008 ||
                (int)Fp.ActiveSheet.Tag == 8009 || (int)Fp.ActiveSheet.Tag == 8010 ||
                (int)Fp.ActiveSheet.Tag == 8011 || (int)Fp.ActiveSheet.Tag == 40000003 || (int)Fp.ActiveSheet.Tag == 40000016)
            {
            }
        }
        /// <summary>
        ///获取对应的SheetView当前列的下拉框内容
        /// </summary>
        /// <param name="sv">SheetView</param>
        /// <param name="comLX">当前选中类型</param>
        /// <returns></returns>
        public List<string> GetComboxMC(SheetView sv, string comLX)
        {
            // Starts as an empty list, so "关联交易内容" on a sheet other than 8005 to 8011 returns an
            // empty list, while an unrecognised comLX returns null.
            List<string> v = new List<string>();

            // Each entry is a code, a space and a display name; GetComboxDM returns the bare codes
            // in the same order.
            switch (comLX)
            {
               
                case "关联方类型":
                    List<string> lstGLFStr = new List<string>() { "1 法人", "2 自然人", "3 机构组织" };
                    v = lstGLFStr;
                    break;
                case "关联关系类型":
                    List<string> lstGLGXStr = new List<string>() { "01 控股关联", "02 融资关联", "05 生产经营特许权控制关联", "08 购销、劳务控制关联", "09 任命、委派高管关联", "10 家族、亲属关系关联", "99 其他关联" };
                    v = lstGLGXStr;

                    break;
                case "关联交易内容":
                    // The sheet number picks the list; 8006 and 8008 get identical lists.
                    if ((int)sv.Tag == 8005)
                    {
                        List<string> lstsw = new List<string>() { "010101 原材料来料加工", "010199 原材料其他", "010200 半成品", "010301 产品（商品）来料加工", "010399 产品（商品）其他", "010401 固定资产房屋建筑物", "010402 固定资产机械机器设备（包括飞机、火车、轮船）", "010403 固定资产器具工具家具", "010404 固定资产运输工具（不包括飞机、火车、轮船）", "010405 固定资产电子设备", "010501 生物资产林木类生物资产", "010502 生物资产畜类生物资产", "010601 周转材料低值易耗品", "010602 周转材料包装物", "019000 其他有形资产" };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8006)
                    {
                        List<string> lstsw = new List<string>() { "030100 专利", "030200 非专利技术", "030300 商业秘密", "030400 商标", "030500 品牌", "030600 客户名单", "030700 销售渠道", "030800 市场调查成果", "030900 特许经营权", "031000 政府许可", "031100 土地使用权", "031200 商誉", "031300 著作权", "039000 其他无形资产" };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8007)
                    {
                        List<string> lstsw = new List<string>() { "020100 原材料", "020200 半成品", "020300 产品（商品）", "020401 固定资产房屋及建筑物", "020402 固定资产机械机器设备（包括飞机、火车、轮船）", "020403 固定资产器具工具家具", "020404 固定资产运输工具（不包括飞机、火车、轮船）", "020405 固定资产电子设备", "020501 生物资产林木类生物资产", "020502 生物资产畜类生物资产", "020601 周转材料低值易耗品", "020602 周转材料包装物", "029000 其他有形资产" };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8008)
                    {
                        List<string> lstsw = new List<string>() { "030100 专利", "030200 非专利技术", "030300 商业秘密", "030400 商标", "030500 品牌", "030600 客户名单", "030700 销售渠道", "030800 市场调查成果", "030900 特许经营权", "031000 政府许可", "031100 土地使用权", "031200 商誉", "031300 著作权", "039000 其他无形资产" };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8009)
                    {
                        List<string> lstsw = new List<string>() { "040100 应收账款", "040200 应收票据", "040300 其他应收款项", "040401 股权投资（上市公司）", "040402 股权投资（非上市公司）", "040500 债权投资", "040600 衍生金融工具形成的资产", "049000 其他金融资产" };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8010)
                    {
                        List<string> lstsw = new List<string>() { "050100 信用贷款", "050200 担保贷款", "050300 票据贴现", "050400 融资租赁", "050500 应计息预付款", "050600 应计息延期收付款", "050700 集团资金池", "050900 其他融通资金" };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8011)
                    {
                        List<string> lstsw = new List<string>() { "060100 市场调查服务", "060200 营销策划服务", "060300 代理服务", "060400 设计服务", "060500 咨询服务", "060600 行政管理", "060700 技术服务", "060800 合约研发服务", "060900 维修服务", "061000 法律服务", "061100 财务管理服务", "061200 审计服务", "061300 招聘服务", "061400 培训服务", "061500 集中采购服务", "061600 建筑工程劳务", "061700 安装工程劳务", "061800 交通运输服务", "061900 物流辅助服务", "062000 体育文化服务", "062100 旅游服务", "062200 娱乐服务", "062300 网络通信服务", "062400 金融服务", "062500 保险服务", "069000 其他劳务" };
                        v = lstsw;
                    }
                    break;
                default:
                    v = null;

                    break;
            }


            return v;
        }
        /// <summary>
        ///获取对应的SheetView当前列的下拉框内容
        /// </summary>
        /// <param name="sv">SheetView</param>
        /// <param name="comLX">当前选中类型</param>
        /// <returns></returns>
        public List<string> GetComboxDM(SheetView sv, string comLX)
        {
            // Mirrors GetComboxMC entry for entry: each code here is the leading token of the
            // entry at the same index there, so index 1 of "关联关系类型" gives "02 融资关联" there and "02"
            // here.
            List<string> v = new List<string>();

            switch (comLX)
            {
               
                case "关联方类型":
                    List<string> lstGLFStr = new List<string>() { "1", "2", "3" };
                    v = lstGLFStr;
                    break;
                case "关联关系类型":
                    // The trailing comma in the initializer adds no element, so this list has
                    // seven codes like its counterpart.
                    List<string> lstGLGXStr = new List<string>() { "01", "02", "05", "08", "09", "10", "99", };
                    v = lstGLGXStr;

                    break;
                // Empty list for sheets without a matching branch and null for unknown types,
                // exactly as in GetComboxMC.
                case "关联交易内容":
                    if ((int)sv.Tag == 8005)
                    {
                        List<string> lstsw = new List<string>() { "010101", "010199", "010200", "010301", "010399", "010401", "010402", "010403", "010404", "010405", "010501", "010502", "010601", "010602", "019000", };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8006)
                    {
                        List<string> lstsw = new List<string>() { "030100", "030200", "030300", "030400", "030500", "030600", "030700", "030800", "030900", "031000", "031100", "031200", "031300", "039000", };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8007)
                    {
                        List<string> lstsw = new List<string>() { "020100", "020200", "020300", "020401", "020402", "020403", "020404", "020405", "020501", "020502", "020601", "020602", "029000", };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8008)
                    {
                        List<string> lstsw = new List<string>() { "030100", "030200", "030300", "030400", "030500", "030600", "030700", "030800", "030900", "031000", "031100", "031200", "031300", "039000", };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8009)
                    {
                        List<string> lstsw = new List<string>() { "040100", "040200", "040300", "040401", "040402", "040500", "040600", "049000", };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8010)
                    {
                        List<string> lstsw = new List<string>() { "050100", "050200", "050300", "050400", "050500", "050600", "050700", "050900", };
                        v = lstsw;
                    }
                    if ((int)sv.Tag == 8011)
                    {
                        List<string> lstsw = new List<string>() { "060100", "060200", "060300", "060400", "060500", "060600", "060700", "060800", "060900", "061000", "061100", "061200", "061300", "061400", "061500", "061600", "061700", "061800", "061900", "062000", "062100", "062200", "062300", "062400", "062500", "069000", };
                        v = lstsw;
                    }
                    break;
                default:
                    v = null;

                    break;
            }


            return v;
        }
        /// <summary>
        /// 归集
        /// </summary>
        /// <param name="XLXX_lstYaochuli"></param>
        /// <param name="inBDH"></param>
        /// <returns></returns>
        public List<OD_BB_DM_XLXX> TeShuChuli(List<OD_BB_DM_XLXX> XLXX_lstYaochuli, int inBDH)
        {
            // Narrows the options for table 40000016 to a fixed set of codes chosen from a value
            // stored in the taxpayer's table 40000003 record for the period SSSQ.
            List<OD_BB_DM_XLXX> lst = new List<OD_BB_DM_XLXX>();
            List<OD_BB_DM_XLXX> lstSet = new List<OD_BB_DM_XLXX>();
            // The input list is returned unchanged unless inBDH is 40000016, a BSY record is
            // found, the stored type value is non-empty and the input list is not null.
            lst = XLXX_lstYaochuli;
            string SDXD = SSSQ;
            if (inBDH == 40000016)
            {
                // Looks up the record by the current company's NSRSBH, table number 40000003 and
                // SSSQ.
                OD_BB_BSY BSY = BLLInstance.CreateOD_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRSBH, 40000003, SDXD);
                if (BSY != null)
                {
                    // Each sub-table is read with a filter string built from BSY.BXH.
                    List<OD_SDSAN2019_A000000_1> Lst_A000000_1 = BLLInstance.CreateOD_SDSAN2019_A000000_1().GetModelList("BXH = " + BSY.BXH);
                    List<OD_SDSAN2019_A000000_2> Lst_A000000_2 = BLLInstance.CreateOD_SDSAN2019_A000000_2().GetModelList("BXH = " + BSY.BXH);
                    List<OD_SDSAN2019_A000000_3> Lst_A000000_3 = BLLInstance.CreateOD_SDSAN2019_A000000_3().GetModelList("BXH = " + BSY.BXH);
                    List<OD_SDSAN2019_A000000_4> Lst_A000000_4 = BLLInstance.CreateOD_SDSAN2019_A000000_4().GetModelList("BXH = " + BSY.BXH);
                    // Reads the first row of the first sub-table, so at least one row must exist
                    // for the found record.
                    string strQyLx = Lst_A000000_1[0].RJJCDLQYLXMC208;
                    if (!string.IsNullOrEmpty(strQyLx))
                    {
                        if (XLXX_lstYaochuli != null)
                        {
                            // FirstOrDefault yields null for a code that is not among the incoming
                            // options.
                            OD_BB_DM_XLXX model3 = XLXX_lstYaochuli.Where(o => o.XXDM == "10301").FirstOrDefault();
                            OD_BB_DM_XLXX model4 = XLXX_lstYaochuli.Where(o => o.XXDM == "10302").FirstOrDefault();
                            OD_BB_DM_XLXX modelB2 = XLXX_lstYaochuli.Where(o => o.XXDM == "10601").FirstOrDefault();
                            OD_BB_DM_XLXX modelB3 = XLXX_lstYaochuli.Where(o => o.XXDM == "10602").FirstOrDefault();
                            OD_BB_DM_XLXX modelB4 = XLXX_lstYaochuli.Where(o => o.XXDM == "10603").FirstOrDefault();
                            OD_BB_DM_XLXX modelB5 = XLXX_lstYaochuli.Where(o => o.XXDM == "10604").FirstOrDefault();
                            OD_BB_DM_XLXX modelC1 = XLXX_lstYaochuli.Where(o => o.XXDM == "10801").FirstOrDefault();
                            OD_BB_DM_XLXX modelC2 = XLXX_lstYaochuli.Where(o => o.XXDM == "10802").FirstOrDefault();
                            OD_BB_DM_XLXX modelC3 = XLXX_lstYaochuli.Where(o => o.XXDM == "10803").FirstOrDefault();
                            OD_BB_DM_XLXX modelC4 = XLXX_lstYaochuli.Where(o => o.XXDM == "10804").FirstOrDefault();
                            // Only the first three characters decide the group, so the value needs
                            // at least three characters. Example: a value starting "140" selects
                            // 10601, 10602, 10603 and 10604.
                            string qylx = strQyLx.Substring(0, 3);
                            // The groups are checked in order and each prefix belongs to at most
                            // one, so exactly one branch or none runs.
                            if (qylx == "110" || qylx == "210" || qylx == "311" || qylx == "321" || qylx == "400" || qylx == "500" || qylx == "600")
                            {
                                lstSet.Add(modelB2);
                                lstSet.Add(modelB3);
                            }
                            else if (qylx == "120" || qylx == "130")
                            {
                                // The chosen options appear in the order they are added here, not
                                // re-sorted by code.
                                lstSet.Add(model4);
                                lstSet.Add(modelC1);
                                lstSet.Add(modelC2);
                            }
                            else if (qylx == "140")
                            {
                                lstSet.Add(modelB2);
                                lstSet.Add(modelB3);
                                lstSet.Add(modelB4);
                                lstSet.Add(modelB5);
                            }
                            else if (qylx == "150")
                            {
                                lstSet.Add(modelC1);
                                lstSet.Add(modelC2);
                                lstSet.Add(modelC3);
                                lstSet.Add(modelC4);
                            }
                            else if (qylx == "220" || qylx == "230" || qylx == "312" || qylx == "313" || qylx == "314" || qylx == "322" || qylx == "323" || qylx == "324")
                            {
                                lstSet.Add(model3);
                            }
                            // A prefix outside every group leaves lstSet empty, so the returned
                            // list, and then the grid, has no options.
                            lst = lstSet;
                        }
                    }

                }
            }
            return lst;
        }

        #endregion
    }
}
