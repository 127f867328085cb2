/*
 * Picks the forms a company has to file for one tax type and shows them in the dgvBXX grid.
 * LoadSBReport takes the tax type name and reads the company settings in PublicInfo.Sys_Comp and a
 * few radio buttons on the form. It loads form definitions by list number through
 * BLLFactory.BLLInstance.CreateOD_BB_BXX, and for some regions it drops forms or raises them to
 * required. Each form is wrapped in an OD_SB_SBReport entry in the shared LstReport field.
 * CheckIsSaved then marks saved entries, and only after that is the list bound to the grid, so the
 * radio buttons must be set before the call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Media;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Data.OleDb;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_SB_DeclareEx : Form
    {
        #region 加载报表
        /// <summary>
        /// Builds LstReport, the list of forms to file for tax type SZ, from the company settings
        /// in PublicInfo.Sys_Comp. It then marks saved forms and binds the list to dgvBXX. If SZ
        /// matches no branch, LstReport keeps its previous contents, and that list is checked and
        /// bound again.
        /// </summary>
        private void LoadSBReport(string SZ)
        {
            // SZ is compared with exact string literals, so the caller must pass the tax type name
            // character for character. The branches form one else-if chain, so at most one of them
            // builds the list.
            if (SZ == "增值税")
            {
                // Both taxpayer branches create a fresh LstReport before loading anything, so
                // forms from an earlier call never mix with the value-added tax list.
                if (PublicInfo.Sys_Comp.NSRLB == 1)//小规模
                {
                    // The new empty list is assigned before GetModelList runs. If that call
                    // throws, LstReport is already empty and the previous list is gone.
                    this.LstReport = new List<OD_SB_SBReport>();
                    // Small-scale taxpayers (NSRLB 1) use list 10. Every other NSRLB value falls
                    // to the general-taxpayer list 11.
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(10);
                    // The three removals run in turn on the same list, so each Find sees the list
                    // as the previous Remove left it. Region 23 gets no required-form changes in
                    // the loop below.
                    if (PublicInfo.Sys_Comp.QYDM == 23)
                    {
                        // List.Remove on the result of Find removes only the first form with that
                        // BDH. When no form has that BDH, Find returns null and Remove(null) just
                        // returns false, so a missing form is not an error.
                        lstBXX.Remove(lstBXX.Find(P => P.BDH == 106));
                        // Form 112 is removed in region 23 but may be raised to required in region
                        // 22. QYDM holds one value, so a single call meets at most one of these
                        // two rules.
                        lstBXX.Remove(lstBXX.Find(P => P.BDH == 112));
                        // After this line lstBXX holds at most three fewer forms than list 10
                        // returned, and fewer still are removed when some of these BDH values are
                        // missing.
                        lstBXX.Remove(lstBXX.Find(P => P.BDH == 107));
                    }
                    // Forms removed for region 23 above are gone before this loop starts, so they
                    // never reach the grid. Their required rules below do not apply to them.
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        // Region 22 may raise a form to required, but never lowers one. These
                        // changes set IsMust on the loaded objects before the entries below read
                        // it, so they must stay ahead of the building loop.
                        if (PublicInfo.Sys_Comp.QYDM == 22)
                        {
                            // For example, with SFYGZ_KXXM1 = 0, SFYGZ_KXXM2 = 2 and SFYGZ_KXXM3 =
                            // 0, the second test is true and form 103 becomes required. With all
                            // three equal to 1, the form keeps its loaded IsMust.
                            if (item.BDH == 103)
                            {
                                // Form 103 becomes required if any one of the three SFYGZ_KXXM
                                // flags equals 2.
                                if (PublicInfo.Sys_Comp.SFYGZ_KXXM1 == 2 || PublicInfo.Sys_Comp.SFYGZ_KXXM2 == 2 || PublicInfo.Sys_Comp.SFYGZ_KXXM3 == 2)
                                {
                                    item.IsMust = 1;
                                }
                            }
                            // Form 112 reaches this test only in region 22, since the removal of
                            // form 112 above applies to region 23 alone.
                            if (item.BDH == 112)
                            {
                                // Form 112 becomes required only when YYBR_SFJY_YSFW equals 1.
                                if (PublicInfo.Sys_Comp.YYBR_SFJY_YSFW == 1)
                                {
                                    // For example, YYBR_SFJY_YSFW equal to 0 or 2 leaves form 112
                                    // with the IsMust value it was loaded with, which may already
                                    // be 1.
                                    item.IsMust = 1;
                                }
                            }
                            if (item.BDH == 108)
                            {
                                // QYDM is already 22 inside this block, so only ZZ_SFCPYQY decides
                                // here. A value of 1 makes form 108 required, and any other value
                                // leaves it as loaded.
                                if (PublicInfo.Sys_Comp.QYDM == 22 && PublicInfo.Sys_Comp.ZZ_SFCPYQY == 1)
                                {
                                    item.IsMust = 1;
                                }
                            }
                        }
                        // isMust is set from item.IsMust on every match before an entry is built,
                        // so its starting value of true never reaches an entry.
                        bool isMust = true;
                        // For each item, this inner scan adds one entry for every element that has
                        // the same BDH. With unique BDH values that is exactly one entry per form.
                        // If a BDH appears twice, each copy adds two entries, so four rows appear.
                        // IsMust and OrderNo come from the outer item, and OD_BB_BXX from the
                        // matching inner element.
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            // BDH equality is the only test, and the inner scan runs over the same
                            // list as the foreach. Each item therefore matches at least itself and
                            // yields at least one entry.
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                // Only IsMust equal to 1 counts as required. A value of 0, 2 or
                                // any other number gives an optional entry.
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                // IsSaved always starts as false here. Only CheckIsSaved sets it,
                                // after the list is built.
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                // LstReport keeps the order of lstBXX. OrderNo is copied into the
                                // entry, but nothing here sorts by it.
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                else//一般纳税人
                {
                    this.LstReport = new List<OD_SB_SBReport>();
                    // General taxpayers get no regional removals or required-form changes, so each
                    // form keeps its IsMust setting exactly as loaded.
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(11);
                    // For example, forms with BDH 101, 102 and 103 give three entries, each
                    // pairing a form with itself, since each BDH matches only its own element.
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            // As in the small-scale branch, a BDH that occurs twice in list 11
                            // gives each copy two entries, four in all.
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                // Entries reach LstReport in list 11 order, one for each matching
                                // pair.
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
            }
            else if (SZ == "所得税")
            {
                // Income tax starts from a new list here. The small-business and monthly branches
                // below each create yet another list before adding their forms.
                this.LstReport = new List<OD_SB_SBReport>();
                // GetModelListAll loads every form definition. Only the annual "A" branch filters
                // it by UISZDM; the other income-tax paths load their own lists by number instead.
                List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelListAll();

                // rbYear chooses between the annual return and the cross-region monthly or
                // quarterly return. Both branches fall back to list 422 when the company's
                // category is not "A".
                if (rbYear.Checked)//年度所得税
                {
                    // The comparison with "A" is case-sensitive, so a category of "a" or null
                    // takes the small-business branch.
                    if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
                    {
                        // Every annual "A" filer gets the 1440 forms. Exactly one
                        // accounting-standard group is added after them, and any KJLX other than 1
                        // or 2 falls to 14403.
                        List<OD_BB_BXX> lstChildBXX = lstBXX.FindAll(P => P.UISZDM == 1440);//企业会计核算---都会披露
                        // For example, KJLX 2 gives the 1440 forms followed by the 14402 forms.
                        // KJLX 0 or 3 gives the 1440 forms followed by the 14403 forms.
                        if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 1)//一般企业会计准则
                        {
                            // FindAll returns a new list, so AddRange only extends lstChildBXX and
                            // leaves lstBXX as loaded.
                            lstChildBXX.AddRange(lstBXX.FindAll(P => P.UISZDM == 14401));
                        }
                        else if (PublicInfo.Sys_Comp.QYSDSN_A_KJLX == 2)//企业会计准则小企业
                        {
                            lstChildBXX.AddRange(lstBXX.FindAll(P => P.UISZDM == 14402));
                        }
                        else//分行业会计制度
                        {
                            lstChildBXX.AddRange(lstBXX.FindAll(P => P.UISZDM == 14403));
                        }
                        // Unlike the other branches, this one uses no BDH matching scan. Every
                        // form in lstChildBXX gives exactly one entry, even when two forms share a
                        // BDH.
                        bool isMust = true;
                        // Entries follow the order of lstChildBXX: all 1440 forms first, then the
                        // accounting-standard group chosen above.
                        foreach (OD_BB_BXX item in lstChildBXX)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            // Here item is both the source of IsMust and the form stored in the
                            // entry, because there is no inner scan to pair it with another
                            // element.
                            OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = item };
                            // For example, five forms under 1440 and three under 14401 give eight
                            // entries, with the five 1440 forms first.
                            this.LstReport.Add(SBBL);
                        }
                    }
                    else//小微企业
                    {
                        // This resets LstReport again, which drops anything added earlier in the
                        // income-tax branch before the small-business list is loaded.
                        this.LstReport = new List<OD_SB_SBReport>();
                        // Only lstXWQYBXX feeds the entries in this branch. The lstBXX loaded
                        // above by GetModelListAll is not read here.
                        List<OD_BB_BXX> lstXWQYBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(422);
                        // The same BDH scan as in the value-added tax branches applies, so each
                        // list 422 form with a unique BDH gives one entry.
                        foreach (OD_BB_BXX item in lstXWQYBXX)
                        {
                            bool isMust = true;
                            for (int i = 0; i < lstXWQYBXX.Count; i++)
                            {
                                // lstXWQYBXX is both the outer and the inner list, so matching
                                // stays within list 422.
                                if (item.BDH == lstXWQYBXX[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstXWQYBXX[i] };
                                    this.LstReport.Add(SBBL);
                                }
                            }
                        }
                    }
                }
                else//跨地区月(季)度所得税
                {
                    // QYSDSYJLB is also compared case-sensitively with "A". Any other value,
                    // including null, uses list 422 below.
                    if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
                    {
                        // fzSDSDM stays 0 unless SD_SFFZJG is 1 or 2. With SD_SFFZJG equal to 0,
                        // only list 421 is used.
                        int fzSDSDM = 0;//分支机构所得税申报代码
                        // The two ifs are independent, but SD_SFFZJG holds one value, so at most
                        // one of them sets fzSDSDM: 1 gives 419 and 2 gives 420.
                        if (PublicInfo.Sys_Comp.SD_SFFZJG == 1)
                        {
                            fzSDSDM = 419;
                        }
                        if (PublicInfo.Sys_Comp.SD_SFFZJG == 2)
                        {
                            fzSDSDM = 420;
                        }
                        // LstReport is replaced here, so only forms from lists 421 and fzSDSDM
                        // appear for this case.
                        this.LstReport = new List<OD_SB_SBReport>();
                        // List 421 is loaded for every "A" filer, whatever SD_SFFZJG holds.
                        List<OD_BB_BXX> lstBXX1 = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(421);

                        // A nonzero SD_SFFZJG other than 1 or 2, such as 3, passes this test with
                        // fzSDSDM still 0. In that case GetModelList(0) is called and its result
                        // is appended.
                        if (PublicInfo.Sys_Comp.SD_SFFZJG != 0)
                        {
                            List<OD_BB_BXX> lstBXX2 = new List<OD_BB_BXX>();
                            // The empty list made on the line above is replaced at once by the
                            // result of GetModelList.
                            lstBXX2 = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(fzSDSDM);
                            // The branch-office forms are appended after list 421, so they follow
                            // the main forms in LstReport.
                            lstBXX1.AddRange(lstBXX2);
                        }
                        // The removal runs after the append, so it can drop form 512 from either
                        // list. It drops only the first form found with that BDH.
                        if (PublicInfo.Sys_Comp.QYDM == 22)
                        {
                            // For example, with SD_SFFZJG 1 and QYDM 22, if lists 421 and 419 both
                            // hold a form 512, only the first one, from 421, is removed. The one
                            // from 419 stays.
                            lstBXX1.Remove(lstBXX1.Find(P => P.BDH == 512));
                        }
                        // The scan runs over the combined list. A BDH present in both list 421 and
                        // the branch list is matched across the two lists, so each copy gives two
                        // entries.
                        foreach (OD_BB_BXX item in lstBXX1)
                        {
                            bool isMust = true;
                            for (int i = 0; i < lstBXX1.Count; i++)
                            {
                                if (item.BDH == lstBXX1[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX1[i] };
                                    this.LstReport.Add(SBBL);
                                }
                            }
                        }
                    }
                    else//小微企业
                    {
                        // This is the same list 422 handling as the annual small-business case,
                        // with no regional rules.
                        this.LstReport = new List<OD_SB_SBReport>();
                        List<OD_BB_BXX> lstXWQYBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(422);
                        foreach (OD_BB_BXX item in lstXWQYBXX)
                        {
                            bool isMust = true;
                            // The inner scan again covers only list 422, so unique BDH values give
                            // one entry per form.
                            for (int i = 0; i < lstXWQYBXX.Count; i++)
                            {
                                if (item.BDH == lstXWQYBXX[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstXWQYBXX[i] };
                                    this.LstReport.Add(SBBL);
                                }
                            }
                        }
                    }
                }
            }
            else if (SZ == "分支机构年报")
            {
                this.LstReport = new List<OD_SB_SBReport>();
                // The branch-office annual report has a single list and no company-dependent
                // filtering.
                List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(423);
                // Each list 423 form with a unique BDH gives one entry, in loaded order.
                foreach (OD_BB_BXX item in lstBXX)
                {
                    bool isMust = true;
                    // The inner scan pairs each form with every element of list 423 that shares
                    // its BDH.
                    for (int i = 0; i < lstBXX.Count; i++)
                    {
                        if (item.BDH == lstBXX[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                            this.LstReport.Add(SBBL);
                        }
                    }
                }
            }
            else if (SZ == "消费税")
            {
                // The XF_LB checks are separate ifs, and each one replaces LstReport. If XF_LB
                // matches none of the listed values (for example 6), LstReport stays as the empty
                // list created here, so the grid is empty.
                this.LstReport = new List<OD_SB_SBReport>();
                // XF_LB holds one value, so at most one of the following ifs runs, and its list is
                // the one left in LstReport.
                if (PublicInfo.Sys_Comp.XF_LB == 0)//一般生产企业
                {
                    // Each XF_LB branch assigns its own new list, so the entries come only from
                    // that branch's form list.
                    this.LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(301);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                // SBBL.OD_BB_BXX is lstBXX[i], whose BDH equals item.BDH at this
                                // point, so the test checks the form being added.
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                // In region 22, form 214 is skipped by leaving the entry out of
                                // LstReport, rather than by removing it from lstBXX. The entry is
                                // built anyway, and only the Add is bypassed.
                                if (PublicInfo.Sys_Comp.QYDM == 22 && SBBL.OD_BB_BXX.BDH == 214)
                                {
                                }
                                else
                                {
                                    // For example, in region 22 a list 301 holding forms 211, 214
                                    // and 215 gives two entries, for 211 and 215. In any other
                                    // region all three are added.
                                    this.LstReport.Add(SBBL);
                                }
                            }
                        }
                    }
                }
                // XF_LB 1 uses list 302 with no regional rules.
                if (PublicInfo.Sys_Comp.XF_LB == 1)//委托加工品收回
                {
                    this.LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(302);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // XF_LB 2 uses list 305 with no regional rules.
                if (PublicInfo.Sys_Comp.XF_LB == 2)//自产自用应税消费品
                {
                    this.LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(305);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // XF_LB 3 uses list 303, and region 22 removes a form from it below.
                if (PublicInfo.Sys_Comp.XF_LB == 3)//一般工业企业
                {
                    this.LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(303);
                    // In region 22, form 234 is removed from the loaded list before any entries
                    // are built.
                    if (PublicInfo.Sys_Comp.QYDM == 22)
                    {
                        // Removing the form here, before the loop, keeps the first form 234 out of
                        // both the outer and the inner pass. Forms 214 and 241 are handled
                        // differently, by skipping the Add.
                        lstBXX.Remove(lstBXX.Find(P => P.BDH == 234));
                    }
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // XF_LB 4 uses list 308 with no regional rules.
                if (PublicInfo.Sys_Comp.XF_LB == 4)//工业企业
                {
                    this.LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(308);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // XF_LB 5 uses list 304, and region 22 leaves out form 241 below.
                if (PublicInfo.Sys_Comp.XF_LB == 5)//商业零售企业
                {
                    this.LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(304);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                // In region 22, form 241 is left out here, the same way as form
                                // 214 in the general producer list.
                                if (PublicInfo.Sys_Comp.QYDM == 22 && SBBL.OD_BB_BXX.BDH == 241)
                                {
                                }
                                else
                                {
                                    // In other regions, or for any other BDH, every matched form
                                    // from list 304 is added.
                                    this.LstReport.Add(SBBL);
                                }
                            }
                        }
                    }
                }
                // XF_LB 7 uses list 306 with no regional rules.
                if (PublicInfo.Sys_Comp.XF_LB == 7)//金银珠宝首饰零售企业（小）
                {
                    this.LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(306);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // XF_LB 8 uses list 307 and is the last consumption tax case.
                if (PublicInfo.Sys_Comp.XF_LB == 8)//外贸企业
                {
                    this.LstReport = new List<OD_SB_SBReport>();
                    List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(307);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
            }
            else if (SZ == "固定资产加速折旧")
            {
                this.LstReport = new List<OD_SB_SBReport>();
                // Accelerated depreciation uses list 424 for every company, with no filtering.
                List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(424);
                // Each list 424 form with a unique BDH gives one entry, in loaded order.
                foreach (OD_BB_BXX item in lstBXX)
                {
                    bool isMust = true;
                    for (int i = 0; i < lstBXX.Count; i++)
                    {
                        if (item.BDH == lstBXX[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                            this.LstReport.Add(SBBL);
                        }
                    }
                }
            }
            else if (SZ == "财务报表" || SZ == "财务报表小企业附注")
            {
                // LstReport is reset once for both financial-statement tax types. A CW_LB value
                // not handled below (for example 2) therefore leaves an empty grid, not the
                // previous list.
                this.LstReport = new List<OD_SB_SBReport>();
                // lstBXX starts empty, so branches that do not load a list simply add nothing.
                List<OD_BB_BXX> lstBXX = new List<OD_BB_BXX>();
                // CW_LB 0 loads list 92. None of the CW_LB branches reset LstReport; they only
                // append to the list created above.
                if (PublicInfo.Sys_Comp.CW_LB == 0)//一般企业
                {
                    // Each CW_LB branch assigns lstBXX anew, so forms loaded in one branch are
                    // never scanned by another.
                    lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(92);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // Small enterprises (CW_LB 1 or 7) choose between list 91 and list 99 with the
                // rbxqy and rbxqyfz radio buttons. If neither button is checked, no forms are
                // added.
                if (PublicInfo.Sys_Comp.CW_LB == 1 || PublicInfo.Sys_Comp.CW_LB == 7)//小企业
                {
                    // For example, with CW_LB 7 and only rbxqyfz checked, this block is skipped
                    // and list 99 alone is loaded below.
                    if (rbxqy.Checked)
                    {
                        // When rbxqy is checked, the list 91 entries are added first.
                        lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(91);
                        foreach (OD_BB_BXX item in lstBXX)
                        {
                            bool isMust = true;
                            for (int i = 0; i < lstBXX.Count; i++)
                            {
                                if (item.BDH == lstBXX[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                    this.LstReport.Add(SBBL);
                                }
                            }
                        }
                    }
                    // This is a separate if, not an else. If both buttons were checked, the forms
                    // from list 99 would be appended after those from list 91.
                    if (rbxqyfz.Checked)
                    {
                        // lstBXX is replaced, not extended, so the loop below scans only the list
                        // 99 forms. Any list 91 entries are already in LstReport and stay there.
                        lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(99);
                        foreach (OD_BB_BXX item in lstBXX)
                        {
                            bool isMust = true;
                            for (int i = 0; i < lstBXX.Count; i++)
                            {
                                if (item.BDH == lstBXX[i].BDH)
                                {
                                    if (item.IsMust == 1)
                                    {
                                        isMust = true;
                                    }
                                    else
                                    {
                                        isMust = false;
                                    }
                                    OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                    this.LstReport.Add(SBBL);
                                }
                            }
                        }
                    }
                }
                // CW_LB 3 uses list 93, with the same one-entry-per-unique-BDH scan.
                if (PublicInfo.Sys_Comp.CW_LB == 3)//农民专业合作社
                {
                    lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(93);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // CW_LB 4 uses list 94, with the same one-entry-per-unique-BDH scan.
                if (PublicInfo.Sys_Comp.CW_LB == 4)//社会团体
                {
                    lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(94);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // CW_LB 5 uses list 95, with the same one-entry-per-unique-BDH scan.
                if (PublicInfo.Sys_Comp.CW_LB == 5)//事业单位
                {
                    lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(95);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // CW_LB 6 uses list 96, with the same one-entry-per-unique-BDH scan.
                if (PublicInfo.Sys_Comp.CW_LB == 6)//民办非企业单位
                {
                    lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(96);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
                // CW_LB 8 uses list 97 and is the last financial-statement case.
                if (PublicInfo.Sys_Comp.CW_LB == 8)//基金会
                {
                    lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(97);
                    foreach (OD_BB_BXX item in lstBXX)
                    {
                        bool isMust = true;
                        for (int i = 0; i < lstBXX.Count; i++)
                        {
                            if (item.BDH == lstBXX[i].BDH)
                            {
                                if (item.IsMust == 1)
                                {
                                    isMust = true;
                                }
                                else
                                {
                                    isMust = false;
                                }
                                OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                                this.LstReport.Add(SBBL);
                            }
                        }
                    }
                }
            }
            else if (SZ == "文化事业")
            {
                this.LstReport = new List<OD_SB_SBReport>();
                // Cultural fee returns use list 60 for every company.
                List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(60);
                // Each list 60 form with a unique BDH gives one entry, in loaded order.
                foreach (OD_BB_BXX item in lstBXX)
                {
                    bool isMust = true;
                    for (int i = 0; i < lstBXX.Count; i++)
                    {
                        if (item.BDH == lstBXX[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                            this.LstReport.Add(SBBL);
                        }
                    }
                }
            }
            else if (SZ == "文化扣缴")
            {
                this.LstReport = new List<OD_SB_SBReport>();
                // Cultural withholding returns use list 62 for every company.
                List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(62);
                // Each list 62 form with a unique BDH gives one entry, in loaded order.
                foreach (OD_BB_BXX item in lstBXX)
                {
                    bool isMust = true;
                    for (int i = 0; i < lstBXX.Count; i++)
                    {
                        if (item.BDH == lstBXX[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                            this.LstReport.Add(SBBL);
                        }
                    }
                }
            }
            else if (SZ == "废弃电子")
            {
                this.LstReport = new List<OD_SB_SBReport>();
                // Waste electronics returns use list 61 for every company.
                List<OD_BB_BXX> lstBXX = BLLFactory.BLLInstance.CreateOD_BB_BXX().GetModelList(61);
                // Each list 61 form with a unique BDH gives one entry, in loaded order.
                foreach (OD_BB_BXX item in lstBXX)
                {
                    bool isMust = true;
                    for (int i = 0; i < lstBXX.Count; i++)
                    {
                        if (item.BDH == lstBXX[i].BDH)
                        {
                            if (item.IsMust == 1)
                            {
                                isMust = true;
                            }
                            else
                            {
                                isMust = false;
                            }
                            OD_SB_SBReport SBBL = new OD_SB_SBReport { OrderNo = item.OrderNo, IsMust = isMust, IsSaved = false, OD_BB_BXX = lstBXX[i] };
                            this.LstReport.Add(SBBL);
                        }
                    }
                }
            }
            // The saved check must run after LstReport is fully built and before it is bound.
            // Otherwise the grid would show IsSaved as false for every form. It uses the combo
            // text rather than SZ, so the two are expected to name the same tax type.
            CheckIsSaved(this.cmbShuizhong.Text);
            // The grid is bound to the list object itself. Later changes to entries in LstReport
            // are seen through this binding, but replacing LstReport needs a new assignment.
            this.dgvBXX.DataSource = this.LstReport;
        }
        #endregion
    }
}
