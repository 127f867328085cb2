/*
 * Copies the previous period's report rows for three tables, numbered 120, 121 and 123, into the
 * current period so that a declaration starts from last period's figures or from default zero
 * rows. Each copy method looks up the taxpayer's header for its table number, first under the
 * period from GetSqL() and then under GetSqLast(), and does nothing if neither exists. Otherwise
 * it gets or creates the current period's header, refreshes its SFGSJY and LRSJ, rebuilds the row
 * list under that header's BXH, and hands the list to DeleteAddTran. IFCZ reports as "Y" or "N"
 * whether a table number is visible in pubXMLFileLst, and Dispose releases the form's components.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;


using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Security;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.BLLFactory;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmOD_ZZS_XGMLSB : Form, IFormState, IOD_SB_DeclareState, IFinalGetData
    {
        #region 上期申报数据写入本期数据库表

        //小规模纳税人，增值税纳税申报表主表
        private void YJLSBZB()
        {
            // Table number 120 keys the source lookups, the current header and the Get_FormulaEn
            // call below.
            int bdh = 120;
            OD_BB_BSY ody = null;
            OD_BB_BSY ody1 = null;
            List<OD_ZZ_XGM_ZB> model = new List<OD_ZZ_XGM_ZB>();
            // Source period lookup: ody1 is tried first with GetSqL(), and ody is queried only
            // when that returns null, so at most one of the two ends up non-null.
            ody1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, GetSqL());
            if (ody1 == null)
            {
                ody = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, GetSqLast());
            }
            string strValue = new OD_SB_Config().GetValue(EnumOD_SB_Config.SqysfDkxgmnsrjm);
            // When neither period has a header, there is nothing to copy and the current period is
            // left untouched; not even an empty header is created.
            if ((ody1 == null) && (ody == null))
            {
                //未上传上月申报表。

            }
            else
            {
                // Whichever header was found supplies the BXH filter string, for example "BXH=57";
                // a header with no rows yields an empty list, which later selects the default zero
                // rows.
                if (ody1 != null)
                {
                    model = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + ody1.BXH.ToString());
                }
                else if (ody != null)
                {
                    model = BLLInstance.CreateOD_ZZ_XGM_ZB().GetModelList("BXH=" + ody.BXH.ToString());
                }

                //主表
                string sssq = OD_SB_Date.MonthString;
                // Target period: ZZ_XGMLX 30 switches to the quarter string, while 20 or any other
                // value keeps the month string set just above.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    sssq = OD_SB_Date.MonthString;
                }
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    sssq = OD_SB_Date.SeasonString;
                }

                // An existing current-period header for this table is reused, so repeated runs do
                // not add a second one.
                OD_BB_BSY tempBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);

                if (tempBB == null)
                {
                    tempBB = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = bdh,
                        SSSQ = sssq,                       
                       
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)

                    };
                    // Re-reading after Add gives tempBB the stored record whose BXH the rows are
                    // keyed on; if this read still returns null, the method stops without writing
                    // rows.
                    BLLInstance.CreateOD_BB_BSY().Add(tempBB);

                    tempBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                }

                if (tempBB != null)
                {
                    // SFGSJY and LRSJ are refreshed and saved on every run, including for a header
                    // that already existed, so a repeat call moves the timestamp forward.
                    tempBB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    tempBB.LRSJ = DateTime.Now;
                    BLLInstance.CreateOD_BB_BSY().Update(tempBB);

                    List<OD_ZZ_XGM_ZB> modelList = new List<OD_ZZ_XGM_ZB>();
                    // Source rows are copied field by field into new objects that carry the
                    // current header's BXH; the previous period's rows themselves are not modified
                    // here.
                    if (model.Count > 0)
                    {
                        for (int i = 0; i < model.Count; i++)
                        {
                            OD_ZZ_XGM_ZB m = new OD_ZZ_XGM_ZB()
                              {
                                  BXH = tempBB.BXH,
                                  LC = model[i].LC,
                                  BQYSHW = model[i].BQYSHW,
                                  BQYSFW = model[i].BQYSFW,
                                  LJYSHW = model[i].LJYSHW,
                                  LJYSFW = model[i].LJYSFW,
                              };

                            modelList.Add(m);
                        }
                    }
                    else
                    {
                        // With no source rows, 22 rows numbered LC 1 to 22 are created, with all
                        // four amounts at 0.00.
                        for (int i = 1; i <= 22; i++)
                        {
                            OD_ZZ_XGM_ZB m = new OD_ZZ_XGM_ZB()
                            {
                                BXH = tempBB.BXH,
                                LC = i,
                                BQYSHW = new decimal?(0.00M),
                                BQYSFW = new decimal?(0.00M),
                                LJYSHW = new decimal?(0.00M),
                                LJYSFW = new decimal?(0.00M),
                            };

                            modelList.Add(m);
                        }
                    }

                    // The current BXH and the rebuilt list go to DeleteAddTran together; the list
                    // holds at least one row here, either the copies or the 22 defaults.
                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(tempBB.BXH, modelList);
                }
            }
        }
        //小规模纳税人，附列资料
        private void YJLSBFB1()
        {
            // Table 121 follows the same steps as YJLSBZB; only the row type, its columns and the
            // default row count differ.
            int bdh = 121;
            OD_BB_BSY ody = null;
            OD_BB_BSY ody1 = null;
            List<OD_ZZ_XGM_FB01> model = new List<OD_ZZ_XGM_FB01>();
            // ody1 is checked first with GetSqL(), and GetSqLast() is queried only as the
            // fallback, as for table 120.
            ody1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, GetSqL());
            if (ody1 == null)
            {
                ody = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, GetSqLast());
            }

            // With no earlier header for table 121, the method returns without creating a current
            // header or any rows.
            if ((ody1 == null) && (ody == null))
            {
                //未上传上月申报表。

            }
            else
            {
                if (ody1 != null)
                {
                    model = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + ody1.BXH.ToString());
                }
                else if (ody != null)
                {
                    model = BLLInstance.CreateOD_ZZ_XGM_FB01().GetModelList("BXH=" + ody.BXH.ToString());
                }

                //主表
                string sssq = OD_SB_Date.MonthString;
                // ZZ_XGMLX 30 picks the quarter string; any other value leaves the month string.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    sssq = OD_SB_Date.MonthString;
                }
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    sssq = OD_SB_Date.SeasonString;
                }

                // The current header is fetched, or created and then re-read, so that its BXH can
                // key the rows.
                OD_BB_BSY tempBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);

                if (tempBB == null)
                {
                    tempBB = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = bdh,
                        SSSQ = sssq,
                        
                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)

                    };
                    BLLInstance.CreateOD_BB_BSY().Add(tempBB);

                    tempBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                }

                if (tempBB != null)
                {
                    // The formula string and entry time are saved on each run, whether the header
                    // is new or reused.
                    tempBB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    tempBB.LRSJ = DateTime.Now;
                    BLLInstance.CreateOD_BB_BSY().Update(tempBB);

                    List<OD_ZZ_XGM_FB01> modelList = new List<OD_ZZ_XGM_FB01>();
                    if (model.Count > 0)
                    {
                        for (int i = 0; i < model.Count; i++)
                        {

                            // Each source row keeps its LC and its amount columns, including the
                            // L9 to L16 set, but is re-keyed to the current BXH.
                            OD_ZZ_XGM_FB01 m = new OD_ZZ_XGM_FB01()
                            {
                                BXH = tempBB.BXH,
                                LC = model[i].LC,
                                QCYE = model[i].QCYE,
                                BQFSE = model[i].BQFSE,
                                BQKCE1 = model[i].BQKCE1,
                                QMYE = model[i].QMYE,
                                QBSR = model[i].QBSR,
                                BQKCE2 = model[i].BQKCE1,
                                HSXSE = model[i].HSXSE,
                                BHSXSE = model[i].BHSXSE,
                                L9Qcye = model[i].L9Qcye,
                                L10Bqfse = model[i].L10Bqfse,
                                L11Bqkce = model[i].L11Bqkce,
                                L12Qmye = model[i].L12Qmye,
                                L13Qbhssr = model[i].L13Qbhssr,
                                L14Bqkce = model[i].L14Bqkce,
                                L15Hsxse = model[i].L15Hsxse,
                                L16Bhsxse = model[i].L16Bhsxse
                           
                            };
                            modelList.Add(m);
                        }
                    }
                    else
                    {
                        // The default for this table is a single row, LC 1, with every amount
                        // column set to zero.
                        for (int i = 1; i <= 1; i++)
                        {
                            OD_ZZ_XGM_FB01 m = new OD_ZZ_XGM_FB01()
                            {
                                BXH = tempBB.BXH,
                                LC = i,
                                QCYE = new decimal(0),
                                BQFSE = new decimal(0),
                                BQKCE1 = new decimal(0),
                                QMYE = new decimal(0),
                                QBSR = new decimal(0),                             
                                BQKCE2 = new decimal(0),
                                HSXSE =  new decimal(0),
                                BHSXSE =  new decimal(0),
                                L9Qcye = new decimal(0),
                                L10Bqfse = new decimal(0),
                                L11Bqkce = new decimal(0),
                                L12Qmye = new decimal(0),
                                L13Qbhssr = new decimal(0),
                                L14Bqkce = new decimal(0),
                                L15Hsxse = new decimal(0),
                                L16Bhsxse = new decimal(0),

                            };
                            modelList.Add(m);
                        }
                    }

                    // The rebuilt rows go to DeleteAddTran with the current header's BXH; the list
                    // is never empty at this point.
                    BLLInstance.CreateOD_ZZ_XGM_FB01().DeleteAddTran(tempBB.BXH, modelList);
                }
            }
        }
        /// <summary>
        /// Copies table 123's detail rows into the current period, using the same lookup, header
        /// and period steps as YJLSBZB, but its default rows are split into two groups by JmType.
        /// </summary>
        private void YJLSBJMB()
        {
            int bdh = 123;
            OD_BB_BSY ody = null;
            OD_BB_BSY ody1 = null;
            List<OD_ZZ_Com_Jmmxb> model = new List<OD_ZZ_Com_Jmmxb>();
            // ody1 is looked up with GetSqL(), and ody is looked up with GetSqLast() only when
            // ody1 is null.
            ody1 = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, GetSqL());
            if (ody1 == null)
            {
                ody = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, GetSqLast());
            }

            if ((ody1 == null) && (ody == null))
            {
                //未上传上月申报表。

            }
            else
            {
                if (ody1 != null)
                {
                    model = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH=" + ody1.BXH.ToString());
                }
                else if (ody != null)
                {
                    model = BLLInstance.CreateOD_ZZ_Com_Jmmxb().GetModelList("BXH=" + ody.BXH.ToString());
                }

                //主表
                string sssq = OD_SB_Date.MonthString;
                // The quarter string is used only for ZZ_XGMLX 30; otherwise the month string
                // stands.
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    sssq = OD_SB_Date.MonthString;
                }
                if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    sssq = OD_SB_Date.SeasonString;
                }

                // Getting or creating the current header here gives the copied rows a BXH that
                // belongs to this period.
                OD_BB_BSY tempBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);

                if (tempBB == null)
                {
                    tempBB = new OD_BB_BSY()
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = bdh,
                        SSSQ = sssq,

                        LRSJ = DateTime.Now,
                        QSSJ = string.Empty,
                        JZSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh)

                    };
                    BLLInstance.CreateOD_BB_BSY().Add(tempBB);

                    tempBB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, sssq);
                }

                if (tempBB != null)
                {
                    tempBB.SFGSJY = FpSOperater.Get_FormulaEn(pubXMLFileLst, bdh);
                    tempBB.LRSJ = DateTime.Now;
                    BLLInstance.CreateOD_BB_BSY().Update(tempBB);

                    List<OD_ZZ_Com_Jmmxb> modelList = new List<OD_ZZ_Com_Jmmxb>();
                    // Copied rows keep their JmType, JmxzDM and JmxzMC along with the five
                    // amounts, so last period's item codes and names carry over.
                    if (model.Count > 0)
                    {
                        for (int i = 0; i < model.Count; i++)
                        {

                            OD_ZZ_Com_Jmmxb m = new OD_ZZ_Com_Jmmxb();
                            m.BXH = tempBB.BXH;
                            m.LC = model[i].LC;
                            m.JmType = model[i].JmType;
                            m.JmxzDM = model[i].JmxzDM;
                            m.JmxzMC = model[i].JmxzMC;
                            m.QCYE = model[i].QCYE;
                            m.BQFSE = model[i].BQFSE;
                            m.BQYDJSE = model[i].BQYDJSE;
                            m.BQSJDJSE = model[i].BQSJDJSE;
                            m.QMYE = model[i].QMYE;

                            modelList.Add(m);
                        }
                    }
                    else
                    {
                        // The default layout has a gap: one JmType 0 row at LC 1, then the next
                        // loop adds four JmType 1 rows at LC 8 to 11 (i from 0 to 3 gives 0+8
                        // through 3+8), and LC 2 to 7 get no row.
                        for (int i = 0; i < 1; i++)
                        {
                            OD_ZZ_Com_Jmmxb m = new OD_ZZ_Com_Jmmxb();
                            m.BXH = tempBB.BXH;
                            m.LC = i + 1;
                            m.JmType = 0;
                            m.JmxzDM = "";
                            m.JmxzMC = "";
                            m.QCYE = 0.00M;
                            m.BQFSE = 0.00M;
                            m.BQYDJSE = 0.00M;
                            m.BQSJDJSE = 0.00M;
                            m.QMYE = 0.00M;

                            modelList.Add(m);
                        }
                        for (int i = 0; i < 4; i++)
                        {
                            OD_ZZ_Com_Jmmxb m = new OD_ZZ_Com_Jmmxb();
                            m.BXH = tempBB.BXH;
                            m.LC = i + 8;
                            m.JmType = 1;
                            m.JmxzDM = "";
                            m.JmxzMC = "";
                            m.QCYE = 0.00M;
                            m.BQFSE = 0.00M;
                            m.BQYDJSE = 0.00M;
                            m.BQSJDJSE = 0.00M;
                            m.QMYE = 0.00M;

                            modelList.Add(m);
                        }
                    }

                    // Five default rows or the copied rows are passed to DeleteAddTran with the
                    // current BXH.
                    BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(tempBB.BXH, modelList);
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns "Y" when at least one pubXMLFileLst entry has this table number and IsVisible
        /// set, and "N" otherwise; an empty list or an unmatched number gives "N". The loop does
        /// not stop at the first match, but ret only ever changes from "N" to "Y", so the result is
        /// the same.
        /// </summary>
        private string IFCZ(int bdh)
        {
            string ret = "N";
            for (int i = 0; i < pubXMLFileLst.Count; i++)
            {
                if (bdh == pubXMLFileLst[i].OD_BB_BXX.BDH)
                {
                    if (pubXMLFileLst[i].IsVisible)
                    {
                        ret = "Y";
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The designer's components container is released only on an explicit dispose (disposing
        /// true) and only when it was created; the Form base class then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
