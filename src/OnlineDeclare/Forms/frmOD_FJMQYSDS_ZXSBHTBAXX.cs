/*
 * Shows the withholding contract filing records for non-resident enterprise income tax in a
 * FarPoint spreadsheet, lets the user filter them and pick one row for quick fill. Load sends a
 * service request with today's date and kjywlx and keeps the XML reply in Fxrst. Shown builds the
 * report entry list pubXMLFileLst, builds the sheets from it and forces a first
 * ActiveSheetChanged. That handler parses Fxrst through GetHtbaxxList into sheet rows that start
 * at row 4. Search narrows the same parsed list with the query panel's values. Save writes each
 * data row under a header record, and quick fill copies the single ticked row into KSTXHtxx and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.IO;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 非居民企业所得税扣缴申报表F扣缴企业所得税合同备案信息
    /// </summary>
    public partial class frmOD_FJMQYSDS_ZXSBHTBAXX : Form
    {
        /// <summary>
        /// Only builds the controls; no data is loaded until the Load and Shown handlers run.
        /// </summary>
        public frmOD_FJMQYSDS_ZXSBHTBAXX()
        {
            InitializeComponent();
        }
        #region 变量属性
        /// <summary>
        /// Period kind read by tqsqsj to choose the tax period string and the start and end dates
        /// of the server extract; any other value leaves those strings empty.
        /// </summary>
        private EnumMonthSeasonYear mMonthSeasonYear;

        public EnumMonthSeasonYear MonthSeasonYear
        {
            get { return mMonthSeasonYear; }
            set { mMonthSeasonYear = value; }
        }

        /// <summary>
        /// Stays 0 until Load sets it to 1, and becomes 2 once FormClosing runs, so a holder of the
        /// form can tell whether it has loaded and whether it is closing.
        /// </summary>
        public int IsCloseflag = 0;

        /// <summary>
        /// Backing field for the quick-fill result; it stays null unless tsbKSTX_Click finds a
        /// ticked row, and it is set just before Close, so it holds the pick once the form has
        /// closed.
        /// </summary>
        private OD_SDS_KJQYSDSHTBAXX2 kstxHtxx;
        public  OD_SDS_KJQYSDSHTBAXX2 KSTXHtxx
        {
          get
            {
                return kstxHtxx;
            }
            set
          {
              kstxHtxx = value;
          }
        }
        /// <summary>
        /// 业务类型
        /// </summary> 

        private string mKjywlx;
        /// <summary>
        /// Passed as the last argument of the contract information request made in Load, so it has
        /// to be set before the form loads to affect the reply.
        /// </summary>
        public string  kjywlx
        {
            get { return mKjywlx; }
            set { mKjywlx = value; }
        }
   

        /// <summary>
        /// 返写结果
        /// </summary>
        private string fxrst;

        /// <summary>
        /// Holds the raw XML text of a successful service reply; while it is null or empty,
        /// GetHtbaxxList returns an empty list and every load or search finds no contracts.
        /// </summary>
        public string Fxrst
        {
          get
          {
              return fxrst;
          }
          set
          {
              fxrst = value;
          }
        }

     

        /// <summary>
        /// 非居民企业定期定额申报表报表集合
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst = new List<OD_XMLFileInfoEx>();

        /// <summary>
        /// 是否点击了sheet选项卡[主要用于避免在加载可用表单时触发一次ActiveSheetChanged事件]
        /// </summary>
        public bool bIsClickSheet = false;

        /// <summary>
        /// 快速填写时的合同备案信息
        /// </summary>
        private List<OD_SDS_KJQYSDSHTBAXX2> mListKJQYSDSHTBAXX2;
        public List<OD_SDS_KJQYSDSHTBAXX2> listKJQYSDSHTBAXX2
        {
            get { return mListKJQYSDSHTBAXX2; }
            set { mListKJQYSDSHTBAXX2 = value; }
        }

      private string nowDayandXuanzheDay;
      /// <summary>
      /// Set to OD_SB_Date.DayString in Load and passed as the period to the selected-report
      /// lookups in LoadOD_XMLFileInfo and tsbSelect_Click, so Load must run before either of them.
      /// </summary>
      public string NowDayandXuanzheDay
      {
        set
        {
          nowDayandXuanzheDay = value;
        }
        get
        {
          return nowDayandXuanzheDay;
        }
      }

      /// <summary>
        /// 快速填写事件
        /// </summary>
        public event KSTXSaveAndDeclare IsClickKSTXSave;

        /// <summary>
        /// 快速填写委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void KSTXSaveAndDeclare(object sender, EventArgs e);

        public string SBFS { get; set; }

        #endregion 变量属性



        #region 方法

        /// <summary>
        /// 加载OD_XMLFileInfo数据
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Clearing first means the method can rebuild the list without keeping entries from an
            // earlier call.
            pubXMLFileLst.Clear();
            // Reads the report definitions for group 160 and puts them in OrderNo order, which
            // becomes the order of the file entries and, through LoadSpreadSheetEx, of the sheets.
            List<OD_BB_BXX> bxxList = BLLInstance.CreateOD_BB_BXX().GetModelList(160); //非居民企业所得税定期定额
            bxxList = bxxList.OrderBy(r => r.OrderNo).ToList();

            // Entries whose BDH is 160 are dropped here, so they get no file entry and no sheet.
            for (int i = 0; i < bxxList.Count; i++)
            {
                //非居民企业纳税人无需填写全年经营所得申报表
                if (bxxList[i].BDH == 160)
                {
                    bxxList.Remove(bxxList[i]);
                }
            }
            
            for (int i = 0; i < bxxList.Count; i++)
            {
                // Each entry points at its template under StartupPath\OnlineDeclare\BBBY; IsMust
                // and the first IsVisible both follow IsMust == 1, so only required reports start
                // visible, and IsLoadXML and IsLoadData start false so Load_SB_Data fills the
                // sheet later.
                OD_XMLFileInfoEx xmlFIEx = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = bxxList[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", bxxList[i].XmlPath),
                    IsMust = bxxList[i].IsMust == 1 ? true : false,
                    IsVisible = bxxList[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };

                pubXMLFileLst.Add(xmlFIEx);
            }

            string strDate = string.Empty;
            strDate = NowDayandXuanzheDay;
         
            // Looks up the reports this taxpayer has chosen for the period in NowDayandXuanzheDay;
            // a chosen report makes a matching optional entry visible as well.
            List<OD_BB_BXXSel> bxxSelList = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH,160, strDate);

            //非居民企业定期无需填写全年经营所得申报表
            for (int i = 0; i < bxxSelList.Count; i++)
            {

                if (bxxSelList[i].BDH == 160)
                {
                    bxxSelList.Remove(bxxSelList[i]);
                }
            }

            // For each chosen report the first entry with the same BDH is made visible and the
            // inner loop stops; for example, an optional entry whose BDH appears in bxxSelList
            // ends with IsVisible true even though its IsMust is 0.
            for (int i = 0; i < bxxSelList.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (bxxSelList[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }


        #region SpreadSheet
        /// <summary>
        /// 查询时的数据验证
        /// </summary>
        /// <param name="sv">报表页面</param>
        /// <returns>是否通过验证</returns>
        private bool Check_DataChaxun(SheetView sv)
        {
            // Committing the pending cell edit first makes sure the values read from the sheet
            // include what the user is still typing; the method then returns true for every sheet.
            fpSpread1.StopCellEditing();
            if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
            {
            }
            return true;
        }

        /// <summary>
        /// 快速填写时的数据验证
        /// </summary>
        /// <param name="sv">报表页面</param>
        /// <returns>是否通过验证</returns>
        private bool Check_DataKSTX(SheetView sv)
        {
            // Commits the open edit so a box the user has just ticked counts. Only the contract
            // sheet is checked: rows from 4 to the last are counted when column 0 holds "True".
            // For example, two ticked rows give rows = 2 and a warning, and no ticked row gives
            // rows = 0 and a different warning; both return false, and exactly one returns true.
            fpSpread1.StopCellEditing();
            if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
            {
                int rows =0;
                for (int i = 4; i <= sv.RowCount - 1; i++)
                {
                    if (Convert.ToString(fpSpread1.ActiveSheet.Cells[i, 0].Value) == "True")
                    {
                        rows++;
                    }
                }
                if (rows > 1)
                {
                    MessageEx.ShowWarnMsg("快速填写一次只能选择一条信息");
                    return false;
                }
                if (rows == 0)
                {
                    MessageEx.ShowWarnMsg("请选择一条信息");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 保存时的数据验证
        /// </summary>
        /// <param name="sv">报表页面</param>
        /// <returns>是否通过验证</returns>
        private bool Check_Data(SheetView sv)
        {
            // Commits the open edit before any save; no field rule is checked, so every sheet
            // passes.
            fpSpread1.StopCellEditing();
            if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
            {
            }
            return true;
        }

        /// <summary>
        /// 保存所有报表
        /// </summary>
        private void Save_SB_All()
        {
            // The progress window is created outside the try so both the success path and the
            // catch can close it.
            frmProgress frmSav = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };

            try
            {
                frmSav.Show();

                // Visits each sheet in order. The percentage uses integer division: with 3 sheets
                // it shows 0, 33 and 66, and the loop ends before 100.
                for (int j = 0; j < fpSpread1.Sheets.Count; j++)
                {
                    frmSav.ProValue = (j * 100 / fpSpread1.Sheets.Count);
                    frmSav.Text = string.Format("正在保存“{0}”...", fpSpread1.Sheets[j].SheetName);


                    // Setting bIsClickSheet through the tab-click handler before switching is
                    // needed because fpSpread1_ActiveSheetChanged returns early without it; the
                    // switch loads the sheet's data, and if that throws, the error is logged and
                    // this sheet is skipped with its editing flag left as it was.
                    try
                    {
                        //隐藏提取菜单
                        fpSpread1_SheetTabClick(null, null);
                        // Making the sheet active matters because the save routine and the row
                        // lookups read fpSpread1.ActiveSheet, not the sheet passed in.
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[j];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception err)
                    {
                        Log.Error(err);
                        continue; ;
                    }
                    if ((int)fpSpread1.Sheets[j].Tag == (int)OD_SB_BSY_BDH.BASE)
                    {
                    }
                    if ((int)fpSpread1.Sheets[j].Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
                    {
                        // Only the contract sheet has a save routine; every other sheet only gets
                        // its editing flag cleared below.
                        SaveOD_SDS_KJQYSDSHTBAXX(fpSpread1.Sheets[j]);
                    }

                    // Clears the unsaved marker for this sheet so IsEditing and the declare check
                    // no longer report it.
                    FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.Sheets[j].Tag, false);

                }
                frmSav.Close();
                // Brings this form back to the front after the progress window closes, before the
                // success message is shown.
                Activate();

                MessageEx.ShowOkMsg("全部保存成功！");
            }
            catch (Exception err)
            {
                frmSav.Close();

                Log.Error(err);

                MessageEx.ShowErrorMsg("保存过程中出现错误！");
            }
            
            // The operation log entry is written after both the success and the error path, since
            // the catch does not return.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-月季报B-全部保存数据");
        }

        /// <summary>
        /// 保存“非居民企业所得税合同备案信息表”
        /// </summary>
        /// <param name="sv"></param>
        private void SaveOD_SDS_KJQYSDSHTBAXX(SheetView sv)
        {
            #region 保存issdshtb==false的报表



            // Commits the open cell edit so the last typed value is read into the model.
            fpSpread1.StopCellEditing();

            // The sheet Tag is the BDH of its file entry, which Get_FormulaEn uses to read that
            // entry's formula setting.
            int pageIndex = (int)sv.Tag;
            // The header record is keyed by taxpayer, BDH and this day string, so saves on the
            // same day reuse one header.
            string ssrq = OD_SB_Date.DayString;
            #region 保存BSY

            //将主表信息保存起来
            OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM, ssrq);
            // Without a header for this key, one is created and then read back, so model holds the
            // stored record and its BXH, which becomes the key of every detail row below.
            if (model == null)
            {

                model = new OD_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM,
                    SSSQ =ssrq,
                    LRSJ = System.DateTime.Now,
                    JZSJ = string.Empty,
                    QSSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pageIndex)
                };
                BLLInstance.CreateOD_BB_BSY().Add(model);
                model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM, ssrq);
            }
            // If the header still cannot be read, nothing is written and no message is shown.
            if (model != null)
            {
                // Each save refreshes the entry time and the formula-check flag on the header.
                model.LRSJ = System.DateTime.Now;
                model.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, pageIndex);
                BLLInstance.CreateOD_BB_BSY().Update(model);

                List<OD_SDS_KJQYSDSHTBAXX2> insertZXList = new List<OD_SDS_KJQYSDSHTBAXX2>();
                // Index is the row holding the label "合同备案信息" in column 0, or 2 when no such row
                // exists.
                int Index = GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX();//获取合同备案信息表开始位置

                //非居民企业与某单位之间的合同
                for (int i = 1; i <= sv.RowCount - Index - 2; i++)
                {
                    // One model per sheet row: the loop runs i from 1 to RowCount - Index - 2 and
                    // reads row i + 3. For example, Index 2 and RowCount 6 give i = 1 and 2,
                    // reading rows 4 and 5, with LC 1 and 2 as the line numbers.
                    OD_SDS_KJQYSDSHTBAXX2 insertZXModel = new OD_SDS_KJQYSDSHTBAXX2();


                    insertZXModel.BXH = model.BXH;
                    insertZXModel.LC = i;
                    // The selection value is copied only when the check cell has one, so an
                    // untouched box leaves XZ1 null.
                    if (sv.Cells[i + 3, 0].Value != null)
                    {
                        insertZXModel.XZ1 = sv.Cells[i + 3, 0].Value.ToString();
                    }
                    insertZXModel.KJYWLX = sv.Cells[i + 3, 1].Text.Trim();
                    insertZXModel.FJMZZNSSBH = sv.Cells[i + 3, 2].Text.Trim();
                    // The region column is stored as the cell text, a space, and the gjdm of the
                    // country found for that text; the load and search code split on the space and
                    // show only the first part.
                    insertZXModel.NSRZQJMGDQMC = sv.Cells[i + 3, 3].Text.Trim() + " " + BLLInstance.CreateOD_BB_DM_Country().GetModelMC(sv.Cells[i + 3, 3].Text).gjdm;
                    insertZXModel.NSRZWMC = sv.Cells[i + 3, 4].Text.Trim();
                    insertZXModel.NSRYWMC = sv.Cells[i + 3, 5].Text.Trim();
                    insertZXModel.JMGNSRZWMC = sv.Cells[i + 3, 6].Text.Trim();
                    insertZXModel.JMGNSRYWMC = sv.Cells[i + 3, 7].Text.Trim();
                    insertZXModel.NSRZQJMGZWDZ = sv.Cells[i + 3, 8].Text.Trim();
                    insertZXModel.NSRZQJMGYWDZ = sv.Cells[i + 3, 9].Text.Trim();
                    insertZXModel.HTMC = sv.Cells[i + 3, 10].Text.Trim();
                    insertZXModel.HTBH = sv.Cells[i + 3, 11].Text.Trim();
                    insertZXModel.HTDJBH = sv.Cells[i + 3, 12].Text.Trim();
                    // Dates and the amount go through the shared cell-text converters, so a saved
                    // row uses the same parsing as quick fill and the XML reply.
                    insertZXModel.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 13].Text.Trim());
                    insertZXModel.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 14].Text.Trim());
                    insertZXModel.HTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 15].Text.Trim());
                    insertZXModel.ZFSDXM = sv.Cells[i + 3, 16].Text.Trim();
                  
                    
                    insertZXList.Add(insertZXModel);
                }
                //添加之前需先删除
                BLLInstance.CreateOD_SDS_KJQYSDSHTBAXX2().DeleteAddTran(model.BXH, insertZXList);

                new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("企业所得税-扣缴企业所得税合同备案信息-保存数据");
            }
            #endregion
            #endregion
        }
        /// <summary>
        /// 加载报表数据
        /// </summary>
        /// <param name="inBDH">报表的BDH</param>
        private void Load_SB_Data(int inBDH)
        {
            #region 加载报表数据

            //获取要刷新的SHEET页
            SheetView sv = new FarPoint.Win.Spread.SheetView();
            // Picks the sheet whose Tag equals inBDH; the last match wins, and with no match sv
            // stays a new detached SheetView, so writes to it never reach the control.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // The sheet template has to be loaded before data; an entry with this BDH and
            // IsLoadXML false throws to the caller.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML)
                    {
                        throw new Exception("没有有加载XML");
                    }
                }
            }

            // Formula settings are reapplied on every visit, but data is loaded once per entry:
            // the first call sets IsLoadData, and later calls return here, so returning to a sheet
            // keeps what the user typed.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData == true) return;
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            //非居民企业所得税合同备案信息            
            if (inBDH == 161)
                LoadOD_SDS_KJQYSDSHTBAXX(sv);
          
            #endregion
        }

        /// <summary>
        /// 加载“非居民企业所得税合同备案信息表”
        /// </summary>
        /// <param name="sv"></param>
        private void LoadOD_SDS_KJQYSDSHTBAXX(SheetView sv)
        {
            
            // Builds the records from the stored service reply in Fxrst.
            List<OD_SDS_KJQYSDSHTBAXX2> list = GetHtbaxxList();
                // With no records only a warning is shown and the sheet keeps its single empty
                // data row.
                if (list == null || list.Count <= 0)
                {
                    MessageEx.ShowWarnMsg("没有获取到合同备案信息，请稍后在进行查询");
                }
                else
                {
                    // The template already has one data row at row 4, so Count - 1 rows are added;
                    // for example, 3 records give 2 added rows and fill rows 4, 5 and 6.
                    for (int i = 0; i < list.Count-1; i++)
                    {
                        //FP可能出现，最后一行出现斜线保留最后一行，每次新增行在斜线上一行
                        tsbAddLineOD_SDS_KJQYSDSHTBAXX();

                    }
                    // Record i goes to row i + 4, columns 1 to 16; column 0, the selection box, is
                    // not written, and null fields leave their cells as they are.
                    for (int i = 0; i < list.Count; i++)
                    {


                        if (list[i].KJYWLX != null)
                        {
                            sv.Cells[i + 4, 1].Text = list[i].KJYWLX.ToString();
                        }
                        if (list[i].FJMZZNSSBH != null)
                        {
                            sv.Cells[i + 4, 2].Text = list[i].FJMZZNSSBH.ToString();
                        }
                        if (list[i].NSRZQJMGDQMC != null)
                        {
                            if (list[i].NSRZQJMGDQMC.ToString() != "")
                            {
                                // Only the text before the first space is shown, which strips the
                                // country code that the save routine appends.
                                string[] dq = list[i].NSRZQJMGDQMC.ToString().Split(' ');
                                sv.Cells[i + 4, 3].Text = dq[0];
                            }
                            else
                            {
                                sv.Cells[i + 4, 3].Text = "";
                            }

                        }
                        if (list[i].NSRZWMC != null)
                        {
                            sv.Cells[i + 4, 4].Text = list[i].NSRZWMC.ToString();
                        }
                        if (list[i].NSRYWMC != null)
                        {
                            sv.Cells[i + 4, 5].Text = list[i].NSRYWMC.ToString();
                        }
                        if (list[i].JMGNSRZWMC != null)
                        {
                            sv.Cells[i + 4, 6].Text = list[i].JMGNSRZWMC.ToString();
                        }
                        if (list[i].JMGNSRYWMC != null)
                        {
                            sv.Cells[i + 4, 7].Text = list[i].JMGNSRYWMC.ToString();
                        }
                        if (list[i].NSRZQJMGZWDZ != null)
                        {
                            sv.Cells[i + 4, 8].Text = list[i].NSRZQJMGZWDZ.ToString();
                        }
                        if (list[i].NSRZQJMGYWDZ != null)
                        {
                            sv.Cells[i + 4, 9].Text = list[i].NSRZQJMGYWDZ.ToString();

                        }
                        if (list[i].HTMC != null)
                        {
                            sv.Cells[i + 4, 10].Text = list[i].HTMC.ToString();
                        }
                        if (list[i].HTBH != null)
                        {
                            sv.Cells[i +4, 11].Text = list[i].HTBH.ToString();
                        }
                        if (list[i].HTDJBH != null)
                        {
                            sv.Cells[i + 4, 12].Text = list[i].HTDJBH.ToString();
                        }
                        if(list[i].HTZXQSSJ!=null)
                          {
                            // A start date whose text contains "1900" leaves the cell empty, so
                            // such dates are not shown.
                            if (!list[i].HTZXQSSJ.ToString().Contains("1900"))
                              {
                                sv.Cells[i + 4, 13].Text = list[i].HTZXQSSJ.ToString();
                              }
                          }
                        if (list[i].HTZXZZSJ != null)
                        {
                            // The end date follows the same rule as the start date: text
                            // containing "1900" is not written.
                            if (!list[i].HTZXZZSJ.ToString().Contains("1900"))
                              {
                                sv.Cells[i + 4, 14].Text = list[i].HTZXZZSJ.ToString();
                              }
                        }
                        if (list[i].HTZJE!=null)
                        {
                            sv.Cells[i + 4, 15].Text = list[i].HTZJE.ToString();
                          }
                        if (list[i].ZFSDXM !=null)
                        {
                            sv.Cells[i + 4, 16].Text = list[i].ZFSDXM.ToString();
                        }
                    }
                }            
        }

        #endregion SpreadSheet

        #endregion 方法

        #region 事件

        #region frmOD_SDS_KJQYSDSHTBAXX
        /// <summary>
        /// Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SDS_KJQYSDSHTBAXX_Load(object sender, EventArgs e)
        {
          // Set first because LoadOD_XMLFileInfo, run from Shown, reads it as the period of the
          // selected-report lookup.
          NowDayandXuanzheDay = OD_SB_Date.DayString;
            tsbFormula.Checked = true;
            // The bottom information tabs start hidden; tsbTBSM_Click toggles them.
            scTBSM.Panel2Collapsed = true;
            // Places the splitter at two thirds of the height using integer division; for a height
            // of 405 this gives 405 / 3 * 2 = 270.
            scTBSM.SplitterDistance = scTBSM.Height/3*2;
            // Both grids use only their designer columns, which bind through DataPropertyName.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;
            this.IsCloseflag = 1;
            // The date pickers show an unchecked check box, and GetChaxunList filters on a date
            // only when its box is checked, so searches start without date filters.
            dtpHtzxqssj.ShowCheckBox = true;
            dtpHtzxqssj.Checked = false;
            dtpHtzxzzsj.ShowCheckBox = true;
            dtpHtzxzzsj.Checked = false;
            // The request below stores the reply in Fxrst only on success; a failure is logged
            // inside the call and the form still opens, and later loads then find no contracts.
            FxResult result = new FxResult();
            result.Flag = false;
            result.Value = string.Empty;
            //HXZGSB00525Request接口
            result = HXZGSB00816Request();

           
            
        }

        /// <summary>
        /// 公共方法--请求HXZGSB00525Request
        /// </summary>
        /// <returns></returns>
        private FxResult HXZGSB00816Request()
        {
            // Any exception during the request is caught and returned as a failed result, so Load
            // never throws from here.
            try
            {
                FxResult result = new FxResult();
                // Sends today's date, formatted yyyy-MM-dd, as both the start and end of the
                // range, together with kjywlx.
                result = new FxSoap().GetInitSDSKJSQ(FxServiceID.HXZGSB00525Request, DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"), kjywlx);
                // Only a successful reply replaces Fxrst; a failure leaves the previous value,
                // which is null when the form first loads.
                if (result.Flag)
                {
                    this.Fxrst = result.Value.ToString();
                }
                else
                {
                    // On a failed reply the text in Value is logged and the result is returned
                    // with Flag false.
                    Log.Error(result.Value);
                    return result;
                }
                return result;
            }
            catch (System.Exception ex)
            {
                Log.Error(ex);
                // The exception message is returned in Value with Flag false, so a caller can tell
                // this failure from a failed reply only by the text.
                return new FxResult { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// Shown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SDS_KJQYSDSHTBAXX_Shown(object sender, EventArgs e)
        {
            // The order matters: the entry list must exist before the sheets are built from it,
            // and bIsClickSheet must be true before the forced change event, or that handler
            // returns without loading the first sheet.
            LoadOD_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
        }

        /// <summary>
        /// 预览键被按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SDS_KJQYSDSHTBAXX_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Esc toggles full screen the same way as the toolbar button.
            if (e.KeyCode == Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        /// <summary>
        /// 体窗口关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOD_SDS_KJQYSDSHTBAXX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Marks the form as closing for any code that polls IsCloseflag.
            this.IsCloseflag = 2;
        }

        #endregion frmOD_SDS_KJQYSDSHTBAXX

        #region ToolStrip事件

        /// <summary>
        /// 保存报表 事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {

            // Commits the open edit before validation and save read the cells.
            fpSpread1.StopCellEditing();
            try
            {
                #region 判断
                // Check_Data returns true for every sheet, so this step never stops a save.
                if (!Check_Data(fpSpread1.ActiveSheet)) return;
                #endregion 判断

                //执行相应保存
                if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
                {
                    // Only the contract sheet is written; for any other sheet the success message
                    // still shows and its flag is still cleared.
                    SaveOD_SDS_KJQYSDSHTBAXX(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // The editing flag is cleared only after a save that did not throw; on an
                // exception it stays set, so IsEditing and the declare check still see unsaved
                // data.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception err)
            {
                Log.Error(err);
                MessageEx.ShowErrorMsg("保存过程中出现错误！\r\n" + err.Message);
            }
        }

        /// <summary>
        /// 保存所有报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            // Commits the open edit before Save_SB_All switches sheets, so the typed value belongs
            // to the sheet it was entered on.
            fpSpread1.StopCellEditing();

            Save_SB_All();
        }

        /// <summary>
        /// 重填
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbClear_Click(object sender, EventArgs e)
        {

            // The shared edit check runs first; when it returns false, no confirmation is asked.
            if (!OD_SB_Declare.FxIfCanEditMsg(2)) return;

            // Only an OK answer goes on; any other result leaves the sheet untouched.
            if (MessageEx.ShowAskMsg("确定要重填吗？") == DialogResult.OK)
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
                {
                    fpSpread1_Change(null, null);
                }
            }
        }

        /// <summary>
        /// 从系统提取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExtract_Click(object sender, EventArgs e)
        {

        }

        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring is blocked while any sheet still has its editing flag set, which a
            // successful save clears.
            if (FpSOperater.Get_IsEditing(this.pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }
            else
            {
                string nsrsbh = PublicInfo.Sys_Comp.NSRSBH;
            }
        }

        /// <summary>
        /// 反馈事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFeedback_Click(object sender, EventArgs e)
        {

            // Shows the result window modally, so this form waits until it closes.
            new frmOD_SB_Result().ShowDialog();
        }

        /// <summary>
        /// 导出本报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Export first visits every sheet so each one's data is loaded, because sheets load
            // only on their first activation.
            frmProgress frmSav = new frmProgress()
            {
                ProValue = 0,
                Text = "正在保存报表..."
            };

            try
            {
                frmSav.Show();

                // The caption reads the j-th file entry, so pubXMLFileLst must be in sheet order
                // and at least as long as the sheet collection, or the index throws into the outer
                // catch.
                for (int j = 0; j < fpSpread1.Sheets.Count; j++)
                {
                    frmSav.ProValue = (j * 100 / fpSpread1.Sheets.Count);
                    frmSav.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[j].OD_BB_BXX.BJC);

                    // A sheet that fails to load is logged and skipped; the export still goes
                    // ahead with the others.
                    try
                    {
                        //隐藏提取菜单
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[j];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception err)
                    {
                        Log.Error(err);
                        continue;
                    }
                }
                frmSav.Close();
            }
            catch (Exception err)
            {
                frmSav.Close();

                Log.Error(err);
                MessageEx.ShowErrorMsg("保存过程中出现错误！");
                // An error outside the per-sheet handling ends the method before anything is
                // exported.
                return;
            }


            // Exports the whole workbook, using the form title as the name.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        /// <summary>
        /// 选择报表选报
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Uses the same day string as Load, so the dialog offers the same period's reports.
            string strDate = string.Empty;
            strDate = NowDayandXuanzheDay;

            //定期定额
            List<OD_XMLFileInfoEx> listTemp = new List<OD_XMLFileInfoEx>();
            // The dialog gets this period so its own lookups match the entry list built below.
            frmOD_BB_SelEx frmBBSel = new frmOD_BB_SelEx(strDate);
            //合同备案修改后需要重新加载一次xml
            IList<OD_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            // A fresh list is built for the dialog, and the old one is kept so a cancel can put it
            // back unchanged.
            pubXMLFileLst = new List<OD_XMLFileInfoEx>();
            LoadOD_XMLFileInfo();
            frmBBSel.pubXMLFileInfoLst = this.pubXMLFileLst;
            frmBBSel.pubOD_SB_UISZDM = EnumOD_SB_UISZDM.JMQYSDS_NIANDU; //报表选择事件标记---年度表
            // On OK the dialog's list, with its visibility choices, replaces the entry list and
            // the sheets are rebuilt from it.
            if (frmBBSel.ShowDialog() == DialogResult.OK)
            {
                //获取新添加的报表集合
                IList<OD_XMLFileInfoEx> addList = frmBBSel.pubXMLFileInfoLst;
                for (int j = 0; j < addList.Count; j++)
                {
                    if (addList[j].IsVisible == false) continue;
                    for (int m = 0; m < pubXMLFileLst.Count; m++)
                    {
                        if (pubXMLFileLst[m].OD_BB_BXX.BJC == addList[j].OD_BB_BXX.BJC && pubXMLFileLst[j].IsVisible == false)
                        {
                            listTemp.Add(addList[j]);
                            break;
                        }
                    }
                }
                //重新给报表赋值
                pubXMLFileLst = addList;
                // The sheets are rebuilt with false as the last argument where Shown passes true;
                // the flag and the forced change event then load the active sheet as in Shown.
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
                bIsClickSheet = true;
                fpSpread1_ActiveSheetChanged(null, null);
            }
            else
            {
                // Cancelling restores the previous list, so the sheets and the list stay in step.
                pubXMLFileLst = oldPubFileLst;
            }

        }

        /// <summary>
        /// 公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_Click(object sender, EventArgs e)
        {
            // Commits the open edit before formula state changes on the sheet.
            fpSpread1.StopCellEditing();
            // Changing Checked raises tsbFormula_CheckedChanged, which applies the formula and
            // lock state; the sheet is then marked as edited.
            tsbFormula.Checked = !tsbFormula.Checked;
            fpSpread1_EditChange(null, null);
        }

        /// <summary>
        /// 填报说明
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The button's checked state and the info panel stay paired: checked shows the panel
            // and unchecked collapses it.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Prints only the active sheet.
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }

        /// <summary>
        /// 全屏幕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            // Switches between full screen and normal view; the Esc handler calls the same method.
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            int rowBegin = 2;

            fpSpread1.StopCellEditing();

            // The active sheet is read before the null check below.
            SheetView sv = fpSpread1.ActiveSheet;
         
            if (fpSpread1.ActiveSheet == null) return;

          
            // Only the contract sheet has a row layout to extend; other sheets ignore the button.
            if ((int)sv.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)//非居民企业所得税合同备案信息
            {
                tsbAddLineOD_SDS_KJQYSDSHTBAXX();
            }
        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            // Only the contract sheet is handled; other sheets ignore the button.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)//非居民企业所得税合同备案信息
            {
                fpSpread1.StopCellEditing();

                SheetView sv = fpSpread1.ActiveSheet;
                int newRowCount = sv.RowCount;
                // Rows 0 to 3 are headers and row 4 is the first data row, so a sheet of 5 rows
                // keeps its last data row; above that, one row is removed from the bottom on each
                // click.
                if (newRowCount > 5)
                {
                    sv.RemoveRows(newRowCount-1, 1);
                }
            }
        }
        /// <summary>
        /// 公式校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the new setting on the active sheet's entry, applies it to the sheet, then
            // changes cell locking to match.
            FpSOperater.Write_FormulaEn(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag, tsbFormula.Checked);
            FpSOperater.EnableFormula(pubXMLFileLst, fpSpread1, (int)fpSpread1.ActiveSheet.Tag);
            FpSOperater.Changelockstate(fpSpread1.ActiveSheet, tsbFormula.Checked);
            if (tsbFormula.Checked == true)
            {
                // Red text shows that formula checking is on and black shows that it is off.
                tsbFormula.ForeColor = Color.Red;
            }
            else
            {
                tsbFormula.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 模版下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcelDownload_Click(object sender, EventArgs e)
        {

        }

        #region 查询按钮
        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Search works on the active sheet, which is expected to be the contract sheet.
            SheetView sv = fpSpread1.ActiveSheet;

            fpSpread1.StopCellEditing();
            
            List<OD_SDS_KJQYSDSHTBAXX2> listData = new List<OD_SDS_KJQYSDSHTBAXX2>();

            // Builds the filtered records; with none, the sheet keeps its current rows and an
            // information message is shown.
            listData = GetChaxunList();
            if (listData != null && listData.Count > 0)
            {
                // Cuts the sheet back to 5 rows, leaving data row 4; for example, a sheet with 8
                // rows loses 3 bottom rows.
                if (sv.RowCount > 5)
                {
                    int deleteNum = sv.RowCount;
                    for (int i = 0; i < deleteNum - 5; i++)
                    {
                        //FP可能出现，最后一行出现斜线保留最后一行，每次新增行在斜线上一行
                        sv.RemoveRows(sv.RowCount - 1, 1);
                    }
                }
                // Empties columns 0 to 16 of row 4, including the selection box, so an old pick
                // cannot stay ticked after a new search.
                for (int j = 0; j <= 16; j++)
                {
                  sv.Cells[4, j].Text = "";    
                }
                // As in the load routine, Count - 1 rows are added because row 4 already exists;
                // each new row is blank.
                for (int i = 0; i < listData.Count-1; i++)
                {
                    //FP可能出现，最后一行出现斜线保留最后一行，每次新增行在斜线上一行
                    tsbAddLineOD_SDS_KJQYSDSHTBAXX();

                }
                // Same mapping as the load routine: record i goes to row i + 4, the region keeps
                // the text before its first space, and dates whose text contains "1900" are not
                // written.
                for (int i = 0; i < listData.Count; i++)
                {
                   

                    if (listData[i].KJYWLX != null)
                    {
                        sv.Cells[i + 4, 1].Text = listData[i].KJYWLX.ToString();
                    }
                    if (listData[i].FJMZZNSSBH != null)
                    {
                        sv.Cells[i + 4, 2].Text = listData[i].FJMZZNSSBH.ToString();
                    }
                    if (listData[i].NSRZQJMGDQMC != null)
                    {
                        if (listData[i].NSRZQJMGDQMC.ToString() != "")
                        {
                            string[] dq = listData[i].NSRZQJMGDQMC.ToString().Split(' ');
                            sv.Cells[i + 4, 3].Text = dq[0];
                        }
                        else
                        {
                            sv.Cells[i + 4, 3].Text = "";
                        }

                    }
                    if (listData[i].NSRZWMC != null)
                    {
                        sv.Cells[i + 4, 4].Text = listData[i].NSRZWMC.ToString();
                    }
                    if (listData[i].NSRYWMC != null)
                    {
                        sv.Cells[i + 4, 5].Text = listData[i].NSRYWMC.ToString();
                    }
                    if (listData[i].JMGNSRZWMC != null)
                    {
                        sv.Cells[i + 4, 6].Text = listData[i].JMGNSRZWMC.ToString();
                    }
                    if (listData[i].JMGNSRYWMC != null)
                    {
                        sv.Cells[i + 4, 7].Text = listData[i].JMGNSRYWMC.ToString();
                    }
                    if (listData[i].NSRZQJMGZWDZ != null)
                    {
                        sv.Cells[i + 4, 8].Text = listData[i].NSRZQJMGZWDZ.ToString();
                    }
                    if (listData[i].NSRZQJMGYWDZ != null)
                    {
                        sv.Cells[i + 4, 9].Text = listData[i].NSRZQJMGYWDZ.ToString();

                    }
                    if (listData[i].HTMC != null)
                    {
                        sv.Cells[i + 4, 10].Text = listData[i].HTMC.ToString();
                    }
                    if (listData[i].HTBH != null)
                    {
                        sv.Cells[i + 4, 11].Text = listData[i].HTBH.ToString();
                    }
                    if (listData[i].HTDJBH != null)
                    {
                        sv.Cells[i + 4, 12].Text = listData[i].HTDJBH.ToString();
                    }
                    if (listData[i].HTZXQSSJ != null)
                    {
                        if (!listData[i].HTZXQSSJ.ToString().Contains("1900"))
                          {
                            sv.Cells[i + 4, 13].Text = listData[i].HTZXQSSJ.ToString();
                          }
                    }
                    if (listData[i].HTZXZZSJ != null)
                    {
                        if (!listData[i].HTZXZZSJ.ToString().Contains("1900"))
                         {
                           sv.Cells[i + 4, 14].Text = listData[i].HTZXZZSJ.ToString();
                         }
                    }
                    if (listData[i].HTZJE != null)
                    {
                        sv.Cells[i + 4, 15].Text = listData[i].HTZJE.ToString();
                    }
                    if (listData[i].ZFSDXM != null)
                    {
                        sv.Cells[i + 4, 16].Text = listData[i].ZFSDXM.ToString();
                    }
                }
            }
            else
            {
                MessageEx.ShowInfoMsg("没有查询到符合条件的合同备案信息，请修改查询条件");
            }
        }
        #endregion

        private void tsbKSTX_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sv = fpSpread1.ActiveSheet;
                #region 判断
                // Goes on only when exactly one row of the contract sheet is ticked; otherwise a
                // warning is shown and the form stays open.
                if (!Check_DataKSTX(fpSpread1.ActiveSheet)) return;
                #endregion 判断
                // Rows 4 to RowCount - 1 are scanned through i + 3; a check cell without a value
                // makes ToString throw, and the catch only logs, so the form then stays open.
                for (int i = 1; i <= sv.RowCount - 4; i++)
                {
                    if (sv.Cells[i + 3, 0].Value.ToString() == "True")
                    {
                        OD_SDS_KJQYSDSHTBAXX2 model = new OD_SDS_KJQYSDSHTBAXX2();
                        if (sv.Cells[i + 3, 0].Value != null)
                        {
                            model.XZ1 = sv.Cells[i + 3, 0].Value.ToString();
                        }
                        model.KJYWLX = sv.Cells[i + 3, 1].Text.Trim();
                        model.FJMZZNSSBH = sv.Cells[i + 3, 2].Text.Trim();
                        // The region is copied as shown, without the country code the save routine
                        // appends.
                        model.NSRZQJMGDQMC = sv.Cells[i + 3, 3].Text.Trim();


                        model.NSRZWMC = sv.Cells[i + 3, 4].Text.Trim();
                        model.NSRYWMC = sv.Cells[i + 3, 5].Text.Trim();
                        model.JMGNSRZWMC = sv.Cells[i + 3, 6].Text.Trim();
                        model.JMGNSRYWMC = sv.Cells[i + 3, 7].Text.Trim();
                        model.NSRZQJMGZWDZ = sv.Cells[i + 3, 8].Text.Trim();
                        model.NSRZQJMGYWDZ = sv.Cells[i + 3, 9].Text.Trim();
                        model.HTMC = sv.Cells[i + 3, 10].Text.Trim();
                        model.HTBH = sv.Cells[i + 3, 11].Text.Trim();
                        model.HTDJBH = sv.Cells[i + 3, 12].Text.Trim();
                        // Dates and the amount use the same converters as the save routine, so the
                        // quick-fill record matches what a save would store.
                        model.HTZXQSSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 13].Text.Trim());
                        model.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(sv.Cells[i + 3, 14].Text.Trim());
                        model.HTZJE = OD_DataConvert.GetDecimalFromCellText(sv.Cells[i + 3, 15].Text.Trim());
                        model.ZFSDXM= sv.Cells[i + 3, 16].Text.Trim();
                        // Only one row can be ticked at this point, so this is the single picked
                        // record.
                        KSTXHtxx = model;               
                    }
                }
                // Closes whether or not a row matched, so KSTXHtxx should be checked for null by
                // whoever reads it.
                Close();
            }
            catch (Exception err)
            {
                Log.Error(err);
            }
        }

        #endregion ToolStrip事件
        /// <summary>
        /// 设置DGV
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Each bound row is expected to carry an OD_SB_SBReport; the name cell shows the short
            // name followed by the full name in brackets, as in "A(B)" for BJC A and BSM B.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                OD_SB_SBReport dv = dgvBXX.Rows[i].DataBoundItem as OD_SB_SBReport;
                
                dgvBXX.Rows[i].Cells[colOD_BB_BXXBSM.Name].Value = string.Format("{0}({1})", dv.OD_BB_BXX.BJC, dv.OD_BB_BXX.BSM);

                // Required reports get a tick and optional ones an empty cell.
                if (dv.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }

                // Saved reports get a tick and unsaved ones a red cross, so unsaved work stands
                // out in the list.
                if (dv.IsSaved)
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

        /// <summary>
        /// 提取服务器（备案申请数据）
        /// </summary>
        private void tqsqsj()
        {
            // Runs only when the company setting OD_SFTQSQSJ is 1; otherwise the method returns
            // without any request.
            if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == 1)
            {
                #region addork008
                // The certificate or safety check on this form's controls must pass before any
                // data is requested.
                if (!OD_SB_Veryfy.CAOrSafeVeryfy(this.Controls))
                {
                    return;
                }
                #endregion
                string Skssq = string.Empty;
                string qsrq = string.Empty;
                string jzrq = string.Empty;
                // Picks the period string by MonthSeasonYear; a value that is not monthly,
                // quarterly or yearly leaves Skssq empty.
                if (MonthSeasonYear == EnumMonthSeasonYear.月度)
                {
                    Skssq = OD_SB_Date.MonthString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.季度)
                {
                    Skssq = OD_SB_Date.SeasonString;
                }
                else if (MonthSeasonYear == EnumMonthSeasonYear.年度)
                {
                    Skssq = OD_SB_Date.YearString;
                }
                if (PublicInfo.Sys_Comp.OD_SFTQSQSJ == 1)
                {
                    // The report code sent to the server is the SZ value of report definition 580.
                    string BDH = BLLInstance.CreateOD_BB_BXX().GetModel(580).SZ;//基础表
                    //确定开始结束日期
                    if (MonthSeasonYear == EnumMonthSeasonYear.月度)
                    {
                        // Monthly range: the first of the month, and the first of the month plus
                        // one month minus one day, which lands on the last day of a month of any
                        // length.
                        qsrq = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        jzrq = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else if (MonthSeasonYear == EnumMonthSeasonYear.季度)
                    {
                        // The quarterly branch computes the same single-month range as the monthly
                        // one; for a yearly period both dates stay empty strings.
                        qsrq = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).ToString("yyyy-MM-dd");
                        jzrq = new DateTime(OD_SB_Date.MonthDate.Year, OD_SB_Date.MonthDate.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    List<JDataBody> reqHttpDataList = new List<JDataBody>();
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, loading the settings file does not fetch any external
                    // resource it refers to.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\wlpz.XML"));
                    string strUrl = "http://" + OD_SB_Method.ExtractIP + ":" + OD_SB_Method.ExtractPort + xmlDoc.GetElementsByTagName("SB_wlpzxx").Item(0).ChildNodes.Item(18).InnerText;

                    string Nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString();

                    reqHttpDataList = new OD_SB_Declare().GetExtractFromServerParam(Nsrsbh, BDH, qsrq, jzrq);

                    // The request carries the taxpayer number, report code and date range built by
                    // GetExtractFromServerParam.
                    JResult resultData = new JTransmit(strUrl).PostData(reqHttpDataList);
                    if (resultData.Flag == EnumJFlag.Success)
                    {
                        // The reply body is XML whose flag element reports the outcome: "0"
                        // success, "1" no data, "2" failure; any other value shows nothing.
                        xmlDoc.LoadXml(resultData.Value);
                        string result = xmlDoc.GetElementsByTagName("flag").Item(0).InnerText.ToString();
                        if (result == "0")
                        {
                            MessageEx.ShowOkMsg("从服务器提取基础数据成功！");
                            // The sqsj element holds a second XML document as text, which replaces
                            // the parsed reply before it is saved.
                            xmlDoc.LoadXml(xmlDoc.GetElementsByTagName("sqsj").Item(0).InnerText.ToString());
                            // The SQSJ folder is created on first use so the save below has a
                            // directory.
                            if (!Directory.Exists(Application.StartupPath + "\\OnlineDeclare\\SQSJ"))
                            {
                                Directory.CreateDirectory(Application.StartupPath + "\\OnlineDeclare\\SQSJ");
                            }
                            if (MonthSeasonYear == EnumMonthSeasonYear.月度)
                            {
                                // The file is written only for monthly periods, named by the
                                // taxpayer number with the _SD_HD.xml suffix.
                                xmlDoc.Save(Application.StartupPath + @"\OnlineDeclare\SQSJ\" + PublicInfo.Sys_Comp.NSRSBH.ToString() + "_SD_HD.xml");
                            }
                           // Runs after a successful extract whether or not a file was written
                           // above.
                           LoadsdsHDSQSJXml();
                        }
                        else if (result == "1")
                        {
                            MessageEx.ShowWarnMsg("基础数据不存在！");
                        }
                        else if (result == "2")
                        {
                            MessageEx.ShowErrorMsg("提取基础数据失败！");
                        }
                    }
                    else
                    {
                        // A failed HTTP exchange shows an error without touching the sheet.
                        MessageEx.ShowErrorMsg("从服务器获取基础数据失败！");
                    }
                }
            }
        }

        /// <summary>
        /// 从服务器提取(汇总纳税企业分支机构预缴申报表例D 预估应交所得税额A205120)
        /// </summary>
        private void LoadsdsHDSQSJXml()
        {
            System.Xml.XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Reads the file named by Report_CRC_Control_Name.sdssqsj from the SQSJ folder; when
            // the file is absent nothing happens.
            string filename = Application.StartupPath + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.sdssqsj;
            if (File.Exists(filename))
            {
                doc.Load(filename);
                // Only a sheet with Tag 580 is filled: row 19, column 4 gets the yjje attribute of
                // the first child of the document's second top-level node.
                if ((int)fpSpread1.ActiveSheet.Tag == 580) //19行 预估应交所得税额
                {
                    fpSpread1.ActiveSheet.Cells[19, 4].Text = doc.ChildNodes[1].ChildNodes[0].Attributes["yjje"].Value.ToString();
                }
            }
        }

        /// <summary>
        /// 获取定期定额提取数据
        /// </summary>
        private void LoadkjqysdsSQSJDb()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
            {
            }
        }

        #endregion

        /// <summary>
        /// 判断主界面关闭主界面关闭EXIT报表是否处于编辑状态 申报退出-->保存数据
        /// </summary>
        /// <returns>true：表示编辑状态  false：否</returns>
        public bool IsEditing()
        {
            // True when any sheet's entry still has its editing flag set, as recorded by
            // Write_IsEditing.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        /// <summary>
        /// ChangeEvent事件--表格中的值发生改变时（区分公式加载和手工填写添加标记）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Marks the active sheet as having unsaved edits; save clears the mark again.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }

        /// <summary>
        /// 表单是否全部保存  更新菜单上的申报状态
        /// </summary>
        public void UpdateSBState()
        {
        }

        /// <summary>
        /// Rows are always added to the active sheet; the sheet loop only checks that a contract
        /// sheet exists and stops at the first one.
        /// </summary>
        private void tsbAddLineOD_SDS_KJQYSDSHTBAXX()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            { 
               if ((int)fpSpread1.Sheets[i].Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)//
               {
                   // Inserting before the last row and copying keeps the formatting. For example,
                   // with RowCount 5 and data A in row 4, the insert puts an empty row at 4 and
                   // moves A to 5; the copy puts A back in row 4, and clearing row 5 leaves a
                   // blank row with the same cell setup.
                   sv.AddRows(sv.RowCount - 1, 1);
                   sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                   for (int j = 0; j < sv.ColumnCount; j++)
                    {
                       // Only cell text is cleared; cell types and styles copied from the row
                       // above stay.
                       sv.Cells[sv.RowCount - 1, j].Text = "";

                    }
                return;
               }
            }
        }

        /// <summary>
        /// 获取“查询条件”开始位置
        /// </summary>
        /// <returns></returns>
        private int GetOD_SDS_KJQYSDSHTBAXXIndexCXTJ()
        {
            // Scans column 0 of the contract sheet for the label "查询条件" and returns its row, or 2
            // when no row has it; any other sheet gives 0.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)//非居民企业所得税合同备案信息
            {
               
                   
                    for (int i = 0; i < sv.RowCount; i++)
                    {
                        if (sv.Cells[i, 0].Text.Trim() == "查询条件")
                            return i;
                    }
                    return 2;
            }
            return 0;
        }

        /// <summary>
        /// 获取“合同备案信息”开始位置
        /// </summary>
        /// <returns></returns>
        private int GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX()
        {
            // Same scan for the label "合同备案信息", with the same fallbacks; the save routine and
            // fpSpread1_Change use the result as the base row of the table.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)sv.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)//非居民企业所得税合同备案信息
            {
                    for (int i = 0; i < sv.RowCount; i++)
                    {
                        if (sv.Cells[i, 0].Text.Trim() == "合同备案信息")
                            return i;
                    }
                    return 2;
            }
            return 0;
        }
        /// <summary>
        /// 单选实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Commits the open edit before the selection cells are rewritten.
            fpSpread1.StopCellEditing();
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
            {
                try
                {
                    // Rows from Index + 2 down are treated as data rows, so with the fallback
                    // Index of 2 the rule starts at row 4.
                    int Index = GetOD_SDS_KJQYSDSHTBAXXIndexHTBAXX();//获取合同备案信息表开始位置

                    // Null args skip the single-selection step, so calls that pass null only
                    // commit the edit and look up the index.
                    if (null != e)
                    {
                        //单选最外层加括号
                        if (e.Row >=Index+2 && e.Row <= sv.RowCount - 1 && e.Column == 0)
                        {
                            // When column 0 of a data row changes, every other data row's box is
                            // set to "False" and the changed row to "True"; for example, a change
                            // in row 6 clears rows 4, 5, 7 and later and leaves only row 6 ticked.
                            for (int j = Index + 2; j <= sv.RowCount - 1; j++)
                            {
                                if (j != e.Row)
                                {
                                    fpSpread1.ActiveSheet.Cells[j, 0].Value = ("False");
                                }
                                fpSpread1.ActiveSheet.Cells[e.Row, 0].Value = ("True");
                            }
                        }

                    }
                }
                catch (Exception err)
                {
                    // Errors are only logged; the user sees no message.
                    Log.Error("扣缴企业所得税合同备案信息：", err);
                }
            }
        }

        /// <summary>
        /// CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // A click on column 3 in row 8 or below of the contract sheet opens the country picker
            // for that cell, modally and owned by this form.
            SheetView sv = fpSpread1.ActiveSheet;
            if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
            {
                    if (null != e)
                    {
                        if (e.Row >=8 && e.Column ==3)
                        {
                            frmOD_BB_DM_Country frmTip = new frmOD_BB_DM_Country(fpSpread1, e.Row, e.Column);
                            frmTip.Owner = this;
                            frmTip.ShowDialog();
                        }
                    }
            }
        }

        /// <summary>
        /// ActiveSheetChangeEvt事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            // Does nothing unless bIsClickSheet is set, so sheet changes made while the sheets are
            // built do not load data; the tab click, Shown, save, export and report selection set
            // it first.
            if (fpSpread1.ActiveSheet == null || bIsClickSheet == false) { return; }

            //基础表，查询条件表，不允许做提取
            if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.BASE || (int)fpSpread1.ActiveSheet.Tag == 161)
            {
                // For the base sheet and the sheet with Tag 161 the extract and row buttons are
                // hidden; every other sheet shows them.
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = false;
            }
            else
            {
                tsbExtract.Visible = true;
                tsbAddLine.Visible = true;
                tsbDeleteLine.Visible = true;
            }
            // The flag is reset before loading, so any change event raised during the load returns
            // early.
            bIsClickSheet = false;
            //刷新Ribbon页
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);
            //重载数据
            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            //刷新填报说明
            OD_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            if ((int)fpSpread1.ActiveSheet.Tag == 161) { }

            
        }

        private void fpSpread1_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {
                if ((int)fpSpread1.ActiveSheet.Tag == (int)OD_SB_BSY_BDH.非居民企业所得税合同备案信息_JM)
                {
                }

            }
            catch (Exception err)
            {
                Log.Error("合同备案信息选择错误" + err);
            }
        }

        /// <summary>
        /// 选择sheet选项卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            // Lets the ActiveSheetChanged event that follows a user's tab click do its loading
            // work.
            bIsClickSheet = true;
        }

        /// <summary>
        /// 获取新增合同集合
        /// </summary>
        /// <returns></returns>
        private List<OD_SDS_KJQYSDSHTBAXX2> GetHtbaxxList()
        {
            // Parses the reply kept in Fxrst; an empty reply or a missing grid gives an empty
            // list, never null.
            List<OD_SDS_KJQYSDSHTBAXX2> list = new List<OD_SDS_KJQYSDSHTBAXX2>();

            XmlNode htbaxxGridList = null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            if (!string.IsNullOrEmpty(this.Fxrst))
            {
                doc.LoadXml(this.Fxrst);
                // Each child of taxML/SBKjqysdsHtbaxxGrid is one contract, and each of its child
                // elements is matched by name to one field; unknown names are ignored.
                htbaxxGridList = SBBW_XmlOpr.GetNodeByPath(doc, "taxML/SBKjqysdsHtbaxxGrid");
                if (htbaxxGridList != null && htbaxxGridList.ChildNodes.Count > 0)
                {
                    for (int i = 0; i < htbaxxGridList.ChildNodes.Count; i++)
                    {
                        OD_SDS_KJQYSDSHTBAXX2 entity = new OD_SDS_KJQYSDSHTBAXX2();

                        //获取list中的每一行
                        XmlNode row = htbaxxGridList.ChildNodes.Item(i);
                        //循环向每一列赋值
                        for (int j = 0; j < row.ChildNodes.Count; j++)
                        {
                            //行
                            if (row.ChildNodes[j].Name == "kjlx")
                            {
                                // The service code 1 becomes "法定源泉扣缴" and 2 becomes "指定扣缴"; any
                                // other code leaves KJYWLX null, so that cell stays as it is when
                                // loaded.
                                if (row.ChildNodes[j].InnerText == "1")
                                {
                                    entity.KJYWLX = "法定源泉扣缴";
                                }
                                else if (row.ChildNodes[j].InnerText == "2")
                                {
                                    entity.KJYWLX = "指定扣缴";
                                }
                            }
                            if (row.ChildNodes[j].Name == "fjmnsrsbh")
                            {
                                entity.FJMZZNSSBH = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "fjmnsrzqjmgdqmcjdm")
                            {
                                entity.NSRZQJMGDQMC = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "fjmqyzwmc")
                            {
                                entity.NSRZWMC = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "fjmqyywmc")
                            {
                                entity.NSRYWMC = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "zqjmgnsrzwmc")
                            {
                                entity.JMGNSRZWMC = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "zqjmgnsrywmc")
                            {
                                entity.JMGNSRYWMC = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "hthxymc")
                            {
                                entity.HTMC = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "hth")
                            {
                                entity.HTBH = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "htqyrq")
                            {
                                // Dates and the amount are converted from the element text with
                                // the same helpers used for sheet cells.
                                entity.HTZXQSSJ =OD_DataConvert.GetDatetimeFromCellText2(row.ChildNodes[j].InnerText.Trim());
                            }
                            if (row.ChildNodes[j].Name == "htyxqx")
                            {
                                entity.HTZXZZSJ = OD_DataConvert.GetDatetimeFromCellText2(row.ChildNodes[j].InnerText.Trim());
                            }
                            if (row.ChildNodes[j].Name == "htje")
                            {
                                entity.HTZJE =OD_DataConvert.GetDecimalFromCellText(row.ChildNodes[j].InnerText.Trim());
                            }
                            if (row.ChildNodes[j].Name == "fjmqyzqjmgzwdz")
                            {
                                entity.NSRZQJMGZWDZ = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "fjmqyzqjmgywdz")
                            {
                                entity.NSRZQJMGYWDZ =row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "gjhdqszDm")
                            {
                                // The area code goes to a field that the sheet does not show.
                                entity.NSRZQJMGDQDM = row.ChildNodes[j].InnerText.Trim();
                            }
                            if (row.ChildNodes[j].Name == "xthtbh")
                            {
                                entity.HTDJBH = row.ChildNodes[j].InnerText.Trim();
                            }

                            if (row.ChildNodes[j].Name == "qysdssdlxDm")
                            {
                                entity.ZFSDXM = row.ChildNodes[j].InnerText.Trim();
                            }

                            // The contract note and the uuid are kept in the spare fields BY1 and
                            // BY2, which the save routine does not copy from the sheet.
                            if (row.ChildNodes[j].Name == "htbz")
                            {
                                entity.BY1 = row.ChildNodes[j].InnerText.Trim();
                            }

                            if (row.ChildNodes[j].Name == "uuid")
                            {
                            entity.BY2 =row.ChildNodes[j].InnerText.Trim();
                            }
                        }
                        list.Add(entity);
                    }
                    
                }
            }
            return list;
        }
        /// <summary>
        /// 获取查询的结果集
        /// </summary>
        /// <returns></returns>
        public List<OD_SDS_KJQYSDSHTBAXX2> GetChaxunList()
        {
            // Always filters the full parsed reply rather than the rows on the sheet, so edits
            // made on the sheet are not searched.
            List<OD_SDS_KJQYSDSHTBAXX2> list = new List<OD_SDS_KJQYSDSHTBAXX2>();
            
            string fjmzznssbh = this.txtFjmzznssbh.Text.Trim();
            string htbh = this.txtHtbh.Text.Trim();
            string htdjbh = this.txtHtdjbh.Text.Trim();
            string htzxqssj = "";
            string htzxzzsj = "";
            // Value is a DateTime, so both strings are always formatted; whether a date filter
            // applies depends on the picker's Checked state below.
            if (dtpHtzxqssj.Value!=null)
            {
                htzxqssj = dtpHtzxqssj.Value.ToString("yyyy-MM-dd");
            }
            if (dtpHtzxzzsj.Value != null)
            {
                htzxzzsj = dtpHtzxzzsj.Value.ToString("yyyy-MM-dd");
            }
            string strDate = string.Empty;
            strDate = NowDayandXuanzheDay;
           
           List<OD_SDS_KJQYSDSHTBAXX2> htbaxxList = GetHtbaxxList();
           list = htbaxxList;
             // With no text entered and both date boxes unchecked, the whole list is returned.
             if (string.IsNullOrEmpty(fjmzznssbh) && string.IsNullOrEmpty(htbh) && string.IsNullOrEmpty(htdjbh) && this.dtpHtzxqssj.Checked ==false && this.dtpHtzxzzsj.Checked==false)
             {
                 list = htbaxxList;
             }
             else
             {
                 // Filters combine, so a record must pass every one that is set. Text fields match
                 // by prefix: "91" keeps a number starting "9110" but not one starting "1910".
                 if (!string.IsNullOrEmpty(fjmzznssbh))
                 {
                     list = list.Where(a => a.FJMZZNSSBH != null && a.FJMZZNSSBH.StartsWith(fjmzznssbh)).ToList();
                 }
                 if (!string.IsNullOrEmpty(htbh))
                 {
                     list = list.Where(a => a.HTBH != null && a.HTBH.StartsWith(htbh)).ToList();
                 }
                 if (!string.IsNullOrEmpty(htdjbh))
                 {
                     list = list.Where(a => a.HTDJBH != null && a.HTDJBH.StartsWith(htdjbh)).ToList();
                 }
                 // A checked date keeps only records whose date falls on that exact day; records
                 // without a date are dropped.
                 if (htzxqssj != null && this.dtpHtzxqssj.Checked)
                 {
                     list = list.FindAll(o => (o.HTZXQSSJ.HasValue && o.HTZXQSSJ.Value.ToString("yyyy-MM-dd").Substring(0,10) == htzxqssj));
                 }
                 if (htzxzzsj != null && this.dtpHtzxzzsj.Checked)
                 {
                     list = list.FindAll(o => (o.HTZXZZSJ.HasValue && o.HTZXZZSJ.Value.ToString("yyyy-MM-dd").Substring(0,10) == htzxzzsj));
                    
                 }
             }
            return list;
        }


        /// <summary>
        /// 锁定单元格
        /// </summary>
        /// <param name="sv">[FarPoint.Win.Spread.SheetView]</param>
        /// <param name="row_begin">开始行</param>
        /// <param name="row_end">结束行（不含）</param>
        /// <param name="colum_begin">开始列</param>
        /// <param name="colum_end">结束列（不含）</param>
        private void LockCell(SheetView sv, int row_begin, int row_end, int colum_begin, int colum_end)
        {
            // Ranges are half-open; for example, (sv, 4, 6, 1, 3) locks rows 4 and 5 in columns 1
            // and 2 and shades them light grey.
            for (int i = row_begin; i < row_end; i++)
            {
                for (int j = colum_begin; j < colum_end; j++)
                {
                    sv.Cells[i, j].Locked = true;
                    sv.Cells[i, j].BackColor = Color.FromArgb(238, 238, 238);
                }
            }
        }

        /// <summary>
        /// 赋值事件触发器
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        public void changeEventTrigger(int row, int col)
        {
            // Builds change args for the given cell so a value set from code goes through the same
            // single-selection rule as a user edit.
            FarPoint.Win.Spread.ChangeEventArgs editArg = new FarPoint.Win.Spread.ChangeEventArgs(null, row, col);
            fpSpread1_Change(null, editArg);
        }

        /// <summary>
        /// 判断是否存在该报表
        /// </summary>
        /// <param name="bdh">报表编顺序号</param>
        private string IFCZ(int bdh)
        {
            // Returns "Y" when any entry with this BDH is visible, and "N" when none matches or
            // every match is hidden.
            string Result = "N";
            //判断该ActiveSheet是否存在    
            for (int j = 0; j < pubXMLFileLst.Count; j++)
            {
                if (bdh == pubXMLFileLst[j].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[j].IsVisible == true)
                    {
                        Result = "Y";
                    }
                }
            }
            return Result;
        }

        private string MinData(decimal s1, decimal s2)
        {
            // Returns the smaller value rounded to two decimals as text, and s2 when they are
            // equal; for example, 3.456 and 5 give "3.46". Math.Round on decimals rounds halves to
            // even by default, so 2.345 gives "2.34".
            if (s1 >= s2)
            {
                return Math.Round(s2, 2).ToString();
            }
            else
            {
                return Math.Round(s1, 2).ToString();
            }
        }

        /// <summary>
        /// 比较时间
        /// </summary>
        /// <param name="kssj">开始时间（单元格表示法）</param>
        /// <param name="jssj">结束时间（单元格表示法）</param>
        /// <returns>true有效  false无效</returns>
        private bool BijiaoTime(string kssj, string jssj)
        {
            try
            {
                bool res = true;
                // Returns false only when both dates are given and the start is later than the
                // end; if either is missing the pair is accepted.
                if (!string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    DateTime dKssj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(kssj));
                    DateTime dJssj = Convert.ToDateTime(OD_DataConvert.GetDatetimeFromCellText2(jssj));
                    if (dKssj > dJssj)
                    {
                        res = false;
                        return res;
                    }
                    else
                    {
                        return res;
                    }
                }
                else if (string.IsNullOrEmpty(kssj) && string.IsNullOrEmpty(jssj))
                {
                    res = true;
                    return res;
                }
                else if (string.IsNullOrEmpty(kssj) && !string.IsNullOrEmpty(jssj))
                {
                    res = true;
                    return res;
                }
                return res;
            }
            catch (Exception err)
            {
                // A date that fails to convert is logged and the pair is treated as valid.
                Log.Error("比较时间" + err);
                return true;
            }
        }
    }
}
