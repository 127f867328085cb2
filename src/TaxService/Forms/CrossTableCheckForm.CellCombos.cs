/*
 * Fills and checks a declaration spreadsheet in a Windows form. It puts combo-box editors on cells
 * (the quarter's months, day or night periods, coefficient lists) and copies values from XML
 * base-data files in the application folder into cells and new detail rows. The rows that Get_fb4
 * appends through Get_fb4_1 take their month numbers from the shared field quarterOffset, which
 * SetPeriodCombo sets from periodEnd, so that call has to come first for the months to be right.
 * Get_Cw keeps the dialog's result in CpwRecords. Get_fb3 drives Get_fb3_1 to build the
 * codelst_zspm and codelst_zszm lists, and ValidateDuplicateRows checks the finished rows for
 * repeats.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 环境保护税申报表
    /// </summary>
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        #region 根据申报明细填写税源企业申报表电子报表
        /// <summary>
        /// 双击单元格建立申报表单元格下拉列表
        /// </summary>
        /// <param name="row">单元格行号</param>
        public void SetPeriodCombo(int row)
        {
            // Puts a combo-box editor on column 0 of the given row, listing the three month
            // numbers of the quarter that periodEnd closes.
            string ls_q = "";
            string ls_z = "";
            int j = 0;
            int m = 0;

            string[] ls_sybh = new string[3];//税源编号
            string[] ls_sybh_c = new string[3];//税源编号
            string[] ls_sybh_p = new string[3];//税源编号
            ComboBoxCellType com = new ComboBoxCellType();

            #region 得到月份
            // Characters 4–5 of periodEnd are read as the month, so periodEnd must start with a
            // yyyyMM-style prefix. A month other than 03, 06, 09 or 12 matches no branch and
            // leaves quarterOffset unchanged.
            if (periodEnd.Substring(4, 2) == "03")
            {
                quarterOffset = 0;
            }
            else if (periodEnd.Substring(4, 2) == "06")
            {
                quarterOffset = 3;
            }
            else if (periodEnd.Substring(4, 2) == "09")
            {
                quarterOffset = 6;
            }
            else if (periodEnd.Substring(4, 2) == "12")
            {
                quarterOffset = 9;
            }
            #endregion
            //生成月份下拉列表
            #region
            for (int i = 0; i < 3; i++)
            {
                // Example: periodEnd "202406" gives "06" and quarterOffset 3, so the items are
                // "4", "5" and "6", with no zero padding.
                ls_sybh[i] = (quarterOffset + i + 1).ToString();
                ls_sybh_c[i] = (quarterOffset + i + 1).ToString();
                ls_sybh_p[i] = (quarterOffset + i + 1).ToString();
                j = j + 1;
                // The loop only reads the shared field quarterOffset, so after the call it still
                // holds the months before the quarter for other code that reads it.
                // The combo keeps a reference to the arrays, so each pass re-assigns the same
                // arrays. After the loop they hold all three months.
                com.ItemData = ls_sybh;
                com.Items = ls_sybh_c;
                // EditorValue.ItemData makes the cell's value come from the ItemData array.
                // ItemData and Items hold the same strings here, so the stored value equals the
                // displayed text.
                com.EditorValue = EditorValue.ItemData;

            }
            #endregion

            // The Tag is unboxed as int, so a sheet whose Tag is not a boxed int throws here. Both
            // branches set the same cell type and handler. A new combo is created on each call, so
            // each editor gets the handler once.
            if ((int)fpSpread1.ActiveSheet.Tag == 10121001 || (int)fpSpread1.ActiveSheet.Tag == 10121002)
            {
                fpSpread1.ActiveSheet.Cells[row, 0].CellType = com;
                com.EditorValueChanged += new EventHandler(com_EditorValueChanged);
            }
            else
            {
                fpSpread1.ActiveSheet.Cells[row, 0].CellType = com;
                com.EditorValueChanged += new EventHandler(com_EditorValueChanged);
            }
        }
        /// <summary>
        /// 双击单元格建立申报表单元格下拉列表
        /// </summary>
        /// <param name="row">单元格行号</param>
        /// <param name="ls_bzzzj">昼间税额</param>
        /// <param name="ls_bzzyj">夜间税额</param>
        public void SetDaytimeNighttimeCombo(int row, string ls_bzzzj, string ls_bzzyj)
        {
            // Offers one item for each amount that is above zero after GetDecimalFromCellText. For
            // example "65" and "55" give the daytime item followed by the night item, while "65"
            // and "0" give only the daytime item.
            int ls_num = 0;
            int xh = 0;
            string ls_bz = "";
            string ls_by = "";
            ComboBoxCellType com = new ComboBoxCellType();
            if (ClassLib.TS_DataConvert.GetDecimalFromCellText(ls_bzzzj) > 0 && ClassLib.TS_DataConvert.GetDecimalFromCellText(ls_bzzyj) > 0)
            {
                // FillStandardRate compares against these exact label strings, so any change to
                // them must be made in both places.
                ls_bz = "昼间（6时-22时）";
                ls_by = "夜间（22时-次日6时）";
                ls_num = 2;
            }
            else if (ClassLib.TS_DataConvert.GetDecimalFromCellText(ls_bzzzj) > 0 && ClassLib.TS_DataConvert.GetDecimalFromCellText(ls_bzzyj) <= 0)
            {
                ls_bz = "昼间（6时-22时）";
                ls_num = 1;
            }
            else if (ClassLib.TS_DataConvert.GetDecimalFromCellText(ls_bzzzj) <= 0 && ClassLib.TS_DataConvert.GetDecimalFromCellText(ls_bzzyj) > 0)
            {
                ls_bz = "夜间（22时-次日6时）";
                ls_num = 1;
            }

            // The arrays are sized to exactly ls_num. When neither amount is above zero, no branch
            // above runs and ls_num stays 0, so the loop never assigns items to the combo.
            string[] bz = new string[ls_num];
            string[] bz_c = new string[ls_num];
            string[] bz_p = new string[ls_num];
            for (int i = 0; i < ls_num; i++)
            {
                // With one item, slot 0 takes whichever label was chosen. With two items, slot 0
                // is daytime and slot 1 is night.
                if (ls_num == 1)
                {
                    bz[i] = ls_bz;
                    bz_c[i] = ls_bz;
                    bz_p[i] = ls_bz;
                }
                else if (ls_num == 2)
                {
                    if (i == 0)
                    {
                        bz[i] = ls_bz;
                        bz_c[i] = ls_bz;
                        bz_p[i] = ls_bz;
                    }
                    else
                    {
                        bz[i] = ls_by;
                        bz_c[i] = ls_by;
                        bz_p[i] = ls_by;
                    }
                }
                com.ItemData = bz;
                com.Items = bz_c;
                com.EditorValue = EditorValue.ItemData;

            }

            // The editor is attached only when the active sheet's Tag is 10121004. On any other
            // sheet the combo built above goes unused.
            if ((int)fpSpread1.ActiveSheet.Tag == 10121004)
            {
                fpSpread1.ActiveSheet.Cells[row, 3].CellType = com;
            }
        }
        /// <summary>
        /// 单元格下拉列表选中值改变时发生.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void com_EditorValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 根据征收品目取产污系数、排污系数
        /// </summary>
        /// <param name="ls_zspm">征收品目</param>
        /// <param name="row">单元格行号</param>
        public void LoadCwComboCells(string ls_zspm, int row)
        {
            // Offers the cwxs and pwxs values of every fb_5 entry whose zspmDm equals ls_zspm as
            // drop-down choices in columns 10 and 11 of the row. If the data file is absent, it
            // returns without touching the sheet.
            string ls_sybh = "";
            string ls_bz = "";
            int j = 0;
            int m = 0;
            int cw = 0;
            int pw = 0;
            ComboBoxCellType com1 = new ComboBoxCellType();
            ComboBoxCellType com2 = new ComboBoxCellType();
            ComboBoxCellType com3 = new ComboBoxCellType();
            //判断是否采集基础数据
            string fullFileName = Path.Combine(Application.StartupPath + "\\fb_5.xml");
            if (File.Exists(fullFileName))
            {
            }
            else
            {
                return;
            }

            #region 读取排污系数基础数据
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            List<string> l1 = new List<string>();

            // The check above and this load spell the extension in different case. They find the
            // same file because Windows file names are case-insensitive.
            xmlDoc.Load(Path.Combine(Application.StartupPath, "fb_5.XML"));
            //获取根节点
            XmlElement xmlRoot = xmlDoc.DocumentElement;

            // GetElementsByTagName searches all descendants, so entries at any depth are found.
            // The per-entry lookups below likewise search the whole subtree of each entry.
            XmlNodeList xmlNodePc = xmlRoot.GetElementsByTagName("PwxsjcxxcjGridlb");
            // The first pass only counts matches so the arrays can be sized exactly. cw and pw are
            // incremented together, so they end up equal.
            foreach (XmlNode xmlNode in xmlNodePc)
            {
                XmlNodeList zspmDm = ((XmlElement)xmlNode).GetElementsByTagName("zspmDm");
                XmlNodeList cwxs = ((XmlElement)xmlNode).GetElementsByTagName("cwxs");
                XmlNodeList pwxs = ((XmlElement)xmlNode).GetElementsByTagName("pwxs");
                // Entries with no zspmDm tag or several of them are skipped in both passes, which
                // keeps the counting and filling passes in step.
                if (zspmDm.Count == 1)
                {

                    if (ls_zspm == zspmDm[0].InnerText)
                    {
                        cw = cw + 1;
                        pw = pw + 1;
                    }
                }
            }

            string[] sybh = new string[cw];
            string[] sybh_c = new string[cw];
            string[] sybh_p = new string[cw];

            string[] sybh1 = new string[pw];
            string[] sybh1_c = new string[pw];
            string[] sybh1_p = new string[pw];
            string[] sybh1_cwxs = new string[pw];
            string[] sybh1_cwxs_c = new string[pw];

            foreach (XmlNode xmlNode in xmlNodePc)
            {
                XmlNodeList zspmDm = ((XmlElement)xmlNode).GetElementsByTagName("zspmDm");
                XmlNodeList cwxs = ((XmlElement)xmlNode).GetElementsByTagName("cwxs");
                XmlNodeList pwxs = ((XmlElement)xmlNode).GetElementsByTagName("pwxs");
                XmlNodeList wrwdwDm = ((XmlElement)xmlNode).GetElementsByTagName("wrwdwDm");
                if (zspmDm.Count == 1)
                {

                    if (ls_zspm == zspmDm[0].InnerText)
                    {
                        // Each match fills the next slot, so the lists hold every matching
                        // coefficient in base-data order.
                        sybh[j] = TS_DataConvert.GetDecimalFromCellText(cwxs[0].InnerText).ToString();
                        sybh_c[j] = TS_DataConvert.GetDecimalFromCellText(cwxs[0].InnerText).ToString();
                        sybh_p[j] = TS_DataConvert.GetDecimalFromCellText(cwxs[0].InnerText).ToString();

                        // Each value goes through GetDecimalFromCellText and back to a string, so
                        // the list shows the converted number rather than the raw XML text.
                        sybh1[j] = TS_DataConvert.GetDecimalFromCellText(pwxs[0].InnerText).ToString();
                        sybh1_c[j] = TS_DataConvert.GetDecimalFromCellText(pwxs[0].InnerText).ToString();
                        sybh1_p[j] = TS_DataConvert.GetDecimalFromCellText(pwxs[0].InnerText).ToString();
                        j = j + 1;



                        // The same array references are reassigned on every match. If nothing
                        // matches, these lines never run, and the cells below get combos with no
                        // items assigned.
                        com1.ItemData = sybh;
                        com1.Items = sybh_c;
                        com1.EditorValue = EditorValue.ItemData;

                        com2.ItemData = sybh1;
                        com2.Items = sybh1_c;
                        com2.EditorValue = EditorValue.ItemData;

                        com3.ItemData = sybh1_cwxs;
                        com3.Items = sybh1_cwxs_c;
                        com3.EditorValue = EditorValue.ItemData;

                    }
                }
            }
            #endregion






            // Column 10 gets the cwxs list and column 11 gets the pwxs list. Both editors replace
            // whatever cell type those cells had.
            fpSpread1.ActiveSheet.Cells[row, 10].CellType = com1;
            fpSpread1.ActiveSheet.Cells[row, 11].CellType = com2;

        }
        /// <summary>
        /// 根据征收品目选择产污系数、排污系数
        /// </summary>
        /// <param name="ls_zspm">征收品目</param>
        /// <param name="row">单元格行号</param>
        /// <param name="col">单元格列号</param>
        public void Get_Cw(string ls_zspm,int row,int col)
        {
            // Shows every fb_5 entry for ls_zspm in a dialog. It then copies cwxs (when col is 10)
            // or pwxs (when col is 11) from the returned list into the row, puts the unit in
            // column 12, and locks columns 10–12 once a value is filled. For any other col, only
            // column 12 is written.
            string ls_sybh = "";
            string ls_bz = "";
            int j = 0;
            int m = 0;
            int cw = 0;
            int pw = 0;
            string fullFileName = "";
            //判断是否采集基础数据
            fullFileName = Path.Combine(Application.StartupPath + "\\fb_5.xml");
            List<Pelbevio.eTax.TaxService.Model.TS_HBS_10121001_cpw> sqlst = new List<Pelbevio.eTax.TaxService.Model.TS_HBS_10121001_cpw>();
            if (File.Exists(fullFileName))
            {
            }
            else
            {
                // Without the data file, columns 10–12 are unlocked so the user can type the
                // values directly.
                fpSpread1.ActiveSheet.Cells[row, 10].Locked = false;
                fpSpread1.ActiveSheet.Cells[row, 11].Locked = false;
                fpSpread1.ActiveSheet.Cells[row, 12].Locked = false;
                return;
            }

            #region 读取排污系数基础数据
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            List<string> l1 = new List<string>();

            xmlDoc.Load(Path.Combine(Application.StartupPath, "fb_5.XML"));
            //获取根节点
            XmlElement xmlRoot = xmlDoc.DocumentElement;

            XmlNodeList xmlNodePc = xmlRoot.GetElementsByTagName("PwxsjcxxcjGridlb");

            // A single pass is enough here because the List grows as matches are added, unlike the
            // pre-sized arrays in LoadCwComboCells.
            foreach (XmlNode xmlNode in xmlNodePc)
            {
                XmlNodeList zspmDm = ((XmlElement)xmlNode).GetElementsByTagName("zspmDm");
                XmlNodeList cwxs = ((XmlElement)xmlNode).GetElementsByTagName("cwxs");
                XmlNodeList pwxs = ((XmlElement)xmlNode).GetElementsByTagName("pwxs");
                XmlNodeList wrwdwDm = ((XmlElement)xmlNode).GetElementsByTagName("wrwdwDm");
                XmlNodeList cpmc = ((XmlElement)xmlNode).GetElementsByTagName("cpmc1");
                XmlNodeList ylmc = ((XmlElement)xmlNode).GetElementsByTagName("ylmc1");
                XmlNodeList gymc = ((XmlElement)xmlNode).GetElementsByTagName("gymc");
                XmlNodeList jsmc1 = ((XmlElement)xmlNode).GetElementsByTagName("mdzljsmc");
                string ls_jsmc="";

                if (zspmDm.Count == 1)
                {
                    if (ls_zspm == zspmDm[0].InnerText)
                    {
                        // A missing mdzljsmc tag makes the XmlNodeList indexer return null, so
                        // reading InnerText throws and the catch turns it into an empty string.
                        // The other tags are read without a guard, so every matching entry must
                        // have them.
                        try
                        {
                            ls_jsmc = jsmc1[0].InnerText;
                        }
                        catch
                        {
                            ls_jsmc = "";
                        }
                        Pelbevio.eTax.TaxService.Model.TS_HBS_10121001_cpw sq = new Pelbevio.eTax.TaxService.Model.TS_HBS_10121001_cpw();
                        sq = new Pelbevio.eTax.TaxService.Model.TS_HBS_10121001_cpw { cpmc = cpmc[0].InnerText, ylmc = ylmc[0].InnerText, gymc = gymc[0].InnerText, jsmc=ls_jsmc, cwxs = cwxs[0].InnerText, pwxs = pwxs[0].InnerText, dw = wrwdwDm[0].InnerText };
                        sqlst.Add(sq);

                    }
                }
            }

            // The dialog receives the full list of matches. Only an OK result changes any cell.
            frmTS_HBS_ComLst_cpw frm = new frmTS_HBS_ComLst_cpw();
            frm.lst_sq = sqlst;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // CpwRecords, a form field, takes the list the dialog returns, and only its first
                // entry is used below. The dialog must therefore return at least one entry.
                CpwRecords = frm.lst_sq;
                if (CpwRecords[0].cwxs.ToString() != "" || CpwRecords[0].pwxs.ToString() != "")
                {
                    // Column 10 receives cwxs and column 11 is cleared; col 11 does the reverse,
                    // so a row keeps only one of the two coefficients. Locking follows only a
                    // non-empty copied value. For example, choosing an entry with cwxs "" and pwxs
                    // "0.3" from column 10 leaves column 10 empty and the cells unlocked.
                    if (col == 10)
                    {
                        fpSpread1.ActiveSheet.Cells[row, 10].Text = CpwRecords[0].cwxs.ToString();
                        fpSpread1.ActiveSheet.Cells[row, 11].Text = "";
                        if (CpwRecords[0].cwxs.ToString() != "")
                        {
                            fpSpread1.ActiveSheet.Cells[row, 10].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 11].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 12].Locked = true;
                        }
                    }
                    if (col == 11)
                    {
                        fpSpread1.ActiveSheet.Cells[row, 11].Text = CpwRecords[0].pwxs.ToString();
                        fpSpread1.ActiveSheet.Cells[row, 10].Text = "";
                        if (CpwRecords[0].pwxs.ToString() != "")
                        {
                            fpSpread1.ActiveSheet.Cells[row, 10].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 11].Locked = true;
                            fpSpread1.ActiveSheet.Cells[row, 12].Locked = true;
                        }
                    }

                    // Column 12 displays the unit text from TS_DM_JLDW, while its Value receives
                    // the raw wrwdwDm code.
                    fpSpread1.ActiveSheet.Cells[row, 12].Text = ClassLib.TS_BB_CodeToText.TS_DM_JLDW(CpwRecords[0].dw.ToString());
                    fpSpread1.ActiveSheet.Cells[row, 12].Value = CpwRecords[0].dw.ToString();
                }
            }
            else
            {
                // Cancelling the dialog unlocks columns 10–12 so the values can be typed by hand.
                fpSpread1.ActiveSheet.Cells[row, 10].Locked = false;
                fpSpread1.ActiveSheet.Cells[row, 11].Locked = false;
                fpSpread1.ActiveSheet.Cells[row, 12].Locked = false;

            }




            #endregion
        }
        /// <summary>
        /// 根据税源编号和征收时段填写标准值
        /// </summary>
        /// <param name="ls_sybh">税源编号</param>
        /// <param name="ls_zssd">征收时段</param>
        /// <param name="row">单元格行号</param>
        public void FillStandardRate(string ls_sybh,string ls_zssd,int row)
        {

            #region
            // Writes into column 5 the bzzzj or bzzyj value of the fb_3 entry whose hgbhssybh
            // equals ls_sybh. ls_zssd must equal one of the two exact labels used by
            // SetDaytimeNighttimeCombo; any other text writes nothing. If several entries match,
            // the last one's value stays in the cell. A missing file makes Load throw, since there
            // is no existence check here.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            List<string> l1 = new List<string>();

            xmlDoc.Load(Path.Combine(Application.StartupPath, "fb_3.XML"));
            //获取根节点
            XmlElement xmlRoot = xmlDoc.DocumentElement;

            XmlNodeList xmlNodePc = xmlRoot.GetElementsByTagName("ZsjcxxcjGridlb");

            foreach (XmlNode xmlNode in xmlNodePc)
            {
                XmlNodeList hgbhssybh1 = ((XmlElement)xmlNode).GetElementsByTagName("hgbhssybh");
                XmlNodeList bzzzj = ((XmlElement)xmlNode).GetElementsByTagName("bzzzj");
                XmlNodeList bzzyj = ((XmlElement)xmlNode).GetElementsByTagName("bzzyj");
                if (hgbhssybh1.Count == 1)
                {
                    // Only entries with exactly one hgbhssybh tag are compared. The matching entry
                    // must also contain bzzzj and bzzyj tags, because their first nodes are read
                    // directly.
                    if (ls_sybh == hgbhssybh1[0].InnerText)
                    {
                        if (ls_zssd == "昼间（6时-22时）")
                        {
                            fpSpread1.ActiveSheet.Cells[row, 5].Text = bzzzj[0].InnerText;

                        }
                        if (ls_zssd == "夜间（22时-次日6时）")
                        {
                            fpSpread1.ActiveSheet.Cells[row, 5].Text = bzzyj[0].InnerText;
                        }

                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 根据征收品目和系数取计量单位
        /// </summary>
        /// <param name="bs">系数类别（cw：产污，pw：排污）</param>
        /// <param name="ls_zspm">征收品目</param>
        /// <param name="ls_zszm">征收子目</param>
        /// <param name="xs">系数</param>
        /// <param name="row">单元格行号</param>
        public void Get_Cpw_Dw(string bs, string ls_zspm, string ls_zszm, string xs, int row)
        {

            #region
            // Finds the fb_5 entries whose zspmDm equals ls_zspm and whose cwxs (bs "cw") or pwxs
            // (bs "pw") equals xs. It puts the unit code in column 12's Tag and the unit text in
            // its Text. Nothing is written unless the active sheet's Tag is 10121002, or if bs is
            // neither value.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            List<string> l1 = new List<string>();

            xmlDoc.Load(Path.Combine(Application.StartupPath, "fb_5.XML"));
            //获取根节点
            XmlElement xmlRoot = xmlDoc.DocumentElement;

            XmlNodeList xmlNodePc = xmlRoot.GetElementsByTagName("PwxsjcxxcjGridlb");

            foreach (XmlNode xmlNode in xmlNodePc)
            {
                XmlNodeList zspmDm = ((XmlElement)xmlNode).GetElementsByTagName("zspmDm");
                XmlNodeList zszmDm = ((XmlElement)xmlNode).GetElementsByTagName("zszmDm");
                XmlNodeList cwxs1 = ((XmlElement)xmlNode).GetElementsByTagName("cwxs");
                XmlNodeList pwxs1 = ((XmlElement)xmlNode).GetElementsByTagName("pwxs");
                XmlNodeList wrwdwDm = ((XmlElement)xmlNode).GetElementsByTagName("wrwdwDm");
                if (zspmDm.Count == 1)
                {
                    if ((int)fpSpread1.ActiveSheet.Tag == 10121002)
                    {
                        if (bs == "cw")
                        {
                            // Both sides pass through GetDecimalFromCellText, so the coefficient
                            // match is numeric rather than textual. When several entries match,
                            // the last one decides the unit.
                            if (ls_zspm == zspmDm[0].InnerText && TS_DataConvert.GetDecimalFromCellText(xs) == TS_DataConvert.GetDecimalFromCellText(cwxs1[0].InnerText))
                            {
                                // The code is stored in Tag here, whereas Get_Cw stores it in the
                                // cell's Value. Code that reads the unit back must look where the
                                // filling method put it.
                                fpSpread1.ActiveSheet.Cells[row, 12].Tag = wrwdwDm[0].InnerText;
                                fpSpread1.ActiveSheet.Cells[row, 12].Text = ClassLib.TS_BB_CodeToText.TS_DM_JLDW(wrwdwDm[0].InnerText);
                            }

                        }
                        if (bs == "pw")
                        {
                            if (ls_zspm == zspmDm[0].InnerText && TS_DataConvert.GetDecimalFromCellText(xs) == TS_DataConvert.GetDecimalFromCellText(pwxs1[0].InnerText))
                            {
                                fpSpread1.ActiveSheet.Cells[row, 12].Text = ClassLib.TS_BB_CodeToText.TS_DM_JLDW(wrwdwDm[0].InnerText);
                                fpSpread1.ActiveSheet.Cells[row, 12].Tag = wrwdwDm[0].InnerText;
                            }

                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 读取噪声税源信息
        /// </summary>
        public void Get_fb4(string ls_zspm, int row)
        {
            // Goes through the fb_0 source entries whose zywrwlbDm is "N". For each one still
            // valid in the declaration period, it passes the syuuid and the validity dates to
            // Get_fb4_1, which appends that source's detail rows.
            string syxxyxqqdq = "";
            string syxxyxqzdq = "";
            #region 读取噪声税源信息
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            List<string> l1 = new List<string>();
            xmlDoc.Load(Path.Combine(Application.StartupPath, "fb_0.XML"));
            //获取根节点
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            XmlNodeList xmlNodePc = xmlRoot.GetElementsByTagName("HjbhsSyxxGridlb");
            foreach (XmlNode xmlNode in xmlNodePc)
            {
                XmlNodeList syuuid1 = ((XmlElement)xmlNode).GetElementsByTagName("syuuid");
                XmlNodeList zywrwlbDm = ((XmlElement)xmlNode).GetElementsByTagName("zywrwlbDm");
                XmlNodeList syyxqq = ((XmlElement)xmlNode).GetElementsByTagName("syyxqq");
                XmlNodeList syyxqz = ((XmlElement)xmlNode).GetElementsByTagName("syyxqz");
                // Only entries with exactly one syuuid tag are used. Their zywrwlbDm, syyxqq and
                // syyxqz tags are read directly, so they must be present.
                if (syuuid1.Count == 1)
                {
                    if (zywrwlbDm[0].InnerText == "N")
                    {
                        // Characters 0–3, 5–6 and 8–9 are joined, turning "2024-03-15" into
                        // "20240315". Each date text therefore needs at least ten characters in
                        // that layout, or Substring throws.
                        syxxyxqqdq = syyxqq[0].InnerText.Substring(0, 4) + syyxqq[0].InnerText.Substring(5, 2) + syyxqq[0].InnerText.Substring(8, 2);
                        syxxyxqzdq = syyxqz[0].InnerText.Substring(0, 4) + syyxqz[0].InnerText.Substring(5, 2) + syyxqz[0].InnerText.Substring(8, 2);

                        // Only year and month are compared. An end date of "20231231" gives
                        // 202312, which is below 202401 from a periodStart of "202401…", so that
                        // source is skipped. A source ending within the period's first month is
                        // kept, and sources that start after the period are not filtered here.
                        if (Convert.ToInt32(syxxyxqzdq.Substring(0, 6)) < Convert.ToInt32(periodStart.Substring(0, 6)))
                        {
                            continue;
                        }
                        Get_fb4_1(syuuid1[0].InnerText, syxxyxqqdq, syxxyxqzdq);
                    }

                }
            }
            #endregion
        }
        /// <summary>
        /// 根据噪声税源填写申报明细
        /// </summary>
        public void Get_fb4_1(string ls_sybh, string yxqq, string yxqz)
        {
            // Appends the detail rows for one source. For each month of the quarter it writes one
            // row, or two rows when both bzzzj and bzzyj are positive, and skips months for which
            // Pd_sysq returns "0". Each row gets the month in column 0, hgbhssybh in column 1,
            // pfkmc in column 2, the period label in column 3 and the amount in column 5.
            int kcs = 0;
            string ls_bz = "";
            DateTime dt_sq_q = DateTime.Now;
            DateTime dt_sq_z = DateTime.Now;
            int li_sq_q = 0;
            int li_sq_z = 0;
            string ls_q = "";
            string ls_z = "";
            string sq_ksq = yxqq;
            string sq_jsq = yxqz;
            List<string> l1 = new List<string>();
            int idx = 0;//行号
            int hs = 6;
            int zbz = 0;
            int yhs = 0;//已有明细行数
            int bz = 0;
            string bzxz = "";
            string ybzxz = "";
            string yxzbh = "";
            string sy = "";
            string skks = "";
            string skjs = "";
            string bzzsje = "";
            string ybzsje = "";

            #region 读取噪声标准值信息
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            List<string> l2 = new List<string>();
            xmlDoc.Load(Path.Combine(Application.StartupPath, "fb_4.XML"));
            //获取根节点
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            XmlNodeList xmlNodePc = xmlRoot.GetElementsByTagName("ZsjcxxcjGridlb");
            foreach (XmlNode xmlNode in xmlNodePc)
            {
                XmlNodeList syuuid1 = ((XmlElement)xmlNode).GetElementsByTagName("syuuid");
                XmlNodeList bzzzj = ((XmlElement)xmlNode).GetElementsByTagName("bzzzj");
                XmlNodeList bzzyj = ((XmlElement)xmlNode).GetElementsByTagName("bzzyj");
                XmlNodeList pfkmc = ((XmlElement)xmlNode).GetElementsByTagName("pfkmc");
                XmlNodeList hgbhssybh = ((XmlElement)xmlNode).GetElementsByTagName("hgbhssybh");
                // Every ZsjcxxcjGridlb entry is expected to have a syuuid tag, because its first
                // node is read without a count check.
                if (syuuid1[0].InnerText == ls_sybh)
                {
                    sy = hgbhssybh[0].InnerText;//税源
                    #region 转行次数
                    // kcs is the number of months walked; starting from quarterOffset + 1, it
                    // covers the whole quarter.
                    kcs = 3;
                    try
                    {
                        // A missing bzzzj or bzzyj tag makes the indexer return null and InnerText
                        // throw, and the catch turns that into an empty amount.
                        bzzsje = bzzzj[0].InnerText;
                    }
                    catch
                    {
                        bzzsje = "";
                    }
                    try
                    {
                        ybzsje = bzzyj[0].InnerText;
                    }
                    catch
                    {
                        ybzsje = "";
                    }
                    // bz is the last value of mm, so the inner loop runs bz + 1 times: twice per
                    // month when both amounts are positive and once otherwise. If neither amount
                    // is positive, no branch runs, and the labels, amounts and mode keep their
                    // earlier values (empty for the first matching entry).
                    if (TS_DataConvert.GetDecimalFromCellText(bzzsje) > 0 && TS_DataConvert.GetDecimalFromCellText(ybzsje) > 0)
                    {
                        bzxz = "昼间";
                        ybzxz = "夜间";
                        ls_bz = "1";
                        bz = 1;
                        skks = bzzsje;
                        skjs = ybzsje;
                    }
                    else if (TS_DataConvert.GetDecimalFromCellText(bzzsje) > 0 && TS_DataConvert.GetDecimalFromCellText(ybzsje) <= 0)
                    {
                        bzxz = "昼间";
                        ls_bz = "0";
                        bz = 0;
                        skks = bzzsje;
                    }
                    else if (TS_DataConvert.GetDecimalFromCellText(bzzsje) <= 0 && TS_DataConvert.GetDecimalFromCellText(ybzsje) > 0)
                    {
                        bzxz = "夜间";
                        ls_bz = "0";
                        bz = 0;
                        skks = ybzsje;
                    }
                    #endregion
                    #region 计算税额
                    // yhs counts the rows after the first seven, and each row is written at idx +
                    // 6. With RowCount 7, yhs and idx are 0 and the first row goes to row 6
                    // without calling Add_line_10121001. With RowCount 9, yhs is 2 and idx is 3,
                    // so Add_line_10121001 is called and the row goes to row 9.
                    yhs = (int)fpSpread1.ActiveSheet.RowCount - 7;
                    if (yhs > 0)
                    {
                        idx = yhs + 1;
                    }
                    else
                    {
                        idx = yhs;
                    }
                    for (int rc = 0; rc < kcs; rc++)
                    {
                        for (int mm = 0; mm <= bz; mm++)
                        {
                            if (ls_bz == "1")
                            {
                                // This relies on quarterOffset being the months before the
                                // quarter.
                                ls_q = (rc + quarterOffset + 1).ToString();
                                // This check passes the month unpadded (for example "4"), while
                                // the later calls pad it to two digits ("04"). A "0" result breaks
                                // out of the inner loop before idx advances, so no line is added
                                // and the month's other row is not written either.
                                if (Pd_sysq(yxqq, yxqz, ls_q) == "0")
                                {
                                    break;
                                }
                                if (idx > 0)
                                {
                                    Add_line_10121001();
                                }

                                // When both amounts are positive, zbz starts at 0 and bz is 1. The
                                // first pass therefore takes the else branch and writes the night
                                // row, and the second pass writes the daytime row. With
                                // quarterOffset 3 and rc 0, that gives month 4 night followed by
                                // month 4 day.
                                if (zbz == bz)
                                {
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 0].Text = (rc + quarterOffset + 1).ToString();
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 1].Text = sy;
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 2].Text = pfkmc[0].InnerText;
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 3].Text = bzxz;
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 5].Text = skks;
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 7].Tag = "";
                                    zbz++;
                                }
                                else
                                {
                                    ls_q = (rc + quarterOffset + 1).ToString();
                                    if (ls_q.Length == 1)
                                    {
                                        ls_q = "0" + ls_q;
                                    }
                                    if (Pd_sysq(yxqq, yxqz, ls_q) == "0")
                                    {
                                        break;
                                    }

                                    fpSpread1.ActiveSheet.Cells[idx + 6, 0].Text = (rc + quarterOffset + 1).ToString();
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 1].Text = sy;
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 2].Text = pfkmc[0].InnerText;
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 3].Text = ybzxz;
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 5].Text = skjs;
                                    fpSpread1.ActiveSheet.Cells[idx + 6, 7].Tag = "";
                                    zbz++;
                                }
                            }
                            else
                            {
                                ls_q = (rc + quarterOffset + 1).ToString();
                                if (ls_q.Length == 1)
                                {
                                    ls_q = "0" + ls_q;
                                }
                                if (Pd_sysq(yxqq, yxqz, ls_q) == "0")
                                {
                                    // In the single-row mode the inner loop runs only once, so
                                    // continue ends that month just as break would.
                                    continue;
                                }
                                if (idx > 0)
                                {
                                    Add_line_10121001();
                                }
                                fpSpread1.ActiveSheet.Cells[idx + 6, 0].Text = (rc + quarterOffset + 1).ToString();
                                fpSpread1.ActiveSheet.Cells[idx + 6, 1].Text = sy;
                                fpSpread1.ActiveSheet.Cells[idx + 6, 2].Text = pfkmc[0].InnerText;
                                fpSpread1.ActiveSheet.Cells[idx + 6, 3].Text = bzxz;
                                fpSpread1.ActiveSheet.Cells[idx + 6, 5].Text = skks;
                                fpSpread1.ActiveSheet.Cells[idx + 6, 7].Tag = "";
                            }
                            // idx advances only after a row has been written, so a skipped month
                            // leaves no gap.
                            idx = idx + 1;
                        }
                        // Resetting zbz makes each month start again with the else branch.
                        zbz = 0;
                    }
                    hs = 0;
                    #endregion
                }
            }
            #endregion
        }
        /// <summary>
        /// 读取划统表税源识别信息
        /// </summary>
        public void Get_fb3()
        {
            // Calls Get_fb3_1 for each fb_0 DJHbsjcxxcjbVO entry whose zywrwlbsDm contains "S",
            // passing its hbsjcxxuuid. The order of these calls matters, because Get_fb3_1
            // replaces codelst_zszm on each call while codelst_zspm keeps growing.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            List<string> l1 = new List<string>();
            xmlDoc.Load(Path.Combine(Application.StartupPath, "fb_0.XML"));
            //获取根节点
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            XmlNodeList xmlNodePc = xmlRoot.GetElementsByTagName("DJHbsjcxxcjbVO");
            foreach (XmlNode xmlNode in xmlNodePc)
            {
                XmlNodeList hbsjcxxuuid1 = ((XmlElement)xmlNode).GetElementsByTagName("hbsjcxxuuid");
                XmlNodeList zywrwlbDm = ((XmlElement)xmlNode).GetElementsByTagName("zywrwlbsDm");
                // IndexOf is a substring test, so a value with "S" anywhere qualifies. An entry
                // without zywrwlbsDm makes the indexer return null and InnerText throw.
                if (zywrwlbDm[0].InnerText.IndexOf("S") >= 0)
                {
                    Get_fb3_1(hbsjcxxuuid1[0].InnerText);
                }
            }
        }
        /// <summary>
        /// 读取划统表税源识别信息
        /// </summary>
        public void Get_fb3_1(string ls_sybh)
        {
            // Gathers the distinct zspmDm codes of the records tied to ls_sybh into codelst_zspm.
            // For code 101213003 it also stores "zspm:zszm" strings in codelst_zszm. It reads the
            // DJJshwtwdwclqkGridlb and DJGtfwcsqkGridlb lists of fb_4.
            string zspm = "";

            string ls_zszm = "";
            string ls_bz = "1";
            string ls_bz1 = "1";

            #region 读取划统表税源识别信息
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            List<string> l1 = new List<string>();

            xmlDoc.Load(Path.Combine(Application.StartupPath, "fb_4.XML"));
            //获取根节点
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            XmlNodeList xmlNodePc = xmlRoot.GetElementsByTagName("DJJshwtwdwclqkGridlb");
            XmlNodeList xmlNodePc1 = xmlRoot.GetElementsByTagName("DJHgczssGridlb");
            XmlNodeList xmlNodePc2 = xmlRoot.GetElementsByTagName("DJHgcccsssGridlb");
            XmlNodeList xmlNodePc3 = xmlRoot.GetElementsByTagName("DJGtfwcsqkGridlb");
            // codelst_zszm is recreated on every call, so after Get_fb3 it holds only the pairs
            // from the last source processed. codelst_zspm is not created here and must already
            // exist.
            codelst_zszm = new List<string>();
            foreach (XmlNode xmlNode in xmlNodePc)
            {
                XmlNodeList hbsjcxxuuid1 = ((XmlElement)xmlNode).GetElementsByTagName("hbsjcxxuuid");
                XmlNodeList zspmDm1 = ((XmlElement)xmlNode).GetElementsByTagName("zspmDm");
                XmlNodeList zszmDm1 = ((XmlElement)xmlNode).GetElementsByTagName("zszmDm");
                if (hbsjcxxuuid1[0].InnerText == ls_sybh)
                {

                    zspm = zspmDm1[0].InnerText;
                    // A missing zszmDm tag makes the indexer return null and InnerText throw, and
                    // the catch records the subitem as an empty string.
                    try
                    {
                        ls_zszm = zszmDm1[0].InnerText;

                    }
                    catch
                    {
                        ls_zszm = "";

                    }
                    if (zspm == "101213003")
                    {
                        foreach (string str in codelst_zszm)
                        {
                            string ls_zszm1 = str;
                            if (ls_zszm1 == ls_zszm)
                            {
                                ls_bz1 = "0";
                                break;
                            }
                            else
                            {
                                ls_bz1 = "1";
                            }
                        }
                        if (ls_bz1 == "1")
                        {
                            codelst_zszm.Add(zspm + ":" + ls_zszm);
                        }
                    }
                    // The flag starts at "1", so the first code read goes into the empty list.
                    // After that the loop ends with "0" on a match or with "1" after checking
                    // every entry, so each code appears once. For example, reading A, B, A adds
                    // only A and B.
                    foreach (string str in codelst_zspm)
                    {
                        string ls_sj1 = str;
                        if (ls_sj1 == zspm)
                        {
                            ls_bz = "0";
                            break;
                        }
                        else
                        {
                            ls_bz = "1";
                        }
                    }
                    if (ls_bz == "1")
                    {
                        codelst_zspm.Add(zspm);

                    }
                }
            }
            // The second list is handled the same way, and its records feed the same two code
            // lists.
            foreach (XmlNode xmlNode in xmlNodePc3)
            {
                XmlNodeList hbsjcxxuuid1 = ((XmlElement)xmlNode).GetElementsByTagName("hbsjcxxuuid");
                XmlNodeList zspmDm1 = ((XmlElement)xmlNode).GetElementsByTagName("zspmDm");
                XmlNodeList zszmDm1 = ((XmlElement)xmlNode).GetElementsByTagName("zszmDm");
                if (hbsjcxxuuid1[0].InnerText == ls_sybh)
                {

                    zspm = zspmDm1[0].InnerText;
                    try
                    {
                        ls_zszm = zszmDm1[0].InnerText;

                    }
                    catch
                    {
                        ls_zszm = "";

                    }
                    if (zspm == "101213003")
                    {
                        foreach (string str in codelst_zszm)
                        {
                            string ls_zszm1 = str;
                            if (ls_zszm1 == ls_zszm)
                            {
                                ls_bz1 = "0";
                                break;
                            }
                            else
                            {
                                ls_bz1 = "1";
                            }
                        }
                        if (ls_bz1 == "1")
                        {
                            codelst_zszm.Add(zspm + ":" + ls_zszm);
                        }
                    }
                    foreach (string str in codelst_zspm)
                    {
                        string ls_sj1 = str;
                        if (ls_sj1 == zspm)
                        {
                            ls_bz = "0";
                            break;
                        }
                        else
                        {
                            ls_bz = "1";
                        }
                    }
                    if (ls_bz == "1")
                    {
                        codelst_zspm.Add(zspm);

                    }
                }
            }

            #endregion
        }


        #endregion
        public string ValidateDuplicateRows()
        {
            // Compares every pair of rows from row 7 to the last and reports the first pair whose
            // columns 0, 1, 3 and 4 all have equal text. It returns "1" after showing a warning,
            // or "0" if no pair matches or there are no rows past row 6. The inner loop looks only
            // at later rows, so each pair is checked once.
            string checkbz = "0";
            string ls_zspm1 = "";
            string ls_sj1 = "";
            string ls_zspm2 = "";
            string ls_sj2 = "";
            string ls_zspm3 = "";
            string ls_zspm4 = "";
            string ls_zszm1 = "";
            string ls_zszm2 = "";
            int zbz=0;
            for (int i = 7; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)//第一层for循环
            {
                ls_zspm1 = fpSpread1.ActiveSheet.Cells[i, 3].Text;
                ls_zszm1 = fpSpread1.ActiveSheet.Cells[i, 4].Text;
                ls_sj1 = fpSpread1.ActiveSheet.Cells[i, 0].Text;
                ls_zspm3 = fpSpread1.ActiveSheet.Cells[i, 1].Text;
                for (int k = i+1; k <= fpSpread1.ActiveSheet.RowCount - 1; k++)
                {
                    ls_zspm2 = fpSpread1.ActiveSheet.Cells[k, 3].Text;
                    ls_zszm2 = fpSpread1.ActiveSheet.Cells[k, 4].Text;
                    ls_zspm4 = fpSpread1.ActiveSheet.Cells[k, 1].Text;
                    ls_sj2 = fpSpread1.ActiveSheet.Cells[k, 0].Text;
                    if (ls_zspm1 == ls_zspm2 &&  ls_zszm1 == ls_zszm2 && ls_sj1==ls_sj2&&ls_zspm3==ls_zspm4)
                    {
                        checkbz = "1";
                        // k + 1 turns the zero-based index of the later row into the row number
                        // shown. For example, a match between rows 8 and 10 reports row 11.
                        zbz = k + 1;
                        break;
                    }
                }
                // The outer loop stops at the first duplicate, so only one warning is shown.
                if (checkbz=="1")
                {
                    MessageEx.ShowWarnMsg("系统提示", "第" + zbz + "行，添加的数据（同一月份、税源编号、征收品目、征收子目）与上边有的数据有重复，请核实！");
                    break;
                }
            }
            return checkbz;
        }
    }
}
