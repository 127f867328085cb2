/*
 * Builds the list of report forms that the filing screen shows for one tax kind. LoadSBReport
 * matches SZ against fixed labels and fetches a list of OD_BB_BXX entries through
 * BLLInstance.CreateOD_BB_BXX() using a numeric list argument. It then removes or flags entries
 * according to PublicInfo.Sys_Comp settings, OD_SB_Config values, the period radio buttons and
 * period end dates. Each kept entry is wrapped in an OD_SB_SBReport with its OrderNo, an IsMust
 * flag that is true only when IsMust == 1, and IsSaved false, and appended to the form field
 * LstReport. After the branches, CheckIsSaved runs with cmbShuizhong.Text, and only then is
 * LstReport bound to dgvBXX, so the grid reads the list after that call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareYQ : Form
    {
        /// <summary>
        /// SZ picks a branch by exact string equality. A value matching none of the labels skips
        /// every branch, so LstReport keeps whatever it held before, and that old list is what
        /// CheckIsSaved and dgvBXX get at the end. Most branches begin by assigning a new
        /// LstReport, so a call does not add to the previous tax kind's rows.
        /// </summary>
        private void LoadSBReport(string SZ)
        {
            // When SZ is "增值税", an NSRLB of 1 takes list 10 with region rules keyed on QYDM. Any
            // other NSRLB value takes list 11, trimmed by the GJ_MESSAGE and HL_DATE_FBRQ config
            // values.
            if (SZ == "增值税")
            {
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    // A new list is used here so that rows built for a previous tax kind or period
                    // are not carried into this one.
                    LstReport = new List<OD_SB_SBReport>();
                    // Entries of this returned list are both removed and changed (IsMust) below.
                    // The reports built later point at these same entry objects.
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(10);
                    // For QYDM 23, three entries are dropped before wrapping. If no entry has the
                    // given BDH, Find returns null and Remove finds nothing to remove, so the list
                    // stays as it was and no exception is raised.
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                    {
                        ZZSLST.Remove(ZZSLST.Find(P => P.BDH == 106));
                        ZZSLST.Remove(ZZSLST.Find(P => P.BDH == 112));
                        ZZSLST.Remove(ZZSLST.Find(P => P.BDH == 107));
                    }
                    
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        // The QYDM 22 rules can raise IsMust to 1 on entries 103, 112 and 108.
                        // They run inside the loop before isMust is read for the same item, so the
                        // raised flag shows in that item's report. They only raise the flag: an
                        // entry already marked 1 keeps it, and an unmatched condition leaves the
                        // loaded value.
                        if (PublicInfo.Sys_Comp.QYDM == 22)
                        { 
                            if (item.BDH == 103)
                            {                             
                                // Any one of the three SFYGZ_KXXM flags equal to 2 is enough.
                                // Example: SFYGZ_KXXM1 = 0, SFYGZ_KXXM2 = 2, SFYGZ_KXXM3 = 0 makes
                                // the condition true, so entry 103 becomes must-fill. With all
                                // three different from 2, entry 103 keeps its loaded IsMust.
                                if (PublicInfo.Sys_Comp.SFYGZ_KXXM1 == 2 || PublicInfo.Sys_Comp.SFYGZ_KXXM2 == 2 || PublicInfo.Sys_Comp.SFYGZ_KXXM3 == 2)
                                {
                                    item.IsMust = 1;
                                }
                            }
                            if (item.BDH == 112)
                            {
                                // Entry 112 is raised to must-fill only when YYBR_SFJY_YSFW is
                                // exactly 1. Other values, including 0, leave it as loaded.
                                if (PublicInfo.Sys_Comp.YYBR_SFJY_YSFW == 1)
                                {
                                    item.IsMust = 1;
                                }
                            }
                            if (item.BDH == 108)
                            {
                                // Entry 108 is raised only when ZZ_SFCPYQY is 1.
                                if (PublicInfo.Sys_Comp.QYDM == 22 && PublicInfo.Sys_Comp.ZZ_SFCPYQY == 1)
                                {
                                    item.IsMust = 1;
                                }
                            }

                        }
                        // isMust starts true and is overwritten for every matching entry, so its
                        // starting value never reaches a report unless a match occurs.
                        bool isMust = true;
                        // The inner scan compares every entry's BDH with the outer item. When BDH
                        // values are unique in the list, only the item itself matches, so each
                        // item yields exactly one report. That report takes OrderNo and IsMust
                        // from the item and links the matched entry.
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                // IsMust in the report is a bool built from the entry's integer
                                // flag. Example: IsMust 1 gives true, while 0 or 2 gives false.
                                // IsSaved always starts false here.
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                // Reports are appended in the order their entries appear in
                                // ZZSLST. OrderNo is copied onto each report, but nothing here
                                // sorts by it.
                                LstReport.Add(sb);
                            }
                        }
                    }

                }
                else
                {
                    // Any NSRLB other than 1 reaches this path, including 0 and unexpected values.
                    LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(11);
                    // GJ_MESSAGE decides which one of two alternative entries stays. Example: "Y"
                    // removes 130 and keeps 132. Null, "" or "N" remove 132 and keep 130. Any
                    // other text, such as "X", passes neither test, so both stay.
                    string isSW = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_MESSAGE);
                    if(isSW!=null&&!string.IsNullOrEmpty(isSW))
                    {
                        if(isSW=="Y")
                        {
                            // This loop removes entries with BDH 130 from the list in place.
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 130)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    // This test is a separate if rather than an else. It covers null and the empty
                    // string as well as "N", which the "Y" test above excludes.
                    if (isSW == null || isSW=="" ||isSW=="N")
                    {
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (ZZSLST[i].BDH == 132)
                            {
                                ZZSLST.Remove(ZZSLST[i]);
                            }
                        }
                    }
                    // HL_DATE_FBRQ removes entry 121 only for the exact text "01". Null, empty or
                    // any other value keeps it.
                    string hldate = new OD_SB_Config().GetValue(EnumOD_SB_Config.HL_DATE_FBRQ);
                    if (hldate != null && !string.IsNullOrEmpty(hldate))
                    {
                        if (hldate == "01")
                        {
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 121)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    // The trimmed list is wrapped with the same per-item BDH scan used for list
                    // 10, so each remaining entry with a unique BDH gives one report.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
            }

            else if (SZ == "增值税预缴税款")
            {

                // When SZ is "增值税预缴税款", list 13 is used as fetched, with no entries removed or
                // flagged.
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(13);
                // Each entry becomes one report, provided its BDH is unique in list 13. IsMust
                // comes straight from the stored flag.
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++) 
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        { 
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb); 
                        }
                    }
                }
            }
            else if (SZ == "所得税")
            {

                // When SZ is "所得税", the branch splits four ways: on rbYear, then on QYSDSNLB
                // (annual) or QYSDSYJLB (prepayment), each compared with "A".
                LstReport = new List<OD_SB_SBReport>();
                // This fetch returns all entries. Only the annual "A" path filters it by UISZDM;
                // the other paths assign a numbered list to ZZSLST and never read this one.
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelListAll();
              
                // A checked rbYear selects annual filing. Otherwise the month or season prepayment
                // paths below run.
                if (rbYear.Checked)
                {
                    //一般企业
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        // The annual "A" set is the UISZDM 1440 entries plus one variant group
                        // chosen by QYSDSN_A_KJLX.
                        List<OD_BB_BXX> lstTemp = ZZSLST.FindAll(P => P.UISZDM == 1440);
                        // QYSDSN_A_KJLX 1 adds UISZDM 14401, 2 adds 14402, and any other value,
                        // including 3 and 0, adds 14403. Example: KJLX 2 yields the 1440 entries
                        // followed by the 14402 entries.
                        if(PublicInfo.Sys_Comp.QYSDSN_A_KJLX==1)
                        {
                            lstTemp.AddRange(ZZSLST.FindAll(P => P.UISZDM == 14401));
                        }
                        else if(PublicInfo.Sys_Comp.QYSDSN_A_KJLX==2)
                        {
                            lstTemp.AddRange(ZZSLST.FindAll(P => P.UISZDM == 14402));
                        }
                        else
                        {
                            lstTemp.AddRange(ZZSLST.FindAll(P => P.UISZDM == 14403));
                        }
                        // isMust is declared once outside the loop and reassigned for every item,
                        // so no value carries from one item to the next.
                        bool isMust = true;
                        // Entry 40000000 is removed whatever KJLX is. Entry 40104000 is removed
                        // only when KJLX is 3, which also falls into the 14403 group above.
                        for (int i = 0; i < lstTemp.Count; i++)
                        {
                            if (lstTemp[i].BDH == 40000000)
                            {
                                lstTemp.Remove(lstTemp[i]);
                            }
                            if (lstTemp[i].BDH == 40104000)
                            {
                                if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 3)
                                {
                                    lstTemp.Remove(lstTemp[i]);
                                }
                            }
                        }
                        // Unlike the other branches, each lstTemp entry is wrapped directly with
                        // no inner BDH scan. Every remaining entry gives exactly one report,
                        // whatever its BDH.
                        foreach (OD_BB_BXX item in lstTemp)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = item };
                            LstReport.Add(sb);
                        }
                    }
                    else
                    {
                        // LstReport is reset again and list 422 replaces the all-entries fetch, so
                        // the UISZDM filtering above plays no part when QYSDSNLB is not "A".
                        LstReport = new List<OD_SB_SBReport>();
                        ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(422);
                        // This code runs only when rbYear.Checked is true, so the check below
                        // always assigns OD_SB_Date.YearString. The comparison with that same
                        // value that follows is then true.
                        String ZSLXDM = "";
                        if (rbYear.Checked)
                        {
                            ZSLXDM = OD_SB_Date.YearString;
                        }
                        String ztqjsrq = "";
                        if (ZSLXDM == OD_SB_Date.YearString)
                        {
                            ztqjsrq = OD_SB_Date.YearEndString;
                            // The year of ztqjsrq is compared with the year of the literal cutoff,
                            // and a null ztqjsrq counts as true. Example: a year end in the year
                            // before the cutoff year removes 581 and keeps 580; the cutoff year or
                            // later removes 580 and keeps 581. The text has to convert, because
                            // .Value on an empty nullable throws InvalidOperationException.
                            if (ztqjsrq != null ? OD_DataConvert.GetDatetimeFromCellText2(
                                ztqjsrq).Value.Year >= OD_DataConvert.GetDatetimeFromCellText2("2017-01-01").Value.Year : true)
                            {
                                // This loop removes entry 580 for periods from the cutoff year
                                // onward.
                                for (int i = 0; i < ZZSLST.Count; i++)
                                {
                                    if (ZZSLST[i].BDH == 580)
                                    {
                                        ZZSLST.Remove(ZZSLST[i]);
                                    }
                                }
                            }
                            else
                            {
                                // For years before the cutoff, entry 581 is removed instead, so
                                // only one of the pair stays.
                                for (int i = 0; i < ZZSLST.Count; i++)
                                {
                                    if (ZZSLST[i].BDH == 581)
                                    {
                                        ZZSLST.Remove(ZZSLST[i]);
                                    }
                                }
                            }
                        }
                        // The remaining list 422 entries are wrapped through the per-item BDH
                        // scan, taking IsMust from each stored flag.
                        foreach (OD_BB_BXX item in ZZSLST)
                        {
                            bool isMust = true;
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (item.BDH == ZZSLST[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                    LstReport.Add(sb);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Prepayment path with QYSDSYJLB "A". It builds from list 421, and the period
                    // end decides which of two entry groups is excluded.
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        String ZSLXDM = "";
                        // Season wins if both radio buttons are checked, because it is assigned
                        // last. If neither is checked, ZSLXDM stays "" and the cutoff test below
                        // is false.
                        if (rbMonth.Checked)
                        {
                            ZSLXDM = OD_SB_Date.MonthString;
                        }
                        if (rbSeason.Checked)
                        {
                            ZSLXDM = OD_SB_Date.SeasonString;
                        }
                        String ztqjsrq = "";
                        // The end date text follows the chosen period: MonthEndString for month
                        // and SeasonEndString for season. Otherwise it stays "".
                        if (ZSLXDM == OD_SB_Date.MonthString)
                        {
                            ztqjsrq = OD_SB_Date.MonthEndString;
                        }
                        else if (ZSLXDM == OD_SB_Date.SeasonString)
                        {
                            ztqjsrq = OD_SB_Date.SeasonEndString;
                        }
                        // zkszsyList collects the entries to leave out. They are subtracted from
                        // ZZSLST after the if/else.
                        List<OD_BB_BXX> zkszsyList = new List<OD_BB_BXX>();

                        // A nullable <= is false when either side has no value. An unconvertible
                        // end date therefore goes to the else path, just like a period ending
                        // after the cutoff or an empty ZSLXDM. Example: a season ending on or
                        // before the cutoff takes this path.
                        if (!string.IsNullOrEmpty(ZSLXDM) && !string.IsNullOrEmpty(ztqjsrq)
                            &&
                            OD_DataConvert.GetDatetimeFromCellText2(ztqjsrq) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31")
                            )
                        {
                            // bdh is 419 when SD_SFFZJG is 1 and 420 when it is 2, and otherwise
                            // stays 0.
                            int bdh = 0;
                            if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                            {
                                bdh = 419;
                            }
                            if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
                            {
                                bdh = 420;
                            }
                            // LstReport is reset here because this path does not pass through the
                            // annual reset above.
                            LstReport = new List<OD_SB_SBReport>();
                            ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(421);
                            // When SD_SFFZJG is nonzero, the entries of list bdh are appended
                            // after list 421's entries, so they appear later in the grid.
                            if (PublicInfo.Sys_Comp.SD_SFFZJG != 0)
                            {
                                List<OD_BB_BXX> zkszsyList1 = new List<OD_BB_BXX>();
                                zkszsyList1 = BLLInstance.CreateOD_BB_BXX().GetModelList(bdh);
                                ZZSLST.AddRange(zkszsyList1);
                            }
                            // For QYDM 22, entry 512 is removed. If it is absent, Find gives null
                            // and nothing changes.
                            if (PublicInfo.Sys_Comp.QYDM == 22)
                            {
                                ZZSLST.Remove(ZZSLST.Find(P => P.BDH == 512));
                            }

                            // For periods up to the cutoff, entries 516, 517, 518 and 519 are
                            // marked for exclusion, while 510 and 5101 to 5103 stay.
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 518 || ZZSLST[i].BDH == 519 ||   ZZSLST[i].BDH == 517 ||   ZZSLST[i].BDH == 516)
                                {
                                    zkszsyList.Add(ZZSLST[i]);
                                }
                            }
                        }
                        else
                        {
                            LstReport = new List<OD_SB_SBReport>();
                            ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(421);
                            // After the cutoff, or when the date or period is missing, the
                            // opposite group is excluded: 510 and 5101 to 5103 go, and 516 to 519
                            // stay.
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 510 || ZZSLST[i].BDH == 5101 || ZZSLST[i].BDH == 5102 || ZZSLST[i].BDH == 5103)
                                {
                                    zkszsyList.Add(ZZSLST[i]);
                                }
                            }
                          
                        }
                        // Except builds a new list without the collected entries. It matches by
                        // OD_BB_BXX equality, and the collected entries are the same objects taken
                        // from ZZSLST. Except also yields each remaining element only once.
                        ZZSLST = ZZSLST.Except(zkszsyList).ToList();
                        // The loop walks the reassigned list, so excluded entries never become
                        // reports.
                        foreach (OD_BB_BXX item in ZZSLST)
                        {
                            bool isMust = true;
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (item.BDH == ZZSLST[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                    LstReport.Add(sb);
                                }
                            }
                        }
                    }

                    else
                    {
                        // Prepayment path when QYSDSYJLB is not "A". It uses list 422, keeping
                        // either 580 or 581 depending on the period end.
                        LstReport = new List<OD_SB_SBReport>();
                        ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(422);
                        string ZSLXDM = "";
                        // ZSLXDM follows the same radio rule as the "A" path: season overrides
                        // month, and neither leaves it empty.
                        if (rbMonth.Checked)
                        {
                            ZSLXDM = OD_SB_Date.MonthString;
                        }
                        if (rbSeason.Checked)
                        {
                            ZSLXDM = OD_SB_Date.SeasonString;
                        }
                        String ztqjsrq = "";
                        // Month period: an end on or before the cutoff removes 581 and keeps 580.
                        // A later end, or text that does not convert, removes 580 and keeps 581.
                        if (ZSLXDM == OD_SB_Date.MonthString)
                        {
                            ztqjsrq = OD_SB_Date.MonthEndString;
                            // If either conversion gives no value, the lifted comparison is false,
                            // so control falls to the else block and entry 580 is the one removed.
                            if (!string.IsNullOrEmpty(ZSLXDM) && !string.IsNullOrEmpty(ztqjsrq)
                                &&
                                OD_DataConvert.GetDatetimeFromCellText2(ztqjsrq) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31")
                                )
                            {
                                for (int i = 0; i < ZZSLST.Count; i++)
                                {

                                    if (ZZSLST[i].BDH == 581)
                                    {
                                        ZZSLST.Remove(ZZSLST[i]);
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < ZZSLST.Count; i++)
                                {
                                    if (ZZSLST[i].BDH == 580)
                                    {
                                        ZZSLST.Remove(ZZSLST[i]);
                                    }
                                }
                            }
                        }
                        else if (ZSLXDM == OD_SB_Date.SeasonString)
                        {
                            // Season period follows the same rule with SeasonEndString. When
                            // neither radio is checked, and MonthString and SeasonString are
                            // non-empty, neither block runs, so both 580 and 581 stay.
                            ztqjsrq = OD_SB_Date.SeasonEndString;
                            if (!string.IsNullOrEmpty(ZSLXDM) && !string.IsNullOrEmpty(ztqjsrq)
                                && OD_DataConvert.GetDatetimeFromCellText2(ztqjsrq) <= OD_DataConvert.GetDatetimeFromCellText2("2018-05-31")
                                )
                            {
                                for (int i = 0; i < ZZSLST.Count; i++)
                                {
                                    if (ZZSLST[i].BDH == 581)
                                    {
                                        ZZSLST.Remove(ZZSLST[i]);
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < ZZSLST.Count; i++)
                                {
                                    if (ZZSLST[i].BDH == 580)
                                    {
                                        ZZSLST.Remove(ZZSLST[i]);
                                    }
                                }
                            }
                        }
                        // The trimmed list 422 is wrapped with the per-item BDH scan. Rows keep
                        // ZZSLST order.
                        foreach (OD_BB_BXX item in ZZSLST)
                        {
                            bool isMust = true;
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (item.BDH == ZZSLST[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                    LstReport.Add(sb);
                                }
                            }
                        }
                    }
                }
            }
            else if (SZ == "分支机构年报")
            {
                // When SZ is "分支机构年报", list 423 is shown as fetched, with no settings consulted.
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(423);
                // One report per entry with a unique BDH. IsMust is true only for a stored value
                // of 1.
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "消费税")
            {
                // When SZ is "消费税", XF_LB picks one of seven lists through separate if blocks.
                // Since XF_LB holds a single value, at most one block runs. A value matching none
                // of them, such as 6, leaves LstReport as it was before this call.
                if (PublicInfo.Sys_Comp.XF_LB == 0)
                {
                    LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(301);
                    // GJ_MESSAGE selects within the pair 219 and 2101 for list 301. "Y" removes
                    // 219, while null, "" or "N" remove 2101.
                    string isSW = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_MESSAGE);
                    if (isSW != null && !string.IsNullOrEmpty(isSW))
                    {
                        if (isSW == "Y")
                        {
                            // This loop removes entry 219 when the flag is "Y".
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 219)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    if (isSW == null || isSW == "" || isSW == "N")
                    {
                        // This loop removes entry 2101 when the flag is null, empty or "N".
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (ZZSLST[i].BDH == 2101)
                            {
                                ZZSLST.Remove(ZZSLST[i]);
                            }
                        }
                    }
                    // Each remaining entry is wrapped, but the add below is conditional for one
                    // region.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                // For QYDM 22, the report for entry 214 is built but not added,
                                // because the empty if body skips the add. Entry 214 therefore
                                // stays in ZZSLST but gets no row.
                                if (PublicInfo.Sys_Comp.QYDM == 22 && sb.OD_BB_BXX.BDH == 214)
                                { }
                                else
                                { 
                                    LstReport.Add(sb); 
                                }
                            }
                        }
                    }
                }
                // XF_LB 1 uses list 302 with the pair 224 ("Y" removes it) and 2201 (null, "" or
                // "N" remove it).
                if (PublicInfo.Sys_Comp.XF_LB == 1)
                {
                    LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(302);
                    string isSW = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_MESSAGE);
                    if (isSW != null && !string.IsNullOrEmpty(isSW))
                    {
                        if (isSW == "Y")
                        {
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 224)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    if (isSW == null || isSW == "" || isSW == "N")
                    {
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (ZZSLST[i].BDH == 2201)
                            {
                                ZZSLST.Remove(ZZSLST[i]);
                            }
                        }
                    }
                    // Every remaining list 302 entry with a unique BDH becomes one report, with no
                    // region exception.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                // XF_LB 2 uses list 305 with the pair 257 and 2501, following the same GJ_MESSAGE
                // rule.
                if (PublicInfo.Sys_Comp.XF_LB == 2)
                {
                    LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(305);
                    string isSW = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_MESSAGE);
                    if (isSW != null && !string.IsNullOrEmpty(isSW))
                    {
                        if (isSW == "Y")
                        {
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 257)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    if (isSW == null || isSW == "" || isSW == "N")
                    {
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (ZZSLST[i].BDH == 2501)
                            {
                                ZZSLST.Remove(ZZSLST[i]);
                            }
                        }
                    }
                    // The list 305 entries are wrapped unchanged after the pair removal.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };

                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                // XF_LB 3 uses list 303 with the pair 236 and 2301.
                if (PublicInfo.Sys_Comp.XF_LB == 3)
                {
                    LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(303);
                    string isSW = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_MESSAGE);
                    if (isSW != null && !string.IsNullOrEmpty(isSW))
                    {
                        if (isSW == "Y")
                        {
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 236)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    if (isSW == null || isSW == "" || isSW == "N")
                    {
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (ZZSLST[i].BDH == 2301)
                            {
                                ZZSLST.Remove(ZZSLST[i]);
                            }
                        }
                    }
                    // For QYDM 22, entry 234 is removed from the list itself before wrapping. The
                    // 214 and 241 cases are instead skipped at the add step.
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                    {
                        ZZSLST.Remove(ZZSLST.Find(P => P.BDH == 234));
                    }
                    // The trimmed list 303 is wrapped through the BDH scan.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {

                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                // XF_LB 4 uses list 308 with the pair 286 and 2801.
                if (PublicInfo.Sys_Comp.XF_LB == 4)
                {
                    LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(308);
                    string isSW = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_MESSAGE);
                    if (isSW != null && !string.IsNullOrEmpty(isSW))
                    {
                        if (isSW == "Y")
                        {
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 286)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    if (isSW == null || isSW == "" || isSW == "N")
                    {
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (ZZSLST[i].BDH == 2801)
                            {
                                ZZSLST.Remove(ZZSLST[i]);
                            }
                        }
                    }
                    // Each list 308 entry left after the pair removal yields one report.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                // XF_LB 5 uses list 304 with the pair 242 and 2401.
                if (PublicInfo.Sys_Comp.XF_LB == 5)
                {
                    LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(304);
                    string isSW = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_MESSAGE);
                    if (isSW != null && !string.IsNullOrEmpty(isSW))
                    {
                        if (isSW == "Y")
                        {
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 242)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    if (isSW == null || isSW == "" || isSW == "N")
                    {
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (ZZSLST[i].BDH == 2401)
                            {
                                ZZSLST.Remove(ZZSLST[i]);
                            }
                        }
                    }
                    // Wrapping for list 304, where one entry is skipped for a single region below.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                // For QYDM 22, entry 241 gets no row, matching the 214 rule for
                                // list 301. Every other region adds it.
                                if (PublicInfo.Sys_Comp.QYDM == 22 && sb.OD_BB_BXX.BDH == 241)
                                { }
                                else
                                {
                                    LstReport.Add(sb);
                                }
                            }
                        }
                    }
                }
                // XF_LB 7 uses list 306 with the pair 264 and 2601.
                if (PublicInfo.Sys_Comp.XF_LB == 7)
                {
                    LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(306);
                    string isSW = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_MESSAGE);
                    if (isSW != null && !string.IsNullOrEmpty(isSW))
                    {
                        if (isSW == "Y")
                        {
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 264)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    if (isSW == null || isSW == "" || isSW == "N")
                    {
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (ZZSLST[i].BDH == 2601)
                            {
                                ZZSLST.Remove(ZZSLST[i]);
                            }
                        }
                    }
                    // The list 306 entries are wrapped after the pair removal, with no region
                    // checks.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };

                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                // XF_LB 8 uses list 307 with the pair 274 and 2701.
                if (PublicInfo.Sys_Comp.XF_LB == 8)
                {
                    LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(307);
                    string isSW = new OD_SB_Config().GetValue(EnumOD_SB_Config.GJ_MESSAGE);
                    if (isSW != null && !string.IsNullOrEmpty(isSW))
                    {
                        if (isSW == "Y")
                        {
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (ZZSLST[i].BDH == 274)
                                {
                                    ZZSLST.Remove(ZZSLST[i]);
                                }
                            }
                        }
                    }
                    if (isSW == null || isSW == "" || isSW == "N")
                    {
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (ZZSLST[i].BDH == 2701)
                            {
                                ZZSLST.Remove(ZZSLST[i]);
                            }
                        }
                    }
                    // The list 307 entries are wrapped after the pair removal.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
            }
            else if (SZ == "固定资产加速折旧")
            {
                // When SZ is "固定资产加速折旧", list 424 is shown unfiltered.
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(424);
                // One report per entry. IsMust is copied from the stored flag, where 1 means
                // required.
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }

            else if (SZ == "财务报表" || SZ == "财务报表小企业附注")
            {
                // Both financial-statement labels share this branch, and the label itself does not
                // change the list; CW_LB and the radio buttons decide it. LstReport is reset
                // before any CW_LB test, so a CW_LB matching no block, such as 2, leaves an empty
                // list bound to the grid.
                LstReport = new List<OD_SB_SBReport>();
                // ZZSLST starts as an empty list, so it is not null even when no CW_LB block
                // assigns it.
                List<OD_BB_BXX> ZZSLST = new List<OD_BB_BXX>();
                if (PublicInfo.Sys_Comp.CW_LB == 0)//企业会计准则
                {
                    ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(92);
                    // List 92 entries are wrapped in fetched order.
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                // CW_LB 1 and 7 share lists 91 and 99, chosen by radio button. Each checked option
                // appends its own list to LstReport, and with neither checked LstReport stays
                // empty.
                if (PublicInfo.Sys_Comp.CW_LB == 1 || PublicInfo.Sys_Comp.CW_LB == 7)
                {
                    // rbxqy selects list 91.
                    if (rbxqy.Checked)
                    {
                        ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(91);
                        foreach (OD_BB_BXX item in ZZSLST)
                        {
                            bool isMust = true;
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (item.BDH == ZZSLST[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                    LstReport.Add(sb);
                                }
                            }
                        }
                    }
                    // rbxqyfz selects list 99. This is a separate if, so if both options were
                    // checked the two lists would be appended one after the other.
                    if (rbxqyfz.Checked)
                    {
                        ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(99);
                        foreach (OD_BB_BXX item in ZZSLST)
                        {
                            bool isMust = true;
                            for (int i = 0; i < ZZSLST.Count; i++)
                            {
                                if (item.BDH == ZZSLST[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                    LstReport.Add(sb);
                                }
                            }
                        }
                    }
                }
                if (PublicInfo.Sys_Comp.CW_LB == 3)//非营利
                {
                    // CW_LB 3 uses list 93. Like the other CW_LB blocks, it adds to the list
                    // created at the top of the branch.
                    ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(93);
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                if (PublicInfo.Sys_Comp.CW_LB == 4)//金融
                {
                    // CW_LB 4 uses list 94, wrapped with the same per-item BDH scan.
                    ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(94);
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                if (PublicInfo.Sys_Comp.CW_LB == 5)//保险
                {
                    // CW_LB 5 uses list 95.
                    ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(95);
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                if (PublicInfo.Sys_Comp.CW_LB == 6)//证券期货
                {
                    // CW_LB 6 uses list 96.
                    ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(96);
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
                if (PublicInfo.Sys_Comp.CW_LB == 8)//农民专业合作社
                {
                    // CW_LB 8 uses list 97. Since CW_LB has one value, only one of these blocks
                    // adds rows in a call.
                    ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(97);
                    foreach (OD_BB_BXX item in ZZSLST)
                    {
                        bool isMust = true;
                        for (int i = 0; i < ZZSLST.Count; i++)
                        {
                            if (item.BDH == ZZSLST[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                                LstReport.Add(sb);
                            }
                        }
                    }
                }
            }

            else if (SZ == "文化事业")
            {
                // When SZ is "文化事业", list 60 is shown with no filtering.
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(60);
                // Each list 60 entry gives one report.
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "文化扣缴")
            {
                // When SZ is "文化扣缴", list 62 is shown unfiltered.
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(62);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }

            else if (SZ == "废弃电子")
            {
                // When SZ is "废弃电子", list 61 is shown unfiltered.
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(61);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }

            else if (SZ == "重点税源")
            {
                // When SZ is "重点税源", list 8001 is used, and two checks decide whether entries 804
                // and 805 appear.
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(8001);
                // When GetZDSYNowMonthjb returns false, entries with BDH 804 are removed. When it
                // returns true, they stay.
                if(!GetZDSYNowMonthjb())
                {
                    int len = ZZSLST.Count;
                    // The loop walks from the last index downward, so removing an entry does not
                    // shift the entries still to be visited.
                    for (int i = len-1; i >0; i--)
                    {
                        if (ZZSLST[i].BDH == 804)
                        {
                            ZZSLST.Remove(ZZSLST[i]);
                        }
                    }
                }
                // When GetZDSYNowMonthYF returns false, entries with BDH 805 are removed the same
                // way.
                if(!GetZDSYNowMonthYF())
                {
                    int len = ZZSLST.Count;
                    for (int i = len-1; i >0; i--)
                    {
                        if (ZZSLST[i].BDH == 805)
                        {
                            ZZSLST.Remove(ZZSLST[i]);
                        }
                    }
                }
                // The trimmed list 8001 is wrapped with the per-item BDH scan.
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "委托代征")
            {
                LstReport = new List<OD_SB_SBReport>();
                // When SZ is "委托代征", list 150 is shown unfiltered.
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(150);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "关联业务往来报告表")
            {
                LstReport = new List<OD_SB_SBReport>();
                // When SZ is "关联业务往来报告表", list 800 is shown unfiltered.
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(800);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "非居民企业（据实申报）年度申报")
            {
                // When SZ is "非居民企业（据实申报）年度申报", list 300 is used. QYSDSN_A_KJLX, the same setting
                // as the annual income tax path, decides which entries are removed.
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = new List<OD_BB_BXX>();
                // The empty list created just above is replaced here by list 300.
                ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(300);
                // KJLX 1 removes 30003 and 30005. KJLX 2 removes 30002 and 30004. Any other value
                // keeps all four.
                if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)
                {
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (ZZSLST[i].BDH == 30003)
                        {
                            ZZSLST.Remove(ZZSLST[i]);
                        }
                        if (ZZSLST[i].BDH == 30005)
                        {
                            ZZSLST.Remove(ZZSLST[i]);
                        }
                    }
                }
                else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)
                {
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (ZZSLST[i].BDH == 30002)
                        {
                            ZZSLST.Remove(ZZSLST[i]);
                        }
                        if (ZZSLST[i].BDH == 30004)
                        {
                            ZZSLST.Remove(ZZSLST[i]);
                        }
                    }
                }
                // The remaining list 300 entries are wrapped through the BDH scan.
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "非居民企业（据实申报）季度申报")
            {
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = new List<OD_BB_BXX>();
                // When SZ is "非居民企业（据实申报）季度申报", list 200 is used as fetched.
                ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(200);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "非居民企业（核定征收）年度申报")
            {
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = new List<OD_BB_BXX>();
                // When SZ is "非居民企业（核定征收）年度申报", list 500 is used as fetched.
                ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(500);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "非居民企业（核定征收）季度申报")
            {
                LstReport = new List<OD_SB_SBReport>();
                List<OD_BB_BXX> ZZSLST = new List<OD_BB_BXX>();
                // When SZ is "非居民企业（核定征收）季度申报", list 400 is used as fetched.
                ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(400);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "居民企业清算所得税")
            {
                LstReport = new List<OD_SB_SBReport>();
                // When SZ is "居民企业清算所得税", list 600 is used unfiltered.
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(600);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "税收企业调查")
            {
                LstReport = new List<OD_SB_SBReport>();
                // When SZ is "税收企业调查", list 7000 is used unfiltered.
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(7000);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
            else if (SZ == "非税收入")
            {
                LstReport = new List<OD_SB_SBReport>();
                // When SZ is "非税收入", list 16 is used unfiltered.
                List<OD_BB_BXX> ZZSLST = BLLInstance.CreateOD_BB_BXX().GetModelList(16);
                foreach (OD_BB_BXX item in ZZSLST)
                {
                    bool isMust = true;
                    for (int i = 0; i < ZZSLST.Count; i++)
                    {
                        if (item.BDH == ZZSLST[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport sb = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = ZZSLST[i] };
                            LstReport.Add(sb);
                        }
                    }
                }
            }
           
            // CheckIsSaved takes cmbShuizhong.Text rather than SZ. It runs after every branch, and
            // also when SZ matched no branch.
            CheckIsSaved(cmbShuizhong.Text);

          
            // A List<T> raises no change notifications, so the grid reflects later additions or
            // removals only after DataSource is assigned again. Binding after CheckIsSaved means
            // the grid first reads the list as it stands after that call.
            dgvBXX.DataSource = LstReport;
        }
    }
}
