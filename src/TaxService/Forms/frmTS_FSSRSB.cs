/*
 * Drives the non-tax income declaration form: on construction it reads the current month's
 * uploaded declaration rows, which fix the tax period, and on Shown it builds the list of report
 * forms, loads the spreadsheet sheets and fills the active sheet. Only the sheet tagged 30149 has
 * its own load, check, save, add-line and totals logic; the other toolbar actions go through
 * FpSOperater and TS_SB_Declare with the same period string strSQ. pubXMLFileLst is shared state:
 * one entry per form, carrying the XML-loaded, data-loaded, editing and formula flags. Data rows
 * start at row index 5, and the last sheet row is the totals row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Ionic.Zip;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using System.Drawing;
using Pelbevio.eTax.Common.Interface;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;


namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FSSRSB : Form, IFormState, ITS_SB_DeclareState
    {
        #region 字段

        private System.ComponentModel.IContainer components = null; //构件
        /// <summary>
        /// Built in init_var as sq_q + "-" + sq_z; it stays empty when no uploaded row is found for
        /// the current month, and every lookup and save keyed by period then uses the empty string.
        /// </summary>
        private string strSQ = string.Empty;                        //所属期(yyyymmdd-yyyymmdd)
        private string sq_q = string.Empty;                         //所属期（yyyymmdd）
        private string sq_z = string.Empty;                         //所属期（yyyymmdd）
        /// <summary>
        /// Deadline as yyyyMMdd text, compared as a string against dqrq in the Shown handler.
        /// </summary>
        private string xqrq = string.Empty;                         //限期日期
        private string nsqx = string.Empty;                         //纳税区县
        private string ls_gb_bl = string.Empty;                     //从参数表获取税率

        //申报数据
        string dqrq = DateTime.Now.ToString("yyyyMMdd");                         //当前日期
        /// <summary>
        /// Holds the rows returned by init_var's query; an empty list leaves the period fields
        /// empty and skips every step that formats them.
        /// </summary>
        private IList<TS_SFZRDXXB> Lst_SfzRdxxb = null;
        //app数据
        private IList<TS_YSBXX> lst_ysbtj = null;
        #endregion 

        #region 实现ITS_SB_DeclareState接口

        private EnumModuleType pubModuleType = default(EnumModuleType);
        /// <summary>
        /// The Load handler reads this to decide which toolbar buttons to hide, so it must be set
        /// before the form is shown.
        /// </summary>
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
        /// Replaced wholesale in tsbSelect_Click rather than only cleared, and its entries' flags
        /// decide whether a sheet is reloaded, so anything holding a reference to the old list
        /// keeps stale flags.
        /// </summary>
        private IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();


        #endregion

        /// <summary>
        /// init_var runs in the constructor, so strSQ, sq_q, sq_z and xqrq are already set when
        /// Load, Shown and every later handler run.
        /// </summary>
        public frmTS_FSSRSB()
        {
            InitializeComponent();
            //申报日期
            init_var();
        }

        //加载变量
        public void init_var()
        {
            //app上传获取数据
            lst_ysbtj = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH ='" + ("" + PublicInfo.Sys_Comp.G3_djxh).Replace("'", "''")
                                                                    + "' and ZSXM_DM in('30149','30150','30168','39907') and ND ='" + DateTime.Now.Year.ToString() + "' and YF ='" + DateTime.Now.Month.ToString("00") + "' AND ZSDLFSDM = '0' order by ZSPM_DM");
            // Only the first row sets the deadline and period; the remaining rows are used later,
            // one sheet row each, when no saved declaration exists.
            if (lst_ysbtj.Count > 0)
            {
                xqrq = lst_ysbtj[0].SBQX.ToString();
                sq_q = lst_ysbtj[0].SKSSQQ.ToString();
                sq_z = lst_ysbtj[0].SKSSQZ.ToString();
                //所属期
                strSQ = sq_q + "-" + sq_z;
            }
            
        }

        #region 读取版本信息

        /// <summary>
        /// Order matters: the list is rebuilt from scratch and strSQ must already be set, because
        /// the taxpayer's selected forms are looked up by period.
        /// </summary>
        private void LoadTS_XMLFileInfo()
        {
            pubXMLFileLst.Clear();

            // Every form of the non-tax category, sorted by OrderNo so the list order matches the
            // intended sheet order.
            List<TS_BB_BXX> lstTS_BB_BXX = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList((int)EnumTS_SB_SZLB.非税收入通用申报);

            //添加表单
            lstTS_BB_BXX = lstTS_BB_BXX.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < lstTS_BB_BXX.Count; i++)
            {
                // Required forms (IsMust == 1) start visible; optional ones stay hidden unless the
                // selection loop below finds them, and neither XML nor data counts as loaded yet.
                TS_XMLFileInfoEx xmlfile = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = lstTS_BB_BXX[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\TaxService\BBBY", lstTS_BB_BXX[i].XmlPath),
                    IsMust = lstTS_BB_BXX[i].IsMust == 1,      //表格级别匹配判断（必填表、已选表）
                    IsVisible = lstTS_BB_BXX[i].IsMust == 1,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(xmlfile);

            }

            //加载已经选择的可用的报表
            IList<TS_BB_BXXSel> lst = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, (int)EnumTS_SB_SZLB.非税收入通用申报,strSQ);
            // A selected form is matched to the first entry with the same BDH only, thanks to the
            // break; selections whose BDH is not in the form list are ignored.
            for (int i = 0; i < lst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    //表单判断（纳税人已选表）
                    if (lst[i].BDH == pubXMLFileLst[j].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true; //只显示已选的和必填表
                        break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Loads a sheet's business data at most once per file list: IsLoadData is set before the
        /// load, so a later switch back to the same sheet keeps whatever the user typed.
        /// </summary>
        private void Load_SB_Data(int inBDH)
        {
            SheetView sv = new SheetView();
            // Picks the sheet whose Tag equals the form code; if none matches, sv stays a new
            // SheetView that is not attached to the spreadsheet.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // The sheet's XML layout must be loaded first, which LoadSpreadSheetActiveEx does in
            // the caller just before this runs.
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

            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].TS_BB_BXX.BDH == inBDH)
                {
                    // Formula state is applied on every visit, even when the data was already
                    // loaded and the method returns right after.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);

                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }

            //非税收入
            if (inBDH == 30149)
            {
                LoadSB_FSSRSB(sv);
            }
        }

        //加载非税收入通用申报数据
        private void LoadSB_FSSRSB(SheetView sv)
        {
            // A saved header record for this registration number, form and period decides which
            // path fills the rows: prefill from uploaded data, or reload what was saved.
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 30149, strSQ);
            // Header cells: row 1 column 2 gets the taxpayer ID, row 2 column 2 the name, row 2
            // column 11 today's date; tsbClear_Click rewrites the same cells.
            fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税识别号
            fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
            fpSpread1.ActiveSheet.Cells[2, 11].Text = DateTime.Now.ToString("yyyy-MM-dd");//填报日期

            // Everything below, including reloading a saved declaration, only runs when the month
            // query returned rows, so with no uploaded rows the sheet shows just the header.
            if (lst_ysbtj.Count > 0)
            {
                //所属期
                fpSpread1.ActiveSheet.Cells[1, 7].Text = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                fpSpread1.ActiveSheet.Cells[2, 7].Text = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);

                if (modelBSY==null)
                {
                    if (lst_ysbtj != null)
                    {
                        // The first entry reuses the single blank data row; each later entry first
                        // calls AddLine, which appends a blank row above the totals, so RowCount -
                        // 2 is always the newest row. With three entries the rows land at indexes
                        // 5, 6 and 7.
                        for (int i = 0; i <= lst_ysbtj.Count - 1; i++)
                        {
                            if (i > 0)
                            {
                                AddLine();
                            }

                            // Cell Tags keep the raw project and item codes, which CellClick and
                            // SaveSB_FSSRSB read back; the Text shows the names from
                            // TS_BB_CodeToText.
                            sv.Cells[sv.RowCount - 2, 0].Tag = lst_ysbtj[i].ZSXM_DM;
                            sv.Cells[sv.RowCount - 2, 0].Text = TS_BB_CodeToText.TS_FSSR_ZSXM(lst_ysbtj[i].ZSXM_DM);
                            sv.Cells[sv.RowCount - 2, 1].Tag = lst_ysbtj[i].ZSPM_DM;
                            sv.Cells[sv.RowCount - 2, 1].Text = TS_BB_CodeToText.TS_FSSR_ZSPM(lst_ysbtj[i].ZSPM_DM);
                            sv.Cells[sv.RowCount - 2, 3].Text = lst_ysbtj[i].SKSSQQ.Substring(0, 4) + "-" + lst_ysbtj[i].SKSSQQ.Substring(4, 2) + "-" + lst_ysbtj[i].SKSSQQ.Substring(6, 2);
                            sv.Cells[sv.RowCount - 2, 4].Text = lst_ysbtj[i].SKSSQZ.Substring(0, 4) + "-" + lst_ysbtj[i].SKSSQZ.Substring(4, 2) + "-" + lst_ysbtj[i].SKSSQZ.Substring(6, 2);
                            sv.Cells[sv.RowCount - 2, 8].Text = TS_BB_CodeToText.TS_FSSR_ZSBZ(lst_ysbtj[i].ZSPM_DM.ToString());
                            // Column 10 starts at "1" for prefilled rows; saved rows overwrite it
                            // with their ZSBL value.
                            sv.Cells[sv.RowCount - 2, 10].Text ="1";
                        }

                    }
                }
                else if (modelBSY != null)
                {
                    // Saved rows are read by the header's BXH and written back from row index 5 in
                    // list order, with the same column layout that SaveSB_FSSRSB reads.
                    IList<TS_SB_FSSRSB> lst = new Pelbevio.eTax.TaxService.BLL.TS_SB_FSSRSB().GetModelList("BXH=" + modelBSY.BXH);

                    if (lst.Count > 0)
                    {
                        for (int i = 0; i <= lst.Count() - 1; i++)
                        {
                            if (i != 0)
                            {
                                AddLine();
                            }
                            sv.Cells[i + 5, 0].Tag = lst[i].ZSXM.ToString();
                            sv.Cells[i + 5, 0].Text = lst[i].ZSXMMC.ToString();
                            sv.Cells[i + 5, 1].Tag = lst[i].ZSPM.ToString();
                            sv.Cells[i + 5, 1].Text = lst[i].ZPPMMC.ToString();
                            sv.Cells[i + 5, 3].Text = lst[i].SKSSQ.ToString();
                            sv.Cells[i + 5, 4].Text = lst[i].SKSQZ.ToString();
                            sv.Cells[i + 5, 5].Text = lst[i].YJFJS.ToString();
                            sv.Cells[i + 5, 6].Text = lst[i].YJFJSJCE.ToString();
                            sv.Cells[i + 5, 7].Text = lst[i].JFYJ.ToString();
                            sv.Cells[i + 5, 10].Text = lst[i].ZSBL.ToString();
                            sv.Cells[i + 5, 8].Text = lst[i].SL.ToString();
                            sv.Cells[i + 5, 9].Text = lst[i].SSKCS.ToString();
                            sv.Cells[i + 5, 11].Text = lst[i].BQYNSE.ToString();
                            sv.Cells[i + 5, 12].Text = lst[i].JMFE.ToString();
                            sv.Cells[i + 5, 13].Text = Convert.ToString(lst[i].JMXZ);
                            sv.Cells[i + 5, 14].Text = lst[i].BQYJE.ToString();
                            sv.Cells[i + 5, 15].Text = lst[i].BQYBTSE.ToString();
                        }
                    }
                    // Shows the report status for the period once saved data has been loaded.
                    FpSOperater.DisplayBBZT(fpSpread1, strSQ);


                }
            }
            
        }

        #region 保存申报数据

        //检查数据
        private bool Check_Data(SheetView sv)
        {
            // Commits the cell being edited, so its value counts in the checks below.
            fpSpread1.StopCellEditing();
            //只在有效性检查下作用
            if (tsbFormula.Checked)
            {
                if ((int)sv.Tag == 30149)
                {
                    // Row 5 column 0 holds the first project; when it is empty, no uploaded data
                    // filled the sheet and there is nothing to save.
                    if (sv.Cells[5, 0].Text == "" || sv.Cells[5, 0].Text == null)
                    {
                        MessageEx.ShowWarnMsg("系统提示", "没有获取到当期申报信息，无法保存！");
                        return false;
                    }

                    // Scans every data row, from index 5 up to the row above the totals; a
                    // positive amount in column 12 requires a choice in column 13, and the message
                    // shows the 1-based row number, so index 7 is reported as row 8.
                    for (int i = 5; i <= sv.RowCount - 2; i++)
                    {
                        if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 12].Text) > 0.00m)
                        {
                            if (sv.Cells[i, 13].Text == "" || sv.Cells[i, 13].Text == null)
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" 
                                    + (i + 1) + "行减免费额大于零，请选择减免性质！");
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        //非税收入通用申报表
        private void SaveSB_FSSRSB(SheetView sheet)
        {
            int inBDH = (int)sheet.Tag;

            //写入税表体
            TS_BB_BSY modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 30149, strSQ);
            if (modelBSY == null)
            {
                // First save for this period: the header stores the current formula flag and empty
                // start and end times.
                modelBSY = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 30149,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(modelBSY);
                // Reads the record just added back from storage so the steps below use the stored
                // copy, including its BXH.
                modelBSY = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 30149, strSQ);
            }
            if (modelBSY != null)
            {

                // On later saves only the formula flag of the existing header is refreshed before
                // the detail rows are rewritten.
                modelBSY.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                BLLInstance.CreateTS_BB_BSY().Update(modelBSY);

                List<TS_SB_FSSRSB> list = new List<TS_SB_FSSRSB>();
                SheetView sv = fpSpread1.ActiveSheet;

                // One model per data row, from index 5 to the row above the totals; lc is the
                // 1-based row number, so index 5 gives lc 6.
                for (int j = 5; j <= sv.RowCount-2; j++)//因为为从0开始的数组
                {
                    TS_SB_FSSRSB model = new TS_SB_FSSRSB();
                    model = new TS_SB_FSSRSB()
                    {
                         bxh = modelBSY.BXH,
                         lc = j + 1 ,
                         ZSXM = sheet.Cells[j, 0].Tag.ToString() ,
                         ZSXMMC = sheet.Cells[j, 0].Text.ToString(),
                         ZSPM = sheet.Cells[j, 1].Tag.ToString(),
                         ZPPMMC = sheet.Cells[j, 1].Text.ToString(),
                         SKSSQ = sheet.Cells[j, 3].Text.ToString(),
                         SKSQZ = sheet.Cells[j, 4].Text.ToString(),
                         YJFJS = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 5].Text),
                         YJFJSJCE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 6].Text),
                         JFYJ = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 7].Text),
                         ZSBL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 10].Text),
                         SL = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 8].Text),
                         SSKCS =TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 9].Text),
                         BQYNSE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 11].Text),
                         JMFE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 12].Text),
                         JMXZ = sheet.Cells[j, 13].Text.ToString(),
                         BQYJE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 14].Text),
                         BQYBTSE = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[j, 15].Text),
                         
                    };
                    fpSpread1.StopCellEditing();
                    list.Add(model);
                }
                // The whole row list and the BXH go to DeleteAddTran in one call.
                BLLInstance.CreateTS_SB_FSSRSB().DeleteAddTran(modelBSY.BXH, list);
            }

            //添加操作记录
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非税收入通用申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1,strSQ);
        }


       
        #endregion

        #region 事件处理

        //菜单按钮显示
        private void frmOD_FSSRSB_SmallQY_Load(object sender, EventArgs e)
        {
            // The 税务版 module type hides the row-editing, declare and feedback buttons; every other
            // type keeps the designer's visibility.
            switch (ModuleType)
            {
                case EnumModuleType.税务版:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    //出口退税特有按钮不可见
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;
                    break;
                case EnumModuleType.网络版:
                default:
                    break;
            }

            // The split panel is collapsed and its splitter moved to two thirds of the height only
            // after pending window messages are processed, so Height is the laid-out value.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;

            // The grids use only their designer columns; the bound report objects carry more
            // properties, which would otherwise add columns.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;

            // Hidden in every module type, overriding the switch above.
            tsbFeedback.Visible = false; //暂时未开此功能
        }

        //窗体加载后
        private void frmOD_FSSRSB_Shown(object sender, EventArgs e)
        {
            // Both strings are yyyyMMdd, so string order equals date order; a deadline earlier
            // than today prompts. An empty xqrq, when no uploaded row was found, also sorts before
            // today and prompts.
            if (string.Compare(xqrq, dqrq) < 0)
            {
                DialogResult dr = MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？");
                // Any answer other than OK closes the form before any sheet is built.
                if (dr != DialogResult.OK)
                {
                    Close();
                    return;
                }
            }

            //根据TS_BB_BXXSel的记录加载已经选过的表
            LoadTS_XMLFileInfo();

            //加载表单
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);

            // Sets the guard flag by hand and calls the sheet-changed handler directly, so the
            // first active sheet is loaded without waiting for a tab click.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        //保存
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // IfCanEditMsg returns false when the active form may not be edited for this period,
            // and then nothing is saved.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))return;

            fpSpread1.StopCellEditing();
            try
            {
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }

                // Only the 30149 sheet has a save routine; other sheets pass the checks, report
                // success and have their editing flag cleared without writing anything.
                if ((int)fpSpread1.ActiveSheet.Tag == 30149)
                {
                    SaveSB_FSSRSB(fpSpread1.ActiveSheet);
                }

                //弹出保存成功的提示框
                MessageEx.ShowOkMsg("保存成功！");
                // Clearing the editing flag here is what lets tsbDeclare_Click proceed past its
                // unsaved-data check.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
                
            }
            catch (Exception ee)
            {
                Log.Error(ee);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }

            //添加操作记录
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("非税收入通用申报表-保存数据");
        }

        //单击单元格设置单元格的值
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks do nothing once the period is declared, or declared and confirmed.
            int sbzt = new TS_SB_Declare().GetDeclareState((int)fpSpread1.ActiveSheet.Tag, strSQ);
            switch (sbzt)
            {
                case (int)EnumTS_SB_SBZT.已申报:
                case (int)EnumTS_SB_SBZT.已申报且已确认:
                    return;
                default:
                    break;
            }

            // Column 13 is the relief type; only data rows open a picker, not header rows or the
            // totals row.
            if (e.Column == 13 && e.Row >= 5 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2) //减免性质含税率
            {
                // The picker list key depends on the project code stored in column 0's Tag, read
                // from the first sheet; rows with any other code get no picker.
                if (fpSpread1.Sheets[0].Cells[e.Row, 0].Tag.ToString() == "30150")
                {
                    frmTS_BB_ComLstset frmCom = new frmTS_BB_ComLstset("fssr_30150_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();

                }
                else if (fpSpread1.Sheets[0].Cells[e.Row, 0].Tag.ToString() == "30149")
                {
                    frmTS_BB_ComLstset frmCom = new frmTS_BB_ComLstset("fssr_30149_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
                else if (fpSpread1.Sheets[0].Cells[e.Row, 0].Tag.ToString() == "30168")
                {
                    frmTS_BB_ComLstset frmCom = new frmTS_BB_ComLstset("fssr_30168_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                    frmCom.Owner = this;
                    frmCom.ShowDialog();
                }
            }
        }

        //保存所有
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }

        //重置数据
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Same edit-permission gate as saving, checked before the confirmation prompt.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ)) return;
            DialogResult dr = MessageEx.ShowAskMsg("确定要重填吗？");
            if (dr == DialogResult.OK)
            {
                SheetView sv = fpSpread1.ActiveSheet;
                fpSpread1.StopCellEditing();
                
                // FpSOperater.ClearData wipes the sheet, so the header cells are written again
                // right after, the same way LoadSB_FSSRSB fills them.
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                //清空中间信息
                fpSpread1.ActiveSheet.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();//纳税识别号
                fpSpread1.ActiveSheet.Cells[2, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();//纳税人名称
                fpSpread1.ActiveSheet.Cells[2, 11].Text = DateTime.Now.ToString("yyyy-MM-dd");//填报日期

                // The period cells are rewritten only when init_var found uploaded rows, since
                // sq_q and sq_z are empty otherwise.
                if (lst_ysbtj.Count > 0)
                {
                    //所属期
                    fpSpread1.ActiveSheet.Cells[1, 7].Text = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                    fpSpread1.ActiveSheet.Cells[2, 7].Text = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);
                }
            }
            // Runs whether or not the user confirmed the clear.
            fpSpread1_Change(null, null);
        }

        //申报
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Any sheet still flagged as edited since its last save blocks declaring; EditChange
            // sets the flag and a successful save clears it.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
            }
            else
            {
                frmTS_SB_Declare frm = new frmTS_SB_Declare();
                frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.非税收入通用申报;
                frm.CJS_sqq = sq_q;
                frm.CJS_sqz = sq_z;
                frm.ShowDialog();

                //写入申报信息
                List<TS_SB_SBReport> lstBXX = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
                if (lstBXX.Count > 0)
                {
                    dgvBXX.DataSource = lstBXX;
                    tcInfo.SelectedTab = tpBXX;
                }
                if (frm.LstResult.Count > 0)
                {
                    dgvSHJG.DataSource = frm.LstResult;
                    // When both lists have rows, this tab is selected last, so the results tab
                    // ends up showing.
                    tcInfo.SelectedTab = tpSHJG;
                }

                if (lstBXX.Count > 0 || frm.LstResult.Count > 0)
                {
                    scTBSM.Panel2Collapsed = false;
                    tsbTBSM.Checked = true;
                }

                // Re-applies the lock state in case the dialog declared the period; a red first
                // cell afterwards is taken as locked, and editing and declaring are disabled.
                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.非税收入通用申报).ToString(), strSQ);

                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                {
                    tsbDeclare.Enabled = false;
                    tsbSave.Enabled = false;
                    tsbExtract.Enabled = false;
                    tsbClear.Enabled = false;
                }
            }
        }

        //反馈
        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            new frmTS_SB_Result().ShowDialog();
        }

        //打印
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        //选择表格按钮
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> nsrqyp = new List<TS_XMLFileInfoEx>();

            string sSBQ = string.Empty;
            // The selection dialog gets a monthly, quarterly or yearly period string from the
            // company's filing frequency; an unknown value falls back to monthly.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case (int)enumCW_YJNBZ.月报:
                    sSBQ = TS_SB_Date.MonthString;
                    break;
                case (int)enumCW_YJNBZ.季报:
                    sSBQ = TS_SB_Date.SeasonString;
                    break;
                case (int)enumCW_YJNBZ.年报:
                    sSBQ = TS_SB_Date.YearString;
                    break;
                default:
                    sSBQ = TS_SB_Date.MonthString;//如果未能正确判断纳税人类型，默认为月报类型
                    break;
            }
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(sSBQ);

            //根据TS_BB_BXXSel的记录加载已经选过的表
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // LoadTS_XMLFileInfo clears whatever list the field points to, so the field is pointed
            // at a new list first; this keeps oldPubFileLst intact for the cancel path.
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.非税收入通用申报;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                //根据用户选择的报表，更新窗体
                IList<TS_XMLFileInfoEx> lstSave = frm.pubXMLFileInfoLst;

                for (int i = 0; i < lstSave.Count; i++)
                {
                    if (!lstSave[i].IsVisible)
                    {
                        continue;
                    }
                    for (int j = 0; j < pubXMLFileLst.Count; j++)
                    {
                        if (pubXMLFileLst[j].TS_BB_BXX.BJC == lstSave[i].TS_BB_BXX.BJC &&
                            !pubXMLFileLst[i].IsVisible)
                        {
                            //记录到当前列表
                            nsrqyp.Add(lstSave[i]);
                            break;
                        }
                    }
                }

                // On OK the dialog's edited list becomes the form's list and the sheets are
                // rebuilt from it; on cancel the list from before the dialog is restored.
                pubXMLFileLst = lstSave;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);

            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }

        //清除所有的可编辑数据
        private void ClearData()
        {
            // Blanks only cells whose Tag text is "1"; cells without a Tag or with any other Tag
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

            // Moves the active cell one row and one column forward and then back, leaving the same
            // cell active.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);
        }

        //回车变tab
        private void fpSpread1_DialogKey(object sender, DialogKeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Turns Enter into a Tab press, so Enter moves to the next cell; SendWait waits
                // until the key has been processed.
                SendKeys.SendWait("{Tab}");
            }
        }

        //切换sheet后的事件
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Work runs only when bIsClickSheet is set, by a tab click, by the Shown handler or by
            // the export loop; other sheet changes are ignored.
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            if (!bIsClickSheet)
            {
                return;
            }
            else
            {
                // The 30149 sheet hides selection, import, template, extract and row buttons;
                // other sheets show selection and the row buttons, while import, template and
                // extract stay hidden on every sheet.
                if ((int)fpSpread1.ActiveSheet.Tag == 30149)
                {
                    tsbExtract.Visible = false;
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbSelect.Visible = false;
                    tsbExcelDownload.Visible = false;
                    tsbExcelImport.Visible = false;
                }
                
                else
                {
                    tsbSelect.Visible = true;
                    tsbExcelDownload.Visible = false;
                    tsbExcelImport.Visible = false;
                    tsbExtract.Visible = false;
                    tsbAddLine.Visible = true;
                    tsbDeleteLine.Visible = true;
                }
              
                // The flag is reset before loading, so a sheet change raised during the load steps
                // below returns at the guard.
                bIsClickSheet = false;

                // Load order matters: the sheet's XML layout first, then its data, which
                // Load_SB_Data only allows once the XML is loaded, then the filling notes, then
                // the lock state.
                FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
         

                Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

                TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

                FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.非税收入通用申报).ToString(), strSQ);

                fpSpread1_Change(null, null);

                // DeclareLocked runs just before this check, and a red first cell disables save,
                // declare, extract and clear for this sheet.
                if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.Red)
                {
                    tsbDeclare.Enabled = false;
                    tsbSave.Enabled = false;
                    tsbExtract.Enabled = false;
                    tsbClear.Enabled = false;
                }
            }
            
        }

        /// <summary>
        /// Set by the tab-click handler and consumed by fpSpread1_ActiveSheetChanged.
        /// </summary>
        private bool bIsClickSheet = false;
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }

        /// <summary>
        /// Reports whether any form has edits since its last save, read from the flags in
        /// pubXMLFileLst.
        /// </summary>
        public bool IsEditing()
        {
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Every keystroke in a cell marks the active form as edited.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        //导出到Excel
        private void tsbExport_Click(object sender, EventArgs e)
        {
            frmProgress pf = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };

            try
            {
                pf.Show();

                // Visits each sheet in turn so that every sheet's layout and data are loaded
                // before export; progress is i * 100 / count, so with four sheets it shows 0, 25,
                // 50 and 75.
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    pf.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    // The caption reads pubXMLFileLst by sheet index, so the list and the sheets
                    // must be in the same order.
                    pf.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);

                    try
                    {
                        // Sets bIsClickSheet, so the explicit ActiveSheetChanged call below loads
                        // this sheet instead of returning at its guard.
                        fpSpread1_SheetTabClick(null, null);

                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];

                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ee)
                    {
                        // A failure on one sheet is logged and the loop moves to the next, so the
                        // export still runs with whatever loaded.
                        Log.Error(ee);
                    }
                }

                pf.Close();
            }
            catch (Exception ee)
            {
                pf.Close();
                Log.Error(ee);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }

            //导出Excel
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        //编辑后的事件

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            if (tsbFormula.Checked)
            {
                if ((int)fpSpread1.ActiveSheet.Tag == 30149)
                {
                    
                }

            }
        }
        //填报说明
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // Toggles the checked state and shows the lower panel with the notes and result tabs
            // only while the button is checked.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        //公式有效检查
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Toggling Checked raises CheckedChanged, which stores the flag for the active form
            // and turns its formulas on or off.
            tsbFormula.Checked = !tsbFormula.Checked;
        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The stored flag is what SaveSB_FSSRSB saves as SFGSJY, and Check_Data reads the
            // button state to decide whether to validate; red text marks the checks as on.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            if (tsbFormula.Checked)
            {
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        #region 导入导出功能

        //解析Excel
        private void ExcelImport()
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            //设置文件类型
            openFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Opens the chosen .xls read-only with NPOI and takes its first worksheet.
                FileStream file = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
                HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);

                HSSFSheet sh = (HSSFSheet)hssfworkbook.GetSheetAt(0);

                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    case 30149:
                        break;
                    default:
                        break;
                }

                sh = null;
            }
        }

        private void tsbExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelImport();
            }
            catch
            {
                // Any exception, including a file that is not a valid .xls, shows the same
                // warning, and nothing is logged.
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        private void ExcelDownload()
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            //设置文件类型
            saveFileDialog1.Filter = "Excel 文件(*.xls)|*.xls";

            byte[] byData=System.Text.Encoding.Default.GetBytes("财务报表-保险类-下载模板");

            // The suggested file name and title come from the active sheet's Tag; any Tag not
            // listed throws, and tsbExcelDownload_Click shows that message.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case 22001002:
                    saveFileDialog1.FileName = saveFileDialog1.Title = "财务报表-小企业-利润表";
                    break;
                case 912:
                    saveFileDialog1.FileName = saveFileDialog1.Title = "财务报表-小企业-现金流量表";
                    break;
                case 22001001:
                    saveFileDialog1.FileName = saveFileDialog1.Title = "财务报表-小企业-资产负债表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file; the bytes written are the fixed
                // text in byData, encoded with the system default code page.
                FileStream xt = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write);
                xt.Write(byData, 0, byData.Length);

                xt.Close();
            }

        }

        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {
            try
            {
                ExcelDownload();
            }
            catch (Exception ee)
            {
                // Unlike import, the warning here includes the exception message.
                MessageEx.ShowWarnMsg("下载Excel模板发生错误！\r\n" + ee.Message);
            }
        }

        #endregion

        //未申报
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fills the unbound display columns after every binding: the report name as BJC(BSM),
            // a tick for required reports, and a tick or a red cross for saved state.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport rpt = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", rpt.TS_BB_BXX.BJC, rpt.TS_BB_BXX.BSM);

                if (rpt.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                if (rpt.IsSaved)
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Value = "×";
                    dgvBXX.Rows[i].Cells[colIsSaved.Name].Style.ForeColor = Color.Red;
                }
            }
        }
        //全屏按钮（F11无效无法回复）
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        //Esc返回后包括Esc的快捷键操作
        
        private void frmOD_FSSRSB_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape calls the same handler as the full-screen button.
                tsbFullScreen_Click(null, null);
            }
        }

       

        #endregion

        #region 更新申报状态

        public void UpdateSBState()
        {
            // Public entry that re-applies the declared lock state for the current period.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.非税收入通用申报).ToString(), strSQ);
        }
        #endregion

        //添加行
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }
            // Rows are added only on the 30149 sheet, so the button does nothing on other sheets.
            if ((int)fpSpread1.ActiveSheet.Tag == 30149)
            {
                AddLine();
            }
            
        }

        //提取
        private void tsbExtract_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends a blank data row just above the totals row of the 30149 sheet, wherever that
        /// sheet sits among the sheets.
        /// </summary>
        private void AddLine()
        {
            #region 从第六行开始增加代码
            
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    if ((int) fpSpread1.Sheets[i].Tag == 30149)
                    {
                        SheetView sp = fpSpread1.Sheets[i];
                        // Inserting at RowCount - 2 pushes the last data row and the totals row
                        // down one. The copy then puts the pushed-down row's content and
                        // formatting, not just data, into the inserted row, and the clear blanks
                        // the pushed-down row. With RowCount 7 (data at 5, totals at 6), the old
                        // row 5 ends up at 5 again and a blank row 6 sits above totals at 7.
                        sp.AddRows(sp.RowCount - 2, 1);
                        sp.CopyRange(sp.RowCount - 2, 0, sp.RowCount - 3, 0, 1, sp.ColumnCount, false);

                        // The last column is left untouched; only the columns before it are
                        // cleared.
                        for (int j = 0; j < sp.ColumnCount - 1; j++)
                        {
                            sp.Cells[sp.RowCount - 2, j].Text = "";
                        }

                        // The totals formulas must be rebuilt because their row range is fixed
                        // text that does not grow with the inserted row.
                        Cumulative();
                        return;
                    }
                }

            #endregion
        }

        private void Cumulative()//重新累计合计
        {
            #region 首先判断申报表的类型
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == 30149)
                {
                    SheetView sp = fpSpread1.Sheets[i];
                    // The formulas use 1-based A1 rows: data indexes 5 to RowCount - 2 are rows 6
                    // to RowCount - 1. With RowCount 8 the totals row gets SUM(F6:F7), covering
                    // indexes 5 and 6, for columns F, G, H, L, M, O and P.
                    sp.Cells[sp.RowCount - 1, 5].Formula = "SUM(F6:F" + (sp.RowCount - 1).ToString() + ")";
                    sp.Cells[sp.RowCount - 1, 6].Formula = "SUM(G6:G" + (sp.RowCount - 1).ToString() + ")";
                    sp.Cells[sp.RowCount - 1, 7].Formula = "SUM(H6:H" + (sp.RowCount - 1).ToString() + ")";
                    sp.Cells[sp.RowCount - 1, 11].Formula = "SUM(L6:L" + (sp.RowCount - 1).ToString() + ")";
                    sp.Cells[sp.RowCount - 1, 12].Formula = "SUM(M6:M" + (sp.RowCount - 1).ToString() + ")";
                    sp.Cells[sp.RowCount - 1, 14].Formula = "SUM(O6:O" + (sp.RowCount - 1).ToString() + ")";
                    sp.Cells[sp.RowCount - 1, 15].Formula = "SUM(P6:P" + (sp.RowCount - 1).ToString() + ")";
                }
            }
            #endregion
        }

        //删除行
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            SheetView sv = fpSpread1.ActiveSheet;
            // A row is removed only when the sheet has more than 17 rows and the active row index
            // is from 10 to RowCount - 7; with 20 rows that allows indexes 10 to 13.
            if (sv.RowCount >17 && sv.ActiveCell.Row.Index < sv.RowCount - 6 && sv.ActiveCell.Row.Index > 9)
            {
                sv.RemoveRows(sv.ActiveCell.Row.Index, 1);
                
            }
            else
            {
                MessageEx.ShowWarnMsg("本行不能被删除！");
            }
            fpSpread1.StopCellEditing();          
        }
}
}
