/*
 * Turns the filing list in FxObjTemp.pubFxSbqcxx into company settings and filing records, and
 * downloads acceptance data for the current month. QingceToComp resets the Sys_Comp flags, sets
 * them from each item's YzpzzlDm and tax period length, stores some period choices through
 * OD_SB_Config, and saves the company. QingceToSbxx then goes over the same list and calls
 * WriteSBGL once per recognised item. It picks 月报, 季报 or 年报 from the values QingceToComp stored,
 * so it depends on that method having run first. LoadSfrd and LoadSfrdNew fetch the same data
 * through two service calls and save it to the same XML file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.IO.Compression;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : System.Windows.Forms.Form, IFxRfsQingce
    {
        #region 清册提取
        /// <summary>
        /// 读取'申报清册信息'，并获得所有的申报项目，写企业配置表
        /// </summary>
        private void QingceToComp()
        {
            // Fields are written onto the object held in PublicInfo.Sys_Comp, and only the Update
            // call at the end persists them.
            Sys_Comp comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;

            // Each flag starts at its default before the loop, so a filing type missing from the
            // list leaves its flag at 0 and NSRLB at 4.
            comp.NSRLB = 4;
            comp.SFXFS = 0;
            comp.SFSDS = 0;
            comp.SFWHQY = 0;
            comp.SFFQ = 0;
            comp.SFGLYWWLB = 0;
            comp.SFSDSNB = 0;

            // Items are handled in list order, and a later item overwrites fields an earlier one
            // set; codes with no case are ignored.
            foreach (FxSbqcxx item in FxObjTemp.pubFxSbqcxx)
            {
                switch (item.YzpzzlDm)
                {
                    // The period test adds one day to the end date so both ends count. A 31-day
                    // month gives 31, which is not above 31, so it stores "20". A three-month
                    // period gives about 90 days and stores "30". A null date converts to the
                    // minimum DateTime, while an unparseable one throws.
                    case "BDA0610606":
                        comp.NSRLB = 1;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.小规模月申报纳税期限, "30");
                        else
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.小规模月申报纳税期限, "20");
                        break;
                    // Unlike the case above, the period choice goes onto comp.ZZ_XGMLX rather than
                    // into OD_SB_Config; both use the same 20/30 values.
                    case "BDA0610611":
                        comp.NSRLB = 2;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            comp.ZZ_XGMLX = 30;
                        else
                            comp.ZZ_XGMLX = 20;
                        break;
                    // This case and BDA0611038 share QYSDSYJBZ and differ only in QYSDSYJLB, so
                    // whichever comes later in the list decides both fields.
                    case "BDA0611033":
                        comp.SFSDS = 1;
                        comp.QYSDSYJLB = "A";
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            comp.QYSDSYJBZ = 2;
                        else
                            comp.QYSDSYJBZ = 1;
                        break;
                    // Annual items set only the flag and category letter; there is no period test.
                    case "BDA0610994":
                        comp.SFSDSNB = 1;
                        comp.QYSDSNLB = "A";
                        break;
                    case "BDA0611038":
                        comp.SFSDS = 1;
                        comp.QYSDSYJLB = "B";
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            comp.QYSDSYJBZ = 2;
                        else
                            comp.QYSDSYJBZ = 1;
                        break;
                    case "BDA0610779":
                        comp.SFSDSNB = 1;
                        comp.QYSDSNLB = "B";
                        break;
                    // All eight consumption-tax codes write the same OD_SB_Config key and XF_LB,
                    // so if several appear, the last one decides both the category and the stored
                    // period.
                    case "BDA0610090":
                        comp.SFXFS = 1;
                        comp.XF_LB = 3;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "30");
                        else
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "20");
                        break;
                    case "BDA0610738":
                        comp.SFXFS = 1;
                        comp.XF_LB = 0;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "30");
                        else
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "20");
                        break;
                    case "BDA0610109":
                        comp.SFXFS = 1;
                        comp.XF_LB = 4;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "30");
                        else
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "20");
                        break;
                    case "BDA0610091":
                        comp.SFXFS = 1;
                        comp.XF_LB = 1;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "30");
                        else
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "20");
                        break;
                    case "BDA0610744":
                        comp.SFXFS = 1;
                        comp.XF_LB = 2;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "30");
                        else
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "20");
                        break;
                    case "BDA0610732":
                        comp.SFXFS = 1;
                        comp.XF_LB = 7;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "30");
                        else
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "20");
                        break;
                    case "BDA0610735":
                        comp.SFXFS = 1;
                        comp.XF_LB = 8;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "30");
                        else
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "20");
                        break;
                    case "BDA0610017":
                        comp.SFXFS = 1;
                        comp.XF_LB = 5;
                        if ((Convert.ToDateTime(item.Skssqz).AddDays(1) - Convert.ToDateTime(item.Skssqq)).Days > 31)
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "30");
                        else
                            new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().SetValue(EnumOD_SB_Config.消费税纳税期限, "20");
                        break;
                    // These two cases set only a presence flag, which the reset above would
                    // otherwise leave at 0.
                    case "BDA0610334":
                        comp.SFWHQY = 1;
                        break;
                    case "BDA0610922":
                        comp.SFGLYWWLB = 1;
                        break;
                    // The value set here is also set for every company just after the loop.
                    case "BDA0610100":
                        comp.CW_YJNBZ = 2;
                        break;
                }
            }
            // This runs after the loop whatever the list held, so CW_YJNBZ is 2 for every company.
            comp.CW_YJNBZ = 2;
            // Saves the changed company record through the BLL factory; the OD_SB_Config values
            // were already written during the loop.
            Pelbevio.eTax.Common.BLLFactory.BLLInstance.CreateSys_Comp().Update(comp);
        }

        /// <summary>
        /// 读取'申报清册信息'，并获得所有的申报项目，写申报管理表
        /// </summary>
        private void QingceToSbxx()
        {
            // The values tested below (ZZ_XGMLX, QYSDSYJBZ and the OD_SB_Config entries) are the
            // ones QingceToComp stores.
            Sys_Comp comp = Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp;
            // Both strings are re-read from OD_SB_Config in each case that uses them, so no value
            // carries over between items.
            string zzXgmlxAndXFxNqxValue, xfsYxModTypeValue;
            // Each recognised item produces one WriteSBGL call with its own SbResult; unmatched
            // codes write nothing.
            foreach (FxSbqcxx item in FxObjTemp.pubFxSbqcxx)
            {
                switch (item.YzpzzlDm)
                {
                    case "BDA0610606":
                        // A stored "30" maps to 月报. Any other value, including an empty or missing
                        // one, maps to 季报.
                        zzXgmlxAndXFxNqxValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.小规模月申报纳税期限);
                        if (zzXgmlxAndXFxNqxValue == "30")
                            WriteSBGL("增值税", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("增值税", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610611":
                        // Only 20 and 30 are handled, so any other ZZ_XGMLX, such as one that was
                        // never set, writes no record for this item.
                        if (comp.ZZ_XGMLX == 20)
                            WriteSBGL("增值税", EnumMonthSeasonYear.季报, item.SbResult);
                        else if (comp.ZZ_XGMLX == 30)
                            WriteSBGL("增值税", EnumMonthSeasonYear.月报, item.SbResult);
                        break;
                    case "BDA0611033":
                        // As with ZZ_XGMLX, a QYSDSYJBZ other than 1 or 2 writes nothing.
                        // QingceToComp always sets 1 or 2 when it sees this code.
                        if (comp.QYSDSYJBZ == 1)
                            WriteSBGL("所得税", EnumMonthSeasonYear.季报, item.SbResult);
                        else if (comp.QYSDSYJBZ == 2)
                            WriteSBGL("所得税", EnumMonthSeasonYear.月报, item.SbResult);
                        break;
                    // Annual items are written as 年报 without reading any stored period.
                    case "BDA0610994":
                        WriteSBGL("所得税", EnumMonthSeasonYear.年报, item.SbResult);
                        break;
                    case "BDA0611038":
                        if (comp.QYSDSYJBZ == 1)
                            WriteSBGL("所得税", EnumMonthSeasonYear.季报, item.SbResult);
                        else if (comp.QYSDSYJBZ == 2)
                            WriteSBGL("所得税", EnumMonthSeasonYear.月报, item.SbResult);
                        break;
                    case "BDA0610779":
                        WriteSBGL("所得税", EnumMonthSeasonYear.年报, item.SbResult);
                        break;
                    // The consumption-tax cases differ only in the name passed to WriteSBGL. All
                    // of them read the single shared period key, so they all get the same report
                    // type.
                    case "BDA0610090":
                        xfsYxModTypeValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限);
                        if (xfsYxModTypeValue == "30")
                            WriteSBGL("消费税烟类", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("消费税烟类", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610738":
                        xfsYxModTypeValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限);
                        if (xfsYxModTypeValue == "30")
                            WriteSBGL("消费税成品油", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("消费税成品油", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610109":
                        xfsYxModTypeValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限);
                        if (xfsYxModTypeValue == "30")
                            WriteSBGL("消费税其他", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("消费税其他", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610091":
                        xfsYxModTypeValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限);
                        if (xfsYxModTypeValue == "30")
                            WriteSBGL("消费税小汽车", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("消费税小汽车", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610744":
                        xfsYxModTypeValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限);
                        if (xfsYxModTypeValue == "30")
                            WriteSBGL("消费税酒及酒精", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("消费税酒及酒精", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610732":
                        xfsYxModTypeValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限);
                        if (xfsYxModTypeValue == "30")
                            WriteSBGL("消费税电池", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("消费税电池", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610735":
                        xfsYxModTypeValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限);
                        if (xfsYxModTypeValue == "30")
                            WriteSBGL("消费税涂料", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("消费税涂料", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610017":
                        xfsYxModTypeValue = new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.消费税纳税期限);
                        if (xfsYxModTypeValue == "30")
                            WriteSBGL("消费税卷烟批发", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("消费税卷烟批发", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610334":
                        // The checks run in order: ZZ_YBYWFW of 20 gives 季报. Otherwise 月报 is
                        // chosen when NSRLB is 2 with ZZ_XGMLX 30, or NSRLB is 1 with a stored
                        // small-scale period of "30"; every other case falls back to 季报.
                        if (comp.ZZ_YBYWFW == 20)
                            WriteSBGL("文化事业", EnumMonthSeasonYear.季报, item.SbResult);
                        else if (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRLB == 2 && Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.ZZ_XGMLX == 30 || (Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.NSRLB == 1 && new Pelbevio.eTax.OnlineDeclare.ClassLib.OD_SB_Config().GetValue(EnumOD_SB_Config.小规模月申报纳税期限) == "30"))
                            WriteSBGL("文化事业", EnumMonthSeasonYear.月报, item.SbResult);
                        else
                            WriteSBGL("文化事业", EnumMonthSeasonYear.季报, item.SbResult);
                        break;
                    case "BDA0610922":
                        WriteSBGL("关联业务往来报告表", EnumMonthSeasonYear.年报, item.SbResult);
                        break;
                    // This code has no case in QingceToComp, so it produces a filing record
                    // without changing any company flag.
                    case "BDA0611039":
                        WriteSBGL("分支机构年报", EnumMonthSeasonYear.年报, item.SbResult);
                        break;
                }
            }
        }
        #endregion

        #region 受理情况读取
        /// <summary>
        /// 受理情况读取
        /// </summary>
        private FxResult LoadSfrd()
        {
            try
            {
                // The query covers the month given by OD_SB_Date, passed as its start and end
                // strings.
                FxResult res = new FxSoap().GetSfrd(OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                if (res.Flag)
                {
                    System.Xml.XmlDocument sfrd = new System.Xml.XmlDocument();
                    // With no resolver set, the parser does not fetch external DTDs or entities
                    // the reply may reference.
                    sfrd.XmlResolver = null;
                    // Setting InnerXml parses the reply, so malformed XML throws here and is
                    // caught below.
                    sfrd.InnerXml = res.Value;
                    // Overwrites the file at FxXmlFileName.Sfrd with the new reply each time the
                    // call succeeds.
                    sfrd.Save(FxXmlFileName.Sfrd);
                }
                else
                {
                    // A failed reply is logged and still returned, so the caller can read Flag and
                    // Value.
                    Pelbevio.eTax.Common.Utility.Log.Error(res);
                }
                return res;
            }
            catch (Exception ex)
            {
                // Any exception from the call, the parse or the save becomes a failed FxResult
                // carrying the exception message. A reply that was reported as successful can
                // therefore come back with Flag false.
                Pelbevio.eTax.Common.Utility.Log.Error("LoadSfrd", ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }

        /// <summary>
        /// Works like LoadSfrd but calls GetSfrdNew, and it saves to the same file, so whichever of
        /// the two runs last leaves its data there.
        /// </summary>
        private FxResult LoadSfrdNew()
        {
            try
            {
                FxResult res = new FxSoap().GetSfrdNew(OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
                if (res.Flag)
                {
                    System.Xml.XmlDocument sfrd = new System.Xml.XmlDocument();
                    sfrd.XmlResolver = null;
                    sfrd.InnerXml = res.Value;
                    sfrd.Save(FxXmlFileName.Sfrd);
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.Log.Error(res);
                }
                return res;
            }
            catch (Exception ex)
            {
                // Errors here are logged under the same "LoadSfrd" label as the other method, so
                // the log alone does not show which call failed.
                Pelbevio.eTax.Common.Utility.Log.Error("LoadSfrd", ex);
                return new FxResult() { Flag = false, Value = ex.Message };
            }
        }
        #endregion
    }
}
