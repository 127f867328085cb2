/*
 * Builds the list of report sheets to declare for the current period and fills a FarPoint
 * spreadsheet sheet with data for a chosen report number. LoadOD_XMLFileInfo fills pubXMLFileLst
 * from report definitions, hides excluded numbers and makes mandatory or user-selected entries
 * visible. Load_SB_Data needs an entry's XML already loaded, reloads its formulas, loads data once
 * per entry via IsLoadData, and then hands the matching sheet to per-report loaders. The period
 * helpers pick season or month strings from the same config check, and Load_SB_1ZB fills the main
 * table either from saved rows or through LoadSQSJ before locking columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Forms.ZZS_YB_JJDJ;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_YB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region Public Properties
        /// <summary>
        /// 提交标志
        /// </summary>
        public string TijiaoFlag
        {
            // Plain pass-through to tijiaoFlag with no validation, so any string, null included,
            // is stored and returned unchanged.
            get
            {
                return tijiaoFlag;
            }
            set
            {
                tijiaoFlag = value;
            }
        }

        /// <summary>
        /// Pass-through to _frmTSSM; null is accepted and returned as is.
        /// </summary>
        public frmOD_TSSM FrmTSSM
        {
            get
            {
                return _frmTSSM;
            }

            set
            {
                _frmTSSM = value;
            }
        }
        /// <summary>
        /// 特殊事宜标记
        /// </summary>
        public string TssmFlag
        {
            get
            {
                return tssmFlag;
            }

            set
            {
                tssmFlag = value;
            }
        }
        /// <summary>
        /// A new OD_SB_Config is read on every call, so a config change takes effect at once.
        /// Exactly "30" selects the season string; any other value, null included, falls back to
        /// the month string.
        /// </summary>
        private string GetSq()
        {
            if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.SBZQLX_DM_SR) == "30")
            {
                return OD_SB_Date.SeasonString;
            }
            else
            {
                return OD_SB_Date.MonthString;
            }
        }
        /// <summary>
        /// Same period-type test as GetSq, returning the L variant of the season or month string.
        /// </summary>
        private string GetSqL()
        {
            if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.SBZQLX_DM_SR) == "30")
            {
                return OD_SB_Date.SeasonStringL;
            }
            else
            {
                return OD_SB_Date.MonthStringL;
            }
        }
        /// <summary>
        /// Same period-type test as GetSq, returning the P variant.
        /// </summary>
        private string GetSqP()
        {
            if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.SBZQLX_DM_SR) == "30")
            {
                return OD_SB_Date.SeasonStringP;
            }
            else
            {
                return OD_SB_Date.MonthStringP;
            }
        }
        /// <summary>
        /// Same period-type test as GetSq, returning the Last variant.
        /// </summary>
        private string GetSqLast()
        {
            if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.SBZQLX_DM_SR) == "30")
            {
                return OD_SB_Date.SeasonStringLast;
            }
            else
            {
                return OD_SB_Date.MonthStringLast;
            }
        }
        /// <summary>
        /// Same period-type test, giving the span text that Load_SB_1ZB writes into the main table
        /// header.
        /// </summary>
        private string GetSpanString()
        {
            if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.SBZQLX_DM_SR) == "30")
            {
                return OD_SB_Date.SeasonSpanString;
            }
            else
            {
                return OD_SB_Date.MonthSpanString;
            }
        }
        #endregion
        #region 公共方法
        /// <summary>
        /// 读取本期需要申报的表
        /// </summary>
        private void LoadOD_XMLFileInfo()
        {
            // Cleared first so a repeated call rebuilds the list instead of appending duplicate
            // entries.
            pubXMLFileLst.Clear();
            List<OD_BB_BXX> bxxLst = BLLInstance.CreateOD_BB_BXX().GetModelList(10);
            bxxLst = bxxLst.OrderBy(r => r.OrderNo).ToList();
            // For QYDM 23, reports 106, 112 and 107 are dropped. Remove takes only the first
            // match, and when Find returns null, Remove just returns false.
            if (PublicInfo.Sys_Comp.QYDM == 23)
            {
                bxxLst.Remove(bxxLst.Find(P => P.BDH == 106));
                bxxLst.Remove(bxxLst.Find(P => P.BDH == 112));
                bxxLst.Remove(bxxLst.Find(P => P.BDH == 107));
            }
            // 110, 115 and 117 are always removed here, and the filter below also lists them, so
            // they never reach pubXMLFileLst.
            bxxLst.Remove(bxxLst.Find(P => P.BDH == 110));
            bxxLst.Remove(bxxLst.Find(P => P.BDH == 115));
            bxxLst.Remove(bxxLst.Find(P => P.BDH == 117));

            List<OD_BB_BXX> myPrint = new List<OD_BB_BXX>();
            // A cutoff against the current time picks which set of the four schedules to exclude.
            // After it, the 1610-suffixed numbers are removed and 101–104 stay. Before it, 101–104
            // are removed and the 1610 ones stay.
            if (DateTime.Now > Convert.ToDateTime("2019-04-13"))
            {
                for (int i = 0; i < bxxLst.Count; i++)
                {
                    if (bxxLst[i].BDH == 110 || bxxLst[i].BDH == 115 || bxxLst[i].BDH == 117 || bxxLst[i].BDH == 1011610 || bxxLst[i].BDH == 1021610 || bxxLst[i].BDH == 1031610 || bxxLst[i].BDH == 1041610)
                    {
                        myPrint.Add(bxxLst[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < bxxLst.Count; i++)
                {
                    if (bxxLst[i].BDH == 110 || bxxLst[i].BDH == 115 || bxxLst[i].BDH == 117 || bxxLst[i].BDH == 101 || bxxLst[i].BDH == 102 || bxxLst[i].BDH == 103 || bxxLst[i].BDH == 104)
                    {
                        myPrint.Add(bxxLst[i]);
                    } }
            }
            // myPrint holds the same instances taken from bxxLst, so Except removes them. Except
            // also returns each remaining element only once.
            bxxLst = bxxLst.Except(myPrint).ToList();
            for (int i = 0; i < bxxLst.Count; i++)
            {
                #region 税费事项
                // IsMust == 1 makes an entry both mandatory and visible from the start; any other
                // value leaves it hidden until a selection below turns it on. Both load flags
                // start false, so Load_SB_Data throws until the XML is loaded.
                OD_XMLFileInfoEx xmlFileInfo = new OD_XMLFileInfoEx()
                {
                    OD_BB_BXX = bxxLst[i],
                    PathAbsolute = System.IO.Path.Combine(Application.StartupPath + @"\OnlineDeclare\BBBY", bxxLst[i].XmlPath),
                    IsMust = bxxLst[i].IsMust == 1 ? true : false,

                    IsVisible = bxxLst[i].IsMust == 1 ? true : false,
                    IsLoadXML = false,
                    IsLoadData = false
                };
                pubXMLFileLst.Add(xmlFileInfo);
                #endregion
            }
            // The taxpayer's selected reports for the period from GetSq. The same exclusions are
            // applied so excluded numbers can't be made visible.
            List<OD_BB_BXXSel> selBXXLst = BLLInstance.CreateOD_BB_BXXSel().GetModelList(PublicInfo.Sys_Comp.NSRSBH, 10, GetSq());
            selBXXLst.Remove(selBXXLst.Find(P => P.BDH == 110));
            selBXXLst.Remove(selBXXLst.Find(P => P.BDH == 115));
            selBXXLst.Remove(selBXXLst.Find(P => P.BDH == 117));
            List<OD_BB_BXXSel> sel1001 = new List<OD_BB_BXXSel>();
            // Uses its own cutoff, separate from the one above, to choose between the plain and
            // 1610-suffixed schedule numbers.
            if (DateTime.Now > Convert.ToDateTime("2019-04-12"))
            {
                for (int i = 0; i < selBXXLst.Count; i++)
                {
                    if (selBXXLst[i].BDH == 110 || selBXXLst[i].BDH == 115 || selBXXLst[i].BDH == 117 || selBXXLst[i].BDH == 1011610 || selBXXLst[i].BDH == 1021610 || selBXXLst[i].BDH == 1031610 || selBXXLst[i].BDH == 1041610)
                    {
                        sel1001.Add(selBXXLst[i]);
                    }
                }
            }
            else
            {
                for (int i = 0; i < selBXXLst.Count; i++)
                {
                    if (selBXXLst[i].BDH == 110 || selBXXLst[i].BDH == 115 || selBXXLst[i].BDH == 117 || selBXXLst[i].BDH == 101 || selBXXLst[i].BDH == 102 || selBXXLst[i].BDH == 103 || selBXXLst[i].BDH == 104)
                    {
                        sel1001.Add(selBXXLst[i]);
                    }
                }
            }
            selBXXLst = selBXXLst.Except(sel1001).ToList();
            // Each remaining selection makes the first entry with the same BDH visible. Selections
            // with no matching entry are ignored, and visibility is only switched on here, never
            // off.
            for (int i = 0; i < selBXXLst.Count; i++)
            {
                for (int j = 0; j < pubXMLFileLst.Count; j++)
                {
                    if (selBXXLst[i].BDH == pubXMLFileLst[j].OD_BB_BXX.BDH)
                    {
                        pubXMLFileLst[j].IsVisible = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 加载申报数据
        /// </summary>
        /// <param name="inBDH"></param>
        private void Load_SB_Data(int inBDH)
        {
            // Stays a detached new SheetView if no sheet's Tag matches, so loaders would then
            // write into a sheet that is not shown. Every sheet's Tag must be a boxed int for the
            // cast, and the last matching sheet wins.
            SheetView sv = new SheetView();
            #region Private Varable
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == inBDH)
                {
                    sv = fpSpread1.Sheets[i];
                }
            }
            // Throws only when a matching entry has not loaded its XML. A BDH with no entry passes
            // this check.
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    if (!pubXMLFileLst[i].IsLoadXML) throw new Exception("没有有加载XML");
                }
            }
            #endregion
            #region 加载相应报表及财务数据
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (pubXMLFileLst[i].OD_BB_BXX.BDH == inBDH)
                {
                    // Formulas are reloaded every time the sheet is requested. Data is loaded only
                    // the first time, because IsLoadData is set before the loaders run and makes
                    // later calls return early.
                    FpSOperater.Load_FormulaEn(pubXMLFileLst, tsbFormula, fpSpread1, inBDH);
                    if (pubXMLFileLst[i].IsLoadData) return;
                    pubXMLFileLst[i].IsLoadData = true;
                    break;
                }
            }
            #endregion
            #region 加载申报数据
            // Each number is tested on its own, but the values are distinct, so at most one branch
            // runs. Unlisted numbers load no data.
            if (inBDH == 100) Load_SB_1ZB(sv);
            if (inBDH == 101)
            {
                // SetZZSshuilvweizi runs before the loaders for 101, 1011610, 103 and 1031610
                // only.
                SetZZSshuilvweizi();
                Load_SB_2FLZL1(sv);


            }
            if (inBDH == 1011610)
            {
                SetZZSshuilvweizi();
                Load_SB_2FLZL1_1610(sv);
            }
            if (inBDH == 102) Load_SB_3FLZL2(sv);
            if (inBDH == 1021610) Load_SB_3FLZL2_1610(sv);
            if (inBDH == 103)
            {
                SetZZSshuilvweizi();
                Load_SB_4FLZL3(sv);
            }
            if (inBDH == 1031610)
            {
                SetZZSshuilvweizi();
                Load_SB_4FLZL3_1610(sv);
            }
            if (inBDH == 104) Load_SB_5FLZL4(sv);
            if (inBDH == 1041610) Load_SB_5FLZL4_1610(sv);
            if (inBDH == 110) Load_SB_FLZL5(sv);
            if (inBDH == 124) Load_SB_FLZL6(sv);
            if (inBDH == 107) Load_SB_7ZCFZB(sv);
            if (inBDH == 106) Load_SB_8SYB(sv);
            if (inBDH == 108) Load_SB_9CPYGXCMX(sv);
            if (inBDH == 109) Load_SB_10YSFP(sv);
            if (inBDH == 112) Load_SB_11DKSEJSB(sv);
            if (inBDH == 113) Load_SB_Cpxstj(sv);
            if (inBDH == 114) Load_SB_Jmxmb(sv);
            if (inBDH == 115) Load_FLZL5Ygz(sv);
            if (inBDH == 117) Load_YgzSffx(sv);
            if (inBDH == 7004) Load_SB_DX1(sv);
            if (inBDH == 118) OD_ZZ_Hznsqyfpb(sv);
            //增加四个附件
            if (inBDH == 7003)
            {
                Load_SB_DL1(sv);
                Load_SB_DL2(sv);
                Load_SB_DL3(sv);
                Load_SB_DL4(sv);
            }
            //增加两个附件
            if (inBDH == 7005)
            {
                Load_SB_HK1(sv);
                Load_SB_HK2(sv);
            }
            //增加两个附件
            if (inBDH == 7007)
            {
                Load_SB_TL1(sv);
                Load_SB_TL2(sv);
            }
            //增加两个附件
            if (inBDH == 7008)
            {
                Load_SB_YZ1(sv);
                Load_SB_YZ2(sv);
            }
            //增加三个附件
            if (inBDH == 7006)
            {
                Load_SB_HZ1(sv);
                Load_SB_HZ2(sv);
                Load_SB_HZ3(sv);
            }

            if (inBDH == 125) Load_SB_Hdkcsbbfj1(sv);
            if (inBDH == 126) Load_SB_Hdkcsbbfj2(sv);
            if (inBDH == 127) Load_SB_Hdkcsbbfj3(sv);
            if (inBDH == 128) Load_SB_Hdkcsbbfj4(sv);
            if (inBDH == 129) Load_SB_Hdkcsbbfj5(sv);
            if (inBDH == 119) LoadOD_ZZ_YB_Com_Fjsfb(sv);
            #endregion
        }
        /// <summary>
        /// 加载主表
        /// </summary>
        /// <param name="sv"></param>
        private void Load_SB_1ZB(SheetView sv)
        {
            // Any failure is caught below, so the sheet may be left partly filled.
            try
            {
                string sq = GetSq();
                sv.Cells[3, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
                #region
                OD_BB_BSY osBSY = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, sq);
                sv.Cells[3, 0].Text = GetSpanString();
                // The fill date comes from the saved record's LRSJ when one exists, otherwise
                // today, replacing the value set above.
                if (osBSY == null)
                {
                    sv.Cells[3, 2].Text = string.Format("填表日期：{0}", DateTime.Now.ToString("yyyy年MM月dd日"));
                }
                else
                {
                    sv.Cells[3, 2].Text = string.Format("填表日期：{0}", Convert.ToDateTime(osBSY.LRSJ).ToString("yyyy年MM月dd日"));
                }
                sv.Cells[4, 0].Text = string.Format("纳税人识别号：{0}", PublicInfo.Sys_Comp.NSRSBH);
                OD_BB_DM_HYDMMX m_HYDM = BLLInstance.CreateOD_BB_DM_HYDMMX().GetModel(PublicInfo.Sys_Comp.HYDM);
                if (m_HYDM != null)
                {
                    sv.Cells[4, 2].Text = string.Format("所属行业：{0}", m_HYDM.MC);
                }
                else
                {
                    sv.Cells[4, 2].Text = string.Format("所属行业：{0}", string.Empty);
                }
                sv.Cells[5, 0].Text = string.Format("纳税人名称：{0}", PublicInfo.Sys_Comp.NSRMC);
                sv.Cells[5, 2].Text = string.Format("法定代表人姓名：{0}", PublicInfo.Sys_Comp.FxFddbrhfzrhyzxm);
                sv.Cells[5, 3].Text = string.Format("注册地址：{0}", PublicInfo.Sys_Comp.ZCDZ);
                sv.Cells[5, 5].Text = string.Format("营业地址：{0}", PublicInfo.Sys_Comp.YYDZ);

                string khzh = PublicInfo.Sys_Comp.KHZH;
                // Masks the account, keeping the first and last four characters. Example: a
                // 12-character account 123456789012 shows as 1234****9012. Requiring more than 8
                // characters ensures at least one star; shorter or empty values are shown as they
                // are.
                if (!string.IsNullOrEmpty(khzh) && khzh.Length > 8)
                {
                    sv.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", PublicInfo.Sys_Comp.KHYH, khzh.Substring(0, 4)
                            + string.Empty.PadRight(khzh.Length - 8, '*')
                            + khzh.Substring(khzh.Length - 4, 4));
                }
                else
                {
                    sv.Cells[6, 0].Text = string.Format("开户银行及账号：{0} {1}", PublicInfo.Sys_Comp.KHYH, khzh);
                }
                sv.Cells[6, 3].Text = string.Format("登记注册类型：{0}", OD_BB_CodeToText.OD_ZZ_DJLXMC(PublicInfo.Sys_Comp.DJLX));
                sv.Cells[6, 5].Text = string.Format("电话号码：{0}", PublicInfo.Sys_Comp.DHHM);
                // Rows 4–6 take their preferred height so the longer header text fits, but are
                // never set below 20.
                sv.Rows[4].Height = sv.Rows[4].GetPreferredHeight() < 20 ? 20 : sv.Rows[4].GetPreferredHeight();
                sv.Rows[5].Height = sv.Rows[5].GetPreferredHeight() < 20 ? 20 : sv.Rows[5].GetPreferredHeight();
                sv.Rows[6].Height = sv.Rows[6].GetPreferredHeight() < 20 ? 20 : sv.Rows[6].GetPreferredHeight();
                IList<OD_ZZ_ZB> osZbs;
                #endregion
                #region 是从数据库中取数据还是从财务系统中取
                // A saved record restores the formula mode and stored figures. Without one,
                // formulas are switched on and LoadSQSJ supplies the figures.
                if (osBSY != null)
                {
                    #region 从数据库中取数据
                    if (osBSY != null)
                    {
                        // The handler is called directly because setting Checked to its current
                        // value does not raise CheckedChanged, and the formula state must match
                        // the saved flag either way.
                        if (osBSY.SFGSJY == 1) { tsbFormula.Checked = true; tsbFormula_CheckedChanged(null, null); }
                        else { tsbFormula.Checked = false; tsbFormula_CheckedChanged(null, null); }
                        // The filter string is built from the record's BXH, so only rows of this
                        // saved declaration are read.
                        osZbs = BLLInstance.CreateOD_ZZ_ZB().GetModelList("BXH = " + osBSY.BXH);
                        for (int i = 0; i < osZbs.Count; i++)
                        {
                            // A stored row's LC plus 8 gives the sheet row, so LC 1 lands in row
                            // 9. Cells whose text contains "--" are skipped and keep that text.
                            if (!sv.Cells[osZbs[i].LC + 8, 3].Text.Contains("--")) sv.Cells[osZbs[i].LC + 8, 3].Text = osZbs[i].YBBYS.ToString();
                            if (!sv.Cells[osZbs[i].LC + 8, 4].Text.Contains("--")) sv.Cells[osZbs[i].LC + 8, 4].Text = osZbs[i].YBBNLJ.ToString();
                            if (!sv.Cells[osZbs[i].LC + 8, 5].Text.Contains("--")) sv.Cells[osZbs[i].LC + 8, 5].Text = osZbs[i].JZJTBYS.ToString();
                            if (!sv.Cells[osZbs[i].LC + 8, 6].Text.Contains("--")) sv.Cells[osZbs[i].LC + 8, 6].Text = osZbs[i].JZJTBNLJ.ToString();
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 从财务系统中取
                    // Only Checked is set here, so tsbFormula_CheckedChanged runs through the
                    // control's event only if the value actually changes.
                    tsbFormula.Checked = true;
                    LoadSQSJ();
                    #endregion
                }
                #endregion
                #region 一般纳税人、小规模纳税人表单锁定
                // ZZ_YBYWFW 0 locks columns 5–6 for rows 9–46 and unlocks cell 31,3. 1 locks
                // columns 3–4 for the same rows. Any other value locks nothing here and only
                // unlocks 31,3.
                if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 0)
                {
                    for (int i = 9; i <= 46; i++)
                    {
                        for (int j = 5; j <= 6; j++)
                        {
                            sv.Cells[i, j].Locked = true;
                        }
                    }
                    sv.Cells[31, 3].Locked = false;
                }
                else if (PublicInfo.Sys_Comp.ZZ_YBYWFW == 1)
                {
                    for (int i = 9; i <= 46; i++)
                    {
                        for (int j = 3; j <= 4; j++)
                        {
                            sv.Cells[i, j].Locked = true;
                        }
                    }
                }
                else
                {
                    sv.Cells[31, 3].Locked = false;
                }

                #endregion
                #region
                // Cell 21,3 is unlocked only on the sheet tagged 100 and only when ZZ_QXSQLD is 1;
                // other values leave its lock state unchanged.
                if ((int)sv.Tag == 100)
                {
                    if (PublicInfo.Sys_Comp.ZZ_QXSQLD == 1)
                        sv.Cells[21, 3].Locked = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The error is shown and logged but not rethrown. Load_SB_Data has already set
                // IsLoadData, so asking for this sheet again skips the data load.
                MessageEx.ShowErrorMsg("加载主表出错。\r\n" + ex.Message);
                Log.Error(ex);
            }

        }
        #endregion
    }
}
