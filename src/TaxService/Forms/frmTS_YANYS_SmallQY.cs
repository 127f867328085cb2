/*
 * Runs the 烟叶税 declaration form. When the form is shown, it uses the period that init_var read
 * from TS_YSBXX, builds pubXMLFileLst, loads the report sheets into fpSpread1 and then fills the
 * active sheet with its saved data. Each sheet is identified by its integer Tag, 22001001 or
 * 22001002, and many handlers pick the matching Load, Save, AddLine or Cumulative method from that
 * Tag. Saving first makes sure a TS_BB_BSY header exists for the period, then writes one
 * TS_DSSBB_MAIN record and the detail rows under that header's BXH. The bIsClickSheet flag must be
 * set by a tab click, by Shown or by export before fpSpread1_ActiveSheetChanged will load
 * anything, and a red fore colour in cell (0,0) is read as the declared, view-only state.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Public;

using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;

using System.Collections.Generic;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_YANYS : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Designer container; the Dispose override in the designer part disposes it only when it
        /// is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region

        /// <summary>
        /// Built by init_var as sq_q + "-" + sq_z. It is the period key for every TS_BB_BSY lookup
        /// and for DisplayBBZT and DeclareLocked, so it has to be set before any load, save or
        /// declare runs.
        /// </summary>
        string strSQ = string.Empty;//税款所属期
        /// <summary>
        /// Period start, copied from SKSSQQ by init_var and saved as sqq on each TS_DSSBB_MAIN
        /// record.
        /// </summary>
        string sq_q = string.Empty;//税款所属期-起始日期
        /// <summary>
        /// Period end, copied from SKSSQZ by init_var and saved as sqz on each TS_DSSBB_MAIN
        /// record.
        /// </summary>
        string sq_z = string.Empty;//税款所属期-终止日期
        /// <summary>
        /// Deadline text taken from SBQX. frmTS_YANYS_Shown compares it as a string with dqrq to
        /// decide whether the filing is overdue.
        /// </summary>
        string xqrq = string.Empty;//截止日期
        /// <summary>
        /// Today's date as yyyyMMdd. It is fixed once, when the form object is created, so a form
        /// left open past midnight keeps the earlier date.
        /// </summary>
        string dqrq = DateTime.Now.ToString("yyyyMMdd");//当前日期

        /// <summary>
        /// The default value matches neither case in frmTS_YANYS_SmallQY_Load's switch, so toolbar
        /// visibility stays as the designer set it unless a caller assigns ModuleType first.
        /// </summary>
        private EnumModuleType pubModuleType = EnumModuleType.网上申报;
        /// <summary>
        /// Shared per-report state. FpSOperater helpers and Load_SB_Data read and write each
        /// entry's load, editing and formula flags through this list, and tsbSelect_Click can
        /// replace it with the list returned by the selection dialog.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        /// <summary>
        /// Gate for fpSpread1_ActiveSheetChanged. It is set to true just before a sheet switch that
        /// should load data and reset to false inside the handler, so other changes of the active
        /// sheet load nothing.
        /// </summary>
        private bool bIsClickSheet = false;

        #endregion
        /// <summary>
        /// This field initializer runs its own query before the constructor body, which is why
        /// EscapeSql has to be static. The loaders read element [0] of this list to show the
        /// period, while init_var repeats the same query into a local of the same name.
        /// </summary>
        IList<TS_YSBXX> lst_ysbtj = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH='" + EscapeSql(PublicInfo.Sys_Comp.G3_djxh) + "' and ZSXM_DM ='10120' and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "'");
        
        /// <summary>
        /// Builds the controls first, then reads the period, so strSQ, sq_q, sq_z and xqrq are
        /// ready before Load or Shown fire.
        /// </summary>
        public frmTS_YANYS()
        {
            InitializeComponent();
            init_var();
        }

        //转义SQL条件中的单引号
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal, and turns
            // null into an empty string; for example, a'b becomes a''b.
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Reads the current month's TS_YSBXX record for this company. The code needs at least one
        /// match, because element [0] is indexed without a check and an empty result makes
        /// construction fail. The period key has the form "start-end".
        /// </summary>
        public void init_var()
        {
             IList<TS_YSBXX> lst_ysbtj = BLLInstance.CreateTS_YSBXX ().GetModelList ("DJXH='" + EscapeSql(PublicInfo.Sys_Comp.G3_djxh) +"' and ZSXM_DM ='10120' and ND ='"+ DateTime.Now .Year .ToString ()+"' and YF ='"+ DateTime .Now .Month .ToString ("00")+"'");
             xqrq = lst_ysbtj[0].SBQX.ToString();
             sq_q = lst_ysbtj[0].SKSSQQ.ToString();
             sq_z = lst_ysbtj[0].SKSSQZ.ToString();
             strSQ = sq_q + "-" + sq_z;
        }
        /// <summary>
        /// Set by the caller before the form loads; frmTS_YANYS_SmallQY_Load reads it to decide
        /// which toolbar buttons to show.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return pubModuleType; }
            set { pubModuleType = value; }
        }
        #region 加载基础数据
        /// <summary>
        /// 读取报表文件信息
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Cleared first so that repeated calls, from Shown and from tsbSelect_Click, rebuild
            // the list instead of adding duplicate entries.
            pubXMLFileLst.Clear();
            // Report definitions for group 22001, sorted by OrderNo so the loop below takes the
            // lowest-ordered definition.
            List<TS_BB_BXX> list = new BLL.TS_BB_BXX().GetModelList(22001);

            list = list.OrderBy(r => r.OrderNo).ToList();
            // Only index 0 is added, so pubXMLFileLst holds a single entry after this loop, and an
            // empty definition list makes list[0] fail.
            for (int i = 0; i < 1; i++)
            {
                #region
                // Both IsMust and IsVisible follow IsMust == 1. The load flags start as false, so
                // LoadSpreadSheetEx and Load_SB_Data treat the report as not yet loaded.
                TS_XMLFileInfoEx fileInfo = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = list[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", list[i].XmlPath),
                    IsMust = list[i].IsMust == 1 ? true : false,
                    IsVisible = list[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false,
                };
                pubXMLFileLst.Add(fileInfo);
                #endregion
            }

            #region 可选报表
            //根据当前期的选择，加载可选报表
            List<TS_BB_BXXSel> lstBXXSel = new BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_UISZDM.损益表, strSQ);
            //已选择的可选报表，设定为可见
            for (int i = 0; i < lstBXXSel.Count; i++)
            {
                // Matches an optional report to an entry by BDH and stops at the first match. A
                // selected report with no entry is ignored.
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (lstBXXSel[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        // Only visibility is raised here; IsMust keeps its value from the
                        // definition.
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
            #endregion
        }
        #endregion
        #region 数据加载
        /// <summary>
        /// Loads saved data into the sheet whose Tag equals inBDH. This happens at most once per
        /// pubXMLFileLst entry, because IsLoadData is checked and then set before the Tag-specific
        /// loader runs.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            #region

            // A fresh SheetView is only a placeholder. If no sheet carries inBDH it stays
            // detached, and if several do, the last one found wins.
            SheetView pvSheet = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    pvSheet = fpSpread1.Sheets[i];
                }
            }

            // Throws when the entry's XML layout has not been loaded yet, so data is never written
            // into a sheet that has no layout.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Load_FormulaEn runs before the IsLoadData check, so the formula switch is re-applied
            // each time the sheet becomes active, even when its data was loaded earlier.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    else
                    {
                        // The flag is set before the loader below runs. If the loader throws
                        // partway through, later activations still skip loading.
                        pubXMLFileLst[i].IsLoadData = true;
                        break;
                    }
                }
            }

            // Only these two Tags have loaders. Any other BDH is marked loaded but gets no data.
            if (inBDH == 22001001)
            {
                LoadYY22001001_new(pvSheet);
            }
            if (inBDH == 22001002)
            {
                LoadYY22001002(pvSheet);
            }
            #endregion
        }
        //载入烟叶税纳税申报表
        private void LoadYY22001001(SheetView sv)
        {
            #region
            // Header row for the period, or null when the sheet has never been saved. Its BXH keys
            // the detail and main-record queries below.
            TS_BB_BSY pvModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001001, strSQ);

            // SKSSQQ and SKSSQZ are cut as yyyyMMdd into "yyyy年MM月dd日" text. Each value needs at
            // least eight characters or Substring throws.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "税款所属期限： " + lst_ysbtj[0].SKSSQQ.ToString().Substring(0, 4) + "年" + lst_ysbtj[0].SKSSQQ.ToString().Substring(4, 2) + "月" + lst_ysbtj[0].SKSSQQ.ToString().Substring(6, 2) + "日 至 " + lst_ysbtj[0].SKSSQZ.ToString().Substring(0, 4) + "年" + lst_ysbtj[0].SKSSQZ.ToString().Substring(4, 2) + "月" + lst_ysbtj[0].SKSSQZ.ToString().Substring(6, 2) + "日";
            fpSpread1.ActiveSheet.Cells[3, 3].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // Signature cells are addressed as offsets from the bottom (RowCount-2, -3, -5, -6),
            // so they keep their positions when detail rows are inserted above them.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 4].Text = PublicInfo.Sys_Comp.OD_SB_DLSBZJJG;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 4].Text = PublicInfo.Sys_Comp.OD_SB_KJZG;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 5, 3].Text = PublicInfo.Sys_Comp.G3_fddbrxm;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 6, 2].Text = PublicInfo.Sys_Comp.G3_bsrxm;
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 6, 4].Text = PublicInfo.Sys_Comp.G3_cwfzrxm;

            if(pvModel!=null)
            {
                #region
                // SFGSJY == 1 turns formula checking on. The handler is called directly because
                // setting Checked to the value it already has raises no CheckedChanged event.
                if (pvModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //记录信息
                IList <TS_YANYS_22001001 >pvList=BLLInstance.CreateTS_YANYS_22001001 ().GetModelList("BXH="+pvModel.BXH);
           
                if (pvList != null)
                {
                    // One row is added before filling. lb "1" records go to row i+6, and every lb
                    // "2" record is written to the single row at RowCount-9.
                    AddLineYY22001001();
                     for (int i = 0; i <= pvList.Count-2; i++)
                     {
                         if (pvList[i].lb == "1")
                         {
                             fpSpread1.ActiveSheet.Cells[i + 6, 0].Text = pvList[i].sgje.ToString();
                             fpSpread1.ActiveSheet.Cells[i + 6, 2].Text = (pvList[i].sl * 100).ToString();
                             fpSpread1.ActiveSheet.Cells[i + 6, 3].Text = pvList[i].ynse.ToString();
                             fpSpread1.ActiveSheet.Cells[i + 6, 4].Text = pvList[i].yjse.ToString();
                             fpSpread1.ActiveSheet.Cells[i + 6, 5].Text = pvList[i].yrkse.ToString();
                         }
                         if (pvList[i].lb == "2")
                         {
                             fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount-9, 0].Text = pvList[i].sgje.ToString();
                             fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 2].Text = (pvList[i].sl * 100).ToString();
                             fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 3].Text = pvList[i].ynse.ToString();
                             fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 4].Text = pvList[i].yjse.ToString();
                             fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 5].Text = pvList[i].yrkse.ToString();
                         }
                     }

                }
                //获取当期申报的企业信息和审核信息
                IList<TS_DSSBB_MAIN> pvList_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + pvModel.BXH);

                // When a main record exists, its values replace the defaults written above from
                // PublicInfo.
                if (pvList_main.Count>0)
                {
                    sv.Cells[1, 1].Text = pvList_main[0].nsrsbh;
                    sv.Cells[2, 1].Text = pvList_main[0].nsrmc;
                    sv.Cells[3, 3].Text = pvList_main[0].tbrq.Substring(0,4) + "年" + pvList_main[0].tbrq.Substring(4,2) + "月" + pvList_main[0].tbrq.Substring(6,2) + "日";

                    sv.Cells[3, 0].Text = "税款所属期限： " + pvList_main[0].sqq.ToString().Substring(0, 4) + "年" + pvList_main[0].sqq.ToString().Substring(4, 2) + "月" + pvList_main[0].sqq.ToString().Substring(6, 2) + "日 至 " + pvList_main[0].sqz.ToString().Substring(0, 4) + "年" + pvList_main[0].sqz.ToString().Substring(4, 2) + "月" + pvList_main[0].sqz.ToString().Substring(6, 2) + "日";
                    sv.Cells[sv.RowCount - 6, 2].Text =pvList_main[0].bsry;
                    sv.Cells[sv.RowCount - 6, 4].Text =pvList_main[0].cwfzr;
                    sv.Cells[sv.RowCount - 5, 3].Text = pvList_main[0].fddbr;
                    sv.Cells[sv.RowCount - 3, 2].Text = pvList_main[0].dlr;
                    sv.Cells[sv.RowCount - 3, 4].Text =pvList_main[0].jbr;
                    sv.Cells[sv.RowCount - 2, 4].Text =pvList_main[0].jbrlxdh;

                }
                #endregion
            }


            // Re-applies the total-row formulas, which depend on the row count after any rows were
            // added.
            Cumulative_22001001(sv);
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            #endregion
        }

        /// <summary>
        /// Fills the 22001001 sheet. It writes period and company header cells, restores the agent
        /// certificate fields, sets the formula switch from the header, adds one row for each
        /// detail record after the first, and then resets the total formulas.
        /// </summary>
        private void LoadYY22001001_new(SheetView sv)
        {
            #region
            // Sets up the code list in the agent certificate-type cell before data is restored, so
            // the saved code can be assigned to that cell's Value.
            FpSOperater.SetComLstCodeNameTSDATA(sv, fpSpread1.ActiveSheet.RowCount - 3, 1, "sfzjlx");

            TS_BB_BSY pvModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001001, strSQ);

            // Default header cells come from lst_ysbtj and PublicInfo. Saved main-record values
            // may overwrite them further down.
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "税款所属期限： " + lst_ysbtj[0].SKSSQQ.ToString().Substring(0, 4) + "年" + lst_ysbtj[0].SKSSQQ.ToString().Substring(4, 2) + "月" + lst_ysbtj[0].SKSSQQ.ToString().Substring(6, 2) + "日 至 " + lst_ysbtj[0].SKSSQZ.ToString().Substring(0, 4) + "年" + lst_ysbtj[0].SKSSQZ.ToString().Substring(4, 2) + "月" + lst_ysbtj[0].SKSSQZ.ToString().Substring(6, 2) + "日";
            fpSpread1.ActiveSheet.Cells[3, 3].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();

            if (pvModel != null)
            {
                IList<TS_DSSBB_MAIN> pvList_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + pvModel.BXH);
                if (pvList_main.Count > 0)
                {
                    // SaveYY22001001_new stores the certificate-type code from this row's column 1
                    // in dlrdz, so it is restored as the cell's Value rather than its Text. An
                    // empty code leaves the cell untouched.
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 4].Text = pvList_main[0].dlrsfzh;
                    if(pvList_main[0].dlrdz!="")
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 1].Value = pvList_main[0].dlrdz;
                }
            }
            if (pvModel != null)
            {
                #region

                // Same formula-switch rule as in the other loaders: 1 means on, and the direct
                // handler call covers the case where Checked does not change.
                if (pvModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //记录信息
                IList<TS_YANYS_22001001> pvList = BLLInstance.CreateTS_YANYS_22001001().GetModelList("BXH=" + pvModel.BXH);

                if (pvList != null)
                {
                    // The template holds one detail row at index 6, so a row is added for each
                    // record after the first. For example, three records cause two
                    // AddLineYY22001001 calls and fill rows 6, 7 and 8.
                    for (int i = 0; i <= pvList.Count-1; i++)
                    {
                        if (i >= 1)
                        {
                            AddLineYY22001001();
                        }
                        if (pvList[i].lb == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i + 6, 0].Text = pvList[i].sgje.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 6, 2].Text = (pvList[i].sl * 100).ToString();
                            fpSpread1.ActiveSheet.Cells[i + 6, 3].Text = pvList[i].ynse.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 6, 4].Text = pvList[i].yjse.ToString();
                            fpSpread1.ActiveSheet.Cells[i + 6, 5].Text = pvList[i].yrkse.ToString();
                        }
                        if (pvList[i].lb == "2")
                        {
                            // lb "2" records always go to the fixed row at RowCount-9, independent
                            // of their index i.
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 0].Text = pvList[i].sgje.ToString();
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 2].Text = (pvList[i].sl * 100).ToString();
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 3].Text = pvList[i].ynse.ToString();
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 4].Text = pvList[i].yjse.ToString();
                            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 5].Text = pvList[i].yrkse.ToString();
                        }
                    }
                }


                //获取当期申报的企业信息和审核信息
                IList<TS_DSSBB_MAIN> pvList_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + pvModel.BXH);

                // Saved main-record values replace the defaults. jbr is written into RowCount-3
                // column 4, the same cell that received dlrsfzh above, so jbr is what ends up
                // shown there.
                if (pvList_main.Count > 0)
                {
                    sv.Cells[1, 1].Text = pvList_main[0].nsrsbh;
                    sv.Cells[2, 1].Text = pvList_main[0].nsrmc;
                    sv.Cells[3, 3].Text = pvList_main[0].tbrq.Substring(0, 4) + "年" + pvList_main[0].tbrq.Substring(4, 2) + "月" + pvList_main[0].tbrq.Substring(6, 2) + "日";

                    sv.Cells[3, 0].Text = "税款所属期限： " + pvList_main[0].sqq.ToString().Substring(0, 4) + "年" + pvList_main[0].sqq.ToString().Substring(4, 2) + "月" + pvList_main[0].sqq.ToString().Substring(6, 2) + "日 至 " + pvList_main[0].sqz.ToString().Substring(0, 4) + "年" + pvList_main[0].sqz.ToString().Substring(4, 2) + "月" + pvList_main[0].sqz.ToString().Substring(6, 2) + "日";
                    sv.Cells[sv.RowCount - 3, 4].Text = pvList_main[0].jbr;
                }
                #endregion
            }


            // Rebuilds the SUM formulas for the total row over the current detail rows.
            Cumulative_22001001_new();
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            #endregion
        }
        //载入烟叶收购情况表
        private void LoadYY22001002(SheetView sv)
        {
            #region
            // Fills the 22001002 sheet. It writes header cells, restores the totals and the note
            // from the main record, adds rows for the detail records, and re-applies the sum
            // formulas.
            TS_BB_BSY pvModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001002, strSQ);
            fpSpread1.ActiveSheet.Cells[3, 0].Text = "税款所属期限： " + lst_ysbtj[0].SKSSQQ.ToString().Substring(0, 4) + "年" + lst_ysbtj[0].SKSSQQ.ToString().Substring(4, 2) + "月" + lst_ysbtj[0].SKSSQQ.ToString().Substring(6, 2) + "日 至 " + lst_ysbtj[0].SKSSQZ.ToString().Substring(0, 4) + "年" + lst_ysbtj[0].SKSSQZ.ToString().Substring(4, 2) + "月" + lst_ysbtj[0].SKSSQZ.ToString().Substring(6, 2) + "日";

            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[3, 3].Text = DateTime.Now.ToString("yyyy年MM月dd日");            
           
            if (pvModel != null)
            {
               
                if (pvModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }

                //记录信息
                IList<TS_YANYS_22001002> pvList = BLLInstance.CreateTS_YANYS_22001002().GetModelList("BXH=" + pvModel.BXH);
                IList <TS_DSSBB_MAIN >pvList_main=new BLL.TS_DSSBB_MAIN ().GetModelList ("BXH="+pvModel.BXH );
                if (pvList_main.Count > 0)
                {
                    sv.Cells[3, 3].Text = pvList_main[0].tbrq.Substring(0, 4) + "年" + pvList_main[0].tbrq.Substring(4, 2) + "月" + pvList_main[0].tbrq.Substring(6, 2) + "日";

                    sv.Cells[1, 1].Text = pvList_main[0].nsrsbh;
                    sv.Cells[2, 1].Text = pvList_main[0].nsrmc;
                    // Here the period is shown as raw sqq and sqz text, unlike the 22001001
                    // loaders, which reformat it as 年月日.
                    sv.Cells[3, 0].Text = "税款所属期限： " + pvList_main[0].sqq + " 至 " + pvList_main[0].sqz;
                    // Saved totals go into row RowCount-3; this is the same row SaveYY22001002
                    // reads sgsl and sgjk from.
                    sv.Cells[sv.RowCount - 3, 3].Text =pvList_main[0].sgsl .ToString ();
                    sv.Cells[sv.RowCount - 3, 4].Text = pvList_main[0].sgjk.ToString();


                    // The note sits in the last row, column 1.
                    sv.Cells[sv.RowCount - 1, 1].Text = pvList_main[0].bz;//备注

                }

                // A row is added for every record except the last, since the template already has
                // one. For example, three records add two rows and fill rows 6 to 8 from columns
                // xm, dj, dwje, sgsl and sgjk.
                for (int i = 0; i <= pvList.Count - 1; i++)
                {
                    if (i != pvList.Count - 1)
                    {
                        AddLineYY22001002();
                    }
                    sv.Cells[i + 6, 0].Text = pvList[i].xm.ToString();
                    sv.Cells[i + 6, 1].Text = pvList[i].dj.ToString();
                    sv.Cells[i + 6, 2].Text = pvList[i].dwje.ToString();
                    sv.Cells[i + 6, 3].Text = pvList[i].sgsl.ToString();
                    sv.Cells[i + 6, 4].Text = pvList[i].sgjk.ToString();
                }

                // Called after all rows are in place, so the SUM ranges cover the added rows.
                Cumulative_22001002();

            }
            else
            {
                // With no saved header, formula checking defaults to on for this sheet.
                tsbFormula.Checked = true;
                tsbFormula_CheckedChanged(null, null);
            }
           
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
            #endregion
        }
        #endregion
        #region 数据保存
        #region
        //校验必填栏次
        private bool Check_Data(SheetView sv)
        {
            // Commits any open cell edit so the Text values read below include what was just
            // typed. When formula checking is off, nothing is checked and the method returns true.
            fpSpread1.StopCellEditing();
            if (tsbFormula.Checked)
            {
                if ((Int32)sv.Tag == 22001001)
                {
                    // Detail rows checked are 6 up to RowCount-17, exclusive. The first empty
                    // required cell shows a warning and stops the check.
                    for (int row = 6; row < sv.RowCount - 16; row++)
                    {
                        if (!CheckCellFilled(sv, row, 0, "烟叶收购金额")
                            || !CheckCellFilled(sv, row, 2, "税率")
                            || !CheckCellFilled(sv, row, 3, "应纳税额")
                            || !CheckCellFilled(sv, row, 4, "已纳税额")
                            || !CheckCellFilled(sv, row, 5, "应入库税额"))
                        {
                            return false;
                        }
                    }

                    // A second fixed row, RowCount-15, is checked for the same five columns.
                    int totalRow = sv.RowCount - 15;
                    if (!CheckCellFilled(sv, totalRow, 0, "烟叶购买金额")
                        || !CheckCellFilled(sv, totalRow, 2, "税率")
                        || !CheckCellFilled(sv, totalRow, 3, "应纳税额")
                        || !CheckCellFilled(sv, totalRow, 4, "已纳税额")
                        || !CheckCellFilled(sv, totalRow, 5, "应入库税额"))
                    {
                        return false;
                    }
                }
                if ((Int32)sv.Tag == 22001002)
                {
                    // Each detail row from 6 up to RowCount-3, exclusive, must have columns 0 to 3
                    // filled; column 4 of the detail rows is not required.
                    for (int row = 6; row < sv.RowCount - 3; row++)
                    {
                        if (!CheckCellFilled(sv, row, 0, "收购烟叶")
                            || !CheckCellFilled(sv, row, 1, "等级")
                            || !CheckCellFilled(sv, row, 2, "单价")
                            || !CheckCellFilled(sv, row, 3, "收购数量"))
                        {
                            return false;
                        }
                    }

                    // The sum row at RowCount-2 must have both totals filled.
                    int sumRow = sv.RowCount - 2;
                    if (!CheckCellFilled(sv, sumRow, 3, "收购数量")
                        || !CheckCellFilled(sv, sumRow, 4, "收购价款"))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //单元格为空时提示
        private bool CheckCellFilled(SheetView sv, int row, int column, string itemName)
        {
            // Treats an empty or null Text as missing. The message shows row + 1, so row index 6
            // is reported to the user as row 7.
            if (sv.Cells[row, column].Text == "" || sv.Cells[row, column].Text == null)
            {
                MessageEx.ShowWarnMsg("系统提示", string.Format("第{0}行{1}不能为空，请选择{1}！", row + 1, itemName));
                return false;
            }
            return true;
        }
        #endregion
        #region
        //保存烟叶税纳税申报表
        private void SaveYY22001001(SheetView sheet)
        {
            #region
            // Saves a 22001001 sheet in the fixed layout that Cumulative_22001001 uses. It writes
            // one main record and then detail rows tagged lb "1", "2" or "3" by their distance
            // from the bottom.
            int bdh = (int)sheet.Tag;
            SheetView pvSheetView = fpSpread1.ActiveSheet;
            // The header for this period is created on first save. It is then read back, so the
            // BXH assigned by storage is available for the child rows.
            TS_BB_BSY iTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001001, strSQ);

            if (iTS_BB_BSY == null)
            {
                TS_BB_BSY item = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 22001001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(item);

                iTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001001, strSQ);
            }

            if (iTS_BB_BSY != null)
            {
                // The formula flag is refreshed from pubXMLFileLst on every save, including the
                // first, which has just been created with the same value.
                iTS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(iTS_BB_BSY);


                #region  从表1
                List<TS_DSSBB_MAIN> pvlist_22001001_main = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN pvModel_22001001_main = new TS_DSSBB_MAIN();
                //申报主表

                pvModel_22001001_main = new TS_DSSBB_MAIN
                 {
                     bxh = iTS_BB_BSY.BXH,
                     lc =1,
                     bdh = 22001001,
                     glbm =PublicInfo.Sys_Comp.NSRSBH.ToString (),
                    nsrsbh =sheet.Cells[1, 1].Text.Trim(),
                    nsrmc =sheet.Cells[2, 1].Text.Trim(),
                     xmdm = "",
                     xmmc = "",
                     sqq = sq_q,
                    sqz = sq_z,
                    tbrq = sheet.Cells[3, 3].Text.Trim().Substring(0, 4) + sheet.Cells[3, 3].Text.Trim().Substring(5, 2) + sheet.Cells[3, 3].Text.Trim().Substring(8, 2),
                    nsrlb = "",
                     zclx = "",
                     hy = "",
                     sfzjlx = "",
                     sfzjmc = "",
                     sfzjhm = "",
                     lxr = "",
                     lxfs = "",
                     nsrdz = "",
                     xmdz = "",
                     yzbm = "",
                     khyh = "",
                     yhzh = "",
                     zgbm = "",
                     sfqswp = "",
                     ksmj = 0,
                     zyczmj = 0,
                     ysmj = 0,
                     ptysmj = 0,
                     fptysmj = 0,
                     qtysmj = 0,
                     sbclsl = 0,
                     sbcbsl = 0,
                     sgsl = 0,
                     sgjk = 0,
                     qccjlx = 0,
                     yslxzj = 0,
                     bsqr = "",
                     sqr = "",
                     bsqrdz = "",
                     smr = "",
                     bsry = sheet.Cells[pvSheetView.RowCount - 6,2].Text.Trim(),
                    cwfzr =sheet.Cells[pvSheetView.RowCount - 6,4].Text.Trim(),
                    fddbr =sheet.Cells[pvSheetView.RowCount - 5,3].Text.Trim(),
                     fddbrlxdh = "",
                   dlr =sheet.Cells[pvSheetView.RowCount - 3,2].Text.Trim() ,
                    dlrsfzh = "",
                    dlrdz = "",
                   jbr =sheet.Cells[pvSheetView.RowCount - 3,4].Text.Trim(),
                  jbrlxdh =sheet.Cells[pvSheetView.RowCount -2,4].Text.Trim(),
                    dlrgz = "",
                     slr = "",
                     slrq = "",
                     sljg = "",
                     bz = ""
                 };
                fpSpread1.StopCellEditing();
                pvlist_22001001_main.Add(pvModel_22001001_main);
                //从表
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(iTS_BB_BSY.BXH, pvlist_22001001_main);
                #endregion

                #region
                //烟叶税纳税申报表明细
                List<TS_YANYS_22001001> pvlist_YY = new List<TS_YANYS_22001001>();
                TS_YANYS_22001001 pvModel_YY = new TS_YANYS_22001001();
                // Rows 6 to RowCount-8 are classified by their offset. With RowCount 17: row 6 is
                // lb "1", row 7 (RowCount-10) is skipped, row 8 is lb "2", and row 9 is the lb "3"
                // total, whose sgje and sl are 0.
                for (int row = 6; row <= sheet.RowCount - 8; row++)
                {
                    pvModel_YY = new TS_YANYS_22001001();
                 
                   
                        if (row < sheet.RowCount - 10)
                        {
                            pvModel_YY = new TS_YANYS_22001001
                            {
                                bxh = iTS_BB_BSY.BXH,
                                lc =row + 1,
                                lb = "1",
                                sgje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 0].Text),
                                sl =TS_DataConvert.GetDecimalFromCellText(Convert .ToString(0.2)),
                                ynse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                                yjse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                                yrkse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                              };
                            fpSpread1.StopCellEditing ();
                        pvlist_YY.Add(pvModel_YY);
                        }
                        if (row > sheet.RowCount - 10 && row <= sheet.RowCount - 9)
                        {
                             pvModel_YY = new TS_YANYS_22001001
                            {
                                bxh = iTS_BB_BSY.BXH,
                                lc =row + 1,
                                lb = "2",
                                sgje =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 0].Text),
                                sl =TS_DataConvert.GetDecimalFromCellText(Convert .ToString(0.2)),
                                ynse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                                yjse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                                yrkse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                              };
                            fpSpread1.StopCellEditing ();
                            pvlist_YY.Add(pvModel_YY);
                        } 
                        if (row == sheet.RowCount - 8)
                        {
                            pvModel_YY = new TS_YANYS_22001001
                           {
                               bxh = iTS_BB_BSY.BXH,
                               lc =row + 1,
                               lb = "3",
                               sgje =0,
                               sl =0,
                               ynse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                               yjse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                               yrkse =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                           };
                            fpSpread1.StopCellEditing ();
                            pvlist_YY.Add(pvModel_YY);
                        }
                    }
                 // All detail rows for this BXH go to DeleteAddTran in one list.
                 BLLInstance.CreateTS_YANYS_22001001().DeleteAddTran(iTS_BB_BSY.BXH, pvlist_YY);
                #endregion

                MessageEx.ShowOkMsg("保存成功！");
            }

            //写入操作日志
            new PublicInfo().AddOprLog("信息采集-烟叶税-烟叶税纳税申报表-保存数据");
            // Refreshes the status display after the save, and also after the case where no header
            // could be obtained.
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);//刷新状态
            #endregion
        }
        /// <summary>
        /// Saves the variable-length 22001001 sheet. It first checks the agent certificate cells in
        /// row RowCount-3, then writes the main record and one lb "1" detail record for each row
        /// from 6 to RowCount-7.
        /// </summary>
        private void SaveYY22001001_new(SheetView sheet)
        {
            #region
            int bdh = (int)sheet.Tag;
            string s = "";
            // Text is checked first because Value can be null on an empty cell. Only when Text is
            // non-empty is the Value code read into s, and that code is later saved as dlrdz.
            s = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 1].Text;
            if (s!="")
            {
                s = fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 1].Value.ToString();
                // With code 201, the certificate number in column 4 must be exactly 18 characters
                // long, otherwise the save stops with a warning.
                if (s == "201" && fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 4].Text.Length != 18)
                {
                    MessageEx.ShowWarnMsg("代理人证件类型为居民身份证时，代理人证件号码必须为18位！");
                    return;
                }
            }
            else
            {
                // With no certificate type chosen, any certificate number entered blocks the save.
                if (fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 4].Text != "")
                {
                    MessageEx.ShowWarnMsg("代理人证件类型为空时，代理人证件号码必须为空！");
                    return;
                }
            }
            
                SheetView pvSheetView = fpSpread1.ActiveSheet;
                // Same create-then-reload step as in SaveYY22001001, so BXH is known before child
                // rows are written.
                TS_BB_BSY iTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001001, strSQ);

                if (iTS_BB_BSY == null)
                {
                    TS_BB_BSY item = new TS_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = 22001001,
                        SSSQ = strSQ,
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                        DJXH = PublicInfo.Sys_Comp.G3_djxh
                    };
                    BLLInstance.CreateTS_BB_BSY().Add(item);

                    iTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001001, strSQ);
                }

                if (iTS_BB_BSY != null)
                {
                    iTS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    BLLInstance.CreateTS_BB_BSY().Update(iTS_BB_BSY);


                    #region  从表1
                    List<TS_DSSBB_MAIN> pvlist_22001001_main = new List<TS_DSSBB_MAIN>();
                    TS_DSSBB_MAIN pvModel_22001001_main = new TS_DSSBB_MAIN();
                    //申报主表

                    pvModel_22001001_main = new TS_DSSBB_MAIN
                     {
                         bxh = iTS_BB_BSY.BXH,
                         lc = 1,
                         bdh = 22001001,
                         glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                         nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                       nsrmc =sheet.Cells[2, 1].Text.Trim(),
                         xmdm = "",
                         xmmc = "",
                         sqq = sq_q,
                         sqz = sq_z,
                         tbrq = sheet.Cells[3, 3].Text.Trim().Substring(0, 4) + sheet.Cells[3, 3].Text.Trim().Substring(5, 2) + sheet.Cells[3, 3].Text.Trim().Substring(8, 2),
                         nsrlb = "",
                         zclx = "",
                         hy = "",
                         sfzjlx = "",
                         sfzjmc = "",
                         sfzjhm = "",
                         lxr = "",
                         lxfs = "",
                         nsrdz = "",
                         xmdz = "",
                         yzbm = "",
                         khyh = "",
                         yhzh = "",
                         zgbm = "",
                         sfqswp = "",
                         ksmj = 0,
                         zyczmj = 0,
                         ysmj = 0,
                         ptysmj = 0,
                         fptysmj = 0,
                         qtysmj = 0,
                         sbclsl = 0,
                         sbcbsl = 0,
                         sgsl = 0,
                         sgjk = 0,
                         qccjlx = 0,
                         yslxzj = 0,
                         bsqr = "",
                         sqr = "",
                         bsqrdz = "",
                         smr = "",
                         bsry = sheet.Cells[pvSheetView.RowCount - 6,2].Text.Trim(),
                        cwfzr =sheet.Cells[pvSheetView.RowCount - 6,4].Text.Trim(),
                        fddbr =sheet.Cells[pvSheetView.RowCount - 5,3].Text.Trim(),
                        fddbrlxdh = "",
                        dlr ="" ,
                        dlrsfzh =fpSpread1.ActiveSheet .Cells[fpSpread1.ActiveSheet.RowCount - 3, 4].Text,
                        dlrdz =s,
                       jbr =sheet.Cells[pvSheetView.RowCount - 3,4].Text.Trim(),
                       jbrlxdh = sheet.Cells[pvSheetView.RowCount - 2, 4].Text.Trim(),
                        dlrgz = "",
                         slr = "",
                         slrq = "",
                         sljg = "",
                         bz = ""
                     };
                    fpSpread1.StopCellEditing();
                    pvlist_22001001_main.Add(pvModel_22001001_main);
                    //从表
                    BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(iTS_BB_BSY.BXH, pvlist_22001001_main);
                    #endregion

                    #region
                    //烟叶税纳税申报表明细
                    List<TS_YANYS_22001001> pvlist_YY = new List<TS_YANYS_22001001>();
                    TS_YANYS_22001001 pvModel_YY = new TS_YANYS_22001001();
                    // Saves rows 6 to RowCount-7. With RowCount 17 that is rows 6 to 10, stored
                    // with lc 7 to 11. The total row at RowCount-6 holds formulas and is not saved
                    // as a detail.
                    for (int row = 6; row <= sheet.RowCount - 7; row++)
                    {
                        pvModel_YY = new TS_YANYS_22001001();

                        
                            pvModel_YY = new TS_YANYS_22001001
                            {
                                bxh = iTS_BB_BSY.BXH,
                                lc = row + 1,
                                lb = "1",
                                sgje = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 0].Text),
                                sl = TS_DataConvert.GetDecimalFromCellText(Convert.ToString(0.2)),
                                ynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                                yjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text),
                                yrkse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 5].Text),
                            };
                            fpSpread1.StopCellEditing();
                            pvlist_YY.Add(pvModel_YY);

                        
                    }
                    // The whole list for this BXH goes to DeleteAddTran in one call; rows deleted
                    // from the sheet are simply absent from the list.
                    BLLInstance.CreateTS_YANYS_22001001().DeleteAddTran(iTS_BB_BSY.BXH, pvlist_YY);
                    #endregion

                    MessageEx.ShowOkMsg("保存成功！");
                }

                //写入操作日志
                new PublicInfo().AddOprLog("信息采集-烟叶税-烟叶税纳税申报表-保存数据");
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);//刷新状态
            #endregion
        }
        //保存烟叶收购情况表
        private void SaveYY22001002(SheetView sheet)
        {
            #region
            // Saves the 22001002 sheet. It writes a main record that carries the totals from row
            // RowCount-3 and the note from the last row, then one detail record for each row from
            // 6 to RowCount-4.
            int bdh = (int)sheet.Tag;

            TS_BB_BSY iTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001002, strSQ);
            if (iTS_BB_BSY == null)
            {
                TS_BB_BSY item = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 22001002,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(item);

                // The header is read back after Add so that BXH is filled in for the main and
                // detail records.
                iTS_BB_BSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001002, strSQ);
            }

            if (iTS_BB_BSY != null)
            {
                iTS_BB_BSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                BLLInstance.CreateTS_BB_BSY().Update(iTS_BB_BSY);



                #region 从表1
                List<TS_DSSBB_MAIN> pvlist_22001002_main = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN pvModel_22001002_main = new TS_DSSBB_MAIN();
                //申报主表

                pvModel_22001002_main = new TS_DSSBB_MAIN
                {
                    bxh = iTS_BB_BSY.BXH,
                    lc =1,
                    bdh = 22001002,
                    glbm = PublicInfo.Sys_Comp.NSRSBH,
                    nsrsbh =sheet.Cells[1, 1].Text.Trim(),
                    nsrmc =sheet.Cells[2, 1].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sq_q,
                    sqz = sq_z,
                    tbrq =sheet.Cells[3, 3].Text.Trim().Substring(0,4)+sheet.Cells[3, 3].Text.Trim().Substring(5,2)+sheet.Cells[3, 3].Text.Trim().Substring(8,2),
                    nsrlb = "",
                    zclx = "",
                    hy = "",
                    sfzjlx = "",
                    sfzjmc = "",
                    sfzjhm = "",
                    lxr = "",
                    lxfs = "",
                    nsrdz = "",
                    xmdz = "",
                    yzbm = "",
                    khyh = "",
                    yhzh = "",
                    zgbm = "",
                    sfqswp = "",
                    ksmj = 0,
                    zyczmj = 0,
                    ysmj = 0,
                    ptysmj = 0,
                    fptysmj = 0,
                    qtysmj = 0,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 3, 3].Text),
                    sgjk = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[sheet.RowCount - 3, 4].Text),
                    qccjlx = 0,
                    yslxzj = 0,
                    bsqr = "",
                    sqr = "",
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr ="",
                    fddbrlxdh = "",
                    dlr = "",
                    dlrsfzh = "",
                    dlrdz = "",
                    jbr ="",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = sheet.Cells[sheet.RowCount - 1, 1].Text.Trim()
                };
                fpSpread1.StopCellEditing();
                pvlist_22001002_main.Add(pvModel_22001002_main);
                // Re-applies the SUM formulas before the records are written.
                Cumulative_22001002();
                new BLL.TS_DSSBB_MAIN().DeleteAddTran(iTS_BB_BSY.BXH, pvlist_22001002_main);
                #endregion

                #region

                string cj_lb = string.Empty;

                //烟叶收购明细
                List<TS_YANYS_22001002> pvlist_gzjl = new List<TS_YANYS_22001002>();
                TS_YANYS_22001002 pvModel_gzjl = new TS_YANYS_22001002();
                // Detail rows run from 6 to RowCount-4. Here lc is the 0-based row index itself,
                // not row + 1 as in the 22001001 saves.
                for (int row = 6; row <=sheet.RowCount-4; row++)
                {
                    cj_lb = sheet.Cells[row, 1].Text;
                    // An empty grade is stored as three spaces, so dj is never empty.
                    if(cj_lb==null||cj_lb=="")
                    {
                        cj_lb = "   ";                       
                    }
                                     
                    pvModel_gzjl = new TS_YANYS_22001002
                       {
                           bxh = iTS_BB_BSY.BXH,
                           lc =row,
                           xm =sheet.Cells[row, 0].Text,
                           dj = cj_lb,
                           dwje =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 2].Text),
                           sgsl =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 3].Text),
                            sgjk =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[row, 4].Text)                       
                       };
                    fpSpread1.StopCellEditing();
                    pvlist_gzjl.Add(pvModel_gzjl);
                }
                BLLInstance.CreateTS_YANYS_22001002().DeleteAddTran(iTS_BB_BSY.BXH, pvlist_gzjl);
                #endregion
                // The success message, the log entry and the status refresh happen only when a
                // header exists, unlike the 22001001 saves, which log either way.
                MessageEx.ShowOkMsg("保存成功！");

                //写入操作日志
                new PublicInfo().AddOprLog("信息采集-烟叶税-烟叶收购情况表-保存数据");
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);//刷新状态
            }
            #endregion
        }

        

        #endregion
        #endregion
        #region 事件
        //保存按钮及相关函数
        #region
        //初始化列表
        private void frmTS_YANYS_SmallQY_Load(object sender, EventArgs e)
        {
            // Only 简便申报 changes visibility here; 一般申报 and the default 网上申报 leave the designer
            // settings as they are.
            switch (this.ModuleType)
            {
                case EnumModuleType.一般申报:
                    break;

                case EnumModuleType.简便申报:
                    tsbAddLine.Visible = true;
                    tsbDeleteLine.Visible = true;
                    tsbDeclare.Visible = true;
                    tsbFeedback.Visible = true;
                    break;
            }
            // Pumps pending messages so the form finishes laying out before the split container is
            // sized from its height.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // Collapses the info panel and sets the splitter to two-thirds of the height, with
            // integer division done first; for example, a height of 499 gives 499 / 3 = 166, times
            // 2 = 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Feedback stays hidden even after the 简便申报 case made it visible.
            tsbFeedback.Visible=false;
        }

        private void frmTS_YANYS_Shown(object sender, EventArgs e)
        {
           
            // A string comparison. Because dqrq is yyyyMMdd, text order matches date order only
            // when xqrq uses the same eight-digit form. Declining the prompt closes the form
            // before any sheet is loaded.
            if (String.Compare(xqrq, dqrq) < 0)
            {
                //逾期时询问是否继续申报
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    this.Close();
                    return;
                }
            }            
            // The order matters: the entry list is built first, then the sheets are created from
            // it, then bIsClickSheet is raised so the direct handler call loads the first active
            // sheet's data.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            // A tip shown only for QYDM 22.
            if (PublicInfo.Sys_Comp.QYDM == 22)
            {
                MessageEx.ShowInfoMsg("友情提示：\r\n如果需要切换财务报表类别，请关闭所有打开的报表后，打开“网上申报设置-税种税期设置”，进行操作。");
            }
        }
        //保存当前报表
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so the save reads the latest text.
            fpSpread1.StopCellEditing();

            try
            {
                // Each save method is chosen by Tag, and any other Tag saves nothing.
                if ((Int32)fpSpread1.ActiveSheet.Tag == 22001001)
                {
                    SaveYY22001001_new(fpSpread1.ActiveSheet);
                }
                if ((Int32)fpSpread1.ActiveSheet.Tag == 22001002)
                {
                    SaveYY22001002(fpSpread1.ActiveSheet);
                }

                //保存的时候还需要更新一下是否已经编辑标志
                FpSOperater.Write_IsEditing(pubXMLFileLst, (Int32)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                // Any exception from either save is logged and reported with one generic warning;
                // the operation log below is still written.
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            //写入操作日志
            new PublicInfo().AddOprLog("烟叶税-保存数据");
        }
        //保存全部报表
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the open edit before Save_SB_All reads the cells.
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        //重填某一报表
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // IfCanEditMsg decides from the report and the period whether the sheet may still be
            // edited, and clearing stops when it returns false.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                // Clearing is delegated to FpSOperater.ClearData for the active sheet only.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
            }

          
            // Runs whether or not the user confirmed, so the 22001002 sum formulas are re-applied
            // when formula checking is on.
            fpSpread1_Change(null, null);//烟叶收购情况表合计
        }
        //清空报表
        private void ClearData()
        {
            // Empties only cells whose Tag is the string "1"; cells with any other Tag or none
            // keep their text.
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
            // Moves the active cell one step down and right, then back, which leaves the selection
            // where it started.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }
        #endregion
        //申报按钮及相关函数
        #region

        //申报
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is refused while any report has unsaved edits, as tracked by the editing
            // flags in pubXMLFileLst.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // A saved 22001001 header for the period is required; the 22001002 report is not
            // checked here.
            TS_BB_BSY pvModle = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001001, strSQ);

            if (pvModle == null)
            {
                MessageEx.ShowWarnMsg("表间审核失败，原因：没有烟叶税申报信息！");
                return;
            }

            //正式申报
            frmTS_SB_Declare frmTS_SB_Declare = new frmTS_SB_Declare();
            // Tells the declare dialog which tax type to submit. It runs modally, and its results
            // are read after it closes.
            frmTS_SB_Declare.EnumTS_SB_SZ = (EnumTS_SB_SZLB)(int)EnumTS_SB_SZLB.烟叶税;
            frmTS_SB_Declare.ShowDialog();

            // Non-empty results are bound to dgvSHJG, and the 审核结果 tab is brought to the front.
            if (frmTS_SB_Declare.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frmTS_SB_Declare.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }


            // Applies the declared-state lock to the sheets for this tax type and period. The
            // red-colour check below depends on that state.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.烟叶税).ToString(), strSQ);

            //如果已经申报则只能查看了
            if (fpSpread1.ActiveSheet.Cells [0, 0].ForeColor == Color.Red)
            {
                // After a declaration only viewing remains: declare, save, clear and extract are
                // disabled.
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbClear.Enabled = false;
                tsbExtract.Enabled = false;
            }
        }

        //显示申报反馈信息
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            // Opens the feedback dialog modally; no data is passed to it.
            new frmTS_SB_Result().ShowDialog();
        }


        #endregion
        //打印按钮
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints the active sheet only.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        //选择按钮
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // The entry list is rebuilt before the dialog opens, so the dialog starts from the
            // current definitions and selections.
            frmTS_BB_SelEx frmOD_BB_Sel = new frmTS_BB_SelEx(strSQ);
            LoadOD_XMLFileInfo();
            frmOD_BB_Sel.pubXMLFileInfoLst = pubXMLFileLst;
            frmOD_BB_Sel.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.损益表;
            if (frmOD_BB_Sel.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> lstSelect = frmOD_BB_Sel.pubXMLFileInfoLst;
                // On OK the dialog's list replaces pubXMLFileLst, and the sheets are reloaded from
                // it with false as the last argument, unlike the true used in Shown.
                pubXMLFileLst = lstSelect;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
        }

        //回车键转为Tab键
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter is turned into a Tab keystroke so that entry moves to the next cell.
            if (e.KeyData == Keys.Return)//如果按下Enter键
            {
                //就发送一个Tab键
                System.Windows.Forms.SendKeys.SendWait("{Tab}");
            }

        }
        /// <summary>
        ///  切换报表
        /// </summary>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {   
            // Returns unless the switch was flagged by a tab click, by Shown or by export, so
            // other changes of the active sheet skip loading.
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)     
                //bIsClickSheet用来区分是不是通过鼠标点表名在翻页,需要注意一下
            {
                return;
            }
            // The 22001001 branch keeps tsbExtract's visibility as it was. The other branch hides
            // it, and both show the line buttons and hide select, template download and import.
            if ((int)fpSpread1.ActiveSheet.Tag == 22001001)
            {
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }
            else//其他报表
            {          
                tsbExtract.Visible = false;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
                tsbSelect.Visible = false;
                tsbExcelDownload.Visible = false;
                tsbExcelImport.Visible = false;
            }

          
            // Reset before loading so the next sheet change needs a fresh flag.
            bIsClickSheet = false;
            // The order matters: the sheet layout is loaded, then data (Load_SB_Data requires the
            // layout), then the 填报说明 text, then the declared lock and the sum formulas.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);
            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.烟叶税).ToString(), strSQ);
            fpSpread1_Change(null, null);

            //如果已经申报则只能查看了
            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
            {
                // Declared sheets also lose the line buttons, which tsbDeclare_Click does not
                // disable.
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbClear.Enabled = false;
                tsbExtract.Enabled = false;
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
            }
            
        }
        /// <summary>
        /// 点击报表名切换报表
        /// </summary>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Only raises the flag. The data load happens in fpSpread1_ActiveSheetChanged when the
            // tab switch completes.
            bIsClickSheet = true;
        }


        

        #region IFormState 成员
        //是否存在没有保存的XML数据
        public bool IsEditing()
        {
            // Reports whether any entry in pubXMLFileLst has unsaved edits, so the host can warn
            // before closing.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        #endregion
        private void fpSpread1_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Any edit marks the active sheet's entry as edited. tsbSave_Click clears the mark
            // again.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// Activates each sheet in turn so that its data is loaded, then exports the whole spread
        /// under the form's title.
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress ps;
            ps = new frmProgress();
            ps.ProValue = 0;
            ps.Text = "正在保存报表...";
            int i;
            try
            {
                ps.Show();
                for (i = 0; i <= fpSpread1.Sheets.Count - 1; i++)
                {

                    // Integer percent of sheets done; with two sheets the bar shows 0 and then 50
                    // before closing.
                    ps.ProValue = i * 100 / fpSpread1.Sheets.Count;

                    // pubXMLFileLst[i] is used as the caption for sheet i, which assumes the list
                    // and the sheets are in the same order and have the same count.
                    ps.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);


                    try
                    {
                        // Raising bIsClickSheet through the tab-click handler lets the direct
                        // ActiveSheetChanged call load the sheet. A failure on one sheet is logged
                        // and the loop continues.
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }

                }
                ps.Close();
            }
            catch (Exception ex)
            {
                ps.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            // Runs only after the loop succeeds; an outer exception returns before exporting.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }
        //表内计算
        private void fpSpread1_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Recalculation is tied to formula checking, and only the 22001002 sheet has its sums
            // rebuilt here.
            if (tsbFormula.Checked)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 22001002)
                {
                    Cumulative_22001002();//烟叶收购情况表合计
                }
            }
        }
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles 填报说明. The info panel is shown exactly when the button is checked.
            this.tsbTBSM.Checked = !this.tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !this.tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();//停止编辑
            // Flipping Checked raises CheckedChanged, which stores and applies the new state. The
            // edit is committed first so formulas act on the final cell text.
            this.tsbFormula.Checked = !this.tsbFormula.Checked;
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the switch in the active sheet's entry, where Get_FormulaEn reads it when
            // saving SFGSJY, then enables or disables the formulas. A red label marks the switch
            // as on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);

            if (tsbFormula.Checked == true)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }


        
        #region

        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                using (FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read))
                {
                    //读取excel 
                    HSSFWorkbook workbook = new HSSFWorkbook(fs);

                    HSSFSheet se = (HSSFSheet)workbook.GetSheetAt(0);   //读取第一个sheet
                }
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            // Any error from opening or reading the workbook becomes one generic warning.
            try
            {
                ExcelImport();
            }
            catch
            {
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }
        #endregion
        #region

        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] buffer = Encoding.Default.GetBytes("烟叶税-下载模板");

            // The default file name and title are chosen by Tag. Any other Tag throws, and
            // tsbExcelDownload_Click shows that message.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 22001002:
                    sfd.Title = sfd.FileName = "烟叶税-烟叶收购情况表";
                    break;                
                case 22001001:
                    sfd.Title = sfd.FileName = "烟叶税-纳税申报表";
                    break;
                default:
                    throw (new Exception("表代号错误"));
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
            }
        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ex.Message);
            }
        }

        #endregion

        //数据绑定报表
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each bound row is expected to carry a TS_SB_SBReport. Its name column shows
            // "BJC(BSM)", and rows not yet saved get a red ×.
            for (Int32 i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport TS_SB_SBReport = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;

                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", TS_SB_SBReport.TS_BB_BXX.BJC, TS_SB_SBReport.TS_BB_BXX.BSM);

                if (TS_SB_SBReport.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (TS_SB_SBReport.IsSaved)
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

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Toggles full-screen mode on the form and button.
            FullScreenForm.FullUnFull(this, this.tsbFullScreen);
        }

        private void frmOD_YANYS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen the same way the toolbar button does.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        #region ITS_SB_DeclareState 成员
        /// <summary>
        /// 变更申报状态
        /// </summary>
        public void UpdateSBState()
        {
        }
        #endregion
        // 增加行
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Commits the open edit before rows shift, then adds a row on whichever sheet matches
            // the active Tag.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 22001002)//烟叶收购情况表
            {
                AddLineYY22001002();
            }

            if ((int)fpSpread1.ActiveSheet.Tag == 22001001)//烟叶税纳税申报表
            {
                AddLineYY22001001();
            }
        }
        //删除行
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // The open edit is committed so no edit is left pending on a row that gets removed.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            
            if ((int)fpSpread1.ActiveSheet.Tag == 22001002)//烟叶收购情况表
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 22001002)
                {
                    fpSpread1.StopCellEditing();
                    SheetView sv = fpSpread1.ActiveSheet;
                    // A 22001002 row can be deleted only when RowCount is above 10 and the active
                    // row lies between 6 and RowCount-4. The sums are rebuilt afterwards.
                    if (sv.RowCount > 10 && sv.ActiveCell.Row.Index < sv.RowCount - 3 && sv.ActiveCell.Row.Index >= 6)//如果只有一行，不能删除
                    {
                        sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                        Cumulative_22001002();
                    }
                    else
                    {
                        MessageEx.ShowInfoMsg("不能删除");
                    }

                }
            }
            Delete_line_22001001();

        }
        /// <summary>
        /// 从烟叶收购情况表中提取数据
        /// </summary>
        private void tsbExtract_Click(object sender, EventArgs e)
        {
            // Applies only to the 22001001 sheet. It rebuilds the detail rows from the saved
            // 22001002 records.
            if ((int)fpSpread1.ActiveSheet.Tag == 22001001)
            {
                fpSpread1.StopCellEditing();
                // Removes the extra rows starting at row 7, bringing the sheet back to 17 rows
                // before new ones are added.
                if (fpSpread1.ActiveSheet.RowCount > 17)
                {
                    fpSpread1.ActiveSheet.RemoveRows(7, fpSpread1.ActiveSheet.RowCount - 17);
                }
                TS_BB_BSY gzjl_main_model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001002, strSQ);
                if (gzjl_main_model != null)
                {
                    IList<TS_DSSBB_MAIN> pvmain = new BLL.TS_DSSBB_MAIN().GetModelList("BXH=" + gzjl_main_model.BXH);
                    IList<TS_YANYS_22001002> pvmodel = BLLInstance.CreateTS_YANYS_22001002().GetModelList("BXH=" + gzjl_main_model.BXH);
                    // With no saved detail records, the sheet keeps its trimmed 17-row layout and
                    // nothing is filled.
                    if (pvmodel.Count == 0)
                    {
                        return;
                    }
                    // Rows are added first, the totals are rewritten for the new count, and then
                    // the amounts are filled.
                    AddLineYY22001001_tq();
                    Cumulative_22001001( fpSpread1.ActiveSheet);
                    for (int i = 0; i <= pvmodel.Count - 1; i++)
                    {
                        // Each record's sgjk times 1.1 goes into column 0, and the rate column
                        // gets "20". For example, sgjk 100 gives "110.0".
                        fpSpread1.ActiveSheet.Cells[i + 6, 0].Text = (pvmodel[i].sgjk * 1.1M).ToString();
                        fpSpread1.ActiveSheet.Cells[i + 6, 2].Text = "20";
                    }
                    // The RowCount-9 row takes the main record's sgjk. The code assumes at least
                    // one main record exists.
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 0].Text = pvmain[0].sgjk.ToString();
                    fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 9, 2].Text = "20";

                }

                else
                {
                    MessageEx.ShowWarnMsg("烟叶税收购情况表不存在数据！");
                }
            }
        }
        // 点击等级栏选择代码
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // Grade picking applies only to the 22001002 sheet and is skipped once the sheet is
            // declared.
            if ((int)fpSpread1.ActiveSheet.Tag == 22001002)
            {
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                {
                    return;
                }

                // Clicks in column 1 on detail rows 6 to RowCount-4 open the DM_SB_YYDJ code
                // picker, which writes the chosen code into that cell.
                if (e.Column == 1 && e.Row > 5 && e.Row < fpSpread1.ActiveSheet.RowCount - 3)
                {
                    new frmTS_BB_ComLstset("DM_SB_YYDJ", "2", fpSpread1, e.Row, e.Column) { Owner = this }.ShowDialog();
                }
            }
        }
        //烟叶收购情况表增加行
        private void AddLineYY22001002()
        {
            // Inserts above the last four rows, then copies format and values between neighbours.
            // With RowCount 10: a row is inserted at 6 and the count becomes 11; row 7 is copied
            // into row 6, and row 7 is then blanked except its last column.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 22001002)
                {
                    SheetView mv = fpSpread1.Sheets[i];
                    //增加行
                    mv.AddRows(mv.RowCount - 4, 1);
                    //复制单元格格式                    
                    mv.CopyRange(mv.RowCount - 4, 0, mv.RowCount - 5, 0, 1, mv.ColumnCount, false);
                    for (int j = 0; j < mv.ColumnCount - 1; j++)
                    {
                        mv.Cells[mv.RowCount - 4, j].Text = "";

                    }

                    // Rebuilds the sums right away, so the new row is inside the SUM range.
                    Cumulative_22001002();//点击增加行的时候就自动合计
                    return;
                }
            }
        }
        //烟叶税纳税申报表增加行
        private void AddLineYY22001001()
        {
            // Inserts a row 7 from the bottom and copies the row below it into the new row. The
            // shifted row is then reset: amount and paid cells empty, tax cells "0.00".
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 22001001)
                {
                    SheetView mv = fpSpread1.Sheets[i];
                   
                    mv.AddRows(mv.RowCount-7 , 1);//应纳税额
                    mv.CopyRange(mv.RowCount -7, 0, mv.RowCount -8, 0, 1, mv.ColumnCount, false);
                    mv.Cells[mv.RowCount-7, 0].Text = "";
                    mv.Cells[mv.RowCount-7, 3].Text = "0.00";
                    mv.Cells[mv.RowCount-7, 4].Text = "";
                    mv.Cells[mv.RowCount-7, 5].Text = "0.00";
                                      
                    
                   
                }
                // Sits outside the Tag check, so the total formulas on the active sheet are
                // rebuilt once per sheet visited.
                Cumulative_22001001_new();
            }
        }
        //按烟叶收购情况表的行数增加申报表的行
        private void AddLineYY22001001_tq()
        {
            // Adds one row to the active sheet for each saved 22001002 record after the first,
            // then blanks the detail area. The caller must have found a 22001002 header, because
            // its BXH is read without a null check.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 22001001)
                {
                    SheetView mv = fpSpread1.ActiveSheet;
                    TS_BB_BSY pvgzjlModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001002, strSQ);
                    IList<TS_YANYS_22001002> pvlist = BLLInstance.CreateTS_YANYS_22001002().GetModelList("BXH=" + pvgzjlModel.BXH);
                    
                    for (int row = 0; row <= pvlist.Count-2;row ++ )
                    {

                        // Each insert goes 11 rows from the bottom, copying the row that now sits
                        // below into the new row, so it takes that row's cell format.
                        mv.AddRows(mv.RowCount - 11, 1);
                        mv.CopyRange(mv.RowCount - 11, 0, mv.RowCount - 12, 0, 1, mv.ColumnCount, false);
                    }
                    // Clears rows 6 to RowCount-9 in every column except the last, but leaves row
                    // RowCount-10 untouched.
                    for (int i1 = 6; i1 <= mv.RowCount - 9;i1 ++)
                    {
                        if (i1 != mv.RowCount - 10)
                        {
                            for (int j = 0; j < mv.ColumnCount - 1; j++)
                            {
                                mv.Cells[i1, j].Text = "";

                            }
                        }
                    }

                    return;

                }
            }
        }
        //删除烟叶税纳税申报表的行
        private void Delete_line_22001001()
        {
            // Removes the active row of the active sheet when it lies between 7 and RowCount-7;
            // row 6, the first detail row, can never be removed here.
            SheetView sv = fpSpread1.ActiveSheet;

            if (sv.ActiveCell.Row.Index > 6 && sv.ActiveCell.Row.Index <= fpSpread1.ActiveSheet.RowCount - 7)//如果只有一行，不能删除
            {
                if (sv.RowCount >6)
            {
                sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
            }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "不能删除该行数据！");
            }
        }
        //计算烟叶收购情况表
        private void Cumulative_22001002()
        {
            // Writes 1-based SUM formulas into row RowCount-2. With RowCount 10 the total row is
            // index 8, and its formulas are SUM(D7:D8) and SUM(E7:E8), covering indexes 6 to 7.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 22001002)
                {
                    SheetView mv = fpSpread1.Sheets[i];
                    mv.Cells[mv.RowCount - 2, 3].Formula = "SUM(D7:D" + (mv.RowCount-2 ).ToString() + ")";
                    mv.Cells[mv.RowCount - 2, 4].Formula = "SUM(E7:E" + (mv.RowCount-2 ).ToString() + ")";

                }
            }
        }
        //计算烟叶税纳税申报表
        void Cumulative_22001001(SheetView   sv)
        {
            // The 17-row layout sums rows D7 and D9 into row 9 (D10). For larger sheets, say
            // RowCount 19, row 11 gets SUM(D7:D9) + D11, covering indexes 6–8 plus index 10.
            if ((int )sv.Tag ==22001001)
            {
                if (sv.RowCount == 17)
                {
                    sv.Cells[sv.RowCount - 8, 3].Formula = "D7 + D9";
                    sv.Cells[sv.RowCount - 8, 4].Formula = "E7 + E9";
                    sv.Cells[sv.RowCount - 8, 5].Formula = "F7 + F9";
                }
                else
                {
                    sv.Cells[sv.RowCount - 8, 3].Formula = "SUM(D7:D" + (sv.RowCount - 10).ToString() + ") + D" + (sv.RowCount - 8).ToString();
                    sv.Cells[sv.RowCount - 8, 4].Formula = "SUM(E7:E" + (sv.RowCount - 10).ToString() + ") + E" + (sv.RowCount - 8).ToString();
                    sv.Cells[sv.RowCount - 8, 5].Formula = "SUM(F7:F" + (sv.RowCount - 10).ToString() + ") + F" + (sv.RowCount - 8).ToString();
                }
            }
         }

        void Cumulative_22001001_new()
        {
            // Formulas are written into the active sheet whenever any sheet has Tag 22001001. With
            // RowCount 17, index 11 gets SUM(D7:D11), which covers indexes 6 to 10.
            SheetView mv = fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 22001001)
                {
                                       
                        mv.Cells[mv.RowCount - 6, 3].Formula = "SUM(D7:D" + (mv.RowCount - 6).ToString() + ") ";
                        mv.Cells[mv.RowCount - 6, 4].Formula = "SUM(E7:E" + (mv.RowCount - 6).ToString() + ") ";
                        mv.Cells[mv.RowCount - 6, 5].Formula = "SUM(F7:F" + (mv.RowCount - 6).ToString() + ") ";                   
                }
            }
        }
        private int TableCumulative_22001001()
        {
            // Cross-checks the saved reports and returns 1 when they agree, or when there is no
            // 22001001 header. It returns 0 after a warning when there is no 22001002 header or
            // when either pair of totals differs.
            decimal sjd = 0.00M;
            decimal ynzs = 0.00M;
            decimal yjse = 0.00M;
            decimal yrkse = 0.00M;
            string strlb = "";
            TS_BB_BSY gzjl_main_model = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001001, strSQ);
            TS_BB_BSY gzjl_main_model1 = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 22001002, strSQ);
            if (gzjl_main_model  != null)
            {
                IList<TS_YANYS_22001001> pvmodel = BLLInstance.CreateTS_YANYS_22001001().GetModelList("BXH=" + gzjl_main_model.BXH);
                for (int i = 0; i <= pvmodel.Count-1; i++)
                {
                    strlb = pvmodel[i].lb.ToString();
                    // lb "1" amounts add up into sjd and lb "2" amounts into yjse; lb "3" rows are
                    // not counted.
                    if (strlb == "1")
                    {
                        sjd = sjd+ TS_DataConvert.GetDecimalFromCellText(pvmodel[i].sgje.ToString());
                    }
                    else if (strlb == "2")
                    {
                        yjse = yjse+TS_DataConvert.GetDecimalFromCellText(pvmodel[i].sgje.ToString());
                    }
                }
                if (gzjl_main_model1 != null)
                {
                    IList<TS_DSSBB_MAIN> pvmain1 = new BLL.TS_DSSBB_MAIN().GetModelList("BXH=" + gzjl_main_model1.BXH);
                    IList<TS_YANYS_22001002> pvmodel1 = BLLInstance.CreateTS_YANYS_22001002().GetModelList("BXH=" + gzjl_main_model1.BXH);
                    // The 22001002 main record's sgjk becomes the value compared with yjse. The
                    // code assumes at least one main record exists.
                    yrkse = TS_DataConvert.GetDecimalFromCellText(pvmain1[0].sgjk.ToString());
                    for (int i = 0; i <= pvmodel1.Count - 1; i++)
                    {
                        // Each detail sgjk is scaled by 1.10 and rounded to 2 places away from
                        // zero before summing. For example, 10.005 gives 11.0055, which rounds to
                        // 11.01.
                        ynzs = ynzs + Math.Round(TS_DataConvert.GetDecimalFromCellText(pvmodel1[i].sgjk.ToString()) * 1.10M, 2, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg("表间审核失败，原因：申报表与明细表数据不一致！");
                    return 0;
                }
                // Exact decimal equality is required, so any difference in the last cent fails the
                // check.
                if (sjd != ynzs)
                {
                    MessageEx.ShowWarnMsg("表间审核失败，原因：申报表与明细表数据不一致！");
                    return 0;
                }
                if (yrkse != yjse)
                {
                    MessageEx.ShowWarnMsg("表间审核失败，原因：申报表与明细表数据不一致！");
                    return 0;
                }
            }
            return 1;
        }
        #endregion
    }
}
