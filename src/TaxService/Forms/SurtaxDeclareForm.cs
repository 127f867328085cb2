/*
 * Drives the declaration sheet for table 20901001 and its three levy codes 10109, 30203 and 30216,
 * shown in a FarPoint spreadsheet. The constructor settles the filing period and the registered
 * items before the form appears. On Shown the report list and sheets are built, and
 * fpSpread1_ActiveSheetChanged loads header cells and detail lines from stored records or from the
 * registrations. Edits mark the sheet as changed, and with formula checking on Cumulative_20901001
 * recomputes each line's net amount and the total row. Saving validates with Check_Data, then
 * writes a header, a main record and detail records keyed by BXH; declaring needs a saved sheet,
 * checks the line count against pending items, queries a remote service and hands over to
 * frmTS_SB_Declare. The period strings, pubXMLFileLst, li_cnt and bIsClickSheet are shared by
 * these steps and decide when loading and recomputing happen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Xml;
using System.IO;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Utility;
using NPOI.HSSF.UserModel;
using TS_BB_TBSM = Pelbevio.eTax.TaxService.ClassLib.TS_BB_TBSM;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_CJS : Form, IFormState, ITS_SB_DeclareState
    {
        //--申请的属期
        private string strSQ = string.Empty;
        /// <summary>
        /// Period start and end as yyyyMMdd strings. Every Substring(0,4), (4,2) and (6,2) in this
        /// form depends on that eight-character layout. strSQ joins the two with a hyphen and keys
        /// stored headers, table selections, status display and declare state.
        /// </summary>
        private string sq_q = string.Empty;//税款所属期限起
        private string sq_z = string.Empty;//税款所属期限止
        /// <summary>
        /// Filing deadline, taken from the pending row's SBQX, or today when no pending row
        /// matched; frmOD_CJS_Shown compares it with dqrq as strings.
        /// </summary>
        private string xqrq = string.Empty;
        /// <summary>
        /// Period code of the chosen pending row. It stays empty when no row matched, and the
        /// registration query in init_var then filters on that empty value.
        /// </summary>
        private string nsqx = string.Empty;
        /// <summary>
        /// Set to Y or N by LoadCJS20901001 once it has decided whether the 50 percent reduction
        /// applies; the reduction notice at the end of the load appears only for Y.
        /// </summary>
        private string xgmyxq = string.Empty;
        /// <summary>
        /// Period code picked in init_var: either the only distinct code found or the user's choice
        /// in frmTS_BB_ComLst_Xz. tsbDeclare_Click filters on it again when it counts pending rows.
        /// </summary>
        private string ls_gb_bl = string.Empty;
        /// <summary>
        /// Today as yyyyMMdd, fixed when the form is constructed rather than when it is shown or
        /// declared.
        /// </summary>
        private string dqrq = DateTime.Now.ToString("yyyyMMdd");
        /// <summary>
        /// Raised at the end of each LoadCJS20901001 and set to zero around RemoveRows_20901001.
        /// While it is zero, Cumulative_20901001 only adds up the lines and leaves column 20 alone,
        /// so lines added during the first load or a refill are not recomputed while half filled.
        /// </summary>
        private double li_cnt = 0;
        /// <summary>
        /// Registered items for the three levy codes that are valid over the whole period. They
        /// seed the detail lines when nothing is stored and when the sheet is refilled.
        /// </summary>
        private IList<Pelbevio.eTax.TaxService.Model.TS_SFZRDXXB> Lst_SfzRdxxb = null;

        public frmTS_CJS()
        {
            InitializeComponent();
            // init_var runs inside the constructor, so its choice dialog and its warning can
            // appear before the form is shown, and the period is already set when Shown builds the
            // sheets.
            init_var();
        }
        /// <summary>
        /// Decides the filing period from this month's pending items for the three surcharge codes,
        /// then loads the registered items that are valid across that whole period. With no pending
        /// row for the current year and month the period is the filing month.
        /// </summary>
        public void init_var()
        {
            //辖区征收方式
            ITS_YSBXX bll_YSBXX = BLLInstance.CreateTS_YSBXX();
            // Pending items for the current calendar year and month, not for the period being
            // filed. The month is padded to two digits so that a month of 3 is matched as 03.
            IList<TS_YSBXX> lst_ysbxx = bll_YSBXX.GetModelList(String.Concat("DJXH ='", PublicInfo.Sys_Comp.G3_djxh , "' and ZSXM_DM in('10109','30203','30216') and ND ='", DateTime.Now.Year , "' and YF ='", (DateTime.Now.Month.ToString("00")), "' AND ZSDLFSDM = '0' order by ZSPM_DM"));
            // columnindex is used as a flag: 1 means the current row's NSQXDM is not yet in ilist
            // and must be added.
            string columnindex = "0";
            List<string> ilist = new List<string>();
            // Collects the distinct NSQXDM values in query order; codes 06, 06, 08 give ilist 06,
            // 08, and the user is then asked to choose.
            for (int i = 0; i < lst_ysbxx.Count; i++)
            {
                columnindex = "0";
                if (ilist.Count == 0)
                {
                    columnindex = "1";
                }
                else
                {
                    // Any match breaks out with 0. Only when no entry matches does the last pass
                    // through the inner loop leave 1.
                    for (int ii = 0; ii < ilist.Count; ii++)
                    {

                        if (lst_ysbxx[i].NSQXDM == ilist[ii].ToString())
                        {
                            columnindex = "0";
                            break;
                        }
                        else
                        {
                            columnindex = "1";
                        }
                    }
                }
                if (columnindex == "1")
                {
                    ilist.Add(lst_ysbxx[i].NSQXDM);
                }
            }
            // With several distinct codes the user picks one. If the dialog returns no CodeName,
            // ls_gb_bl stays empty and the second query below filters on that.
            if (ilist.Count > 1)
            {
                frmTS_BB_ComLst_Xz frm_ComLst_Xz = new frmTS_BB_ComLst_Xz(ilist, "cjs");
                frm_ComLst_Xz.ShowDialog();
                if (frm_ComLst_Xz.CodeName != null)
                {
                    ls_gb_bl = frm_ComLst_Xz.CodeName.Code.ToString();
                }

            }
            else if (ilist.Count == 1)
            {
                ls_gb_bl = ilist[0].ToString();
            }
            ITS_YSBXX bll_YSBXX_cjs = BLLInstance.CreateTS_YSBXX();
            // Same query narrowed to the chosen code. Its first row supplies the deadline, period
            // ends and period code.
            IList<TS_YSBXX> list_xqrq = bll_YSBXX_cjs.GetModelList(String.Concat("DJXH ='", PublicInfo.Sys_Comp.G3_djxh, "' and ZSXM_DM in('10109','30203','30216') and ND ='", DateTime.Now.Year, "' and YF ='", (DateTime.Now.Month.ToString("00")), "' and NSQXDM = '", ls_gb_bl, "' AND ZSDLFSDM = '0' order by ZSPM_DM"));
            //申请期间
            // With no due row (none this month, or no code picked) the period is the filing month
            // of TS_SB_Date and the deadline is today, as for the land use tax; nsqx stays empty.
            if (list_xqrq.Count == 0)
            {
                xqrq = dqrq;
                sq_q = TS_SB_Date.MonthStartString1;
                sq_z = TS_SB_Date.MonthEndString1;
            }
            else
            {
                // Only the first row counts; the rows share the chosen code and come back ordered
                // by ZSPM_DM.
                xqrq = list_xqrq[0].SBQX.ToString();
                sq_q = list_xqrq[0].SKSSQQ.ToString();
                sq_z = list_xqrq[0].SKSSQZ.ToString();
                nsqx = list_xqrq[0].NSQXDM.ToString();
            }
            // A different period yields a different strSQ, and so a separate set of stored headers
            // and records.
            strSQ = sq_q + "-" + sq_z;
            // Turns yyyyMMdd into yyyy-MM-dd so the ends can be compared with RDYXQQ and RDYXQZ. A
            // period string shorter than eight characters throws here.
            string rd_sq_q = (sq_q.Substring(0, 4)) + "-" + (sq_q.Substring(4, 2)) + "-" + (sq_q.Substring(6, 2));
            string rd_sq_z = (sq_z.Substring(0, 4)) + "-" + (sq_z.Substring(4, 2)) + "-" + (sq_z.Substring(6, 2));
            // An item qualifies only if its validity starts on or before the period start and ends
            // on or after the period end, so an item that covers just part of the period is left
            // out.
            Lst_SfzRdxxb = BLLInstance.CreateTS_SFZRDXXB().GetModelList("DJXH ='" + PublicInfo.Sys_Comp.G3_djxh+ "' and ZSXM_DM in('10109','30203','30216')  and NSQX_DM = '" + nsqx + "' AND ZSDLFS_DM = '0' AND YXBZ = 'Y' AND RDYXQQ <= '" + rd_sq_q + "' AND RDYXQZ >= '" + rd_sq_z + "' order by ZSPM_DM");
            // An empty list only warns. The form still opens, and the seeding loops then add no
            // item lines.
            if (Lst_SfzRdxxb.Count() <= 0)
            {
                MessageEx.ShowWarnMsg("该税种当前属期不在税费种认定有效期范围内，请到税务局处理！");
            }
        }

        #region 属性

        /// <summary>
        /// 获取或设置模块类型
        /// </summary>
        EnumModuleType pubModuleType;
        /// <summary>
        /// Set by the caller before the form loads; frmOD_CJS_SmallQY_Load reads it to hide the
        /// line, declare and feedback buttons in SkdjCamera mode.
        /// </summary>
        public EnumModuleType ModuleType
        {
            get { return this.pubModuleType; }
            set { this.pubModuleType = value; }
        }

        #endregion

        #region 本机函数
        /// <summary>
        /// One entry per report table in OrderNo order, shared with FpSOperater. Each entry's
        /// IsLoadXML, IsLoadData, editing and formula flags track the state of one sheet, and
        /// sheets are matched to entries by BDH.
        /// </summary>
        IList<TS_XMLFileInfoEx> pubXMLFileLst = new List<TS_XMLFileInfoEx>();
        private void LoadTS_XMLFileInfo()
        {
            // The list is rebuilt from scratch, so load, edit and formula flags from earlier calls
            // are lost.
            pubXMLFileLst.Clear();

            // Tables for code 20901, sorted by OrderNo so that sheet order follows it.
            List<TS_BB_BXX> list = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXX().GetModelList(20901);
            list = list.OrderBy(r => r.OrderNo).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                // Required tables start visible and others stay hidden unless selected below. The
                // template path is StartupPath\TaxService\BBBY joined with the table's XmlPath.
                TS_XMLFileInfoEx info = new TS_XMLFileInfoEx()
                {
                    TS_BB_BXX = list[i],
                    PathAbsolute = Path.Combine(Application.StartupPath + "\\TaxService\\BBBY", list[i].XmlPath),
                    IsMust = list[i].IsMust == 1 ? true : false,
                    IsVisible = list[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(info);
            }
            // Tables the taxpayer already selected for this period become visible as well;
            // matching is by BDH and stops at the first hit.
            List<TS_BB_BXXSel> lst_bxxsel = new Pelbevio.eTax.TaxService.BLL.TS_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 20901, strSQ);
            for (int i = 0; i < lst_bxxsel.Count; i++)
            {
                for (int ii = 0; ii < pubXMLFileLst.Count; ii++)
                {
                    if (lst_bxxsel[i].BDH == pubXMLFileLst[ii].TS_BB_BXX.BDH)
                    {
                        pubXMLFileLst[ii].IsVisible = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 加载表的数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Starts as a detached blank sheet, which stays in use only when no sheet carries
            // inBDH. With several matches the last one wins.
            SheetView sv = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }

            // Data may only be loaded after the sheet's XML layout; fpSpread1_ActiveSheetChanged
            // calls LoadSpreadSheetActiveEx first for that reason, and a missing layout throws
            // here.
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
                   
                        // Formula state is applied again on every visit, even when the data is
                        // already loaded.
                        FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                   
                   
                    // IsLoadData makes the data load happen once per list entry; it is set before
                    // LoadCJS20901001 runs, so later visits return here.
                    if (pubXMLFileLst[i].IsLoadData)
                    {
                        return;
                    }
                    
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            // Only table 20901001 has a data loader; other tables receive their formula state but
            // no data.
            if (inBDH == (int)ATBBDH.SB_CJS_20901001)
            {
                LoadCJS20901001(sv);
            }
        }
        /// <summary>
        /// 加载城建税申报数据
        /// </summary>
        /// <param name="sv"></param>
        private void LoadCJS20901001(SheetView sv)
        {
            // Whether a header exists for this registration number, table and period decides
            // between reloading stored records and seeding from the registrations.
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20901001, strSQ);
            #region 赋值
            // Header cells are written through ActiveSheet while detail lines go through sv; both
            // are the same sheet because Load_SB_Data is called with the active sheet's Tag.
            fpSpread1.ActiveSheet.Cells[2, 0].Text = "税款所属期限： " + sq_q.Substring(0, 4) + "年" + sq_q.Substring(4, 2) + "月" + sq_q.Substring(6, 2) + "日 至 " + sq_z.Substring(0, 4) + "年" + sq_z.Substring(4, 2) + "月" + sq_z.Substring(6, 2) + "日";
            fpSpread1.ActiveSheet.Cells[1, 1].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            fpSpread1.ActiveSheet.Cells[2, 7].Text = DateTime.Now.ToString("yyyy年MM月dd日");
            fpSpread1.ActiveSheet.Cells[3, 6].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            fpSpread1.ActiveSheet.Cells[4, 6].Text = TS_BB_CodeToText.TS_DM_DJZCLX(PublicInfo.Sys_Comp.G3_djzclxDm);
            fpSpread1.ActiveSheet.Cells[4, 14].Text = (new Pelbevio.eTax.TaxService.BLL.TS_BB_DM_HYDMMX()).GetModel(PublicInfo.Sys_Comp.HYDM).MC.ToString();
            fpSpread1.ActiveSheet.Cells[4, 18].Text = (TS_BB_CodeToText.TS_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm));
            fpSpread1.ActiveSheet.Cells[5, 6].Text = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString();
            if (!string.IsNullOrEmpty((PublicInfo.Sys_Comp.G3_scjydlxdh)))
            {
                fpSpread1.ActiveSheet.Cells[5, 15].Text = PublicInfo.Sys_Comp.G3_scjydlxdh.ToString();
            }
            // Cell (6,11) is a Y/N option whose Value holds the letter. It drives the three
            // reduction percentages in (6,20), (7,20) and (8,20), which Cumulative_20901001
            // divides by 100.
            fpSpread1.ActiveSheet.Cells[6, 11].CellType = InitMultiOptionCellType();
            fpSpread1.ActiveSheet.Cells[6, 11].Value = (SxParm.cs_sf_xgm);
            // The reduction applies when SxParm.cs_sf_xgm is Y, except with period code 06 and a
            // configured window that does not contain the period's month; then the option is
            // forced to N and locked, and the percentages are 0.
            if (SxParm.cs_sf_xgm == "Y")
            {
                if (nsqx == "06")
                {

                    if (SxParm.cs_xgm_qssj != string.Empty || SxParm.cs_xgm_qssj != "")
                    {
                        string dqny, startData, endData;
                        // Both window ends are cut to yyyyMM from characters 0 to 3 and 5 to 6, so
                        // cs_xgm_qssj and cs_xgm_zzsj are read as yyyy-MM text; dqny comes from
                        // the yyyyMMdd period start.
                        startData = string.Format("{0}{1}", SxParm.cs_xgm_qssj.Substring(0, 4), SxParm.cs_xgm_qssj.Substring(5, 2));
                        endData = string.Format("{0}{1}", SxParm.cs_xgm_zzsj.Substring(0, 4), SxParm.cs_xgm_zzsj.Substring(5, 2));
                        dqny = string.Format("{0}{1}", sq_q.Substring(0, 4), sq_q.Substring(4, 2));
                        // Equal-length yyyyMM strings compare in month order, so a period month
                        // between the two ends, both ends included, counts as inside the window.
                        if( string.Compare(dqny, startData) >= 0 && string.Compare(dqny, endData) <= 0)
                            {
                            sv.Cells[6, 11].Value = "Y";
                            fpSpread1.ActiveSheet.Cells[6, 20].Text = "50";
                            fpSpread1.ActiveSheet.Cells[7, 20].Text = "50";
                            fpSpread1.ActiveSheet.Cells[8, 20].Text = "50";
                            xgmyxq = "Y";
                        }
                        else
                        {
                            sv.Cells[6, 11].Value = "N";
                            fpSpread1.ActiveSheet.Cells[6, 11].Locked = true;

                            fpSpread1.ActiveSheet.Cells[6, 20].Text = "0";
                            fpSpread1.ActiveSheet.Cells[7, 20].Text = "0";
                            fpSpread1.ActiveSheet.Cells[8, 20].Text = "0";
                            xgmyxq = "N";
                        }
                    }
                    else
                    {
                        fpSpread1.ActiveSheet.Cells[6, 20].Text = "50";
                        fpSpread1.ActiveSheet.Cells[7, 20].Text = "50";
                        fpSpread1.ActiveSheet.Cells[8, 20].Text = "50";
                        xgmyxq = "Y";
                    }

                }
                else
                {
                    fpSpread1.ActiveSheet.Cells[6, 20].Text = "50";
                    fpSpread1.ActiveSheet.Cells[7, 20].Text = "50";
                    fpSpread1.ActiveSheet.Cells[8, 20].Text = "50";
                    xgmyxq = "Y";
                }

                // Once cs_xgm_sfqr is Y the option is locked, whatever value it was given above.
                if (SxParm.cs_xgm_sfqr == "Y")
                {
                    fpSpread1.ActiveSheet.Cells[6, 11].Locked = true;
                }



            }
            else
            {

                // Without small-scale status the percentages are 0 and the option is locked at the
                // value set from cs_sf_xgm.
                fpSpread1.ActiveSheet.Cells[6, 20].Text = "0";
                fpSpread1.ActiveSheet.Cells[7, 20].Text = "0";
                fpSpread1.ActiveSheet.Cells[8, 20].Text = "0";
                fpSpread1.ActiveSheet.Cells[6, 11].Locked = true;
                xgmyxq = "N";
            }
            // Agent name and address go into the signer row, three rows from the bottom; offsets
            // from RowCount keep pointing at it after lines are added.
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
            #endregion

            // No header yet: one line per registered item, in ZSPM_DM order.
            if (bsyModel == null)
            {
                for (int i = 0; i <= Lst_SfzRdxxb.Count()-1; i++)
                {
                    // A sheet with one line has 20 rows, the line at 13 and the total at 14. Each
                    // item after the first first adds a line, which AddLine_20901001 leaves as the
                    // blank last line, at index i + 13.
                    if (i != 0)
                    {
                        AddLine_20901001();
                    }
                    // Column 11 shows the rate times 100: an SLHDWSE of 0.05 shows as 5, and
                    // SaveCJS20901001 divides by 100 again.
                    sv.Cells[i + 13, 11].Text = Convert.ToString(Lst_SfzRdxxb[i].SLHDWSE*100);
                    // The Tag on column 0 keeps RDPZUUID so that saving can write it back; the
                    // text shows the item name for ZSPM_DM.
                    sv.Cells[i + 13, 0].Tag = Lst_SfzRdxxb[i].RDPZUUID;
                    sv.Cells[i + 13, 0].Text = TS_BB_CodeToText.TS_DM_ZSPM(Lst_SfzRdxxb[i].ZSPM_DM);

                    // Input columns open by the item's category: 增值税 opens columns 2 and 3, 营业税
                    // column 7, and 消费税 column 4. Open cells turn white and closed ones grey (238,
                    // 238, 238); other categories leave the cells as they were.
                    if (TS_BB_CodeToText.TS_DM_ZSPM_LB(Lst_SfzRdxxb[i].ZSPM_DM) == "增值税")
                    {
                        sv.Cells[i + 13, 2].Locked = false;
                        sv.Cells[i + 13, 2].BackColor = Color.FromArgb(255, 255, 255);
                        sv.Cells[i + 13, 3].Locked = false;
                        sv.Cells[i + 13, 3].BackColor = Color.FromArgb(255, 255, 255);

                        sv.Cells[i + 13, 4].Locked = true;
                        sv.Cells[i + 13, 4].BackColor = Color.FromArgb(238, 238, 238);
                        sv.Cells[i + 13, 7].Locked = true;
                        sv.Cells[i + 13, 7].BackColor = Color.FromArgb(238, 238, 238);

                    }
                    else if (TS_BB_CodeToText.TS_DM_ZSPM_LB(Lst_SfzRdxxb[i].ZSPM_DM) == "营业税")
                    {
                        sv.Cells[i + 13, 2].Locked = true;
                        sv.Cells[i + 13, 2].BackColor = Color.FromArgb(238, 238, 238);
                        sv.Cells[i + 13, 3].Locked = true;
                        sv.Cells[i + 13, 3].BackColor = Color.FromArgb(238, 238, 238);
                        sv.Cells[i + 13, 4].Locked = true;
                        sv.Cells[i + 13, 4].BackColor = Color.FromArgb(238, 238, 238);
                        sv.Cells[i + 13, 7].Locked = false;
                        sv.Cells[i + 13, 7].BackColor = Color.FromArgb(255, 255, 255);
                    }
                    else if (TS_BB_CodeToText.TS_DM_ZSPM_LB(Lst_SfzRdxxb[i].ZSPM_DM) == "消费税")
                    {

                        sv.Cells[i + 13, 2].Locked = true;
                        sv.Cells[i + 13, 2].BackColor = Color.FromArgb(238, 238, 238);
                        sv.Cells[i + 13, 3].Locked = true;
                        sv.Cells[i + 13, 3].BackColor = Color.FromArgb(238, 238, 238);

                        sv.Cells[i + 13, 4].Locked = false;
                        sv.Cells[i + 13, 4].BackColor = Color.FromArgb(255, 255, 255);
                        sv.Cells[i + 13, 7].Locked = true;
                        sv.Cells[i + 13, 7].BackColor = Color.FromArgb(238, 238, 238);
                    }

                }
            }
            else if (bsyModel != null)
            {
                #region 申报信息

                // The stored main record restores the header, and also the reduction option and
                // percentages, which SaveCJS20901001 keeps in yzbm, khyh, yhzh and zgbm.
                IList<TS_DSSBB_MAIN> list_main = BLLInstance.CreateTS_DSSBB_MAIN().GetModelList("BXH=" + bsyModel.BXH);
                if (list_main.Count > 0)
                {
                    sv.Cells[1, 1].Text = list_main[0].nsrsbh;
                    sv.Cells[2, 0].Text = string.Format("税款所属期：{0}年{1}月{2}日 至 {3}年{4}月{5}日",
                        list_main[0].sqq.Substring(0, 4), list_main[0].sqq.Substring(4, 2), list_main[0].sqq.Substring(6, 2),
                        list_main[0].sqz.Substring(0, 4), list_main[0].sqz.Substring(4, 2), list_main[0].sqz.Substring(6, 2));

                    // tbrq is stored as yyyyMMdd and shown as yyyy年MM月dd日; SaveCJS20901001 cuts
                    // the shown text back to digits.
                    sv.Cells[2, 7].Text = list_main[0].tbrq.Substring(0, 4) + "年" + list_main[0].tbrq.Substring(4, 2) + "月" + list_main[0].tbrq.Substring(6, 2) + "日";
                    sv.Cells[3, 6].Text = (list_main[0].nsrmc);
                    sv.Cells[3, 17].Text = (TS_BB_CodeToText.TS_DM_DJLB(list_main[0].nsrlb));
                    sv.Cells[4, 6].Text = (TS_BB_CodeToText.TS_DM_DJZCLX(list_main[0].zclx));
                    sv.Cells[4, 18].Text = (TS_BB_CodeToText.TS_DM_SFZJLX(list_main[0].sfzjlx));
                    sv.Cells[5, 15].Text = (list_main[0].lxfs);
                    sv.Cells[5, 6].Text = (list_main[0].sfzjhm);
                    sv.Cells[sv.RowCount - 3, 1].Text = (list_main[0].sqr);
                    sv.Cells[sv.RowCount - 3, 6].Text = (list_main[0].dlr);
                    sv.Cells[sv.RowCount - 3, 16].Text = (list_main[0].dlrsfzh);
                     sv.Cells[6, 11].Value =(list_main[0].yzbm);
                    sv.Cells[6, 20].Text = (list_main[0].khyh);
                    sv.Cells[7, 20].Text = (list_main[0].yhzh);
                    sv.Cells[8, 20].Text = (list_main[0].zgbm);
                    
                }
                // SFGSJY restores formula checking. The handler is called directly because setting
                // Checked to the value it already has raises no CheckedChanged.
                if (bsyModel.SFGSJY == 1)
                {
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
                else
                {
                    tsbFormula.Checked = false;
                    tsbFormula_CheckedChanged(null, null);
                }
                #endregion

                // Stored detail records include the total row, which SaveCJS20901001 appends after
                // the detail lines.
                IList<TS_CJS_20901001> list = new Pelbevio.eTax.TaxService.BLL.TS_CJS_20901001().GetModelList("BXH=" + bsyModel.BXH);
                if (list.Count > 0)
                {
                    // Stops one record before the end, so the last record returned is not drawn as
                    // a line. In the order SaveCJS20901001 writes them, that is the total row,
                    // which Cumulative_20901001 rebuilds.
                    for (int i = 0; i <= list.Count - 2; i++)
                    {
                        if (i != 0)
                        {
                            AddLine_20901001();
                        }
                        if (TS_BB_CodeToText.TS_DM_ZSPM_LB(list[i].szdm) == "增值税")
                        {
                            sv.Cells[i + 13, 2].Locked = false;
                            sv.Cells[i + 13, 2].BackColor = Color.FromArgb(255, 255, 255);
                            sv.Cells[i + 13, 3].Locked = false;
                            sv.Cells[i + 13, 3].BackColor = Color.FromArgb(255, 255, 255);

                            sv.Cells[i + 13, 4].Locked = true;
                            sv.Cells[i + 13, 4].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 7].Locked = true;
                            sv.Cells[i + 13, 7].BackColor = Color.FromArgb(238, 238, 238);

                        }
                        else if (TS_BB_CodeToText.TS_DM_ZSPM_LB(list[i].szdm) == "营业税")
                        {
                            sv.Cells[i + 13, 2].Locked = true;
                            sv.Cells[i + 13, 2].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 3].Locked = true;
                            sv.Cells[i + 13, 3].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 4].Locked = true;
                            sv.Cells[i + 13, 4].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 7].Locked = false;
                            sv.Cells[i + 13, 7].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        else if (TS_BB_CodeToText.TS_DM_ZSPM_LB(list[i].szdm) == "消费税")
                        {

                            sv.Cells[i + 13, 2].Locked = true;
                            sv.Cells[i + 13, 2].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 3].Locked = true;
                            sv.Cells[i + 13, 3].BackColor = Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 13, 4].Locked = false;
                            sv.Cells[i + 13, 4].BackColor = Color.FromArgb(255, 255, 255);
                            sv.Cells[i + 13, 7].Locked = true;
                            sv.Cells[i + 13, 7].BackColor = Color.FromArgb(238, 238, 238);


                        }
                        // Stored values fill every input and computed column; the rate is
                        // multiplied by 100 back to its shown form.
                        sv.Cells[i + 13, 0].Tag = list[i].rdpzuuid.ToString();
                        sv.Cells[i + 13, 0].Text = TS_BB_CodeToText.TS_DM_ZSPM(list[i].szdm.ToString());
                        sv.Cells[i + 13, 2].Text = list[i].zzse.ToString();
                        sv.Cells[i + 13, 3].Text = list[i].mdse.ToString();
                        sv.Cells[i + 13, 4].Text = list[i].xfse.ToString();
                        sv.Cells[i + 13, 7].Text = list[i].yyse.ToString();
                        sv.Cells[i + 13, 8].Text = list[i].hj.ToString();
                        sv.Cells[i + 13, 11].Text = (list[i].sl * 100).ToString();
                        sv.Cells[i + 13, 14].Text = list[i].bqynse.ToString();
                        sv.Cells[i + 13, 15].Text = list[i].jmxzdm ?? "";
                        sv.Cells[i + 13, 18].Text = list[i].bqjmse.ToString();
                        sv.Cells[i + 13, 20].Text = list[i].jze.ToString();
                        sv.Cells[i + 13, 21].Text = list[i].bqyjse.ToString();
                        sv.Cells[i + 13, 23].Text = list[i].bqybse.ToString();
                    }
                }
                else
                {
                    // A header without detail records is seeded from the registrations, like a new
                    // sheet, and formula checking is turned on.
                    for (int i = 0; i <= Lst_SfzRdxxb.Count() -1; i++)
                    {
                        if (i != 0)
                        {
                            AddLine_20901001();
                        }
                        sv.Cells[i + 13, 11].Text = Convert.ToString(Lst_SfzRdxxb[i].SLHDWSE*100);
                        sv.Cells[i + 13, 0].Tag = Lst_SfzRdxxb[i].RDPZUUID;
                        sv.Cells[i + 13, 0].Text = TS_BB_CodeToText.TS_DM_ZSPM(Lst_SfzRdxxb[i].ZSPM_DM);

                        if (TS_BB_CodeToText.TS_DM_ZSPM_LB(Lst_SfzRdxxb[i].ZSPM_DM) == "增值税")
                        {
                            sv.Cells[i + 13, 2].Locked = false;
                            sv.Cells[i + 13, 2].BackColor = Color.FromArgb(255, 255, 255);
                            sv.Cells[i + 13, 3].Locked = false;
                            sv.Cells[i + 13, 3].BackColor = Color.FromArgb(255, 255, 255);

                            sv.Cells[i + 13, 4].Locked = true;
                            sv.Cells[i + 13, 4].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 7].Locked = true;
                            sv.Cells[i + 13, 7].BackColor = Color.FromArgb(238, 238, 238);

                        }
                        else if (TS_BB_CodeToText.TS_DM_ZSPM_LB(Lst_SfzRdxxb[i].ZSPM_DM) == "营业税")
                        {
                            sv.Cells[i + 13, 2].Locked = true;
                            sv.Cells[i + 13, 2].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 3].Locked = true;
                            sv.Cells[i + 13, 3].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 4].Locked = true;
                            sv.Cells[i + 13, 4].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 7].Locked = false;
                            sv.Cells[i + 13, 7].BackColor = Color.FromArgb(255, 255, 255);
                        }
                        else if (TS_BB_CodeToText.TS_DM_ZSPM_LB(Lst_SfzRdxxb[i].ZSPM_DM) == "消费税")
                        {

                            sv.Cells[i + 13, 2].Locked = true;
                            sv.Cells[i + 13, 2].BackColor = Color.FromArgb(238, 238, 238);
                            sv.Cells[i + 13, 3].Locked = true;
                            sv.Cells[i + 13, 3].BackColor = Color.FromArgb(238, 238, 238);

                            sv.Cells[i + 13, 4].Locked = false;
                            sv.Cells[i + 13, 4].BackColor = Color.FromArgb(255, 255, 255);
                            sv.Cells[i + 13, 7].Locked = true;
                            sv.Cells[i + 13, 7].BackColor = Color.FromArgb(238, 238, 238);

                        }

                    }
                    tsbFormula.Checked = true;
                    tsbFormula_CheckedChanged(null, null);
                }
             
                #region 显示报表状态
                // The status display is refreshed only when a header already exists.
                FpSOperater.DisplayBBZT(fpSpread1, strSQ);
                #endregion
            }
            #region 小规模提示
            // The notice appears on each load where small-scale status and the reduction window
            // both hold.
            if (SxParm.cs_sf_xgm == "Y" && xgmyxq == "Y")
            {

                MessageEx.ShowInfoMsg("    提示：\r\n"
                 + "        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n"
                 + "        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n"
                 + "        请确认。");
            }
            #endregion
            // Marks a finished load; from now on Cumulative_20901001 recomputes column 20 on every
            // change.
            li_cnt++;
        }
        /// <summary>
        /// 检查数据
        /// </summary>
        /// <param name="sv"></param>
        /// <returns></returns>
        private bool Check_Data(SheetView sv)
        {
            // Commits the cell being edited so the checks read its final text.
            fpSpread1.StopCellEditing();
            // All checks apply only with formula checking on; with it off every sheet passes.
            if (tsbFormula.Checked)
            {
                switch ((int)sv.Tag)
                {
                    case (int)ATBBDH.SB_CJS_20901001:

                        // Header checks cover name (3,6), registration category (3,17), ID type
                        // (4,18), registration type (4,6), industry (4,14), ID number (5,6) and
                        // contact (5,15). Messages count rows from 1, so row index 3 is reported
                        // as row 4.
                        if (sv.Cells[3, 6].Text == "" || sv.Cells[3, 6].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行名称不能为空，请选择名称！");
                            return false;
                        }
                        if (sv.Cells[3, 17].Text == "" || sv.Cells[3, 17].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + 4 + "行登记类别不能为空，请选择登记！");
                            return false;
                        }
                        if (sv.Cells[4, 18].Text == "" || sv.Cells[4, 18].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行身份证件类型不能为空，请选择身份证件类型！");
                            return false;
                        }
                        if (sv.Cells[4, 6].Text == "" || sv.Cells[4, 6].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行登记注册类型不能为空，请选择登记注册类型！");
                            return false;
                        }
                        if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                            return false;
                        }
                        if (sv.Cells[4, 14].Text == "" || sv.Cells[4, 14].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + 5 + "行所属行业不能为空，请选择所属行业！");
                            return false;
                        }
                        if (sv.Cells[5, 6].Text == "" || sv.Cells[5, 6].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行身份证件号码不能为空，请选择身份证件号码！");
                            return false;
                        }
                        if (sv.Cells[5, 15].Text == "" || sv.Cells[5, 15].Text == null)
                        {
                            MessageEx.ShowWarnMsg("系统提示", "第" + 6 + "行联系方式不能为空，请选择联系方式！");
                            return false;
                        }
                        // Detail lines run from 13 to RowCount - 7; with 22 rows that is 13, 14
                        // and 15.
                        for (int i = 13; i <= sv.RowCount - 7; i++)
                        {
                            // A relief amount above zero in column 18 needs a relief code in
                            // column 15, and a code needs an amount above zero. Messages use i +
                            // 1, so index 13 is reported as row 14.
                            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) > new decimal(0.00))
                            {
                                if (sv.Cells[i, 15].Text == "" || sv.Cells[i, 15].Text == null)
                                {
                                    MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免性质代码不能为空，请选择减免性质代码！");
                                    return false;
                                }
                            }
                       
                             if (sv.Cells[i, 15].Text != "" && sv.Cells[i, 15].Text != null)
                             {
                              if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 18].Text) <= new decimal(0.00))
                               {
                                 MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行减免额不能为空，请选择减免额！");
                                 return false;
                               }
                              // A relief code must have exactly ten characters and be valid over
                              // the whole period according to TS_Check_Data.IsValid, which
                              // receives the period ends as yyyy-MM-dd.
                              if (sv.Cells[i, 15].Text.Length != 10)
                               {
                                 MessageEx.ShowWarnMsg("数据项第" + (i + 1) + "行【减免性质代码】不为空时，长度必须是10位，请核实！");
                                 return false;
                                }
                             // 减免性质代码
                                  string strStart;
                                  string strEnd;
                                  strStart = sq_q.Substring(0, 4) + "-" + sq_q.Substring(4, 2) + "-" + sq_q.Substring(6, 2);
                                  strEnd = sq_z.Substring(0, 4) + "-" + sq_z.Substring(4, 2) + "-" + sq_z.Substring(6, 2);
                                  if (!TS_Check_Data.IsValid(sv.Cells[i, 15].Text,strStart,strEnd))
                                  {
                                   MessageEx.ShowWarnMsg("数据项第" + (i + 1) + "行【减免性质代码】对应的有效期不在申报属期范围内，请核实！");
                                   return false;
                                  }
                              }
                     
                        // Amount paid (21) and relief (18) may not exceed the amount due in column
                        // 14; with 800 due, a relief of 900 fails. Convert.ToDecimal throws on
                        // text that is not a number, and tsbSave_Click then reports a save error.
                        if (sv.Cells[i, 21].Text != "" && sv.Cells[i, 21].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 21].Text.ToString()) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "行本期已缴税（费）额不应大于本期应纳税（费）额");
                                return false;
                            }
                        }
                        if (sv.Cells[i, 18].Text != "" && sv.Cells[i, 18].Text != null)
                        {
                            if (Convert.ToDecimal(sv.Cells[i, 18].Text.ToString()) > TS_DataConvert.GetDecimalFromCellText(sv.Cells[i, 14].Text))
                            {
                                MessageEx.ShowWarnMsg("系统提示", "第" + (i + 1) + "减免额必须小于等于本期应纳税（费）额");
                                return false;
                            }
                        }
                        }
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// 保存城建税申报数据
        /// </summary>
        /// <param name="sheet"></param>
        private void SaveCJS20901001(FarPoint.Win.Spread.SheetView sheet)
        {
            // The sheet's Tag is its table code; it selects the formula flag to store.
            int inBDH = (int)sheet.Tag;
            TS_BB_BSY bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20901001, strSQ);
            // The header is created on the first save and then read back to obtain its BXH, which
            // keys the main and the detail records.
            if (bsyModel == null)
            {
                TS_BB_BSY model = new TS_BB_BSY()
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = (int)ATBBDH.SB_CJS_20901001,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH),
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                BLLInstance.CreateTS_BB_BSY().Add(model);
                bsyModel = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 20901001, strSQ);
            }
            if (bsyModel != null)
            {
                //表_xml数据更新
                bsyModel.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, inBDH);
                // The formula flag is written on every save, including just after the header was
                // created.
                BLLInstance.CreateTS_BB_BSY().Update(bsyModel);
                #region 修改报文表数据
                List<TS_DSSBB_MAIN> lst_dssbb_main = new List<TS_DSSBB_MAIN>();
                TS_DSSBB_MAIN md_main = new TS_DSSBB_MAIN();
                // Fields this form does not collect are stored as empty strings or zeros. tbrq
                // takes characters 0 to 3, 5 to 6 and 8 to 9 of the shown yyyy年MM月dd日 text, giving
                // yyyyMMdd; text in (2,7) shorter than ten characters throws.
                md_main = new TS_DSSBB_MAIN()
                {
                    bxh = bsyModel.BXH,
                    lc = 1,
                    bdh = (int)ATBBDH.SB_CJS_20901001,
                    glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                    nsrsbh = sheet.Cells[1, 1].Text.Trim(),
                    nsrmc = sheet.Cells[3, 6].Text.Trim(),
                    xmdm = "",
                    xmmc = "",
                    sqq = sq_q,
                    sqz = sq_z,
                    tbrq = sheet.Cells[2, 7].Text.Trim().Substring(0, 4) + sheet.Cells[2, 7].Text.Trim().Substring(5, 2) + sheet.Cells[2, 7].Text.Trim().Substring(8, 2),
                    nsrlb = TS_BB_TextToCode.TS_DM_DJLB(sheet.Cells[3, 17].Text.Trim()),
                    zclx = TS_BB_TextToCode.TS_DM_DJZCLX(sheet.Cells[4, 6].Text.Trim()),
                    hy = PublicInfo.Sys_Comp.HYDM,
                    sfzjlx = TS_BB_TextToCode.TS_DM_SFZJLX(sheet.Cells[4, 18].Text.Trim()),
                    sfzjmc = "",
                    sfzjhm = sheet.Cells[5, 6].Text.Trim(),

                    lxr = "",
                    lxfs = sheet.Cells[5, 15].Text.Trim(),

                    nsrdz = "",
                    xmdz = "",
                    yzbm = sheet.Cells[6, 11].Value.ToString(),
                    khyh = sheet.Cells[6, 20].Text.Trim(),
                    yhzh = sheet.Cells[7, 20].Text.Trim(),
                    zgbm = sheet.Cells[8, 20].Text.Trim(),
                    sfqswp = "",
                    ksmj = 0.00M,
                    zyczmj = 0.00M,
                    ysmj = 0.00M,
                    ptysmj = 0.00M,
                    fptysmj = 0.00M,
                    qtysmj = 0.00M,
                    sbclsl = 0,
                    sbcbsl = 0,
                    sgsl = 0.00M,
                    sgjk = 0.00M,
                    qccjlx = 0.00M,
                    yslxzj = 0.00M,
                    bsqr = "",
                    sqr = sheet.Cells[sheet.RowCount - 3, 1].Text.Trim(),
                    bsqrdz = "",
                    smr = "",
                    bsry = "",
                    cwfzr = "",
                    fddbr = "",
                    fddbrlxdh = "",
                    dlr = sheet.Cells[sheet.RowCount - 3, 6].Text.Trim(),
                    dlrsfzh = sheet.Cells[sheet.RowCount - 3, 16].Text.Trim(),
                    dlrdz = "",
                    jbr = "",
                    jbrlxdh = "",
                    dlrgz = "",
                    slr = "",
                    slrq = "",
                    sljg = "",
                    bz = ""

                };
                fpSpread1.StopCellEditing();
                lst_dssbb_main.Add(md_main);
                #region 附表
                List<TS_CJS_20901001> lst_20901001 = new List<TS_CJS_20901001>();
                FarPoint.Win.Spread.SheetView shsv_20901001 = fpSpread1.ActiveSheet;
                // lc is the line's row number counted from 1. Column 0's Tag must hold the
                // RDPZUUID set by the loaders; ToString on a missing Tag throws, and tsbSave_Click
                // reports a save error.
                for (int i = 13; i <= shsv_20901001.RowCount - 7; i++)
                {
                    TS_CJS_20901001 md_20901001 = new TS_CJS_20901001();
                    md_20901001 = new TS_CJS_20901001()
                    {
                        bxh = bsyModel.BXH,
                        lc = i + 1,
                        rdpzuuid = sheet.Cells[i, 0].Tag.ToString(),
                        szdm = TS_BB_TextToCode.TS_DM_ZSPM(sheet.Cells[i, 0].Text),
                        szmc = sheet.Cells[i, 0].Text,
                        zzse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 2].Text),
                        mdse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 3].Text),
                        xfse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 4].Text),
                        yyse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 7].Text),
                        hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 8].Text),
                        sl = (TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 11].Text) / 100),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 14].Text),
                        jmxzdm = sheet.Cells[i, 15].Text,
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 18].Text),
                        jze = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 20].Text),
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 21].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[i, 23].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lst_20901001.Add(md_20901001);
                }
                // Runs once, adding the total row at RowCount - 6 with lc RowCount - 5, its row
                // number counted from 1; with 20 rows that is row 14, lc 15.
                for (int i = 1; i <= 1; i++)
                {
                    TS_CJS_20901001 md_20901001 = new TS_CJS_20901001();
                    md_20901001 = new TS_CJS_20901001()
                    {
                        bxh = bsyModel.BXH,
                        lc = shsv_20901001.RowCount - 5,
                        szdm = TS_BB_TextToCode.TS_DM_ZSPM(sheet.Cells[shsv_20901001.RowCount - 6, 0].Text),
                        szmc = sheet.Cells[shsv_20901001.RowCount - 6, 0].Text,
                        zzse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 2].Text),
                        mdse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 3].Text),
                        xfse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 4].Text),
                        yyse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 7].Text),
                        hj = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 8].Text),
                        sl = (TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 11].Text) / 100),
                        bqynse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 14].Text),
                        jmxzdm = sheet.Cells[shsv_20901001.RowCount - 6, 15].Text,
                        bqjmse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 18].Text),
                        jze = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 20].Text),
                        bqyjse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 21].Text),
                        bqybse = TS_DataConvert.GetDecimalFromCellText(sheet.Cells[shsv_20901001.RowCount - 6, 23].Text)
                    };
                    fpSpread1.StopCellEditing();
                    lst_20901001.Add(md_20901001);
                }
                // Detail records are written before the main record, each list through
                // DeleteAddTran keyed by BXH.
                BLLInstance.CreateTS_CJS_20901001().DeleteAddTran(bsyModel.BXH, lst_20901001);
                #endregion
                BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bsyModel.BXH, lst_dssbb_main);
                #endregion
            }
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("城建税、教育费附加、地方教育附加税（费）申报表-保存数据");
            FpSOperater.DisplayBBZT(fpSpread1, strSQ);
        }
        #endregion

        #region 事件

        private void frmOD_CJS_SmallQY_Load(object sender, EventArgs e)
        {
            // SkdjCamera mode hides the line, declare and feedback buttons; the feedback button is
            // hidden again in every mode further down.
            switch (ModuleType)
            {
                case EnumModuleType.AppOnLine:

                    break;
                case EnumModuleType.SkdjCamera:
                    tsbAddLine.Visible = false;
                    tsbDeleteLine.Visible = false;
                    tsbDeclare.Visible = false;
                    tsbFeedback.Visible = false;

                    break;
                default:
                    break;
            }
            // Lets waiting window messages run before the layout is changed.
            Application.DoEvents();
            scTBSM.Panel2Collapsed = true;
            // The bottom panel starts collapsed, and the splitter is placed at two thirds of the
            // height for when it opens; division comes first, so a height of 499 gives 166 * 2 =
            // 332.
            scTBSM.SplitterDistance = scTBSM.Height / 3 * 2;
            // Grid columns are declared in the designer with DataPropertyName values, so automatic
            // columns are turned off.
            dgvBXX.AutoGenerateColumns = false;
            dgvSHJG.AutoGenerateColumns = false;
            tsbFeedback.Visible = false;


        }

        private void frmOD_CJS_Shown(object sender, EventArgs e)
        {
            // Deadline and today are compared as strings, which orders them correctly when both
            // are yyyyMMdd. Declining closes the form before any sheet is built.
            if (String.Compare(xqrq, dqrq) < 0)
            {
                if (MessageEx.ShowAskMsg("系统提示", "该税种本期申报已逾期！是否继续申报？") != DialogResult.OK)
                {
                    Close();
                    return;
                }
            }

            // The report list and sheets are built here, after the overdue check, using the period
            // set in init_var.
            LoadTS_XMLFileInfo();
            FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, true);
            // fpSpread1_ActiveSheetChanged does nothing unless bIsClickSheet is set, so the flag
            // is raised and the handler called directly to load the first active sheet.
            bIsClickSheet = true;
            fpSpread1_ActiveSheetChanged(null, null);
            MessageEx.ShowInfoMsg("依据财政部、国家税务总局关于扩大有关政府性基金免征范围的通知：\r\n"
                + "将免征教育费附加、地方教育附加、水利建设基金的范围，由现行按月纳税的月销售额或营业额不超过3万元（按季度纳税的季度销售额或营业额不超过9万元）的缴纳义务人，扩大到按月纳税的月销售额或营业额不超过10万元（按季度纳税的季度销售额或营业额不超过30万元）的缴纳义务人。");


        }



        private void tsbSave_Click(object sender, EventArgs e)
        {

            // When the sheet may not be edited for this period, IfCanEditMsg shows its own message
            // and saving stops.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            fpSpread1.StopCellEditing();
            try
            {
                // Check_Data shows its own message, so a failed check returns silently here.
                if (!Check_Data(fpSpread1.ActiveSheet))
                {
                    return;
                }
                if ((int)fpSpread1.ActiveSheet.Tag == (int)ATBBDH.SB_CJS_20901001)
                {
                    SaveCJS20901001(fpSpread1.ActiveSheet);
                }
                MessageEx.ShowOkMsg("保存成功！");
                // The changed flag is cleared only after a successful save; tsbDeclare_Click
                // refuses to run while it is set.
                FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, false);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
            }
            // This log line is reached after a save or a caught error, but not when the edit check
            // or validation returned early.
            new Pelbevio.eTax.Common.Public.PublicInfo().AddOprLog("城建税、教育费附加、地方教育附加税（费）-保存数据");
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // The option cell type is built anew on every click, each new instance carrying its
            // own com_EditorValueChanged handler.
            fpSpread1.ActiveSheet.Cells[6, 11].CellType = InitMultiOptionCellType();
            // Declared or finished sheets ignore clicks; the state is read from TS_SB_Declare for
            // each comparison.
            if (new TS_SB_Declare().GetDeclareState((int)fpSpread1.ActiveSheet.Tag, strSQ) == (int)EnumTS_SBZT.Declared
                || new TS_SB_Declare().GetDeclareState((int)fpSpread1.ActiveSheet.Tag, strSQ) == (int)EnumTS_SBZT.Finished)
            {
                return;
            }
            else
            {
                // Only column 15 of a detail line opens the relief code picker. Its list is chosen
                // by the first five characters of the item code in column 0 of the first sheet:
                // 10109, 30203 or 30216.
                if (e.Column == 15 && e.Row >= 13 && e.Row <= fpSpread1.ActiveSheet.RowCount - 7)
                {
                    if (TS_BB_TextToCode.TS_DM_ZSPM(fpSpread1.Sheets[0].Cells[e.Row, 0].Text).Substring(0, 5) == "10109")
                    {
                        frmTS_BB_ComLstset frmComLst = new frmTS_BB_ComLstset("cjs_jmxzdm", "1",fpSpread1, e.Row, e.Column);
                        frmComLst.Owner = this;
                        frmComLst.ShowDialog();
                    }
                    else if (TS_BB_TextToCode.TS_DM_ZSPM(fpSpread1.Sheets[0].Cells[e.Row, 0].Text).Substring(0, 5) == "30203")
                    {
                        frmTS_BB_ComLstset frmComLst = new frmTS_BB_ComLstset("jyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frmComLst.Owner = this;
                        frmComLst.ShowDialog();
                    }
                    else if (TS_BB_TextToCode.TS_DM_ZSPM(fpSpread1.Sheets[0].Cells[e.Row, 0].Text).Substring(0, 5) == "30216")
                    {
                        frmTS_BB_ComLstset frmComLst = new frmTS_BB_ComLstset("dfjyffj_jmxzdm", "1", fpSpread1, e.Row, e.Column);
                        frmComLst.Owner = this;
                        frmComLst.ShowDialog();
                    }
                }

            }
        }

        private void tsbSaveAll_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            Save_SB_All();
        }
        /// <summary>
        /// 重填
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            // The edit check runs first, so a locked sheet is left untouched.
            if (!TS_SB_Declare.IfCanEditMsg((int)fpSpread1.ActiveSheet.Tag, strSQ))
            {
                return;
            }
            if (MessageEx.ShowAskMsg("确定要重填吗？") == System.Windows.Forms.DialogResult.OK)
            {
                // After FpSOperater.ClearData the header defaults are filled again from company
                // data, with the registration category set to 单位.
                SheetView sheet = fpSpread1.ActiveSheet;
                fpSpread1.StopCellEditing();
                FpSOperater.ClearData(fpSpread1.ActiveSheet);
                fpSpread1.ActiveSheet.Cells[3, 17].Text = "单位";
                fpSpread1.ActiveSheet.Cells[5, 15].Text = (PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty);
                fpSpread1.ActiveSheet.Cells[4, 18].Text = (TS_BB_CodeToText.TS_DM_SFZJLX(PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm));
                fpSpread1.ActiveSheet.Cells[5, 6].Text = (PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString());
                fpSpread1.ActiveSheet.Cells[sheet.RowCount - 3, 6].Text = PublicInfo.Sys_Comp.OD_SB_DLRMC.ToString();
                fpSpread1.ActiveSheet.Cells[sheet.RowCount - 3, 16].Text = PublicInfo.Sys_Comp.OD_SB_DLRDZ.ToString();
                // li_cnt is zero while lines are removed and seeded again, so Cumulative_20901001,
                // called by each AddLine_20901001, only adds up; setting it to 1 afterwards turns
                // recomputation back on.
                li_cnt = 0;
                RemoveRows_20901001();
                li_cnt = 1;
            }
            // Totals are recomputed even when the user cancels the clear.
            fpSpread1_Change(null, null);
        }
        /// <summary>
        /// 申报
        /// </summary>
        private void tsbDeclare_Click(object sender, EventArgs e)
        {
            // Declaring needs every changed sheet to be saved first.
            if (FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1))
            {
                MessageEx.ShowInfoMsg("有未保存的数据，请先保存数据，然后申报。");
                return;
            }

            // Pending rows for this month and the chosen code. RowCount - 19 is the number of
            // detail lines, since one line means 20 rows; a sheet with 3 lines (22 rows) against 2
            // pending rows is refused.
            IList<TS_YSBXX> list_ys = BLLInstance.CreateTS_YSBXX().GetModelList("DJXH ='" + PublicInfo.Sys_Comp.G3_djxh + "' and ZSXM_DM in('10109','30203','30216') and ND ='" + DateTime.Now.Year + "' and YF ='" + (DateTime.Now.Month.ToString("00")) + "' and NSQXDM = '" + ls_gb_bl + "' AND ZSDLFSDM = '0'");
            if (fpSpread1.ActiveSheet.RowCount - 19 > list_ys.Count)
            {

                MessageEx.ShowWarnMsg("申报审核失败！\r\n原因：当前报表的申报信息与局端信息不符，请点击【重填】按钮后，重新申报！");
                return;
            }

            #region 替代登记认定


            bool isWarn = false;
            List<TS_CJS_20901001_RD> lst_cjs = new List<TS_CJS_20901001_RD>();
            // The request is GetBw's XML compressed by SB_CompressStr and sent under the name
            // SJJZ.SB.sbCommom.Tywtdz. A failed call, with Flag false, leads to the warning
            // question below.
            string strResult = SB_CompressStr.Compress(GetBw());
            DsResult ds = new DsSoap().Submit_Request("SJJZ.SB.sbCommom.Tywtdz", strResult);
            if (ds.Flag)
            {
                //成功返回的情况

                XmlDocument xml = new XmlDocument();
                // With XmlResolver set to null, no external DTDs or entities are fetched while the
                // reply is parsed.
                xml.XmlResolver = null;
                xml.LoadXml(ds.Value);

                XmlDocument xmldoc = new System.Xml.XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.InnerXml = xml.InnerXml;

                XmlNode returnState_Message_xn = SBBW_XmlOpr.GetNodeByPath(xmldoc, "tiripPackage/returnState/returnMessage");

                XmlElement root = xml.DocumentElement;


                // Each wtdzdjGridlb element is one registration. A missing child tag makes the
                // indexer give null, the InnerText call fails, and the catch stores an empty
                // string.
                XmlNodeList nodelist0 = root.GetElementsByTagName("wtdzdjGridlb");


                if (nodelist0.Count > 0)
                {
                    string Crjdm = "";
                    string swjgmc = "";
                    string zzsrd = "";
                    string xfsrd = "";
                    foreach (XmlNode xn in nodelist0)
                    {
                        XmlNodeList Djxh = ((XmlElement)xn).GetElementsByTagName("djxh");
                        XmlNodeList Swjgmc = ((XmlElement)xn).GetElementsByTagName("swjgmc");
                        XmlNodeList Zzsrd = ((XmlElement)xn).GetElementsByTagName("zzsrd");
                        XmlNodeList Xfsrd = ((XmlElement)xn).GetElementsByTagName("xfsrd");
                        try { Crjdm = Djxh[0].InnerText; } catch { Crjdm = ""; }
                        try { swjgmc = Swjgmc[0].InnerText; } catch { swjgmc = ""; }
                        try { zzsrd = Zzsrd[0].InnerText; } catch { zzsrd = ""; }
                        try { xfsrd = Xfsrd[0].InnerText; } catch { xfsrd = ""; }
                        TS_CJS_20901001_RD sb_sbxx = new TS_CJS_20901001_RD();
                        sb_sbxx = new TS_CJS_20901001_RD()
                        {
                            djxh = Crjdm,
                            zgswjg = swjgmc,
                            zzsrd = zzsrd,
                            xfsrd = xfsrd
                        };
                        fpSpread1.StopCellEditing();
                        lst_cjs.Add(sb_sbxx);
                    }

                }
            }
            else
            {
                //失败返回的情况
                isWarn = true;
            }
            // A single registration warns unless its zzsrd is Y. With several, the user picks in
            // frmTS_CJS_RD and the first selected entry decides; no selection, or no registration
            // after a successful call, means no warning.
            if (lst_cjs.Count > 0)
            {
                if (lst_cjs.Count == 1)
                {
                    if (lst_cjs[0].zzsrd == "Y")
                    {
                        isWarn = false;
                    }
                    else
                    {
                        isWarn = true;
                    }
                }
                else
                {
                    frmTS_CJS_RD frm_cjs = new frmTS_CJS_RD();
                    frm_cjs.lst_cjs = lst_cjs;
                    frm_cjs.ShowDialog();
                    if (frm_cjs.lst_cjs_Selected != null)
                    {
                        if (frm_cjs.lst_cjs_Selected[0].zzsrd == "Y")
                        {
                            isWarn = false;
                        }
                        else
                        {
                            isWarn = true;
                        }
                    }
                }
            }
            if (isWarn)
            {
                // Declining closes the whole form, not just the declaration.
                if (MessageEx.ShowAskMsg("信息提示", "由于在主管国税机关没有检索到有效的增值税、消费税税种认定，请确认是否应申报城维税及教育费附加、地方教育费附加，如却要申报，请及时到主管国税机关进行税种认定。是否继续申报？") != DialogResult.OK)
                {
                    Close();
                    return;
                }
            }

            #endregion

            #region 申报

            // frmTS_SB_Declare gets the tax kind and period ends; its LstReport and LstResult are
            // read after the dialog closes.
            frmTS_SB_Declare frm = new frmTS_SB_Declare();
            frm.EnumTS_SB_SZ = EnumTS_SB_SZLB.SB_CJS;
            frm.CJS_sqq = sq_q;
            frm.CJS_sqz = sq_z;
            frm.ShowDialog();

            // Required reports not yet saved fill the table tab; audit results fill their own tab
            // afterwards and take the selection when both exist. Either one opens the bottom
            // panel.
            List<TS_SB_SBReport> lst = frm.LstReport.Where(t => !t.IsSaved && t.IsMust).ToList();
            if (lst.Count > 0)
            {
                dgvBXX.DataSource = lst;
                tcInfo.SelectedTab = tpBXX;
            }
            if (frm.LstResult.Count > 0)
            {
                dgvSHJG.DataSource = frm.LstResult;
                tcInfo.SelectedTab = tpSHJG;
            }
            if (lst.Count > 0 || frm.LstResult.Count > 0)
            {
                scTBSM.Panel2Collapsed = false;
                tsbTBSM.Checked = true;
            }
            #endregion


            #region 锁定

            // Locks are applied again after declaring. When DeclareLocked leaves cell (0,0) red,
            // save, declare, extract and clear are disabled.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SB_CJS).ToString(), strSQ);

            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.FromName("Red"))
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }

            #endregion
        }


        private void tsbFeedback_Click(object sender, EventArgs e)
        {
            frmTS_SB_Result frm = new frmTS_SB_Result();
            frm.ShowDialog();
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FpSOperater.PrintFPActiveSheet(fpSpread1);
        }
        /// <summary>
        /// 选择表
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            List<TS_XMLFileInfoEx> addList = new List<TS_XMLFileInfoEx>();
            string bblx = string.Empty;
            // The period type follows CW_YJNBZ: 1 month, 2 season, 3 year, anything else month.
            switch (PublicInfo.Sys_Comp.CW_YJNBZ)
            {
                case 1: bblx = TS_SB_Date.MonthString; break;
                case 2: bblx = TS_SB_Date.SeasonString; break;
                case 3: bblx = TS_SB_Date.YearString; break;
                default:
                    bblx = TS_SB_Date.MonthString;
                    break;

            }
            frmTS_BB_SelEx frm = new frmTS_BB_SelEx(bblx);
            // A fresh list is built for the dialog. On OK it replaces the current list and the
            // sheets are reloaded; on cancel the old list, with its load and edit flags, is put
            // back.
            IList<TS_XMLFileInfoEx> oldPubFileLst = pubXMLFileLst;
            pubXMLFileLst = new List<TS_XMLFileInfoEx>();
            LoadTS_XMLFileInfo();
            frm.pubXMLFileInfoLst = pubXMLFileLst;
            frm.pubTS_SB_UISZDM = EnumTS_SB_UISZDM.cjs;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                IList<TS_XMLFileInfoEx> list = frm.pubXMLFileInfoLst;
                for (int i = 0; i < list.Count; i++)
                {
                    if (!list[i].IsVisible)
                    {
                        continue;
                    }
                    for (int ii = 0; ii < pubXMLFileLst.Count; ii++)
                    {
                        if (pubXMLFileLst[ii].TS_BB_BXX.BJC == list[i].TS_BB_BXX.BJC && !pubXMLFileLst[i].IsVisible)
                        {
                            addList.Add(list[i]);
                            break;
                        }
                    }
                }
                pubXMLFileLst = list;
                FpSOperater.LoadSpreadSheetEx(this, fpSpread1, pubXMLFileLst, false);
            }
            else
            {
                pubXMLFileLst = oldPubFileLst;
            }
        }
        /// <summary>
        /// 清空数据(附表2)
        /// </summary>
        private void ClearData()
        {
            for (int i = 0; i < fpSpread1.ActiveSheet.RowCount; i++)
            {
                for (int ii = 0; ii < fpSpread1.ActiveSheet.ColumnCount; ii++)
                {
                    if (fpSpread1.ActiveSheet.Cells[i, ii].Tag != null)
                    {
                        if (fpSpread1.ActiveSheet.Cells[i, ii].Tag.ToString() == "1")
                        {
                            fpSpread1.ActiveSheet.Cells[i, ii].Text = "";
                        }
                    }
                }
            }

            #region 处理计算不刷新控件的问题

            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index + 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index + 1);
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.ActiveCell.Row.Index - 1, fpSpread1.ActiveSheet.ActiveCell.Column.Index - 1);

            #endregion
        }
        /// <summary>
        /// 键盘ENTER事件为TAB键效果
        /// </summary>
        private void fpSpread1_DialogKey(object sender, FarPoint.Win.Spread.DialogKeyEventArgs e)
        {
            // Enter is sent on as a Tab keystroke, so the cursor moves to the next cell as it does
            // with Tab.
            if (e.KeyData == Keys.Enter)
            {
                SendKeys.SendWait("{Tab}");
            }
        }
        /// <summary>
        /// Set by a sheet tab click, or by code that wants the active sheet loaded.
        /// fpSpread1_ActiveSheetChanged works only while it is true and clears it, so sheet changes
        /// made without it do nothing.
        /// </summary>
        private bool bIsClickSheet = false;

        private void fpSpread1_ActiveSheetChanged(object sender, EventArgs e)
        {
            if (fpSpread1.ActiveSheet == null || !bIsClickSheet)
            {
                return;
            }
            // On table 20901001 the add and select buttons are hidden, so lines come only from the
            // seeding loops, while delete stays available.
            if ((int)fpSpread1.ActiveSheet.Tag == (int)ATBBDH.SB_CJS_20901001)
            {
                tsbExtract.Visible = false;
                tsbAddLine.Visible = false;
                tsbDeleteLine.Visible = true;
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
            // Cleared before loading, so sheet changes raised during the load do not start another
            // one.
            bIsClickSheet = false;
            // The layout is loaded before Load_SB_Data, which needs the entry's IsLoadXML set.
            FpSOperater.LoadSpreadSheetActiveEx(this, fpSpread1, pubXMLFileLst);


            Load_SB_Data((int)fpSpread1.ActiveSheet.Tag);

            TS_BB_TBSM.LoadTBSM(txtTBSM, (int)fpSpread1.ActiveSheet.Tag);

            // Locks, totals and button states are refreshed for the sheet that is now active; a
            // red cell (0,0) disables editing as after declaring.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SB_CJS).ToString(), strSQ);
            fpSpread1_Change(null, null);

            if (fpSpread1.ActiveSheet.Cells[0, 0].ForeColor == Color.FromName("Red"))
            {
                tsbDeclare.Enabled = false;
                tsbSave.Enabled = false;
                tsbExtract.Enabled = false;
                tsbClear.Enabled = false;
            }

        }

        private void fpSpread1_SheetTabClick(object sender, SheetTabClickEventArgs e)
        {
            bIsClickSheet = true;
        }
        /// <summary>
        /// 之数据是否修改
        /// </summary>
        /// <returns></returns>
        public bool IsEditing()
        {
            // Answers the IFormState check for unsaved edits, from the flags that
            // fpSpread1_EditChange sets and tsbSave_Click clears.
            return FpSOperater.Get_IsEditing(pubXMLFileLst, fpSpread1);
        }

        private void fpSpread1_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Any typing in a cell marks the active sheet's entry as changed.
            FpSOperater.Write_IsEditing(pubXMLFileLst, (int)fpSpread1.ActiveSheet.Tag, true);
        }
        /// <summary>
        /// 导出
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Each sheet is activated with bIsClickSheet set so its data loads before export. A
            // failure on one sheet is logged and the loop goes on.
            frmProgress frmpro = new frmProgress();
            frmpro.ProValue = 0;
            frmpro.Text = "正在保存报表...";
            try
            {
                frmpro.Show();
                for (int i = 0; i < fpSpread1.Sheets.Count; i++)
                {
                    // Progress is a whole percentage: with 4 sheets it shows 0, 25, 50 and 75. The
                    // sheet name comes from pubXMLFileLst at the same index as the sheet.
                    frmpro.ProValue = i * 100 / fpSpread1.Sheets.Count;
                    frmpro.Text = string.Format("正在保存“{0}”...", pubXMLFileLst[i].TS_BB_BXX.BJC);
                    try
                    {
                        fpSpread1_SheetTabClick(null, null);
                        fpSpread1.ActiveSheet = fpSpread1.Sheets[i];
                        fpSpread1_ActiveSheetChanged(null, null);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
                frmpro.Close();
            }
            catch (Exception ex)
            {
                frmpro.Close();
                Log.Error(ex);
                MessageEx.ShowWarnMsg("保存过程中出现错误！");
                return;
            }
            // The export runs once the loop is done, with the last sheet left active.
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Totals are recomputed on a change only with formula checking on and table 20901001
            // active.
            if (tsbFormula.Checked)
            {
                switch ((int)fpSpread1.ActiveSheet.Tag)
                {

                    case (int)ATBBDH.SB_CJS_20901001:
                       
                            Cumulative_20901001();
                        
                        break;
                }
            }
        }

        private void tsbTBSM_Click(object sender, EventArgs e)
        {
            // The bottom panel follows the button: checked shows it, unchecked collapses it.
            tsbTBSM.Checked = !tsbTBSM.Checked;
            scTBSM.Panel2Collapsed = !tsbTBSM.Checked;
        }

        private void tsbFormula_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            // Flipping Checked raises CheckedChanged, which stores the flag and switches the
            // formulas.
            tsbFormula.Checked = !tsbFormula.Checked;

        }

        private void tsbFormula_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored on the active sheet's entry, where SaveCJS20901001 reads it into
            // SFGSJY; red text marks it as on.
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

        private void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(ofd.FileName, FileMode.Open,FileAccess.Read);
                HSSFWorkbook workbook = new HSSFWorkbook(fs);
                HSSFSheet sheet = (HSSFSheet)workbook.GetSheetAt(0);


                switch ((int)fpSpread1.ActiveSheet.Tag)
                {
                    case (int)ATBBDH.SB_CJS_20901001:
                    
                        break;
                }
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
                MessageEx.ShowWarnMsg("导入Excel发生错误！");
            }
        }

        private void ExcelDownload()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel 文件(*.xls)|*.xls";
            byte[] b = Encoding.Default.GetBytes("财务报表-保险类-下载模板");
            // The file name and title follow the active table code; any other code throws, and
            // tsbExcelDownload_Click shows the exception text.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)ATBBDH.SB_XQY_22001002:
                    sfd.Title = sfd.FileName = "财务报表-小企业-利润表";
                    break;
                case 912:
                    sfd.Title = sfd.FileName = "财务报表-小企业-现金流量表";
                    break;
                case (int)ATBBDH.SB_XQY_22001001:
                    sfd.Title = sfd.FileName = "财务报表-小企业-资产负债表";
                    break;
                default:
                    throw new Exception("表代号错误");
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write);
                fs.Write(b, 0, b.Length);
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

        private void dgvBXX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fills the unbound columns after binding: the name as BJC(BSM), √ for required
            // tables, and √ or a red × for saved ones.
            for (int i = 0; i < dgvBXX.Rows.Count; i++)
            {
                TS_SB_SBReport report = dgvBXX.Rows[i].DataBoundItem as TS_SB_SBReport;
                dgvBXX.Rows[i].Cells[colTS_BB_BXXBSM.Name].Value = string.Format("{0}({1})", report.TS_BB_BXX.BJC, report.TS_BB_BXX.BSM);
                if (report.IsMust)
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "√";
                }
                else
                {
                    dgvBXX.Rows[i].Cells[colIsMust.Name].Value = "";
                }
                if (report.IsSaved)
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

        private void tsbFullScreen_Click(object sender, EventArgs e)
        {
            FullScreenForm.FullUnFull(this, tsbFullScreen);
        }

        private void frmOD_CJS_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Escape toggles full screen through the same path as the button.
            if(e.KeyCode==Keys.Escape)
            {
                tsbFullScreen_Click(null, null);
            }
        }

        #region ITS_SB_DeclareState 成员

        public void UpdateSBState()
        {
            // Called through ITS_SB_DeclareState to apply declaration locks again after the state
            // changes elsewhere.
            FpSOperater.DeclareLocked(fpSpread1, ((int)EnumTS_SB_SZLB.SB_CJS).ToString(), strSQ);
        }

        #endregion
        /// <summary>
        /// 增加行
        /// </summary>
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            // Only table 20901001 has an add-line routine; other table codes do nothing.
            switch ((int)fpSpread1.ActiveSheet.Tag)
            {
                case (int)ATBBDH.SB_CJS_20901001:
                    AddLine_20901001();

                    break;
              
                default:
                    break;
            }


        }

        private void tsbExtract_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 增加行-20901001
        /// </summary>
        private void AddLine_20901001()
        {
            // Finds the 20901001 sheet by Tag and adds a line so that the new blank one is the
            // last detail line. With 20 rows, a row is inserted at 13 and the old line moves to
            // 14; row 14 is copied to 13 with style and data, then row 14's text is cleared in
            // every column but the last.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)ATBBDH.SB_CJS_20901001)
                {
                    SheetView shsv = fpSpread1.Sheets[i];
                    shsv.AddRows(shsv.RowCount - 7, 1);
                    shsv.CopyRange(shsv.RowCount - 7, 0, shsv.RowCount - 8, 0, 1, shsv.ColumnCount, false);
                    for (int ii = 0; ii < shsv.ColumnCount - 1; ii++)
                    {
                        shsv.Cells[shsv.RowCount - 7, ii].Text = "";
                    }
                    // Totals are recomputed at once; during the first load and during refills
                    // li_cnt is zero, so column 20 is left alone.
                    Cumulative_20901001();
                    return;
                }
            }
        }
       /// <summary>
        /// 栏次-合计
       /// </summary>
        private void Cumulative_20901001()
       {
            // Searches every sheet by Tag, so totals are kept on table 20901001 even when another
            // sheet is active.
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
           {
               if ((int)fpSpread1.Sheets[i].Tag == (int)ATBBDH.SB_CJS_20901001)
               {
                   SheetView shsv = fpSpread1.Sheets[i];
                   decimal bqynse = 0.00M;//本期应纳税（费）额
                   decimal bqjmse = 0.00M;//本期减免税（费）额
                   decimal bqynsejmshj = 0.00M;//本期已纳税（费）额
                   decimal bqyjse = 0.00M;//本期已缴税（费）额
                   decimal bqybse = 0.00M;//本期应补（退）税（费）额
                   for (int ii = 13; ii <= shsv.RowCount - 7; ii++)
                   {

                            if (li_cnt > 0)//针对减免性质代码做栏次=合计的特殊处理
                            {
                                // For each line, column 20 becomes the amount due (14) minus
                                // relief (18), times the percentage the code selects: 10109 uses
                                // (6,20), 30203 uses (7,20), 30216 uses (8,20). Due 1000, relief
                                // 200 and 50 give 800 * 0.5 = 400.
                                if (!string.IsNullOrEmpty(shsv.Cells[ii, 0].Text.Trim()))
                                {
                                    if (TS_BB_TextToCode.TS_DM_ZSPM(shsv.Cells[ii, 0].Text).Substring(0, 5) == "10109")
                                    {
                                        //城建税
                                        shsv.Cells[ii, 20].Text = ((TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 14].Text) - TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 18].Text))
                                                                    * (TS_DataConvert.GetDecimalFromCellText(shsv.Cells[6, 20].Text) / 100)
                                                                   ).ToString();
                                    }
                                }
                                if (!string.IsNullOrEmpty(fpSpread1.ActiveSheet.Cells[ii, 0].Text.Trim()))
                                {
                                   if (TS_BB_TextToCode.TS_DM_ZSPM(fpSpread1.ActiveSheet.Cells[ii, 0].Text).Substring(0, 5) == "30203")
                                    {
                                        //教育费附加
                                        shsv.Cells[ii, 20].Text = ((TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 14].Text) - TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 18].Text))
                                                                    * (TS_DataConvert.GetDecimalFromCellText(shsv.Cells[7, 20].Text) / 100)
                                                                   ).ToString();
                                    } 
                                }
                                if (!string.IsNullOrEmpty(fpSpread1.ActiveSheet.Cells[ii, 0].Text.Trim()))
                                {
                                     if (TS_BB_TextToCode.TS_DM_ZSPM(fpSpread1.ActiveSheet.Cells[ii, 0].Text).Substring(0, 5) == "30216")
                                    {
                                        //地方教育费附加
                                        shsv.Cells[ii, 20].Text = ((TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 14].Text) - TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 18].Text))
                                                                    * (TS_DataConvert.GetDecimalFromCellText(shsv.Cells[8, 20].Text) / 100)
                                                                   ).ToString();
                                    }
                                }
                            }
                            // The five sums include column 20 as just written, so the total
                            // follows new percentages at once.
                            bqynse += TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 14].Text);
                            bqjmse += TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 18].Text);
                            bqynsejmshj += TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 20].Text);
                            bqyjse += TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 21].Text);
                            bqybse += TS_DataConvert.GetDecimalFromCellText(shsv.Cells[ii, 23].Text);
                   }
                   // The total row sits at RowCount - 6, right under the last detail line.
                   shsv.Cells[shsv.RowCount - 6, 14].Text = Convert.ToString(bqynse);
                   shsv.Cells[shsv.RowCount - 6, 18].Text = Convert.ToString(bqjmse);
                   shsv.Cells[shsv.RowCount - 6, 20].Text = Convert.ToString(bqynsejmshj);
                   shsv.Cells[shsv.RowCount - 6, 21].Text = Convert.ToString(bqyjse);
                   shsv.Cells[shsv.RowCount - 6, 23].Text = Convert.ToString(bqybse);

               }
           }
       }
       /// <summary>
       /// 删除行-20901001
       /// </summary>
        private void RemoveRows_20901001()
        {
            fpSpread1.StopCellEditing();
            SheetView shsv = fpSpread1.ActiveSheet;
            // Removes row 13 while the sheet has more than 20 rows; the bound RowCount - 6 is read
            // again after each removal.
            for (int ii = 13; ii <= shsv.RowCount - 6; ii++)
            {
                if(fpSpread1.ActiveSheet.RowCount>20)
                {
                    fpSpread1.ActiveSheet.RemoveRows(13,1);
                }
            }
            // Only these columns of the remaining first line are cleared; column 0's Tag stays
            // until the seeding loop sets it.
            fpSpread1.ActiveSheet.Cells[13, 0].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 2].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 4].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 7].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 8].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 11].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 14].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 15].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 18].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 20].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 21].Text = "";
            fpSpread1.ActiveSheet.Cells[13, 23].Text = "";
           
            // Seeds the registered items as LoadCJS20901001 does for a new sheet, adding a line
            // for each item after the first.
            for (int ii = 0; ii <= Lst_SfzRdxxb.Count() - 1; ii++)
            {
                if (ii != 0)
                {
                    AddLine_20901001();
                }
                shsv.Cells[ii + 13, 0].Tag = Lst_SfzRdxxb[ii].RDPZUUID;
                shsv.Cells[ii + 13, 11].Text = Convert.ToString(Lst_SfzRdxxb[ii].SLHDWSE * 100);
                shsv.Cells[ii + 13, 0].Text = TS_BB_CodeToText.TS_DM_ZSPM(Lst_SfzRdxxb[ii].ZSPM_DM);
                if (TS_BB_CodeToText.TS_DM_ZSPM_LB(Lst_SfzRdxxb[ii].ZSPM_DM) == "增值税")
                {
                    shsv.Cells[ii + 13, 2].Locked = false;
                    shsv.Cells[ii + 13, 2].BackColor = Color.FromArgb(255, 255, 255);
                    shsv.Cells[ii + 13, 3].Locked = false;
                    shsv.Cells[ii + 13, 3].BackColor = Color.FromArgb(255, 255, 255);

                    shsv.Cells[ii + 13, 4].Locked = true;
                    shsv.Cells[ii + 13, 4].BackColor = Color.FromArgb(238, 238, 238);
                    shsv.Cells[ii + 13, 7].Locked = true;
                    shsv.Cells[ii + 13, 7].BackColor = Color.FromArgb(238, 238, 238);

                }
                else if (TS_BB_CodeToText.TS_DM_ZSPM_LB(Lst_SfzRdxxb[ii].ZSPM_DM) == "营业税")
                {
                    shsv.Cells[ii + 13, 2].Locked = true;
                    shsv.Cells[ii + 13, 2].BackColor = Color.FromArgb(238, 238, 238);
                    shsv.Cells[ii + 13, 3].Locked = true;
                    shsv.Cells[ii + 13, 3].BackColor = Color.FromArgb(238, 238, 238);
                    shsv.Cells[ii + 13, 4].Locked = true;
                    shsv.Cells[ii + 13, 4].BackColor = Color.FromArgb(238, 238, 238);
                    shsv.Cells[ii + 13, 7].Locked = false;
                    shsv.Cells[ii + 13, 7].BackColor = Color.FromArgb(255, 255, 255);
                }
                else if (TS_BB_CodeToText.TS_DM_ZSPM_LB(Lst_SfzRdxxb[ii].ZSPM_DM) == "消费税")
                {

                    shsv.Cells[ii + 13, 2].Locked = true;
                    shsv.Cells[ii + 13, 2].BackColor = Color.FromArgb(238, 238, 238);
                    shsv.Cells[ii + 13, 3].Locked = true;
                    shsv.Cells[ii + 13, 3].BackColor = Color.FromArgb(238, 238, 238);

                    shsv.Cells[ii + 13, 4].Locked = false;
                    shsv.Cells[ii + 13, 4].BackColor = Color.FromArgb(255, 255, 255);
                    shsv.Cells[ii + 13, 7].Locked = true;
                    shsv.Cells[ii + 13, 7].BackColor = Color.FromArgb(238, 238, 238);

                }

            }
        }
       /// <summary>
       /// 删除行
       /// </summary>
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            
            SheetView ss = fpSpread1.ActiveSheet;
            // Deletes only a line strictly between row 12 and the total row, and only while more
            // than one line exists (over 20 rows); with 22 rows, rows 13 to 15 can go.
            if (ss.RowCount >20 && ss.ActiveCell.Row.Index < ss.RowCount - 6 && ss.ActiveCell.Row.Index > 12)
            {          
                ss.RemoveRows(ss.ActiveCell.Row.Index, 1);
                // Totals are recomputed after the removal, moving the total row up by one.
                fpSpread1_Change(null, null);
            }
            else
            {
                MessageEx.ShowWarnMsg("本行不能被删除！");
            }
            fpSpread1.StopCellEditing();
        }
        /// <summary>
        /// 获取报文
        /// </summary>
        /// <returns></returns>
        public string GetBw()
        {
            #region 读取模板xml

            XmlDocument doc = new XmlDocument();
            // The template path is fixed under StartupPath. The first child node of taxML receives
            // the registration number, and the rest of the template is sent as it is.
            doc.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\CJS\TaxMLBw_HXZG_SB_CJS_RD_Request_V1.0.xml"));

            XmlNode xn_taxML = SBBW_XmlOpr.GetNodeByPath(doc, "taxML");
            Sys_Comp sys_Comp = PublicInfo.Sys_Comp;
            xn_taxML.ChildNodes.Item(0).InnerText = sys_Comp.NSRSBH;

            #endregion
            return doc.InnerXml;
        }

        private FarPoint.Win.Spread.CellType.MultiOptionCellType InitMultiOptionCellType()
        {
            // The shown texts 是 and 否 map to the stored values Y and N. EditorValue.ItemData makes
            // the cell's Value the letter, which LoadCJS20901001, com_EditorValueChanged and
            // SaveCJS20901001 read.
            string[] items = new string[] { "Y", "N" };
            string[] itemData = new string[] { "是", "否" };
            FarPoint.Win.Spread.CellType.MultiOptionCellType com = new FarPoint.Win.Spread.CellType.MultiOptionCellType();
            com.ItemData = items;
            com.Items = itemData;
            com.Orientation = FarPoint.Win.RadioOrientation.Horizontal;
            com.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;
            com.EditorValueChanged += new EventHandler(com_EditorValueChanged);

            return com;
        }
        private void com_EditorValueChanged(object sender, EventArgs e)
        {
            SheetView sheet = fpSpread1.ActiveSheet;
            // N sets the three percentages to 0 and any other value to 50, then totals are
            // recomputed so column 20 follows.
            if (sheet.Cells[6, 11].Value.ToString() == "N")
            {
                //是否适用减征优惠 ==N时处理
                sheet.Cells[6, 20].Text = "0";
                sheet.Cells[7, 20].Text = "0";
                sheet.Cells[8, 20].Text = "0";
            }
            else
            {
                sheet.Cells[6, 20].Text = "50";
                sheet.Cells[7, 20].Text = "50";
                sheet.Cells[8, 20].Text = "50";
            }
            Cumulative_20901001();
            // Choosing Y without small-scale status only informs; small-scale taxpayers see the
            // policy notice on every change of the option.
            if (sheet.Cells[6, 11].Value.ToString() == "Y")
            {
                //是否适用减征优惠 ==Y时处理
                if (SxParm.cs_sf_xgm == "N")
                {
                    MessageEx.ShowInfoMsg("提示：\r\n\r\n增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠。");
                }

            }

            if (SxParm.cs_sf_xgm == "Y")
            {
                MessageEx.ShowInfoMsg("    提示：\r\n"
                 + "        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n"
                 + "        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n"
                 + "        请确认。");
           }
        }
        
        #endregion
    }
}
