/*
 * Builds the list of tobacco consumption-tax report sheets shown by this form and fills a
 * spreadsheet sheet with saved data when asked. LoadOD_XMLFileInfo fills the shared pubXMLFileLst
 * with one entry per report from the list stored under code 303. It sets each entry's visibility
 * from its must-fill flag and from the taxpayer's saved selections for the current period, and
 * drops reports according to the branch prepayment config. Load_SB_Data runs per report code only
 * after that report's XML is loaded; it reapplies formulas, marks the entry as data-loaded and
 * hands the matching sheet to a per-report loader. Each loader writes header cells, sets the
 * formula toggle from the saved record, and copies saved rows into cells whose text does not
 * contain "--".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using FarPoint.Win.Spread;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using FarPoint.Win;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 消费税报表
    /// </summary>
    public partial class frmOD_Xfs_Yl : Form, Pelbevio.eTax.Common.Interface.IFormState, IOD_SB_DeclareState
    {
        #region 加载事项
        /// <summary>
        /// Rebuilds pubXMLFileLst from scratch, so any IsLoadXML or IsLoadData flags from an
        /// earlier run are discarded; it must run before Load_SB_Data, which reads those flags.
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            pubXMLFileLst.Clear();
            // The rows are sorted by OrderNo so the resulting list, and any tab order built from
            // it, follows that column rather than database order.
            List<Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BXX> Do_BB_BXX_Lst = BLLInstance.CreateOD_BB_BXX().GetModelList(303);
            Do_BB_BXX_Lst = Do_BB_BXX_Lst.OrderBy(r => r.OrderNo).ToList();
            // When QYDM is 22, this list also goes through OD_SB_Special.DealXMLOnlyDecember at
            // the end of the method.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                Do_BB_BXX_Lst.Remove(Do_BB_BXX_Lst.Find(P => P.BDH == 234));
            }
            //加载数据库XML信息
            Do_BB_BXX_Lst.Remove(Do_BB_BXX_Lst.Find(P => P.BDH == 234));
            for (int i = 0; i < Do_BB_BXX_Lst.Count; i++)
            {
                // Both IsMust and IsVisible start from the database IsMust flag, so required
                // reports are visible from the outset; optional ones become visible only through
                // the saved selections matched further down.
                OD_XMLFileInfoEx od_xmlfilenfoex = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = Do_BB_BXX_Lst[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + "\\OnlineDeclare\\BBBY", Do_BB_BXX_Lst[i].XmlPath),
                    IsMust = Do_BB_BXX_Lst[i].IsMust == 1 ? true : false,//是否必须填写报表（决定了该报表是否能隐藏）
                    IsVisible = Do_BB_BXX_Lst[i].IsMust == 1 ? true : false,//是否能看到该报表（决定了是否显示为tabpage页）
                    IsLoadXML = false,//防止重复加载
                    IsLoadData = false//防止重复加载
                };
                pubXMLFileLst.Add(od_xmlfilenfoex);
            }
            //特殊情况处理   当【分支机构预缴消费税】字段值为“N”时，隐藏《分支机构消费税预缴计算表（卷烟）》报表
            string value = new OD_SB_Config().GetValue(EnumOD_SB_Config.分支机构预缴消费税);
            if (value != null && !string.IsNullOrEmpty(value))
            {
                // With "Y", report 236 is dropped; any other non-empty value except "N" keeps both
                // 236 and 2301.
                if (value == "Y")
                {
                    for (int i = 0; i < pubXMLFileLst.Count; i++)
                    {
                        if (pubXMLFileLst[i].OD_BB_BXX.BDH == 236)
                        {
                            pubXMLFileLst.Remove(pubXMLFileLst[i]);
                        }
                    }
                }
            }
            // Null, empty and "N" are treated alike: report 2301 is dropped and report 236 is
            // kept.
            if (value == null || value == "" || value == "N")
            {
                for (int i = 0; i < pubXMLFileLst.Count; i++)
                {
                    if (pubXMLFileLst[i].OD_BB_BXX.BDH == 2301)
                    {
                        pubXMLFileLst.Remove(pubXMLFileLst[i]);
                    }
                }
            }

            // Config 申报周期 "30" makes the saved-selection lookup use the quarter string; any other
            // value, including null, keeps the month string.
            string CurrentDeclareType = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报周期) == "30") //季报
            {
                CurrentDeclareType = OD_SB_Date.SeasonString;
            }
            //设置事宜可见性
            List<OD_BB_BXXSel> XFS_Yl_XMSels = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 303, CurrentDeclareType);
            //setIsVisible
            for (int i = 0; i < XFS_Yl_XMSels.Count; i++)
            {
                // Only the first entry with a matching BDH is made visible; the break ends the
                // scan for that selection.
                for (int k = 0; k < pubXMLFileLst.Count; k++)
                {
                    if (XFS_Yl_XMSels[i].BDH == pubXMLFileLst[k].OD_BB_BXX.BDH)
                    {
                        // Visibility is only ever switched on here, never off, so a required
                        // report stays visible even without a saved selection.
                        pubXMLFileLst[k].IsVisible = true;
                        break;
                    }

                }
            }

            // Removes the same codes from the selection list as were removed from pubXMLFileLst
            // above; the filtered list is not used again later in this method.
            if (value != null && !string.IsNullOrEmpty(value))
            {
                if (value == "Y")
                {
                    for (int i = 0; i < XFS_Yl_XMSels.Count; i++)
                    {
                        if (XFS_Yl_XMSels[i].BDH == 236)
                        {
                            XFS_Yl_XMSels.Remove(XFS_Yl_XMSels[i]);
                        }
                    }
                }
            }
            if (value == null || value == "" || value == "N")
            {
                for (int i = 0; i < XFS_Yl_XMSels.Count; i++)
                {
                    if (XFS_Yl_XMSels[i].BDH == 2301)
                    {
                        XFS_Yl_XMSels.Remove(XFS_Yl_XMSels[i]);
                    }
                }
            }
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                // The processed list replaces pubXMLFileLst after all visibility flags are set, so
                // the rule in DealXMLOnlyDecember sees the final flags.
                pubXMLFileLst= OD_SB_Special.DealXMLOnlyDecember(pubXMLFileLst);
            }

        }
        /// <summary>
        /// Fills the sheet whose Tag equals inBDH with saved data the first time it is called for
        /// that code; later calls only reapply formulas. Throws if the report's XML has not been
        /// loaded yet.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            // If no sheet carries this Tag, the loaders below write into this new sheet, which is
            // not attached to fpSpread1.
            SheetView sv=new SheetView();
            //根据报表代号，取当前正在操作的sheetview
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                // The loop does not stop on a match, so if two sheets share a Tag the last one
                // wins.
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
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
                    // Formulas are reapplied on every call, before the already-loaded check, so
                    // switching back to a tab refreshes them without reloading data.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    //已经加载过数据
                    if (pubXMLFileLst[i].IsLoadData == true)
                    {
                        return;
                    }
                    else//未加载过数据 
                    {
                        // The flag is set before the loader runs, so a second call returns early
                        // even if the first load threw part-way.
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }
            // Codes 230 to 236 each map to one loader; any other code gets formulas but no data.
            if (inBDH == 230)
            {
                Load_YL_NSZB(sv);
            }
            if (inBDH == 231)
            {
                Load_YL_DSDJ(sv);
            }
            if (inBDH == 232)
            {
                Load_YL_KCSE(sv);
            }
            if (inBDH == 233)
            {
                Load_YL_XSMX(sv);
            }
            if (inBDH == 234)
            {
                Load_YL_JSJG(sv);
            }
            if (inBDH == 235)
            {
                Load_XF_Jmmxb(sv);
            }
            if (inBDH == 236)
            {
                LoadOD_XF_Com_Fjsfb_YL(sv);
            }
          
        }
        #endregion


        #region 烟草
        //加载纳税申报主表
        void Load_YL_NSZB(SheetView sv)
        {
            // Saved main-table data is keyed by tax ID, report 230 and the month or quarter
            // string, chosen by the same "30" rule as above.
            string CurrentDeclareType = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报周期) == "30") //季报
            {
                CurrentDeclareType = OD_SB_Date.SeasonString;
            }
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 230, CurrentDeclareType);
            // The period text in row 1 is overwritten with the quarter span when the config says
            // quarterly.
            sv.Cells[1, 0].Text = OD_SB_Date.MonthSpanString;//填写时间段
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报周期) == "30") //季报
            {
                sv.Cells[1, 0].Text = OD_SB_Date.SeasonSpanString;
            }
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            // The fill date comes from the saved record's LRSJ when one exists; otherwise today's
            // date is shown.
            if (model != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (model != null)
            {
                #region 
                // SFGSJY 1 turns the formula toggle on; any other value turns it off. The handler
                // is invoked directly so the sheet reacts even when Checked does not change.
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Rows are fetched by the record's BXH, and their position in the returned list,
                // not their LC value, decides which columns are written.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_NSSB> list = BLLInstance.CreateOD_XF_YL_NSSB().GetModelList("BXH=" + model.BXH);
                
                for (int i = 0; i < list.Count; i++)
                {
                    // The first five rows fill quantity, sales and tax columns 3 to 5 at row LC+5;
                    // later rows fill only tax column 2. For example, LC 1 goes to sheet row 6 and
                    // LC 8 goes to row 13.
                    if (i >= 0 && i <= 4)
                    {
                        // Cells whose text contains "--" are left untouched.
                        if (!sv.Cells[list[i].LC + 5, 3].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 3].Text = list[i].XSSL.ToString();
                        }
                        if (!sv.Cells[list[i].LC + 5, 4].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 4].Text = list[i].XSE.ToString();

                        }
                        if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 5].Text = list[i].YNSE.ToString();
                        }
                    }
                    if (i >= 5 && i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 5, 2].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 2].Text = list[i].YNSE.ToString();
                        }
                    }

                }
                #endregion
            }
            else//首次报表
            {
                 
                    // A first-time declaration always starts with formulas on, then pulls earlier
                    // figures through LoadSQSJ.
                    this.tsbFormula.Checked = true;  
                    this.tsbFormula_CheckedChanged(null, null);
                    #region
                    this.LoadSQSJ();
                    #endregion
            }
            // Rows 6 to 9, columns 3 and 4, are locked and greyed for every load; the loop that
            // follows unlocks only the cells matching the taxpayer's registered item codes.
            for (int j = 6; j < 10; j++)
            {
                sv.Cells[j, 3].Locked = true;
                sv.Cells[j, 3].BackColor =Color.FromArgb(0xee,0xee,0xee); //238,238,238
                sv.Cells[j, 4].Locked = true;
                sv.Cells[j, 4].BackColor = Color.FromArgb(0xee, 0xee, 0xee); //238,238,238
            }
            // The codes under item 10102 are sorted, but the order has no effect because each case
            // only unlocks its own cells.
            List<string> zspmlist = new FxOpr().GetZspmByZsxm("10102");
            zspmlist = zspmlist.OrderBy(o => o).ToList();
            for (int i = 0; i < zspmlist.Count; i++)
            {
                // Codes not listed here leave their cells locked, so a taxpayer with no matching
                // code cannot edit rows 6 to 9 in columns 3 and 4.
                switch (zspmlist[i])
                {
                    case "101020104"://卷烟-进口-乙类
                        sv.Cells[6, 4].Locked = false;
                        sv.Cells[6, 4].BackColor = Color.White;
                        break;
                    case "101020101":  //卷烟-进口-甲类
                        sv.Cells[6, 3].Locked = false;
                        sv.Cells[6, 3].BackColor = Color.White;
                        break;
                    case "101020105":   //卷烟-生产(委托加工)-乙类
                        sv.Cells[7, 4].Locked = false;
                        sv.Cells[7, 4].BackColor = Color.White;
                        break;
                    case "101020102":   //卷烟-生产(委托加工)-甲类
                        sv.Cells[7, 3].Locked = false;
                        sv.Cells[7,3].BackColor = Color.White;
                        break;
                    case "101020107":   //商业批发
                        sv.Cells[8, 3].Locked = false;
                        sv.Cells[8, 3].BackColor = Color.White;
                        sv.Cells[8, 4].Locked = false;
                        sv.Cells[8, 4].BackColor = Color.White;
                        break;
                    case "101020108":   //雪茄烟
                        sv.Cells[9, 3].Locked = false;
                        sv.Cells[9, 3].BackColor = Color.White;
                        sv.Cells[9, 4].Locked = false;
                        sv.Cells[9, 4].BackColor = Color.White;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Kept as a separate step so the first-time branch of the main table calls one entry point
        /// for pulling earlier data.
        /// </summary>
        void LoadSQSJ()
        {        
            this.LoadXfsJJJJSQSJDb();
        }
        void LoadXfsJJJJSQSJDb()
        {
             
            // Works on the active sheet rather than a passed-in sheet, so it only writes when the
            // active sheet's Tag is 230.
            SheetView sv = this.fpSpread1.ActiveSheet;
            if ((int)this.fpSpread1.ActiveSheet.Tag == 230)//烟草
            {
                //获取补报或者申报
                int BDH = 230;//首次信息
                OD_BB_BSY od_bb_bsy = null;
                // The period key uses the "L" variants of the month and quarter strings, switched
                // by the same "30" config rule.
                string sqL = OD_SB_Date.MonthStringL;
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报周期) == "30") //季报
                {
                    sqL = OD_SB_Date.SeasonStringL;
                }
                //如果存在补报申报
                od_bb_bsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, BDH, sqL);

                // Without a stored record for that period nothing is copied and the cells keep
                // their template contents.
                if (od_bb_bsy == null)//如果没有找到电子资料就不加载企业信息
                {
                    return;
                }
                List<OD_XF_YL_NSSB> list = new List<OD_XF_YL_NSSB>();
               
                //补报
                if (od_bb_bsy != null)
                {
                    list = BLLInstance.CreateOD_XF_YL_NSSB().GetModelList("BXH=" + od_bb_bsy.BXH.ToString());
                }
                //从1格开始转载数据
                for (int j = 0; j < list.Count; j++)
                {
                    // LC 8, 9 and 10 land in rows 13, 14 and 15, which is the LC+5 row offset the
                    // main loader uses; other LC values are ignored.
                    if (list[j].LC == 8)
                    {
                        sv.Cells[13, 2].Text = list[j].YNSE.Value.ToString();
                    }
                    if (list[j].LC == 9)
                    {
                        sv.Cells[14, 2].Text = list[j].YNSE.Value.ToString();
                    }
                    if (list[j].LC == 10)
                    {
                        sv.Cells[15, 2].Text = list[j].YNSE.Value.ToString();
                    }
                }
            }
        }
        //加载卷烟的代收代缴信息
        void Load_YL_DSDJ(SheetView sv)
        {
            // Loads report 231 under the same month-or-quarter key rule and fills the same kinds
            // of header cells, placed one row lower than in the main table.
            string CurrentDeclareType = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报周期) == "30") //季报
            {
                CurrentDeclareType = OD_SB_Date.SeasonString;
            }
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 231, CurrentDeclareType);

            // Row 2 holds the period span, switched to the quarter span when the config says
            // quarterly.
            sv.Cells[2, 0].Text = OD_SB_Date.MonthSpanString;//税款所属期限
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报周期) == "30") //季报
            {
                sv.Cells[2, 0].Text = OD_SB_Date.SeasonSpanString;//税款所属期限
            }
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 5].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (model != null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            // With no saved record, formulas are switched on and the data area keeps its template
            // contents.
            if (model != null)
            {
                #region
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Each saved row goes to sheet row LC+8 across columns 2 to 6; LC 1 lands in row
                // 9.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_BQDSDJSEJSB> list = BLLInstance.CreateOD_XF_YL_BQDSDJSEJSB().GetModelList("BXH=" + model.BXH);

                for (int i = 0; i < list.Count; i++)
                {
                    // Cells containing "--" are skipped column by column, so one row can be partly
                    // filled.
                    if (!sv.Cells[list[i].LC + 8, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 8, 2].Text = list[i].JY45.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 8, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 8, 3].Text = list[i].JY30.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 8, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 8, 4].Text = list[i].XQY.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 8, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 8, 5].Text = list[i].YS.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 8, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 8, 6].Text = list[i].HJ.ToString();
                    }
                }
                #endregion
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        //加载卷烟的库存信息
        void Load_YL_KCSE(SheetView sv)
        {
            // Loads report 232 with the same header layout as report 231 but with the tax-ID cell
            // in column 4.
            string CurrentDeclareType = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报周期) == "30") //季报
            {
                CurrentDeclareType = OD_SB_Date.SeasonString;
            }
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 232, CurrentDeclareType);

            sv.Cells[2, 0].Text = OD_SB_Date.MonthSpanString;//税款所属期限
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报周期) == "30") //季报
            {
                sv.Cells[2, 0].Text = OD_SB_Date.SeasonSpanString;//税款所属期限
            }
            sv.Cells[3, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[3, 4].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (model != null)
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[4, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (model != null)
            {
                #region
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // Only the SE amount is written, always to column 5.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_BQZYKCSEJSB> list = BLLInstance.CreateOD_XF_YL_BQZYKCSEJSB().GetModelList("BXH=" + model.BXH);

                for (int i = 0; i < list.Count; i++)
                {
                    
                    // The first four rows in the list go to row LC+5; later rows shift one further
                    // down to LC+6. For example, the fifth row with LC 5 goes to row 11, not 10.
                    if (i >= 0 && i <= 3)
                    {
                        if (!sv.Cells[list[i].LC + 5, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 5, 5].Text = list[i].SE.ToString();
                        }
                    }
                    if (i >= 4 && i < list.Count)
                    {
                        if (!sv.Cells[list[i].LC + 6, 5].Text.Contains("--"))
                        {
                            sv.Cells[list[i].LC + 6, 5].Text = list[i].SE.ToString();
                        }
                    }
                   
                }
                #endregion
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        //卷烟的销售明细
        void Load_YL_XSMX(SheetView sv)
        {
            // This sales detail is keyed by the year string, so the monthly or quarterly config
            // has no effect here.
            string CurrentDeclareType = OD_SB_Date.YearString ;
             
            // The period cell below shows the year span, unlike the other loaders.
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 233, CurrentDeclareType);

        
            sv.Cells[1, 0].Text = OD_SB_Date.YearSpanString;//税款所属期限 
            sv.Cells[2, 0].Text = string.Format("纳税人名称（公章）：{0}", PublicInfo.Sys_Comp.NSRMC);
            sv.Cells[2, 6].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            if (model != null)
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", Convert.ToDateTime(model.LRSJ).ToString("yyyy年MM月dd日"));
            else
                sv.Cells[3, 0].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
            if (model != null)
            {
                #region
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_XSMXB> list = BLLInstance.CreateOD_XF_YL_XSMXB().GetModelList("BXH=" + model.BXH);

                for (int i = 0; i < list.Count; i++)
                {
                    // Extra rows are added for every list position from 1 up to Count-2, giving
                    // Count-2 added rows when there are at least three records; with five records
                    // AddRows03 runs for positions 1, 2 and 3.
                    if (i >= 1 && i < list.Count-1)
                    {
                        this.AddRows03();
                    }
                    // Row LC+4 places LC 1 in sheet row 5; the nine columns take the barcode,
                    // brand, output, sales, prices, amount and remark fields in order.
                    if (!sv.Cells[list[i].LC + 4, 0].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 0].Text = list[i].JYTBZSPTM.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 1].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 1].Text = list[i].JYPHGG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 2].Text = list[i].CL.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 3].Text = list[i].XL.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 4].Text = list[i].XSJG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 5].Text = list[i].TBJG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 6].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 6].Text = list[i].XFSJSJG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 7].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 7].Text = list[i].XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 4, 8].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 4, 8].Text = list[i].BZ.ToString();
                    }
                    // Editing is ended after each saved row is written.
                    fpSpread1.StopCellEditing();
                }
                #endregion
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }
        //复合税计算表
        void Load_YL_JSJG(SheetView sv)
        {
            // Loads report 234 under the usual month-or-quarter key and writes only the tax ID
            // into the header, with no period or fill date.
            string CurrentDeclareType = OD_SB_Date.MonthString;
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.申报周期) == "30") //季报
            {
                CurrentDeclareType = OD_SB_Date.SeasonString;
            }
            // The tax ID is written before the saved record is looked up, so it appears even when
            // nothing is stored.
            sv.Cells[1, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
            Pelbevio.eTax.OnlineDeclare.Model.OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 234, CurrentDeclareType );
            
            if (model != null)
            {
                #region
                if (model.SFGSJY == 1)
                {
                    this.tsbFormula.Checked = true;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    this.tsbFormula.Checked = false;
                    this.tsbFormula_CheckedChanged(null, null);
                }
                // The saved rows use BXH from the report 234 record and are placed at row LC+2.
                IList<Pelbevio.eTax.OnlineDeclare.Model.OD_XF_YL_GPHJSJG> list = BLLInstance.CreateOD_XF_YL_GPHJSJG().GetModelList("BXH=" + model.BXH);

                for (int i = 0; i < list.Count; i++)
                {
                    // As with the sales detail, AddRows04 runs for list positions 1 to Count-2,
                    // adding Count-2 rows when there are three or more records.
                    if (i >= 1 && i < list.Count - 1)
                    {
                        this.AddRows04();
                    }
                    // LC 1 goes to sheet row 3, with brand, specification, sales volume, tax
                    // price, sales amount and remark in columns 0 to 5.
                    if (!sv.Cells[list[i].LC + 2, 0].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 0].Text = list[i].JYPH.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 2, 1].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 1].Text = list[i].YZBZGG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 2, 2].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 2].Text = list[i].XL.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 2, 3].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 3].Text = list[i].XFSJSJG.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 2, 4].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 4].Text = list[i].XSE.ToString();
                    }
                    if (!sv.Cells[list[i].LC + 2, 5].Text.Contains("--"))
                    {
                        sv.Cells[list[i].LC + 2, 5].Text = list[i].BZ.ToString();
                    }
                    fpSpread1.StopCellEditing();
                }
                #endregion
            }
            else
            {
                this.tsbFormula.Checked = true;
                this.tsbFormula_CheckedChanged(null, null);
            }
        }   
        #endregion
    }
}
