/*
 * Keeps the entrusted tax collection form's sheet list, query, add-line and save logic for the
 * report sheet (Tag 1501) and the detail report sheet (Tag 1502). When the form is shown,
 * LoadTS_XMLFileInfo builds pubXMLFileLst from the reporting scheme and the user's selections, and
 * FpSOperater loads the spreadsheet from that list. The bureau query fills a template file's
 * placeholders with the registration number and the current month and sends it through FxSoap.
 * Saving commits the cell edit and runs Check_Data. It then gets or creates the period header
 * through GetOrAddBsy and rebuilds the sheet's rows as models. These are handed, keyed by the
 * header's BXH, to DeleteAddTran, and the sheet's editing flag is cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using OD_BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 委托代征税款（报告表 1501、明细报告表 1502）：窗体的字段、打开、局端查询和保存（与网上申报的委托代征窗体同一流程）
    /// </summary>
    public partial class frmTS_WTDZSK : Form
    {
        /// <summary>
        /// Item lists for the drop-downs that SetBGMZsxm puts on the report sheet's last detail
        /// row; each list is used for both Items and ItemData, so the stored value equals the shown
        /// text.
        /// </summary>
        private List<String> listNeedhydm = new List<string>();
        private List<String> levyItemList = new List<string>();
        private List<String> listNeedzspm = new List<string>();
        /// <summary>
        /// One entry per sheet of the scheme, rebuilt by LoadTS_XMLFileInfo and passed to
        /// FpSOperater for loading, for the unsaved-edit flags and for the formula flag stored in
        /// the header.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        private IList<TS_XMLFileInfoEx> XMLList = new List<TS_XMLFileInfoEx>();
        public bool bIsClickSheet = false;
        private bool tq_tag = false;

        public frmTS_WTDZSK()
        {
            InitializeComponent();
            // Any exception from GetGlobal is swallowed, so the form is still constructed.
            try
            {
                GetGlobal();
            }
            catch (Exception)
            {
            }
        }

        private void frmTS_WTDZSK_Load(object sender, EventArgs e)
        {
            Text = "委托代征税款";//窗体标题
            tsbExtract.Visible = false;
            this.dgvBXX.AutoGenerateColumns = false;
            this.dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
            scTBSM.Panel2Collapsed = true;
            // Integer division: a height of 600 gives 600/3*2 = 400, and a height of 100 gives
            // 33*2 = 66.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
        }

        private void frmTS_WTDZSK_Shown(object sender, EventArgs e)
        {
            //读取XML文件，初始化数据
            LoadTS_XMLFileInfo();
            //设置Spread
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // The flag is set and the handlers are called with null arguments only after
            // LoadSpreadSheetEx, so they act on the loaded sheets as if the user had picked one.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            fpSpread1_Change(null, null);
        }

        /// <summary>
        /// 报表报送方案（委托代征 150）中的各表，必填表可见；已选的非必填表也可见
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            // Cleared first, so a second call does not append duplicate entries.
            pubXMLFileLst.Clear();
            // Sorted by OrderNo, which fixes the order of entries in pubXMLFileLst.
            List<TS_BB_BXX> modelList = BLLInstance.CreateTS_BB_BXX().GetModelList((int)EnumTS_SB_UISZDM.WTDZSK).OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < modelList.Count; i++)
            {
                // Only mandatory sheets start visible; both load flags start false.
                pubXMLFileLst.Add(new TS_XMLFileInfoEx
                {
                    TS_BB_BXX = modelList[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", modelList[i].XmlPath),
                    IsMust = modelList[i].IsMust == 1,
                    IsVisible = modelList[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                });
            }
            // Selections are for this taxpayer and the current collection month; each one whose
            // BDH matches a scheme entry makes that entry visible, and unmatched ones are ignored.
            List<TS_BB_BXXSel> modelList2 = BLLInstance.CreateTS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.WTDZSK, TS_SB_Date.TS_SB_WTDZSKMonth());
            for (int i = 0; i < modelList2.Count; i++)
            {
                TS_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(t => t.TS_BB_BXX.BDH == modelList2[i].BDH);
                if (info != null)
                    info.IsVisible = true;
            }
        }

        /// <summary>
        /// 被代征人信息查询：按本月属期向局端查询委托代征信息（行业、征收项目、征收品目）
        /// </summary>
        private string QueryWtdzDeclareResult(string nsrsbh)
        {
            // The nsrsbh argument is not used; the query is keyed on the registration number from
            // PublicInfo.
            return QueryWtdz();
        }

        /// <summary>
        /// 委托代征报告表信息查询（与被代征人信息查询同一接口）
        /// </summary>
        private string QueryWtdzBgbResult(string nsrsbh)
        {
            return QueryWtdz();
        }

        private static string QueryWtdz()
        {
            XmlDocument xmldoc = new XmlDocument();
            // The template's placeholders for the registration number and the period start and end
            // are replaced as plain text below.
            xmldoc.Load(Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\sfwtdz.xml"));
            string bwContent = xmldoc.InnerXml.ToString();
            bwContent = bwContent.Replace("---djxh---", PublicInfo.Sys_Comp.FxDjxh);
            //登陆当前月
            string sssqq = DateTime.Now.ToString("yyyy-MM-01");
            string sssqz = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            bwContent = bwContent.Replace("---sssqq---", sssqq);
            bwContent = bwContent.Replace("---sssqz---", sssqz);
            // Only res.Value is returned to the caller.
            FxResult res = new FxSoap().RunSbNew(FxServiceID.PD_WTDZ, bwContent, EnumMonthSeasonYear.Month);
            return res.Value;
        }

        /// <summary>
        /// 报告表（1501）“合计”行的行号；不是报告表时为 0，找不到时为 7
        /// </summary>
        private int GetWtdzBgbIndex()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // The active sheet's Tag must hold a boxed int for this cast.
            if ((int)sv.Tag != 1501)
                return 0;
            // Column 0 is scanned from the top, so the first row whose trimmed text is 合计 wins.
            for (int i = 0; i < sv.RowCount; i++)
            {
                if (sv.Cells[i, 0].Text.Trim() == "合计")
                    return i;
            }
            return 7;
        }

        /// <summary>
        /// 报告表最后一个明细行的行业、征收项目、征收品目设为下拉（取自局端委托信息）
        /// </summary>
        private void SetBGMZsxm()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 1501)
            {
                // A 13-row sheet gives row 5; otherwise the row is eight above the end, e.g. 15
                // rows gives row 7, which passes the check 5 <= 7 <= 8.
                int i = sv.RowCount == 13 ? 5 : sv.RowCount - 8;
                if (i >= 5 && i <= sv.RowCount - 7)
                {
                    sv.Cells[i, 0].CellType = new ComboBoxCellType { Items = listNeedhydm.ToArray(), ItemData = listNeedhydm.ToArray() };
                    sv.Cells[i, 1].CellType = new ComboBoxCellType { Items = levyItemList.ToArray(), ItemData = levyItemList.ToArray() };
                    sv.Cells[i, 2].CellType = new ComboBoxCellType { Items = listNeedzspm.ToArray(), ItemData = listNeedzspm.ToArray() };
                }
            }
        }

        /// <summary>
        /// 报告表在合计区之上增一行（复制上一行的格式，清空第 3 列起的值）
        /// </summary>
        private void tsbAddLine_TS_WTDZSK_BGB()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == 1501)
            {
                // Inserts at RowCount-8, above the eight trailing rows. For 13 rows, the insert is
                // at 5 and the count becomes 14. CopyRange then copies row 6 (the shifted detail
                // row) onto new row 5 with formatting, and row 6 is cleared from column 3. The
                // cleared line is therefore the lower one, keeping columns 0 to 2 of the copied
                // row.
                sv.AddRows(sv.RowCount - 8, 1);
                sv.CopyRange(sv.RowCount - 8, 0, sv.RowCount - 9, 0, 1, sv.ColumnCount, false);
                for (int j = 3; j < sv.ColumnCount; j++)
                {
                    sv.Cells[sv.RowCount - 8, j].Text = "";
                }
            }
        }

        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Commits the open cell edit before rows are inserted.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
                return;
            if ((int)fpSpread1.ActiveSheet.Tag == 1501)
            {
                tsbAddLine_TS_WTDZSK_BGB();
                SetBGMZsxm();
            }
            if ((int)fpSpread1.ActiveSheet.Tag == 1502)
            {
                tsbAddLine_TS_WTDZSK_MXBGB();
            }
            // the 合计 row moved: its sums (and the new line's formulas) are set again, as 删除行 does
            AddLineFormula(true);
        }

        /// <summary>
        /// 申报：地税申报的申报对话框（税种 委托代征）
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            new frmTS_SB_Declare { EnumTS_SB_SZ = EnumTS_SB_SZLB.委托代征申报 }.ShowDialog();
            // Runs after the modal dialog closes, so the declare state reflects what the dialog
            // did.
            UpdateSBState();
        }

        /// <summary>
        /// 保存：检查并保存当前表（与网上申报的委托代征窗体同）；报告表由提取从已存的明细报告表填写
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the open cell edit, so the cell texts read below include it.
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            // On a failed check nothing is saved and the sheet keeps its unsaved-edit flag.
            if (!Check_Data(sv))
                return;
            if ((int)sv.Tag == 1501)
                SaveTS_WTDZSK_BGB(sv);
            if ((int)sv.Tag == 1502)
                SaveTS_WTDZSK_MXBGB(sv);
            MessageEx.ShowOkMsg("保存成功！");
            // Only the current sheet's flag is cleared.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)sv.Tag, false);
        }

        /// <summary>
        /// 取当前属期的表头（没有时先登记），再以表内各明细行替换已存的明细
        /// </summary>
        private TS_BB_BSY GetOrAddBsy(int bdh)
        {
            string SSSQ = TS_SB_Date.TS_SB_WTDZSKMonth();
            // The header is keyed by G3_djxh, the table number and the current collection month.
            TS_BB_BSY bBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, SSSQ);
            if (bBSY == null)
            {
                BLLInstance.CreateTS_BB_BSY().Add(new TS_BB_BSY()
                {
                    DJXH = PublicInfo.Sys_Comp.G3_djxh,
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = bdh,
                    SSSQ = SSSQ,
                    LRSJ = System.DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                });
                // Read back after Add, so the returned record comes from storage, including the
                // BXH the savers key rows on.
                bBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, bdh, SSSQ);
            }
            if (bBSY != null)
            {
                // Each save refreshes the entry time and the formula flag, both for a new header
                // and for an existing one.
                bBSY.LRSJ = System.DateTime.Now;
                bBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(bBSY);
            }
            return bBSY;
        }

        /// <summary>
        /// 委托代征税款报告表-保存数据
        /// </summary>
        private void SaveTS_WTDZSK_BGB(SheetView sv)
        {
            TS_BB_BSY bBSY = GetOrAddBsy(1501);
            if (bBSY != null)
            {
                List<TS_WTDZSK_BGB> lstBGB = new List<TS_WTDZSK_BGB>();
                // Detail rows start at sheet row 5 (l+4), and RowCount-11 of them are read. For
                // example, 13 rows gives l = 1..2, which reads rows 5 and 6. LC numbers them from
                // 1.
                for (int l = 1; l <= sv.RowCount - 11; l++)
                {
                    TS_WTDZSK_BGB bGB = new TS_WTDZSK_BGB();
                    bGB.BXH = bBSY.BXH;
                    bGB.LC = l;
                    // The collection period comes from cells (2,12) and (3,12) and is copied into
                    // every row; text that does not convert becomes default(DateTime) through
                    // GetValueOrDefault.
                    bGB.DZRSKSSQQ = TS_DataConvert.GetDatetimeFromCellText2(sv.Cells[2, 12].Text.Trim()).GetValueOrDefault();
                    bGB.DZRSKSSQZ = TS_DataConvert.GetDatetimeFromCellText2(sv.Cells[3, 12].Text.Trim()).GetValueOrDefault();
                    bGB.SSHY = sv.Cells[l + 4, 0].Text.Trim();
                    // Stored as "name|code"; the code part is empty when ZspmDm finds no match.
                    bGB.ZSXM = sv.Cells[l + 4, 1].Text.Trim() + "|" + ZspmDm(sv.Cells[l + 4, 1].Text, true);
                    bGB.ZSPM = sv.Cells[l + 4, 2].Text.Trim() + "|" + ZspmDm(sv.Cells[l + 4, 2].Text, false);
                    bGB.BDZRSKSSQQ = TS_DataConvert.GetDatetimeFromCellText2(sv.Cells[l + 4, 3].Text.Trim()).GetValueOrDefault();
                    bGB.BDZRSKSSQZ = TS_DataConvert.GetDatetimeFromCellText2(sv.Cells[l + 4, 4].Text.Trim()).GetValueOrDefault();
                    bGB.JSYJ = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 5].Text.Trim());
                    bGB.SL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 6].Text.Trim());
                    bGB.DWSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 7].Text.Trim());
                    bGB.YNSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 8].Text.Trim());
                    bGB.YJSK = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 9].Text.Trim());
                    bGB.JMSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 10].Text.Trim());
                    bGB.YDZSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 11].Text.Trim());
                    bGB.YJDZSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 12].Text.Trim());
                    bGB.DZHS = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 4, 13].Text.Trim());
                    bGB.BZ = sv.Cells[l + 4, 14].Text.Trim();
                    bGB.Flag1 = sv.Cells[l + 4, 15].Text.Trim();
                    lstBGB.Add(bGB);
                }
                // All rows built above are passed in one call under the header's BXH.
                BLLInstance.CreateTS_WTDZSK_BGB().DeleteAddTran(bBSY.BXH, lstBGB);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征税款报告表-保存数据");
        }

        /// <summary>
        /// 委托代征税款明细报告表-保存数据
        /// </summary>
        private void SaveTS_WTDZSK_MXBGB(SheetView sv)
        {
            TS_BB_BSY bBSY = GetOrAddBsy(1502);
            if (bBSY != null)
            {
                List<TS_WTDZSK_MXBGB> lstMxBGB = new List<TS_WTDZSK_MXBGB>();
                // Detail rows start at sheet row 4 (l+3), so Rows.Count-5 rows are read; for
                // example, 6 rows gives one detail row at index 4.
                int ic = sv.Rows.Count - 5;
                for (int l = 1; l <= ic; l++)
                {
                    TS_WTDZSK_MXBGB mxBGB = new TS_WTDZSK_MXBGB();
                    mxBGB.BXH = bBSY.BXH;
                    mxBGB.LC = l;
                    mxBGB.BDZNSRSBH = sv.Cells[l + 3, 0].Text.Trim();//被代征人纳税人识别号
                    mxBGB.BDZNSRMC = sv.Cells[l + 3, 1].Text.Trim();//被代征人名称
                    mxBGB.BDZCBMC = sv.Cells[l + 3, 2].Text.Trim();//被代征人出包名称
                    mxBGB.BDZCBSBH = sv.Cells[l + 3, 3].Text.Trim();//被代征人出包单位识别号
                    // A country name is stored as "name|code" with an empty code when the lookup
                    // finds nothing; an empty cell stores "".
                    if (sv.Cells[l + 3, 4].Text != "")
                    {
                        TS_BB_DM_Country gj = BLLInstance.CreateTS_BB_DM_Country().GetModelMC(sv.Cells[l + 3, 4].Text);
                        mxBGB.Flag1 = sv.Cells[l + 3, 4].Text + "|" + (gj == null ? "" : gj.gjdm);
                    }
                    else
                    {
                        mxBGB.Flag1 = "";
                    }
                    mxBGB.Flag2 = sv.Cells[l + 3, 5].Text.Trim();//身份证件类型
                    mxBGB.Flag3 = sv.Cells[l + 3, 6].Text.Trim();//身份证件号码
                    mxBGB.SSHY = sv.Cells[l + 3, 7].Text.Trim();//所属行业
                    mxBGB.ZSXM = sv.Cells[l + 3, 8].Text.Trim() + "|" + ZspmDm(sv.Cells[l + 3, 8].Text, true);//征收项目
                    mxBGB.ZSPM = sv.Cells[l + 3, 9].Text.Trim() + "|" + ZspmDm(sv.Cells[l + 3, 9].Text, false);//征收品目
                    mxBGB.ZSZM = sv.Cells[l + 3, 10].Text.Trim();//征收子目
                    mxBGB.SKSSQQ = TS_DataConvert.GetDatetimeFromCellText2(sv.Cells[l + 3, 11].Text.Trim()).GetValueOrDefault();//税款所属期起
                    mxBGB.SKSSQZ = TS_DataConvert.GetDatetimeFromCellText2(sv.Cells[l + 3, 12].Text.Trim()).GetValueOrDefault();//税款所属期止
                    // JSYJ is the only amount stored as text, namely the converted decimal's
                    // ToString.
                    mxBGB.JSYJ = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 13].Text.Trim()).ToString();//计税依据
                    mxBGB.SL = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 14].Text.Trim());//税率
                    mxBGB.DWSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 15].Text.Trim());//单位税额
                    mxBGB.YNSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 16].Text.Trim());//本期应征税额
                    mxBGB.JMXZDM = sv.Cells[l + 3, 17].Text.Trim();//减免性质代码
                    mxBGB.JMSXMC = sv.Cells[l + 3, 18].Text.Trim();//减免税性名称
                    mxBGB.JMSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 19].Text.Trim());//减免税额
                    // The columns here are not sequential: paid tax comes from column 23, this
                    // period's collected tax from 21 and the payable collected tax from 25.
                    // Columns 20, 22 and 24 are not read.
                    mxBGB.YJSK = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 23].Text.Trim());//已缴税款
                    mxBGB.YDZSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 21].Text.Trim());//本期应代征税额
                    mxBGB.YJDZSE = TS_DataConvert.GetDecimalFromCellText(sv.Cells[l + 3, 25].Text.Trim());//应缴代征税额
                    mxBGB.SYBZ = sv.Cells[l + 3, 26].Text.Trim();//属于本省（市、自治区）核算的税款
                    mxBGB.SYBH = sv.Cells[l + 3, 27].Text.Trim();//所属总局、海关编号
                    mxBGB.SYZL = sv.Cells[l + 3, 28].Text.Trim();//所属总局、海关名称
                    lstMxBGB.Add(mxBGB);
                }
                BLLInstance.CreateTS_WTDZSK_MXBGB().DeleteAddTran(bBSY.BXH, lstMxBGB);
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("委托代征税款明细报告表-保存数据");
        }

        /// <summary>
        /// 按名称查征收品目代码表：项目取 ZSXMDM，品目取 ZSPMDM；查不到为空
        /// </summary>
        private static string ZspmDm(string mc, bool xm)
        {
            // The lookup gets the untrimmed cell text, while the callers store the trimmed name
            // before the "|".
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_DM_Zspm m = OD_BLLInstance.CreateOD_BB_DM_Zspm().GetModelMC(mc);
            if (m == null)
                return "";
            return xm ? m.ZSXMDM : m.ZSPMDM;
        }
    }
}
