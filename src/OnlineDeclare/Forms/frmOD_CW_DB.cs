/*
 * Shows the guarantee-group financial statements as sheets in one FarPoint spread, and moves their
 * values between the sheets, the data layer and Excel. On Shown, the report list is built from the
 * stored table definitions and the user's saved selections, and the spread gets one sheet per
 * entry. A sheet's stored values are loaded only on its first visit, through ActiveSheetChanged,
 * which runs only while bIsClickSheet is set. Saving validates the values, then writes or updates
 * a header record keyed by taxpayer id, sheet code and period string, and passes the sheet's rows
 * to the data layer under that record's BXH. Nearly every step picks its period string from
 * PublicInfo.Sys_Comp.CW_YJNBZ, using the same 1/2/3 switch with a monthly default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Forms.Properties;
using Pelbevio.eTax.Common.Interface;
using PublicLog = Pelbevio.eTax.Common.Public.PublicInfo;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 财务报表“担保类”
    /// </summary>
    public partial class frmOD_CW_DB : Form, IFormState, IOD_SB_DeclareState
    {
        /// 利润表公式
        private string[] lrb;
        /// 现金流量表公式
        private string[] xjllb;
        /// 资产负债表公式
        private string[] zcfzb;

        /// <summary>
        /// Builds the controls, then sets the period bounds and allocates the three formula arrays.
        /// init_var reads CW_YJNBZ only here, so sq_start and sq_stop keep the period that was in
        /// force when the form was created.
        /// </summary>
        public frmOD_CW_DB()
        {
            InitializeComponent();
            init_var();
        }

        #region "变量"

        /// <summary>
        /// Backing field for ModuleType; it starts as SB. The Load handler reads it, so a caller
        /// that wants the view-only toolbar must set ModuleType before the form is shown.
        /// </summary>
        EnumModuleType pubModuleType = EnumModuleType.SB;
       

        /// 当前所属的模块
        public EnumModuleType ModuleType
        {
            get
            {
                return pubModuleType;
            }
            set
            {
                pubModuleType = value;
            }
        }

        /// <summary>
        /// Start string of the current reporting period, written by init_var from the OD_SB_Date
        /// start value that matches CW_YJNBZ.
        /// </summary>
        private string sq_start = "";

   

        /// <summary>
        /// End string of the current reporting period, written by init_var alongside sq_start from
        /// the matching OD_SB_Date end value.
        /// </summary>
        private string sq_stop = "";

        /// <summary>
        /// Chooses the period bounds from CW_YJNBZ: 1 picks the month pair, 2 the season pair and 3
        /// the year pair. Any other value, such as 0 or 4, falls to the default case and gets the
        /// month pair, the same as 1. For example, CW_YJNBZ = 2 sets sq_start to SeasonStartString
        /// and sq_stop to SeasonEndString.
        /// </summary>
        public void init_var()
        {
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: //月报
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
                case 2: //季报
                    sq_start = OD_SB_Date.SeasonStartString;
                    sq_stop = OD_SB_Date.SeasonEndString;
                    break;
                case 3: //年报
                    sq_start = OD_SB_Date.YearStartString;
                    sq_stop = OD_SB_Date.YearEndString;
                    break;

                default:
                    sq_start = OD_SB_Date.MonthStartString;
                    sq_stop = OD_SB_Date.MonthEndString;
                    break;
            }



            // Each call replaces the three arrays with new 150-slot arrays whose entries are all
            // null, so values written to them earlier are discarded.
            lrb = new string[150];
            xjllb = new string[150];
            zcfzb = new string[150];
        }

       

        #endregion

        #region "load报表XML列表"
        /// <summary>
        /// 当前报表的基础信息
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 加载报表
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first lets the method be called more than once without adding duplicate
            // entries. tsbSelect_Click points pubXMLFileLst at a new list before calling it, so in
            // that case the clear affects only the new list and leaves the old one unchanged.
            pubXMLFileLst.Clear();
            // Fetches every table definition registered under the FormCWGuarantee group. The loop
            // below wraps each definition in an entry, after the OrderBy sorts them by OrderNo.
            var listbxx = BLLInstance.CreateOD_BB_BXX().GetModelList((int)EnumOD_SB_UISZDM.FormCWGuarantee);
            OD_XMLFileInfoEx temp;

            //列出所有的表
            listbxx = listbxx.OrderBy(r => r.OrderNo).ToList();
            // A definition whose IsMust is 1 starts both required and visible. Every other
            // definition starts hidden until a saved selection for it is found below. IsLoadXML
            // and IsLoadData both start false, so no sheet data is fetched here. The XML path is
            // the startup folder plus OnlineDeclare\BBBY, combined with the definition's XmlPath.
            for (int i = 0; i < listbxx.Count; i++)
            {
                temp = new OD_XMLFileInfoEx
                {
                    OD_BB_BXX = listbxx[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", listbxx[i].XmlPath),
                    IsMust = listbxx[i].IsMust == 1 ? true : false,
                    IsVisible = listbxx[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                // Entries are added in OrderNo order. Other methods index this list by sheet
                // position when they build progress labels.
                pubXMLFileLst.Add(temp);
            }

            //列出已选择的表
            string sfrq = string.Empty;
            // Picks the period string for the selection lookup, using the same CW_YJNBZ switch as
            // init_var. A value outside 1 to 3 gives the monthly string.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: //月报
                    sfrq = OD_SB_Date.MonthString;
                    break;
                case 2: //季报
                    sfrq = OD_SB_Date.SeasonString;
                    break;
                case 3: //年报
                    sfrq = OD_SB_Date.YearString;
                    break;
                default:
                    sfrq = OD_SB_Date.MonthString;
                    break;
            }

            // Fetches the tables this taxpayer selected for the FormCWGuarantee group in the
            // chosen period.
            var listbxxsel = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWGuarantee, sfrq);

            //选择行为IsVisible；更改为网上申报时，请在此处加入信任的报表代码
            for (int i = 0; i < listbxxsel.Count; i++)
            {
                // Finds the definition with the same BDH and marks it visible, stopping at the
                // first match. A selection with no matching definition is ignored. Nothing is ever
                // set back to hidden here, so required tables stay visible whatever the selections
                // are.
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (listbxxsel[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        #endregion

        #region "根据报表代码加载数据"
        /// <summary>
        /// 根据报表代码加载数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(Int32 inBDH)
        {
            // Starts with a new, unattached SheetView. If no sheet's Tag equals inBDH, the loaders
            // below write into that detached view and the spread stays unchanged. If more than one
            // sheet has the Tag, the last one wins. Each Tag is cast to int, so a sheet whose Tag
            // is null or not an int throws here.
            FarPoint.Win.Spread.SheetView sv=new FarPoint.Win.Spread.SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }


            // A sheet whose layout was never loaded cannot hold data. If the entry for inBDH has
            // IsLoadXML false, this throws. Save_SB_All catches and reports the exception, but the
            // normal sheet-change path does not catch it. When no entry has this BDH, the check
            // passes quietly.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (pubXMLFileLst[i].IsLoadXML == false)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Formula state is reapplied on every visit, even when the data is already
                    // loaded. This keeps the formula button in step with the sheet being shown.
                    // The early return after it is what stops stored values from overwriting edits
                    // on a repeat visit.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    // Set before the loaders run, so a load that throws still counts as loaded and
                    // is not retried on the next visit (全部保存 clears it when its own visit fails).
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

         
            // Sends the load to one loader by sheet code: Guarantee1 goes to the balance-sheet
            // loader, Guarantee2 to the profit loader and Guarantee4 to the equity loader. Any
            // other code gets only the formula-state update above.
            if (inBDH == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1)
            {
                LoadCW_DB_ZCFZ(sv);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2)
            {
                LoadCW_DB_LRB(sv);
            }
            if (inBDH == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4)
            {
                LoadCW_DB_QYBD(sv);
            }
            
        }


       
        /// <summary>
        /// 担保类--财务报表--利润表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_LRB(FarPoint.Win.Spread.SheetView sv)
        {
            // Picks the stored period string and the heading text from CW_YJNBZ. The default case
            // sets only sfrq, so for a value outside 1 to 3 the heading cell is set to an empty
            // string.
            int sktbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sfrq =null;
            string frqlable=string.Empty;
            switch (sktbz)
            {
                case 1: //月报
                    sfrq= OD_SB_Date.MonthString; frqlable = OD_SB_Date.MonthSpanString; 
                    break;
                case 2: //季报
                    sfrq= OD_SB_Date.SeasonString; frqlable = OD_SB_Date.SeasonSpanString;
                    break;
                case 3: //年报
                    sfrq= OD_SB_Date.YearString;  frqlable = OD_SB_Date.YearSpanString;
                    break;
                default:
                    sfrq= OD_SB_Date.MonthString;
                    break;
            }

            // Writes the period heading into row 2 and the taxpayer id into row 3, both in column
            // 0 of the active sheet. The calling paths make the sheet being loaded active before
            // this runs.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = frqlable;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Looks up the header record for this taxpayer, the Guarantee2 code and the period. If
            // one exists, its rows are copied into the sheet. If not, previous-period values are
            // pulled in instead.
            var mbbsy= BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2, sfrq);
            if (mbbsy != null)
            {
                // SFGSJY equal to 1 turns the formula button on; any other value turns it off. A
                // ToolStripButton raises CheckedChanged only when Checked really changes, so the
                // handler is also called directly. That way the flag is stored and applied even
                // when the button already had the wanted state.
                if (mbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Rows are fetched by the header record's BXH. Inside this block the local list
                // hides the lrb field of the same name.
                var lrb = BLLInstance.CreateOD_CW_DB_Lrb().GetModelList("BXH=" + mbbsy.BXH);
                // Covers rows 5 to 31. Columns 1 and 5 hold the keys for the left and right
                // halves. A record whose LC equals the key in column 1 fills columns 2 and 3 with
                // SNJE and BQJE; one matching column 5 fills columns 6 and 7. For example, a key
                // of 3 in row 7, column 1, and a record with LC 3 put that record's SNJE in row 7,
                // column 2. Every row scans the whole list, so if two records share a key, the
                // later one wins.
                for (int i = 5; i <= 31; i++)
                {
                    int dqin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int syin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < lrb.Count; j++)
                    {
                        if (lrb[j].LC == dqin)
                        {
                            sv.Cells[i, 2].Text = lrb[j].SNJE.ToString();
                            sv.Cells[i, 3].Text = lrb[j].BQJE.ToString();
                        }
                        if (lrb[j].LC == syin)
                        {
                            sv.Cells[i, 6].Text = lrb[j].SNJE.ToString();
                            sv.Cells[i, 7].Text = lrb[j].BQJE.ToString();
                        }
                    }
                }
            }
            else
            {
                // No header record exists for this period, so formula checking is turned on and
                // LoadSQSJ copies the previous period's stored values into the active sheet.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null,null);
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 担保类--财务报表--资产负债
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_ZCFZ(FarPoint.Win.Spread.SheetView sv)
        {
            // Same period and heading logic as the profit loader, for the Guarantee1 sheet. Again,
            // the default case leaves the heading empty.
            int sktbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sfrq=null;
            string frqlable = string.Empty;
            switch (sktbz)
            {
                case 1: //月报
                    sfrq = OD_SB_Date.MonthString; frqlable = OD_SB_Date.MonthSpanString;
                    break;
                case 2: //季报
                    sfrq = OD_SB_Date.SeasonString; frqlable = OD_SB_Date.SeasonSpanString;
                    break;
                case 3: //年报
                    sfrq = OD_SB_Date.YearString; frqlable = OD_SB_Date.YearSpanString;
                    break;

                default:
                    sfrq = OD_SB_Date.MonthString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[2, 0].Text = frqlable;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Looks up the Guarantee1 header record. If one exists, its SFGSJY sets the formula
            // button in the same way as in the profit loader.
            var mbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1, sfrq);
            if (mbbsy != null)
            {
                if (mbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Balance rows are fetched by BXH. Inside this block the local list hides the
                // zcfzb field.
                var zcfzb = BLLInstance.CreateOD_CW_DB_Zcfzb().GetModelList("BXH=" + mbbsy.BXH);

                // Covers rows 6 to 53. The keys are in columns 1 and 5. A matching record writes
                // NCYE and QMYE into columns 2 and 3 on the left, or into columns 6 and 7 on the
                // right. When a key cell parses to a value that no record has, the row is left as
                // it was.
                for (int i = 6; i <= 53; i++)
                {
                    int dqin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int syin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                    for (int j = 0; j < zcfzb.Count; j++)
                    {
                        if (zcfzb[j].LC == dqin)
                        {
                            sv.Cells[i, 2].Text = zcfzb[j].NCYE.ToString();
                            sv.Cells[i, 3].Text = zcfzb[j].QMYE.ToString();
                        }
                        if (zcfzb[j].LC == syin)
                        {
                            sv.Cells[i, 6].Text = zcfzb[j].NCYE.ToString();
                            sv.Cells[i, 7].Text = zcfzb[j].QMYE.ToString();
                        }
                    }
                }
            }
            else
            {
                // With no stored record, formulas are turned on and the previous period's balance
                // values are loaded through LoadSQSJ.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
                LoadSQSJ();
            }
        }

        /// <summary>
        /// 担保类--所有者权益变动表
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCW_DB_QYBD(FarPoint.Win.Spread.SheetView sv)
        {
            // Period and heading selection for the Guarantee4 sheet, the same as in the other two
            // loaders.
            int sktbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sfrq=null;
            string frqlable = string.Empty;
            switch (sktbz)
            {
                case 1: //月报
                    sfrq = OD_SB_Date.MonthString; frqlable = OD_SB_Date.MonthSpanString;
                    break;
                case 2: //季报
                    sfrq = OD_SB_Date.SeasonString; frqlable = OD_SB_Date.SeasonSpanString;
                    break;
                case 3: //年报
                    sfrq = OD_SB_Date.YearString; frqlable = OD_SB_Date.YearSpanString;
                    break;
                default:
                    sfrq = OD_SB_Date.MonthString;
                    break;
            }

            fpSpread1.ActiveSheet.Cells[2, 0].Text = frqlable;
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "纳税人识别号:" + PublicInfo.Sys_Comp.NSRSBH.ToString();
            // Looks up the Guarantee4 header record for the current period.
            var mbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4, sfrq);
            if (mbbsy != null)
            {
                if (mbbsy.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                // Fetches the equity rows stored under this record's BXH.
                var syzqybdb = BLLInstance.CreateOD_CW_DB_Syzqybdb().GetModelList("BXH=" + mbbsy.BXH);

                // Covers rows 5 to 36. This sheet keeps one amount per half: a key in column 1
                // puts JE in column 2, and a key in column 4 puts JE in column 5.
                for (int i = 5; i <= 36; i++)
                {
                    int dqin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                    int syin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                    for (int j = 0; j < syzqybdb.Count; j++)
                    {
                        if (syzqybdb[j].LC == dqin)
                        {
                            sv.Cells[i, 2].Text = syzqybdb[j].JE.ToString();
                        }
                        if (syzqybdb[j].LC == syin)
                        {
                            sv.Cells[i, 5].Text = syzqybdb[j].JE.ToString();
                        }
                    }
                }
            }
            else
            {
                // Unlike the other two loaders, this branch does not call LoadSQSJ. When nothing
                // is stored for this period, the sheet keeps whatever it already held.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
        }

        #endregion
     
        #region "检查数据"
        /// <summary>
        /// 检查数据
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private Boolean Check_Data(FarPoint.Win.Spread.SheetView sv)
        {
            // Checks run only while the formula button is on. With it off, every sheet passes.
            if (tsbFormula.Checked)
            {
                // Only the Guarantee1 sheet has rules here. Every other sheet code goes straight
                // to the true result.
                if ((int)sv.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1)
                {
                    // A hard rule: row 53's left pair (columns 2 and 3) must equal its right pair
                    // (columns 6 and 7). For example, 1000 against 999.99 fails. The user sees a
                    // warning with the sheet name, and the save stops.
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, 2].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, 6].Text)
                        || OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, 3].Text) != OD_DataConvert.GetDecimalFromCellText(sv.Cells[53, 7].Text)
                        )
                    {
                        MessageEx.ShowWarnMsg(sv.SheetName + "：\r\n44行数据不等于85行数据");
                        return false;
                    }

                    //校验
                    if (OD_DataConvert.GetDecimalFromCellText(sv.Cells[34, 7].Text) < OD_DataConvert.GetDecimalFromCellText(sv.Cells[35, 7].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[36, 7].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[37, 7].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[39, 7].Text) + OD_DataConvert.GetDecimalFromCellText(sv.Cells[40, 7].Text))
                    {
                        // A soft rule: in column 7, row 34 must be at least the sum of rows 35,
                        // 36, 37, 39 and 40; row 38 is not in the sum. For example, 100 against a
                        // sum of 120 breaks the rule. The user is then asked whether to continue.
                        // Cancel blocks the save, and OK lets it go on.
                        if (MessageEx.ShowAskMsg("\r\n年末数：\r\n72行数据应大于等于73+74+75+77+78!\r\n是否继续保存？") == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached when formula checking is off, when the sheet is not Guarantee1, or when the
            // user chose to continue past the soft rule.
            return true;
        }
        #endregion

        #region "保存报表"
        /// <summary>
        /// 保存报表
        /// </summary>
        private void Save_SB_All()
        {
            // Works in three passes: visit every sheet so its values are loaded, check every
            // loaded sheet, then write every sheet. If any sheet fails the checks, nothing is
            // written.
            frmProgress fpg = new frmProgress();
            try
            {
                fpg = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };

                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Integer percentage of sheets done. With three sheets it shows 0, 33 and 66,
                    // and it never reaches 100 inside the loop.
                    fpg.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fpg.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                    //处理公式
                    OD_XMLFileInfoEx info = pubXMLFileLst.FirstOrDefault(x => x.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    // Records whether the sheet was loaded before this visit. The catch then
                    // clears IsLoadData only when this visit set it, so the next visit tries the
                    // load again.
                    bool bWasLoaded = info != null && info.IsLoadData;
                    try
                    {
                        // SheetTabClick sets bIsClickSheet so that ActiveSheetChanged does not
                        // return early. The handler clears the flag before it loads. So if
                        // assigning ActiveSheet already raises the event, the explicit call after
                        // it returns at once, and the sheet is loaded only once.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failure while preparing one sheet is logged, and the whole save stops
                        // before any sheet is written.
                        Log.Error(ex);
                        // Undoes the early IsLoadData mark set in Load_SB_Data, but only when this
                        // visit set it. Rethrowing sends control to the outer catch, which closes
                        // the progress form and shows the error.
                        if (info != null && !bWasLoaded) { info.IsLoadData = false; }
                        throw;
                    }
                }
                fpg.Close();



                //检查数据
                OD_XMLFileInfoEx temp;
                // Sheets never loaded are skipped. The first sheet that fails Check_Data becomes
                // the active sheet, and the method returns before anything is written. That return
                // leaves the try block, so the operation log at the end is not written either.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    temp = pubXMLFileLst.FirstOrDefault(t => t.OD_BB_BXX.BDH == (int)fpSpread1.Sheets[i].Tag);
                    if (!temp.IsLoadData)
                    {
                        continue;
                    }
                    if (!Check_Data(fpSpread1.Sheets[i]))
                    {
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        return;
                    }
                }

                // A new progress form is created and shown for the write pass. The variable now
                // refers to it, so the outer catch closes this one.
                fpg = new frmProgress
                {
                    ProValue = 0,
                    Text = "正在保存报表..."
                };

                fpg.Show();

                // Every sheet is written here, whatever its IsLoadData flag, because the first
                // pass visited them all. The sheet code picks the save method. A sheet with any
                // other code writes nothing, but its editing flag is still cleared.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fpg.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fpg.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[i].SheetName);

                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1) SaveSheet1(fpSpread1.Sheets[i]);
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2) SaveSheet2(fpSpread1.Sheets[i]);
                    if ((int)fpSpread1.Sheets[i].Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4) SaveSheet3(fpSpread1.Sheets[i]);

                    // Clearing the editing flag sheet by sheet is what lets tsbDeclare_Click
                    // continue after a full save.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[i].Tag, false);
                }
                fpg.Close();
                // Brings this form back to the front after the progress form closes, before the
                // success message is shown.
                Activate();
                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception ex)
            {
                // A failure part way through the write pass leaves the sheets that were already
                // written in storage, because each save method writes its own sheet through its
                // own calls.
                fpg.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // Runs after a successful save and after a handled failure, but not after the early
            // return when a check fails.
            new PublicLog().AddOprLog("财务报表-担保类-全部保存数据");
        }

        /// <summary>
        /// 担保类--资产负债表--保存数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet1(FarPoint.Win.Spread.SheetView sheet)
        {
            // The sheet's Tag gives the code used to read the stored formula flag. The header
            // record itself is always looked up with the Guarantee1 code.
            int bdh = (int)sheet.Tag;
            int sktbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sfrq = null;
            switch (sktbz)
            {
                case 1: //月报
                    sfrq = OD_SB_Date.MonthString;
                    break;
                case 2: //季报
                    sfrq = OD_SB_Date.SeasonString;
                    break;
                case 3: //年报
                    sfrq = OD_SB_Date.YearString;
                    break;
                default:
                    sfrq = OD_SB_Date.MonthString;
                    break;
            }
            // Finds this taxpayer's Guarantee1 header record for the period string picked by the
            // CW_YJNBZ switch, which defaults to monthly.
            var myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1, sfrq);
            // When no header record exists, one is added with the current time and the stored
            // formula flag. It is then read back, so that the BXH the store holds for it can be
            // used for the rows.
            if (myod_bb_bsy == null)
            {
                var cwbsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1,
                    SSSQ = sfrq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(cwbsy);
                myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1, sfrq);
            }

            // If the read-back still finds nothing, no rows are written, and only the operation
            // log runs.
            if (myod_bb_bsy != null)
            {
                // SFGSJY is updated on every save, so the stored flag follows the current state of
                // the formula button even when the record already existed.
                myod_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(myod_bb_bsy);


                // The left and right halves go into one list, so both are handed to the data layer
                // in a single call.
                var cwzcfzbSave = new List<OD_CW_DB_Zcfzb>();

                //本期数
                int i = 6;
                OD_CW_DB_Zcfzb cwzcfzb;
                // The left half covers rows 6 to 53: key in column 1, NCYE in column 2, QMYE in
                // column 3. A row whose key parses to 0, such as a heading row, is left out.
                while (i <= 53)
                {
                    cwzcfzb = new OD_CW_DB_Zcfzb();
                    cwzcfzb = new OD_CW_DB_Zcfzb
                    {
                        BXH = myod_bb_bsy.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };

                    if (cwzcfzb.LC == 0){}
                    else
                    {
                        fpSpread1.StopCellEditing();
                        cwzcfzbSave.Add(cwzcfzb);
                    }

                    i++;
                }

                //上年数
                i = 6;
                // The right half covers the same rows, with the key in column 5 and the amounts in
                // columns 6 and 7.
                while (i <= 53)
                {
                    cwzcfzb = new OD_CW_DB_Zcfzb();
                    cwzcfzb = new OD_CW_DB_Zcfzb
                    {
                        BXH = myod_bb_bsy.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        NCYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        QMYE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };

                    if (cwzcfzb.LC == 0){}
                    else
                    {
                        fpSpread1.StopCellEditing();
                        cwzcfzbSave.Add(cwzcfzb);
                    }
                    i++;
                }

                // Passes the header record's BXH together with every collected row from both
                // halves to DeleteAddTran.
                BLLInstance.CreateOD_CW_DB_Zcfzb().DeleteAddTran(myod_bb_bsy.BXH, cwzcfzbSave);
            }

            new PublicLog().AddOprLog("财务报表-担保类-利润表-保存数据");
         }

        /// <summary>
        /// 担保类--利润表--保存数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet2(FarPoint.Win.Spread.SheetView sheet)
        {
            // Profit sheet save. It follows the same header steps as SaveSheet1, with the
            // Guarantee2 code.
            int bdh = (int)sheet.Tag;
            int sktbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sfrq = null;
            switch (sktbz)
            {
                case 1: //月报
                    sfrq = OD_SB_Date.MonthString;
                    break;
                case 2: //季报
                    sfrq = OD_SB_Date.SeasonString;
                    break;
                case 3: //年报
                    sfrq = OD_SB_Date.YearString;
                    break;
                default:
                    sfrq = OD_SB_Date.MonthString;
                    break;
            }
            // Finds or creates the Guarantee2 header record for the period, and reads it back
            // after creating it so that its BXH is available.
            var myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2, sfrq);
            if (myod_bb_bsy == null)
            {
                var cwbsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2,
                    SSSQ = sfrq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(cwbsy);
                myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2, sfrq);
            }

            if (myod_bb_bsy != null)
            {
                myod_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(myod_bb_bsy);


                var cwlrbSave = new List<OD_CW_DB_Lrb>();

                //本期数
                int i = 5;
                OD_CW_DB_Lrb cwlrb;
                // Rows 5 to 31 on the left: key in column 1, SNJE from column 2, BQJE from column
                // 3. Rows whose key parses to 0 are skipped.
                while (i <= 31)
                {
                    cwlrb = new OD_CW_DB_Lrb();
                    cwlrb = new OD_CW_DB_Lrb
                    {
                        BXH = myod_bb_bsy.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                    };

                    if (cwlrb.LC == 0) {}
                    else
                    {
                        fpSpread1.StopCellEditing();
                        cwlrbSave.Add(cwlrb);
                    }
                    i++;
                }
                //上年数
                i = 5;
                // Rows 5 to 31 on the right: key in column 5, SNJE from column 6, BQJE from column
                // 7.
                while (i <= 31)
                {
                    cwlrb = new OD_CW_DB_Lrb();
                    cwlrb = new OD_CW_DB_Lrb
                    {
                        BXH = myod_bb_bsy.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 5].Text),
                        SNJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 6].Text),
                        BQJE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                    };

                    if (cwlrb.LC == 0){}
                    else
                    {
                        fpSpread1.StopCellEditing();
                        cwlrbSave.Add(cwlrb);
                    }
                    i++;
                }

                // Both halves for this BXH are handed to DeleteAddTran in one call.
                BLLInstance.CreateOD_CW_DB_Lrb().DeleteAddTran(myod_bb_bsy.BXH, cwlrbSave);
            }

            new PublicLog().AddOprLog("财务报表-担保类-利润表-导入数据");
         }

        /// <summary>
        /// 担保类--所有者权益表--保存数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveSheet3(FarPoint.Win.Spread.SheetView sheet)
        {
            // Equity sheet save, with the Guarantee4 code and a single amount per half.
            int bdh = (int)sheet.Tag;
            int sktbz = PublicInfo.Sys_Comp.CW_YJNBZ;
            string sfrq = null;
            switch (sktbz)
            {
                case 1: //月报
                    sfrq = OD_SB_Date.MonthString;
                    break;
                case 2: //季报
                    sfrq = OD_SB_Date.SeasonString;
                    break;
                case 3: //年报
                    sfrq = OD_SB_Date.YearString;
                    break;
                default:
                    sfrq = OD_SB_Date.MonthString;
                    break;
            }
            // Finds or creates the Guarantee4 header record for the period, the same way as the
            // other two save methods.
            var myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4, sfrq);
            if (myod_bb_bsy == null)
            {
                var cwbsy = new OD_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4,
                    SSSQ = sfrq,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)
                };
                BLLInstance.CreateOD_BB_BSY().Add(cwbsy);
                myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4, sfrq);
            }

            if (myod_bb_bsy != null)
            {
                myod_bb_bsy.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateOD_BB_BSY().Update(myod_bb_bsy);

                //担保类--所有者权益变动表
                var cwsyzqybdbSave = new List<OD_CW_DB_Syzqybdb>();

                //本期金额
                int i = 5;
                OD_CW_DB_Syzqybdb cwsyzqybdb;
                // Rows 5 to 36 on the left: key in column 1, JE from column 2. Rows whose key
                // parses to 0 are skipped.
                while (i <= 36)
                {
                    cwsyzqybdb = new OD_CW_DB_Syzqybdb();
                    cwsyzqybdb = new OD_CW_DB_Syzqybdb
                    {
                        BXH = myod_bb_bsy.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 1].Text),
                        JE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                    };

                    if (cwsyzqybdb.LC == 0) {}
                    else
                    {
                        fpSpread1.StopCellEditing();
                        cwsyzqybdbSave.Add(cwsyzqybdb);
                    }
                    i++;
                }

                //上年金额
                i = 5;
                // Rows 5 to 36 on the right: key in column 4, JE from column 5. These match the
                // columns the equity loader fills.
                while (i <= 36)
                {
                    cwsyzqybdb = new OD_CW_DB_Syzqybdb();
                    cwsyzqybdb = new OD_CW_DB_Syzqybdb
                    {
                        BXH = myod_bb_bsy.BXH,
                        LC = OD_DataConvert.GetInt32FromCellText(sheet.Cells[i, 4].Text),
                        JE = OD_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 5].Text),
                    };
                    if (cwsyzqybdb.LC == 0){}
                    else
                    {
                        fpSpread1.StopCellEditing();
                        cwsyzqybdbSave.Add(cwsyzqybdb);
                    }
                    i++;
                }

                // Hands the combined list for this BXH to DeleteAddTran in one call.
                BLLInstance.CreateOD_CW_DB_Syzqybdb().DeleteAddTran(myod_bb_bsy.BXH, cwsyzqybdbSave);
            }

            new PublicLog().AddOprLog("财务报表-担保类-所有者权益表-导入数据");
        }

        #endregion

        #region "form load事件"

        /// <summary>
        /// Form Load 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_CW_Guarantee_Load(object sender, EventArgs e)
        {
            // In SB mode the toolbar stays as designed. LookOnly hides the add-row, delete-row,
            // declare and feedback buttons. Any other mode leaves the toolbar unchanged.
            switch (ModuleType)
            {
                case EnumModuleType.SB: //正常申报
                    break;

                case EnumModuleType.LookOnly: //查看
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                default:
                    break;
            }

            // Processes pending window messages first, so the splitter and grids below are set up
            // after the form has laid itself out.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // The info panel starts collapsed. The splitter is placed at two thirds of the height
            // using integer division. For example, a height of 502 gives 167 × 2 = 334. That
            // position applies when the panel is expanded.
            scTBSM.SplitterDistance = (scTBSM.Height / 3) * 2;
            // Turning off automatic columns keeps the grids to the designer's columns. They bind
            // through their DataPropertyName, or are filled in by hand in
            // dgvBXX_DataBindingComplete.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            // The feedback button is hidden in every mode, including SB.
            tsbFeedback.Visible = false;
        }

        #endregion

        #region "Form Show"

        /// <summary>
        /// Form Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_CW_DB_Shown(object sender, EventArgs e)
        {
            // The order matters. The report list has to exist before LoadSpreadSheetEx builds
            // sheets from it. bIsClickSheet has to be true before the explicit ActiveSheetChanged
            // call, or that call would return without loading the first sheet.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // When QYDM equals 22, an information message is shown every time the form is first
            // displayed.
            if (PublicInfo.Sys_Comp.QYDM==22)
            {
                MessageEx.ShowInfoMsg("友情提示：" + "\r\n" + "如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }

        #endregion

        #region "保存报表"

        /// <summary>
        /// 保存工具按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Ends the cell edit in progress, so the typed value is in the sheet before it is
            // checked and saved. Only the active sheet is checked and written.
            fpSpread1.StopCellEditing();
            try
            {
                //检查数据
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1) SaveSheet1(fpSpread1.ActiveSheet);
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2) SaveSheet2(fpSpread1.ActiveSheet);
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4) SaveSheet3(fpSpread1.ActiveSheet);
                // The success message comes before the editing flag is cleared. If a save method
                // throws, the catch runs instead, and the sheet stays marked as edited.
                MessageEx.ShowOkMsg("保存成功！");
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }

            // Runs after a save or a handled error, but not after a failed check, because that
            // return leaves the method before this line.
            new PublicLog().AddOprLog("财务报表-担保类-保存数据");
        }

        /// <summary>
        /// 保存全部按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Ends any cell edit first, so Save_SB_All reads committed cell text when it validates
            // and writes every sheet.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        #endregion

        #region "清空数据"

        /// <summary>
        /// 清空当前表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            string sfrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: //月报
                    sfrq = OD_SB_Date.MonthString;
                    break;
                case 2: //季报
                    sfrq = OD_SB_Date.SeasonString;
                    break;
                case 3: //年报
                    sfrq = OD_SB_Date.YearString;
                    break;
                default:
                    sfrq = OD_SB_Date.MonthString;
                    break;
            }

            // Leaves without any change when FxIfCanEditMsg refuses. Otherwise the user confirms,
            // the active sheet is cleared, and the previous period's values are loaded again
            // through LoadSQSJ.
            if (!OD_SB_Declare.FxIfCanEditMsg(4)) return;
            if (MessageEx.ShowAskMsg("确定要重填吗？") == System.Windows.Forms.DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Only the active sheet is cleared. Its stored rows stay as they are until the
                // next save.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                LoadSQSJ();
            }
        }

        #endregion

        #region "申报"
        /// <summary>
        /// 纳税人申报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any sheet has unsaved edits, so only saved values can
            // reach the declare dialog.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {

                // The declare dialog is modal. Its report and result lists are read only after it
                // closes.
                frmOD_SB_Declare frm = new frmOD_SB_Declare();
                //纳税人申报的类型
                frm.EnumOD_SB_SZ = EnumOD_SB_SZLB.FormCWTerm;
                frm.ShowDialog();

                // Keeps only reports that are required but not saved, and shows them in the
                // table-info grid.
                var temp = frm.LstReport.Where(t => t.IsSaved == false && t.IsMust == true).ToList();

                if (temp.Count > 0)
                {
                    dgvBXX.DataSource = temp;
                    tcInfo.SelectedTab = tpBXX;
                }
                // When both lists have rows, the results tab ends up selected, because it is
                // selected last.
                if (frm.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = frm.LstResult;
                    tcInfo.SelectedTab = tpSHJG;
                }

                // Opens the info panel when there is anything to show, and checks the info button
                // so that its toggle stays in step with the panel.
                if (temp.Count > 0 || frm.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }

                // Locks the sheets for the period string matching CW_YJNBZ, with the monthly
                // string as the default.
                switch (PublicInfo.Sys_Comp.CW_YJNBZ)
                {
                    case 1: //月报
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.FormCWTerm).ToString(), OD_SB_Date.MonthString);
                        break;
                    case 2:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.FormCWTerm).ToString(), OD_SB_Date.SeasonString);
                        break;
                    case 3:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.FormCWTerm).ToString(), OD_SB_Date.YearString);
                        break;
                    default:
                        FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.FormCWTerm).ToString(), OD_SB_Date.MonthString);
                        break;
                }
            }

        }

        #endregion

        #region "申报反馈"

        /// <summary>
        /// 申报结果反馈
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the declaration result dialog as a modal window; nothing from it is read back.
            frmOD_SB_Result result = new frmOD_SB_Result();
            result.ShowDialog();
        }

        #endregion

        /// <summary>
        /// 打印报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 选择报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // The period string is passed to the selection dialog. Values of CW_YJNBZ outside 1 to
            // 3 give the monthly string.
            List<OD_XMLFileInfoEx> pubLstAddFormTemp = new List<OD_XMLFileInfoEx>();
            string sktbz = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: //月报
                    sktbz = OD_SB_Date.MonthString;
                    break;
                case 2: //季报
                    sktbz = OD_SB_Date.SeasonString;
                    break;
                case 3: //年报
                    sktbz = OD_SB_Date.YearString;
                    break;
                default:
                    sktbz = OD_SB_Date.MonthString;
                    break;
            }
            frmOD_BB_SelEx frmSelSB = new frmOD_BB_SelEx(sktbz);             
            // Keeps the old list. LoadOD_XMLFileInfo writes into the field, so the field is
            // pointed at a fresh list first, and the dialog edits that copy. Cancel puts the old
            // list back with its load flags unchanged.
            var pubXMLFileLstOld = pubXMLFileLst;
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frmSelSB.pubXMLFileInfoLst = pubXMLFileLst;
            frmSelSB.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.FormCWGuarantee;
            if (frmSelSB.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // For each visible entry the dialog returns, the fresh list is searched for an
                // entry with the same BJC, and matches are gathered into pubLstAddFormTemp.
                var fl = frmSelSB.pubXMLFileInfoLst;
                for (int i = 0; i < fl.Count; i++)
                {
                    if (!fl[i].IsVisible) continue;
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].OD_BB_BXX.BJC == fl[i].OD_BB_BXX.BJC && pubXMLFileLst[i].IsVisible == false)
                        {
                            pubLstAddFormTemp.Add(fl[i]);
                            break;
                        }
                    }
                }
                // The dialog's list becomes the live one, and the spread is rebuilt from it.
                // Entries built by LoadOD_XMLFileInfo start with IsLoadData false, so each sheet
                // fetches its stored values again on its next visit.
                pubXMLFileLst = fl;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = pubXMLFileLstOld;
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        private void ClearData()
        {
            // Empties every cell on the active sheet whose Tag reads "1" and leaves all other
            // cells as they are.
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, j].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, j].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, j].Text = "";
                        }
                    }
                }
            }

            // Moves the active cell one row and one column forward and then back again, so it ends
            // where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        #region "回车转Tab事件"

        /// <summary>
        /// Turns Enter into Tab through SendKeys.SendWait, so pressing Enter moves to the next cell
        /// instead of staying on the same one.
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Enter)
            {
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }
        }
        #endregion

        #region "加载上期数据"

        /// <summary>
        /// 加载担保类数据
        /// </summary>
        private void LoadSQSJDB()
        {
            // Copies the previous period's profit or balance values into the active sheet. For a
            // first month or first season it copies BQJE or QMYE; otherwise it copies SNJE or
            // NCYE. With CW_YJNBZ = 3 the previous-period label stays empty. Cells whose text
            // contains "--" are never overwritten.
            string sqlable;
            OD_BB_BSY myod_bb_bsy;
            //利润表
            var cwlrb = from share in pubXMLFileLst
                            where share.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag
                            select share;
            // The query keeps only the entries whose BDH equals the active sheet's Tag. The checks
            // inside repeat that test before the Guarantee2 branch runs.
            foreach (var item in cwlrb)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2)
                {
                    if (item.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        #region "担保类--利润表--读取数据"
                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2)
                        {
                            sqlable = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                sqlable = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                sqlable = OD_SB_Date.SeasonStringLast;
                            }

                            // The first month, or the first season, takes the previous record's
                            // BQJE. Every other period takes SNJE. Both branches write only
                            // columns 2 and 6.
                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1)
                                || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1))
                            {
                                myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2, sqlable);
                                if (myod_bb_bsy != null)
                                {
                                    // The outer loop reads records 0 to 52 by position, so the
                                    // stored list must hold at least 53 records. A shorter list
                                    // throws ArgumentOutOfRangeException.
                                    var cwlrbSav = BLLInstance.CreateOD_CW_DB_Lrb().GetModelList("BXH = " + myod_bb_bsy.BXH);
                                    if (cwlrbSav.Count > 0)
                                    {
                                        //原则：上期格式与本期保持一致
                                        for (int i = 1; i <= 53; i++)
                                        {
                                            for (int j = 5; j <= 31; j++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) ==
                                                    cwlrbSav[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 2].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 2].Text = cwlrbSav[i - 1].BQJE.ToString();
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) ==
                                                    cwlrbSav[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 6].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 6].Text = cwlrbSav[i - 1].BQJE.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2, sqlable);
                                if (myod_bb_bsy != null)
                                {
                                    var cwlrbSav = BLLInstance.CreateOD_CW_DB_Lrb().GetModelList("BXH = " + myod_bb_bsy.BXH);
                                    if (cwlrbSav.Count > 0)
                                    {
                                        //原则：上期格式与本期保持一致
                                        for (int i = 1; i <= 53; i++)
                                        {
                                            for (int j = 5; j <= 31; j++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) ==
                                                    cwlrbSav[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 2].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 2].Text = cwlrbSav[i - 1].SNJE.ToString();
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) ==
                                                    cwlrbSav[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 6].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 6].Text = cwlrbSav[i - 1].SNJE.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }


            //担保类--资产负债表--读取数据
            foreach (var item in pubXMLFileLst)
            {
                // Balance-sheet branch for Guarantee1. It has the same period split, copying QMYE
                // for a first month or first season and NCYE otherwise.
                if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1)
                {
                    if (item.OD_BB_BXX.BDH == (int)fpSpread1.ActiveSheet.Tag)
                    {
                        if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1)
                        {
                            sqlable = string.Empty;
                            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                            {
                                sqlable = OD_SB_Date.MonthStringLast;
                            }
                            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                            {
                                sqlable = OD_SB_Date.SeasonStringLast;
                            }


                            if ((PublicInfo.Sys_Comp.CW_YJNBZ == 1 && OD_SB_Date.MonthMonthInt == 1)
                                || (PublicInfo.Sys_Comp.CW_YJNBZ == 2 && OD_SB_Date.SeasonSeasonInt == 1))
                            {
                                myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1, sqlable);
                                if (myod_bb_bsy != null)
                                {
                                    // Here the outer loop reads records 0 to 86 by position, so at
                                    // least 87 stored balance records are needed. Each one is
                                    // matched against rows 6 to 53.
                                    var cwzcfzbSav = BLLInstance.CreateOD_CW_DB_Zcfzb().GetModelList("BXH = " + myod_bb_bsy.BXH);
                                    if (cwzcfzbSav.Count > 0)
                                    {
                                        //原则：上期格式与本期保持一致
                                        for (int i = 1; i <= 87; i++)
                                        {
                                            for (int j = 6; j <= 53; j++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) ==
                                                    cwzcfzbSav[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 2].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 2].Text = cwzcfzbSav[i - 1].QMYE.ToString();
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) ==
                                                    cwzcfzbSav[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 6].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 6].Text = cwzcfzbSav[i - 1].QMYE.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                myod_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1, sqlable);
                                if (myod_bb_bsy != null)
                                {
                                    var cwzcfzbSav = BLLInstance.CreateOD_CW_DB_Zcfzb().GetModelList("BXH = " + myod_bb_bsy.BXH);
                                    if (cwzcfzbSav.Count > 0)
                                    {
                                        //原则：上期格式与本期保持一致
                                        for (int i = 1; i <= 87; i++)
                                        {
                                            for (int j = 6; j <= 53; j++)
                                            {
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 1].Text) ==
                                                    cwzcfzbSav[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 2].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 2].Text = cwzcfzbSav[i - 1].NCYE.ToString();
                                                }
                                                if (OD_DataConvert.GetInt32FromCellText(fpSpread1.ActiveSheet.Cells[j, 5].Text) ==
                                                    cwzcfzbSav[i - 1].LC)
                                                {
                                                    if (!fpSpread1.ActiveSheet.Cells[j, 6].Text.Contains("--"))
                                                        fpSpread1.ActiveSheet.Cells[j, 6].Text = cwzcfzbSav[i - 1].NCYE.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        #endregion

        #region "选择其他报表时触发的事件"
        /// <summary>
        /// 用于标识是否点击报表
        /// </summary>
        private bool bIsClickSheet = false;

        /// <summary>
        /// 选择其他报表时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // No active sheet means there is nothing to load or lock.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            // Loads only after a tab click or an explicit set of the flag, so changes to the
            // active sheet made in code do not load data.
            if (!bIsClickSheet)
            {
                return;
            }

            // The extract button is hidden for Guarantee1 and Guarantee2, and shown for every
            // other code, including Guarantee4.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2)
            {
                tsbExtract.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
            }

            // Adding and deleting rows is offered only for sheet codes other than the three
            // guarantee sheets.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2 ||
                (int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4)
            {
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            // The flag is cleared before the loading calls. If one of them changes the active
            // sheet again, the nested event returns at once instead of loading a second time.
            bIsClickSheet = false;
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            
            // Loads the sheet's stored values on the first visit, and reapplies the formula state
            // on every visit.
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            // Fills the info-panel text for this sheet code. The sheet is then locked for the
            // period string picked by the usual CW_YJNBZ switch.
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);
            string sfrq = string.Empty;
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: //月报
                    sfrq = OD_SB_Date.MonthString;
                    break;
                case 2: //季报
                    sfrq = OD_SB_Date.SeasonString;
                    break;
                case 3: //年报
                    sfrq = OD_SB_Date.YearString;
                    break;
                default:
                    sfrq = OD_SB_Date.MonthString;
                    break;
            }
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.FormCWTerm).ToString(), sfrq);
        }

        /// <summary>
        /// A tab click arrives before the active-sheet change it causes, so setting the flag here
        /// lets that change load the newly chosen sheet.
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, FarPoint.Win.Spread.SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        #endregion

        #region "是否有未保存数据"
        /// <summary>
        /// 是否有未保存数据
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Reports whether any sheet in the spread has unsaved edits. tsbDeclare_Click uses the
            // same call to block declaring.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {

        }

        #endregion

        #region "全部导出Excel"

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Visits every sheet in turn, the same way as the first pass of Save_SB_All, so each
            // one is loaded before the export.
            frmProgress fpg = new frmProgress
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };
            try
            {
                fpg.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    fpg.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    fpg.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                    //处理公式
                    try
                    {
                        // Sets the flag so the sheet switch below runs the loading handler. The
                        // explicit call then covers the case where the assignment raises no event.
                        fpSpread1_SheetTabClick(null, null);
                        //选择报表
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A sheet that fails to load is logged and skipped. The loop goes on, and
                        // the export still runs with whatever each sheet holds.
                        Log.Error(ex);
                    }
                }
                fpg.Close();
            }
            catch (Exception ex)
            {
                fpg.Close();
                Log.Error(ex);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                return;
            }

            // Exports the whole spread, named after the form title, after every sheet has been
            // visited.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        #endregion

        /// <summary>
        /// 打开或关闭填报说明过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the button, and keeps the panel collapsed exactly when the button is
            // unchecked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        #region "提取上期数据"

        /// <summary>
        /// 提取上期数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Unlike the other CW_YJNBZ switches, this one has no monthly default: values outside
            // 1 to 3 pass an empty period string to ExtractData. The cell edit is ended after the
            // extraction.
            string frqfx = string.Empty;
            if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
            {
                frqfx = OD_SB_Date.MonthString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
            {
                frqfx = OD_SB_Date.SeasonString;
            }
            else if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
            {
                frqfx = OD_SB_Date.YearString;
            }
            OD_SB_ExtractCheck.ExtractData(fpSpread1.ActiveSheet, frqfx);
            fpSpread1.StopCellEditing();
        }

        #endregion

        #region "公式校验"

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Ends the current edit first, then flips Checked. That flip raises CheckedChanged,
            // which stores and applies the new formula state.
            fpSpread1.StopCellEditing();
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the flag for the active sheet's code and then applies it. Callers that pass
            // nulls must have made the target sheet active first. Red text marks formulas as on,
            // and black as off.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = System.Drawing.Color.Black;
            }
        }

        #endregion

        #region "Excel导入"
        /// <summary>
        /// Excel导入
        /// </summary>
        private void ExcelImport()
        {
            // Only .xls files are offered; the workbook is opened through NPOI's HSSF classes,
            // which read that format.
            OpenFileDialog fileDlg = new OpenFileDialog
            {
                Filter = "Excel 文件(*.xls)|*.xls"
            };

            if (fileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileStream fileStream = new FileStream(fileDlg.FileName, FileMode.Open, FileAccess.Read);

                NPOI.HSSF.UserModel.HSSFWorkbook wk = new NPOI.HSSF.UserModel.HSSFWorkbook(fileStream);

                int ssbbcount = fpSpread1.Sheets.Count;
                int excelbbcount = wk.NumberOfSheets;
                // The workbook must have at least as many sheets as the spread. For example, three
                // spread sheets and a two-sheet workbook stop the import with a warning.
                if (ssbbcount > excelbbcount)
                {
                    MessageEx.ShowWarnMsg("当前软件选择的报表数量大于Excel文件中表的数量");
                    return;
                }
                else
                {
                    frmProgress fpg = new frmProgress();
                    fpg = new frmProgress
                    {
                        ProValue = 0,
                        Text = "正在导入报表..."
                    };

                    for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                    {
                        fpg.ProValue = i * 100 / fpSpread1.Sheets.Count;
                        fpg.Text = string.Format("正在导入“{0}”...", pubXMLFileLst[i].OD_BB_BXX.BJC);

                        try
                        {
                            // Sets the flag so that, if assigning ActiveSheet raises the change
                            // event, the sheet's stored values load before the Excel values
                            // overwrite them.
                            fpSpread1_SheetTabClick(null, null);

                            fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1)
                            {
                                // Workbook sheets are found by fixed position, not by name:
                                // Guarantee1 reads sheet 0, Guarantee2 sheet 1 and Guarantee4
                                // sheet 3, whatever order the spread uses.
                                NPOI.HSSF.UserModel.HSSFSheet sheet1 = wk.GetSheetAt(0) as NPOI.HSSF.UserModel.HSSFSheet;

                                if (sheet1 != null)
                                {
                                    // Excel rows are read at the same indexes as the spread rows,
                                    // 6 to 53, into columns 2, 3, 6 and 7. A cell whose text is
                                    // exactly "--" keeps its value.
                                    for (int j = 6; j <= 53; j++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow row1 = sheet1.GetRow(j) as NPOI.HSSF.UserModel.HSSFRow;

                                        for (int k = 2; k <= 3; k++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = HSSFOp.GetCellString(row1, k);
                                            }
                                        }
                                        for (int k = 6; k <= 7; k++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = HSSFOp.GetCellString(row1, k);
                                            }
                                        }
                                    }

                                    new PublicLog().AddOprLog("财务报表-担保类-资产负债表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    // Returns from the whole import at once, so no later spread
                                    // sheet is imported.
                                    return;
                                }

                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2)
                            {
                                NPOI.HSSF.UserModel.HSSFSheet sheet1 = wk.GetSheetAt(1) as NPOI.HSSF.UserModel.HSSFSheet;

                                if (sheet1 != null)
                                {
                                    // The profit sheet takes rows 5 to 31. In row 31 only columns
                                    // 2 and 3 are imported.
                                    for (int j = 5; j <= 31; j++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow row1 = sheet1.GetRow(j) as NPOI.HSSF.UserModel.HSSFRow;

                                        for (int k = 2; k <= 3; k++)
                                        {
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = HSSFOp.GetCellString(row1, k);
                                            }
                                        }
                                        for (int k = 6; k <= 7; k++)
                                        {
                                            if (j == 31)//经济指标 使用率，后三列不导入
                                            {
                                                continue;
                                            }
                                            if (fpSpread1.ActiveSheet.Cells[j, k].Text != "--")
                                            {
                                                fpSpread1.ActiveSheet.Cells[j, k].Text = HSSFOp.GetCellString(row1, k);
                                            }
                                        }
                                    }

                                    new PublicLog().AddOprLog("财务报表-担保类-利润表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }

                            }
                            if ((int)fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4)
                            {
                                NPOI.HSSF.UserModel.HSSFSheet sheet1 = wk.GetSheetAt(3) as NPOI.HSSF.UserModel.HSSFSheet;

                                if (sheet1 != null)
                                {
                                    // The equity sheet takes rows 5 to 36, one amount per half, in
                                    // columns 2 and 5.
                                    for (int j = 5; j <= 36; j++)
                                    {
                                        NPOI.HSSF.UserModel.HSSFRow row1 = sheet1.GetRow(j) as NPOI.HSSF.UserModel.HSSFRow;

                                        if (fpSpread1.ActiveSheet.Cells[j, 2].Text != "--")
                                        {
                                            fpSpread1.ActiveSheet.Cells[j, 2].Text = HSSFOp.GetCellString(row1, 2);
                                        }
                                        if (fpSpread1.ActiveSheet.Cells[j, 5].Text != "--")
                                        {
                                            fpSpread1.ActiveSheet.Cells[j, 5].Text = HSSFOp.GetCellString(row1, 5);
                                        }
                                    }

                                    new PublicLog().AddOprLog("财务报表-担保类-变动表-导入数据");
                                }
                                else
                                {
                                    MessageEx.ShowWarnMsg("Excel文件中不存在该表");
                                    return;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception in one sheet is logged, and the loop goes on to the
                            // next sheet.
                            Log.Error(ex);
                        }
                    }
                    fpg.Close();
                }
            }

        }

        /// <summary>
        /// Excel导入工具按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            // Any exception from the import is replaced by a general error message and is not
            // logged.
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowErrorMsg("导入Excel发生错误！");
            }
        }

        #endregion

        #region "Excel模板下载"
        /// <summary>
        /// Excel模板下载
        /// </summary>
        private void ExcelDownload()
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog
            {
                Filter = "Excel 文件(*.xls)|*.xls"
            };

            // The starting bytes are replaced in every branch that does not throw, so only the
            // chosen sheet's template resource is written.
            byte[] myByte =System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");

            // Picks the template by the active sheet's code. Any other code throws, and the click
            // handler shows that message to the user.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2:
                    saveFileDlg.Title = saveFileDlg.FileName = "财务报表-担保类-利润表及利润分配表";
                    myByte = Resources.Cwbb2013DblLrb;
                    break;
                case (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4:
                    saveFileDlg.Title = saveFileDlg.FileName = "财务报表-担保类-变动表";
                    myByte = Resources.Cwbb2013DblBdb;
                    break;
                case (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1:
                    saveFileDlg.Title = saveFileDlg.FileName = "财务报表-担保类-资产负债表";
                    myByte = Resources.Cwbb2013DblZcfzb;
                    break;
                default:
                    throw (new Exception("表代号错误"));
            }

            if (saveFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file of the same name with the template
                // bytes.
                FileStream fs = new FileStream(saveFileDlg.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(myByte, 0, myByte.Length);
                fs.Close();
            }
        }

        /// <summary>
        /// Any error from the download is shown to the user together with the exception message.
        /// </summary>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("下载Excel模板发生错误！" + "\r\n" + ex.Message);
            }
        }
        #endregion

        #region 研发费加计扣除模板
        /// <summary>
        /// 研发费加计扣除模板下载
        /// </summary>
        private void FileDownload()
        {
            // Two archive filters are offered, but the source copied is always the bundled zip
            // under OnlineDeclare\MuBan\YFFJJKC.
            SaveFileDialog saveFileDlg = new SaveFileDialog
            {
                Filter = "压缩包文件(*.zip)|*.zip|压缩包文件(*.rar)|*.rar",
                FileName = "研发费加计扣除模板",
            };

            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                string path = Path.Combine(Application.StartupPath, "OnlineDeclare\\MuBan\\YFFJJKC\\研发费加计扣除模板.zip");
                string savefilepath = saveFileDlg.FileName;
                // When the bundled zip is missing, nothing is copied and no message is shown.
                // File.Copy with true overwrites the chosen target.
                if (File.Exists(path))
                {
                    if (saveFileDlg.CheckPathExists)
                    {
                        File.Copy(path, savefilepath, true);
                    }
                }
            }
        }

        /// <summary>
        /// Errors are both shown, with the exception message, and logged.
        /// </summary>
        private void tsbXiazai_Click(object sender, EventArgs e)
        {
            try
            {
                FileDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowErrorMsg("文件下载错误！" + "\r\n" + ex.Message);
                Log.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// Each row is bound to an OD_SB_SBReport. The name cell shows "BJC(BSM)". The required
        /// column shows √ or stays blank. The saved column shows √, or a red × for a report not yet
        /// saved.
        /// </summary>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                var temp = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", temp.OD_BB_BXX.BJC, temp.OD_BB_BXX.BSM);
                if (temp.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (temp.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        #region "工具栏按钮点击设置全屏按钮事件"

        /// <summary>
        /// The toolbar button and the Esc handler both call FullUnFull with this form and the
        /// button.
        /// </summary>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        #endregion

        #region "按下Esc键取消全屏"
        /// <summary>
        /// Esc runs the same handler as the full-screen button.
        /// </summary>
        private void frmOD_CW_DB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }
        #endregion

        /// <summary>
        /// 多用户更改保存后，刷新报表状态
        /// </summary>
        public void UpdateSBState()
        {
            // Reapplies the declare lock for the current period after a change saved by another
            // user, with the monthly string as the default.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: //月报
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.FormCWTerm).ToString(), OD_SB_Date.MonthString);
                    break;
                case 2:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.FormCWTerm).ToString(), OD_SB_Date.SeasonString);
                    break;
                case 3:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.FormCWTerm).ToString(), OD_SB_Date.YearString);
                    break;
                default:
                    FpSOperater.DeclareLocked(fpSpread1, ((int)EnumOD_SB_SZLB.FormCWTerm).ToString(), OD_SB_Date.MonthString);
                    break;
            }
        }

        #region 选择表时加载上期数据
        /// <summary>
        /// 加载包括的上期数据
        /// </summary>
        private void LoadSQSJ()
        {
            // Passes the load of the previous period's values to the guarantee-group method.
            LoadcwYBSQSJ_DB();
        }
        /// <summary>
        /// 担保类报表
        /// </summary>
        private void LoadcwYBSQSJ_DB()
        {
            // Copies a previous period record into the same cells the current loaders fill, using
            // the MonthStringL, SeasonStringL or YearStringL label. A CW_YJNBZ outside 1 to 3
            // leaves the label empty. When no header record is found, the sheet is left as it was.
            FarPoint.Win.Spread.SheetView sv = this.fpSpread1.ActiveSheet;
            string sqlable;
            int dqin;
            int syin;
            if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1)
            {
                sqlable = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    sqlable = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    sqlable = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    sqlable = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY mbbsy = null;
                mbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee1, sqlable);
                if (mbbsy != null)
                {
                    var zcfzb = BLLInstance.CreateOD_CW_DB_Zcfzb().GetModelList("BXH = " + mbbsy.BXH);


                    // Rows 6 to 53. The keys in columns 1 and 5 pick records, and NCYE and QMYE go
                    // into columns 2 and 3, or 6 and 7.
                    for (int i = 6; i <= 53; i++)//自动生产报表根据每列最大索几行确定
                    {
                        dqin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        syin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                        for (int j = 0; j < zcfzb.Count; j++)
                        {
                            if (zcfzb[j].LC == dqin)
                            {
                                sv.Cells[i, 2].Text = zcfzb[j].NCYE.ToString();
                                sv.Cells[i, 3].Text = zcfzb[j].QMYE.ToString();
                            }
                            if (zcfzb[j].LC == syin)
                            {
                                sv.Cells[i, 6].Text = zcfzb[j].NCYE.ToString();
                                sv.Cells[i, 7].Text = zcfzb[j].QMYE.ToString();
                            }
                        }
                    }
                }
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2)
            {
                sqlable = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    sqlable = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    sqlable = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    sqlable = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY mbbsy = null;
                mbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee2, sqlable);
                if (mbbsy != null)
                {
                    var zcfzb = BLLInstance.CreateOD_CW_DB_Lrb().GetModelList("BXH = " + mbbsy.BXH);

                    // Rows 5 to 31 for the profit sheet, with SNJE and BQJE written to the same
                    // columns as in the current-period loader.
                    for (int i = 5; i <= 31; i++)//自动生产报表根据每列最大索几行确定
                    {
                        dqin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        syin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 5].Text);
                        for (int j = 0; j < zcfzb.Count; j++)
                        {
                            if (zcfzb[j].LC == dqin)
                            {
                                sv.Cells[i, 2].Text = zcfzb[j].SNJE.ToString();
                                sv.Cells[i, 3].Text = zcfzb[j].BQJE.ToString();
                            }
                            if (zcfzb[j].LC == syin)
                            {
                                sv.Cells[i, 6].Text = zcfzb[j].SNJE.ToString();
                                sv.Cells[i, 7].Text = zcfzb[j].BQJE.ToString();
                            }
                        }
                    }
                }
            }
            if ((int)this.fpSpread1.ActiveSheet.Tag == (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4)
            {
                sqlable = string.Empty;
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 1)
                {
                    sqlable = OD_SB_Date.MonthStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 2)
                {
                    sqlable = OD_SB_Date.SeasonStringL;
                }
                if (PublicInfo.Sys_Comp.CW_YJNBZ == 3)
                {
                    sqlable = OD_SB_Date.YearStringL;
                }
                OD_BB_BSY mbbsy = null;
                mbbsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_SB_UISZDM.FormCWTermGuarantee4, sqlable);
                if (mbbsy != null)
                {
                    var zcfzb = BLLInstance.CreateOD_CW_DB_Syzqybdb().GetModelList("BXH=" + mbbsy.BXH);
                    // Rows 5 to 36 for the equity sheet, with keys in columns 1 and 4 and JE
                    // written to columns 2 and 5.
                    for (int i = 5; i <= 36; i++)
                    {
                        dqin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 1].Text);
                        syin = OD_DataConvert.GetInt32FromCellText(sv.Cells[i, 4].Text);
                        for (int j = 0; j < zcfzb.Count; j++)
                        {
                            if (zcfzb[j].LC == dqin)
                            {
                                sv.Cells[i, 2].Text = zcfzb[j].JE.ToString();
                            }
                            if (zcfzb[j].LC == syin)
                            {
                                sv.Cells[i, 5].Text = zcfzb[j].JE.ToString();
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
