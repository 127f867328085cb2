/*
 * Builds the list of returns the current company has to file, replacing FxObjTemp.pubFxSbqcxx with
 * a fresh list and appending one FxSbqcxx for each return that applies. Flags on
 * PublicInfo.Sys_Comp and OD_SB_Config settings decide whether a return applies. Each item gets a
 * period range from OD_SB_Date (month, season, year or day) and a status text from
 * FxOdConvert.GetSbzbByYzpmdmSQText for that form code and period. Items are appended in a fixed
 * order: VAT, VAT prepayment, consumption tax, enterprise income tax, branch annual return,
 * general return, cultural fee, related-party form and withholding report. Saved local returns
 * come next, and the local declarations loaded from dishuiQC come last. Midway the method also
 * records in PwdRem.xml whether QueryTaxpayerDeclarations reported success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

using System.IO;
using System.Data;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Infrastructure.Interface;
using Pelbevio.eTax.Common.Interface;
using System.Xml;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclareModule
{
    public partial class ODBootTree2View : UserControl, IODBootTree2View, IOD_SB_DeclareState, IFxRfsQingce, IViewState
    {
        #region 附加申报表名称
        /// <summary>the local returns' form codes (yzpzzlDm) UpdateStategd opens: 附加税费, 印花税, 房产税, 城镇土地使用税, 资源税, 耕地占用税,
        /// 烟叶税, 车船税, 环境保护税（A类）, 土地增值税（一）, 代扣代缴, 车船税代收代缴, 非税收入通用申报, 石油特别收益金, 通用申报表（基金规费）</summary>
        private static readonly string[] LocalQcYzpzzlDm = { "BDA0610678", "BDA0610794", "BDA0610791", "BDA0610790", "BDA0610887", "BDA0610007",
            "BDA0610088", "BDA0610750", "BDA0610980", "BDA0610683", "BDA0610136", "BDA0610133", "BDA0611054", "BDA0611055", "BDA0610297" };

        /// <summary>
        /// Takes no input and returns nothing. Its result is the content of FxObjTemp.pubFxSbqcxx,
        /// which is replaced by a new list. The local pubFxSbqcxx2 is the same list object, so
        /// every Add below lands in the shared list.
        /// </summary>
        public void ConstructFxQingce()
        {
            //先置空
            List<FxSbqcxx> pubFxSbqcxx2 = FxObjTemp.pubFxSbqcxx = new List<FxSbqcxx>();

            // Without a current company the method stops here. The new empty list has already been
            // assigned, so callers see zero items rather than the previous run's items.
            if (PublicInfo.Sys_Comp == null)
            { return; }
            string tmpSkssqq;
            string tmpSkssqz;


            #region 1增值税，属于一定要填的表
            FxSbqcxx fxO = new FxSbqcxx();
            fxO.ZspmDm = "10101";
            fxO.ZspmMc = "增值税";


            // fxO2 is a working reference reused by every block. Each block creates a new FxSbqcxx
            // and points fxO2 at it, so an item already added is not changed by later blocks. Here
            // it aliases fxO, so the VAT fields set through fxO2 land on fxO.
            FxSbqcxx fxO2 = fxO;


            // NSRLB 1 selects the general-taxpayer form and 2 the small-scale form. Any other
            // value adds no VAT item.
            if (PublicInfo.Sys_Comp.NSRLB == 1 || PublicInfo.Sys_Comp.NSRLB == 2)
            {
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    fxO2.YzpzzlDm = "BDA0610606";  //增值税纳税申报表（一般纳税人适用）
                    fxO2.YzpzzlMc = "增值税一般纳税人";
                    OD_SB_Config Config = new OD_SB_Config();
                    // The cycle value "30" gives the season range. Any other value, including an
                    // unset one, gives the month range. The same period string goes to the status
                    // lookup, so the status matches the listed period.
                    if (Config.GetValue(EnumOD_SB_Config.增值税循环) == "30")
                    {
                        fxO2.Skssqq = OD_SB_Date.SeasonStartString;
                        fxO2.Skssqz = OD_SB_Date.SeasonEndString;
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610606", OD_SB_Date.SeasonString);
                    }
                    else
                    {
                        fxO2.Skssqq = OD_SB_Date.MonthStartString;
                        fxO2.Skssqz = OD_SB_Date.MonthEndString;
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610606", OD_SB_Date.MonthString);
                    }
                    pubFxSbqcxx2.Add(fxO2);
                }
                else
                {
                    fxO2.YzpzzlDm = "BDA0610611";  //增值税纳税申报表（适用小规模纳税人）
                    fxO2.YzpzzlMc = "增值税小规模";
                    // The choice runs the other way from the general branch: only ZZ_XGMLX 20
                    // gives a monthly period, and every other value gives the season.
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        fxO2.Skssqq = OD_SB_Date.MonthStartString;
                        fxO2.Skssqz = OD_SB_Date.MonthEndString;
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610611", OD_SB_Date.MonthString);
                    }
                    else
                    {
                        fxO2.Skssqq = OD_SB_Date.SeasonStartString;
                        fxO2.Skssqz = OD_SB_Date.SeasonEndString;
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610611", OD_SB_Date.SeasonString);
                    }
                    pubFxSbqcxx2.Add(fxO2);
                }
                


            }

            // If NSRLB is neither 1 nor 2, nothing above sets a period, so these take whatever
            // initial values the new FxSbqcxx has.
            tmpSkssqq = fxO2.Skssqq;//收款所属日期开始        
            tmpSkssqz = fxO2.Skssqz;  


            #endregion

            // The VAT prepayment item has its own month range (the zzsyj properties of OD_SB_Date)
            // rather than the VAT return's period.
            FxSbqcxx fxO10101 = new FxSbqcxx();
            fxO10101.ZspmDm = "10101";
            fxO10101.ZspmMc = "增值税预缴税款";
            fxO2 = fxO10101;


            // ZZSLBDM is compared as text. "1" or "2" lists the prepayment item, and anything
            // else, null included, skips it.
            if (FxParm.ZZSLBDM == "1" || FxParm.ZZSLBDM == "2")
            {
                fxO2.YzpzzlDm = "BDA0610865"; //增值税预缴税款
                fxO2.YzpzzlMc = "增值税预缴税款";
                fxO2.Skssqq = OD_SB_Date.MonthStartStringzzsyj;
                fxO2.Skssqz = OD_SB_Date.MonthEndStringzzsyj;
                // Unlike every other item, the status lookup here gets the configured prepayment
                // cycle value itself as its period argument, not an OD_SB_Date period string.
                fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610865", new OD_SB_Config().GetValue(EnumOD_SB_Config.增值税预缴循环));
                pubFxSbqcxx2.Add(fxO2);
            }

            // The configured consumption-tax forms are one comma-separated string of form codes,
            // read once and used by the loop below.
            string qualifiedXF = (new OD_SB_Config()).GetValue(EnumOD_SB_Config.XFS应税消费品);
            string[] arr = qualifiedXF.Split(",".ToCharArray());
            // The last split piece is dropped as the tail after a trailing comma. Example:
            // "BDA0610091,BDA0610744," splits into 3 pieces, giving messageCount 2 and the loop.
            // "BDA0610091," splits into 2 pieces, giving 1 and the XF_LB path.
            int messageCount = arr.Length - 1; //应仅有一条 ，会造成重复申报表（多了换行回车符）
            // The configured list is used only when it names two or more forms. With one form or
            // none, the single return is chosen from Sys_Comp.XF_LB and the list's content is not
            // read.
            if (messageCount > 1)
            {
                #region 消费税
                // Each listed code gets its own FxSbqcxx, so several consumption-tax returns can
                // appear in the list at once.
                for (int i = 0; i < messageCount; i++)
                {
                    FxSbqcxx fxS2 = new FxSbqcxx();
                    fxS2.ZspmDm = "10102";  //消费税
                    fxS2.ZspmMc = "消费税";  //消费税
                    fxO2 = fxS2;

                    // Nothing is added for this entry unless SFXFS is 1. A 消费税循环 value other than
                    // "30" or "20" also adds nothing.
                    if (PublicInfo.Sys_Comp.SFXFS == 1)
                    {
                        if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.消费税循环) == "30")
                        {
                            fxO2.Skssqq = OD_SB_Date.SeasonStartString;
                            fxO2.Skssqz = OD_SB_Date.SeasonEndString;

                            
                            // In the seasonal branch empty pieces are skipped. Any non-empty code
                            // not matched by a case falls to the default and is listed as the
                            // refined-oil form BDA0610738.
                            if (arr[i].ToString()!="")
                            {
                                // Each case lists the code it matched together with the fixed name
                                // for that code. The period string is SeasonString throughout this
                                // switch.
                                switch (arr[i].ToString())
                                {
                                    case "BDA0610091": 
                                        {
                                            fxO2.YzpzzlDm = "BDA0610091";
                                            fxO2.YzpzzlMc = "小汽车消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610091", OD_SB_Date.SeasonString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610744": 
                                        {
                                            fxO2.YzpzzlDm = "BDA0610744";
                                            fxO2.YzpzzlMc = "酒精消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610744", OD_SB_Date.SeasonString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610090": 
                                        {
                                            fxO2.YzpzzlDm = "BDA0610090";
                                            fxO2.YzpzzlMc = "烟类应税消费品消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610090", OD_SB_Date.SeasonString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610017": 
                                        {
                                            fxO2.YzpzzlDm = "BDA0610017";
                                            fxO2.YzpzzlMc = "卷烟批发消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610017", OD_SB_Date.SeasonString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610732": 
                                        {
                                            fxO2.YzpzzlDm = "BDA0610732";
                                            fxO2.YzpzzlMc = "电池消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610732", OD_SB_Date.SeasonString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610735": 
                                        {
                                            fxO2.YzpzzlDm = "BDA0610735";
                                            fxO2.YzpzzlMc = "涂料消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610735", OD_SB_Date.SeasonString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610109": 
                                        {
                                            fxO2.YzpzzlDm = "BDA0610109";
                                            fxO2.YzpzzlMc = "其他应税消费品消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610109", OD_SB_Date.SeasonString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    // An unrecognised code is not dropped. It becomes a
                                    // refined-oil return with that form's name and status.
                                    default:
                                        {
                                            fxO2.YzpzzlDm = "BDA0610738";
                                            fxO2.YzpzzlMc = "成品油消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610738", OD_SB_Date.SeasonString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                }
                            }
                        }
                        else if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.消费税循环) == "20")
                        {
                            // Same code mapping as the seasonal branch; only the range and the
                            // MonthString period differ.
                            fxO2.Skssqq = OD_SB_Date.MonthStartString;
                            fxO2.Skssqz = OD_SB_Date.MonthEndString;

                            if (PublicInfo.Sys_Comp.SFXFS == 1)
                            {
                                // This switch runs without the empty-piece test of the seasonal
                                // branch. An empty piece therefore reaches the default case and
                                // adds a refined-oil item.
                                switch (arr[i].ToString())
                                {
                                    case "BDA0610091":
                                        {
                                            fxO2.YzpzzlDm = "BDA0610091";
                                            fxO2.YzpzzlMc = "小汽车消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610091", OD_SB_Date.MonthString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610744":
                                        {
                                            fxO2.YzpzzlDm = "BDA0610744";
                                            fxO2.YzpzzlMc = "酒精消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610744", OD_SB_Date.MonthString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610090":
                                        {
                                            fxO2.YzpzzlDm = "BDA0610090";
                                            fxO2.YzpzzlMc = "烟类应税消费品消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610090", OD_SB_Date.MonthString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610017":
                                        {
                                            fxO2.YzpzzlDm = "BDA0610017";
                                            fxO2.YzpzzlMc = "卷烟批发消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610017", OD_SB_Date.MonthString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610732":
                                        {
                                            fxO2.YzpzzlDm = "BDA0610732";
                                            fxO2.YzpzzlMc = "电池消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610732", OD_SB_Date.MonthString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610735":
                                        {
                                            fxO2.YzpzzlDm = "BDA0610735";
                                            fxO2.YzpzzlMc = "涂料消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610735", OD_SB_Date.MonthString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    case "BDA0610109":
                                        {
                                            fxO2.YzpzzlDm = "BDA0610109";
                                            fxO2.YzpzzlMc = "其他应税消费品消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610109", OD_SB_Date.MonthString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                    default:
                                        {
                                            fxO2.YzpzzlDm = "BDA0610738";
                                            fxO2.YzpzzlMc = "成品油消费税纳税申报表";
                                            fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610738", OD_SB_Date.MonthString);
                                            pubFxSbqcxx2.Add(fxO2);
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region 消费税
                // Single-return path: one item whose form depends on the numeric XF_LB category
                // rather than on configured codes.
                FxSbqcxx fxS2 = new FxSbqcxx();
                fxS2.ZspmDm = "10102";  //消费税
                fxS2.ZspmMc = "消费税";  //消费税
                fxO2 = fxS2;
                if (PublicInfo.Sys_Comp.SFXFS == 1)
                {
                    if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.消费税循环) == "30")
                    {
                        fxO2.Skssqq = OD_SB_Date.SeasonStartString;
                        fxO2.Skssqz = OD_SB_Date.SeasonEndString;

                        if (PublicInfo.Sys_Comp.SFXFS == 1)
                        {
                            // XF_LB maps 1 to car, 2 to alcohol, 3 to tobacco, 5 to cigarette
                            // wholesale, 7 to battery, 8 to coatings and 4 to other goods. Any
                            // other value gives the refined-oil form BDA0610738.
                            switch (PublicInfo.Sys_Comp.XF_LB)
                            {
                                case 1: //用于小汽车
                                    {
                                        fxO2.YzpzzlDm = "BDA0610091";
                                        fxO2.YzpzzlMc = "小汽车消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610091", OD_SB_Date.SeasonString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 2://用于酒精
                                    {
                                        fxO2.YzpzzlDm = "BDA0610744";
                                        fxO2.YzpzzlMc = "酒精消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610744", OD_SB_Date.SeasonString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 3: //用于烟类
                                    {
                                        fxO2.YzpzzlDm = "BDA0610090";
                                        fxO2.YzpzzlMc = "烟类应税消费品消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610090", OD_SB_Date.SeasonString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 5:  //批发卷烟
                                    {
                                        fxO2.YzpzzlDm = "BDA0610017";
                                        fxO2.YzpzzlMc = "卷烟批发消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610017", OD_SB_Date.SeasonString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 7://电池
                                    {
                                        fxO2.YzpzzlDm = "BDA0610732";
                                        fxO2.YzpzzlMc = "电池消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610732", OD_SB_Date.SeasonString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 8://涂料
                                    {
                                        fxO2.YzpzzlDm = "BDA0610735";
                                        fxO2.YzpzzlMc = "涂料消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610735", OD_SB_Date.SeasonString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 4://其他应税消费品
                                    {
                                        fxO2.YzpzzlDm = "BDA0610109";
                                        fxO2.YzpzzlMc = "其他应税消费品消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610109", OD_SB_Date.SeasonString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                default:
                                    {
                                        fxO2.YzpzzlDm = "BDA0610738";
                                        fxO2.YzpzzlMc = "成品油消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610738", OD_SB_Date.SeasonString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                            }
                        }
                    }
                    else if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.消费税循环) == "20")
                    {

                        // Monthly version of the same XF_LB mapping; only the period range and
                        // period string differ.
                        fxO2.Skssqq = OD_SB_Date.MonthStartString;
                        fxO2.Skssqz = OD_SB_Date.MonthEndString;

                        if (PublicInfo.Sys_Comp.SFXFS == 1)
                        {
                            switch (PublicInfo.Sys_Comp.XF_LB)
                            {
                                case 1: //用于小汽车
                                    {
                                        fxO2.YzpzzlDm = "BDA0610091";
                                        fxO2.YzpzzlMc = "小汽车消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610091", OD_SB_Date.MonthString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 2://用于酒精
                                    {
                                        fxO2.YzpzzlDm = "BDA0610744";
                                        fxO2.YzpzzlMc = "酒精消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610744", OD_SB_Date.MonthString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 3: //用于烟类
                                    {
                                        fxO2.YzpzzlDm = "BDA0610090";
                                        fxO2.YzpzzlMc = "烟类应税消费品消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610090", OD_SB_Date.MonthString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 5:  //批发卷烟
                                    {
                                        fxO2.YzpzzlDm = "BDA0610017";
                                        fxO2.YzpzzlMc = "卷烟批发消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610017", OD_SB_Date.MonthString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 7://电池
                                    {
                                        fxO2.YzpzzlDm = "BDA0610732";
                                        fxO2.YzpzzlMc = "电池消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610732", OD_SB_Date.MonthString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 8://涂料
                                    {
                                        fxO2.YzpzzlDm = "BDA0610735";
                                        fxO2.YzpzzlMc = "涂料消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610735", OD_SB_Date.MonthString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                case 4://其他应税消费品
                                    {
                                        fxO2.YzpzzlDm = "BDA0610109";
                                        fxO2.YzpzzlMc = "其他应税消费品消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610109", OD_SB_Date.MonthString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                                default:
                                    {
                                        fxO2.YzpzzlDm = "BDA0610738";
                                        fxO2.YzpzzlMc = "成品油消费税纳税申报表";
                                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610738", OD_SB_Date.MonthString);
                                        pubFxSbqcxx2.Add(fxO2);
                                        break;
                                    }
                            }
                        }
                    }
                }

                #endregion
            }

            #region 企业所得税
            // The monthly or quarterly income-tax prepayment return is listed only when SFSDS is
            // 1.
            FxSbqcxx fxO3 = new FxSbqcxx();
            fxO3.ZspmDm = "10104";  //企业所得税
            fxO3.ZspmMc = "企业所得税";
            fxO2 = fxO3;


            if (PublicInfo.Sys_Comp.SFSDS == 1)
            {
                // QYSDSYJLB "A" selects the audit-collection form BDA0611033. Any other value,
                // null included, selects the assessed B-class form BDA0611038.
                switch (PublicInfo.Sys_Comp.QYSDSYJLB)
                {
                    case "A":
                        fxO2.YzpzzlDm = "BDA0611033";
                        fxO2.YzpzzlMc = "企业所得税（查账征收）月季度预缴纳税申报表（A类）";

                        // QYSDSYJBZ 2 lists the season range. Every other value lists the month
                        // range.
                        switch (PublicInfo.Sys_Comp.QYSDSYJBZ)
                        {
                            case 2:
                                fxO2.Skssqq = OD_SB_Date.SeasonStartString;
                                fxO2.Skssqz = OD_SB_Date.SeasonEndString;
                                fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0611033", OD_SB_Date.SeasonString);
                                pubFxSbqcxx2.Add(fxO2);
                                break;
                            default:
                                fxO2.Skssqq = OD_SB_Date.MonthStartString;
                                fxO2.Skssqz = OD_SB_Date.MonthEndString;
                                fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0611033", OD_SB_Date.MonthString);
                                pubFxSbqcxx2.Add(fxO2);
                                break;
                        }
                        break;
                    default:
                        fxO2.YzpzzlDm = "BDA0611038";
                        fxO2.YzpzzlMc = "企业所得税（核定征收）月季度预缴纳税申报表（B类）";
                        switch (PublicInfo.Sys_Comp.QYSDSYJBZ)
                        {
                            case 2:
                                fxO2.Skssqq = OD_SB_Date.SeasonStartString;
                                fxO2.Skssqz = OD_SB_Date.SeasonEndString;
                                fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0611038", OD_SB_Date.SeasonString);
                                pubFxSbqcxx2.Add(fxO2);
                                break;
                            default:
                                fxO2.Skssqq = OD_SB_Date.MonthStartString;
                                fxO2.Skssqz = OD_SB_Date.MonthEndString;
                                fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0611038", OD_SB_Date.MonthString);
                                pubFxSbqcxx2.Add(fxO2);
                                break;
                        }
                        break;
                }
            }

            // The annual return depends on SFSDSNB alone, not on the prepayment flag, so a company
            // can list the prepayment return, the annual one, both or neither.
            if (PublicInfo.Sys_Comp.SFSDSNB == 1)
            {
                // QYSDSNLB "B" picks the B-class annual form, and anything else picks the 2018
                // A-class form. In these items ZspmDm holds the form code itself rather than a tax
                // item code.
                switch (PublicInfo.Sys_Comp.QYSDSNLB)
                {
                    case "B":
                        FxSbqcxx fxO4B = new FxSbqcxx();
                        fxO4B.ZspmDm = "BDA0610779";
                        fxO4B.ZspmMc = "中华人民共和国企业所得税年度纳税申报表（B类）";
                        fxO2 = fxO4B;

                        fxO2.YzpzzlDm = "BDA0610779";
                        fxO2.YzpzzlMc = "中华人民共和国企业所得税年度纳税申报表（B类）";
                        // The period starts at YearString, not at YearStartString as the
                        // branch-office item below does. The status lookup also takes YearString.
                        fxO2.Skssqq = OD_SB_Date.YearString;
                        fxO2.Skssqz = OD_SB_Date.YearEndString;
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610779", OD_SB_Date.YearString);
                        pubFxSbqcxx2.Add(fxO2);
                        break;
                    default:
                        FxSbqcxx fxO4A = new FxSbqcxx();
                        fxO4A.ZspmDm = "BDA0610994";
                        fxO4A.ZspmMc = "企业所得税年度纳税申报表（A类，2018版）";
                        fxO2 = fxO4A;

                        fxO2.YzpzzlDm = "BDA0610994";
                        fxO2.YzpzzlMc = "企业所得税年度纳税申报表（A类，2018版）";
                        fxO2.Skssqq = OD_SB_Date.YearString;
                        fxO2.Skssqz = OD_SB_Date.YearEndString;
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610994", OD_SB_Date.YearString);
                        pubFxSbqcxx2.Add(fxO2);
                        break;
                }
            }
            #endregion


            //分支机构年度申报
            if(new OD_SB_Config().GetValue(EnumOD_SB_Config.FZJGNB_SQBZ)=="Y")
            {
                // Listed only when the FZJGNB_SQBZ setting is "Y". It covers the full year from
                // YearStartString to YearEndString.
                FxSbqcxx fxO15 = new FxSbqcxx();  
                fxO15.ZspmDm = "BDA0611039";  
                fxO15.ZspmMc = "企业所得税(分支机构年度)";  
 
                fxO2 = fxO15;
                fxO2.YzpzzlDm = "BDA0611039";
                fxO2.YzpzzlMc = "企业所得税(分支机构年度)";
                fxO2.Skssqq = OD_SB_Date.YearStartString;
                fxO2.Skssqz = OD_SB_Date.YearEndString;
                fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0611039", OD_SB_Date.YearString);
                pubFxSbqcxx2.Add(fxO2);

            }
            // The general return is listed whenever the 通用附加表名 setting is anything but "Y", so an
            // unset value also lists it.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.通用附加表名) != "Y")
            {
                FxSbqcxx fxO16 = new FxSbqcxx();
                fxO16.ZspmDm = "99999";
                fxO16.ZspmMc = "通用申报表（税及附征税费）";

                // CW_YJNBZ picks the period: 1 month, 2 season, 3 year. Any other value lists no
                // general return. Each case adds fxO16 once, so at most one general return
                // appears.
                int nBbyr = 1;
                if (PublicInfo.Sys_Comp != null) { nBbyr = PublicInfo.Sys_Comp.CW_YJNBZ; }
                switch (nBbyr)
                {
                    case 1:
                        fxO2 = fxO16;
                        fxO2.YzpzzlDm = "BDA0610100";
                        fxO2.YzpzzlMc = "《通用申报表（税及附征税费）》";
                        fxO2.Skssqq = OD_SB_Date.MonthStartString;
                        fxO2.Skssqz = OD_SB_Date.MonthEndString;
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610100", OD_SB_Date.MonthString);
                        pubFxSbqcxx2.Add(fxO2);
                        break;
                    case 2:
                        fxO2 = fxO16;
                        fxO2.YzpzzlDm = "BDA0610100";
                        fxO2.YzpzzlMc = "《通用申报表（税及附征税费）》";
                        fxO2.Skssqq = OD_SB_Date.SeasonStartString;
                        fxO2.Skssqz = OD_SB_Date.SeasonEndString;
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610100", OD_SB_Date.SeasonString);
                        pubFxSbqcxx2.Add(fxO2);
                        break;
                    case 3:
                        fxO2 = fxO16;
                        fxO2.YzpzzlDm = "BDA0610100";
                        fxO2.YzpzzlMc = "《通用申报表（税及附征税费）》";
                        fxO2.Skssqq = OD_SB_Date.YearStartString;
                        fxO2.Skssqz = OD_SB_Date.YearEndString;
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610100", OD_SB_Date.YearString);
                        pubFxSbqcxx2.Add(fxO2);
                        break;
                }
            }
            // The cultural construction fee follows the company's VAT cycle, worked out again from
            // the same settings the VAT item uses.
            if (PublicInfo.Sys_Comp.SFWHQY == 1)
            {
                // General taxpayers take the cycle from 增值税循环: "30" gives the season and "20" the
                // month. Unlike the VAT item, any other value adds no fee item, and the two
                // separate tests can add at most one.
                if (PublicInfo.Sys_Comp.NSRLB == 1)
                {
                    if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.增值税循环) == "30")
                    {
                        FxSbqcxx fxO7 = new FxSbqcxx();
                        fxO7.ZspmDm = "30217";
                        fxO7.ZspmMc = "文化事业";
                       
                        fxO2 = fxO7;


                        fxO2.Skssqq = OD_SB_Date.SeasonStartString;
                        fxO2.Skssqz = OD_SB_Date.SeasonEndString;
                        fxO2.YzpzzlDm = "BDA0610334";
                        fxO2.YzpzzlMc = "文化事业建设费申报表";
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610334", OD_SB_Date.SeasonString);
                        pubFxSbqcxx2.Add(fxO2);

                    }
                    
                    if ((new OD_SB_Config()).GetValue(EnumOD_SB_Config.增值税循环) == "20")
                    {
                        FxSbqcxx fxO8 = new FxSbqcxx();
                        fxO8.ZspmDm = "30217";
                        fxO8.ZspmMc = "文化事业";
                        
                        fxO2 = fxO8;

                        fxO2.Skssqq = OD_SB_Date.MonthStartString;
                        fxO2.Skssqz = OD_SB_Date.MonthEndString;
                        fxO2.YzpzzlDm = "BDA0610334";
                        fxO2.YzpzzlMc = "文化事业建设费申报表";
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610334", OD_SB_Date.MonthString);
                        pubFxSbqcxx2.Add(fxO2);
                      

                    }
                }
                // Small-scale taxpayers use ZZ_XGMLX: 30 gives the season, 20 the month, and any
                // other value nothing. Example: ZZ_XGMLX 10 lists the VAT return by season but
                // adds no fee item.
                if (PublicInfo.Sys_Comp.NSRLB == 2)
                {
                    
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                    {
                        FxSbqcxx fxO9 = new FxSbqcxx();
                        fxO9.ZspmDm = "30217";
                        fxO9.ZspmMc = "文化事业";
                        
                        fxO2 = fxO9;
                        fxO2.Skssqq = OD_SB_Date.SeasonStartString;
                        fxO2.Skssqz = OD_SB_Date.SeasonEndString;
                        fxO2.YzpzzlDm = "BDA0610334";
                        fxO2.YzpzzlMc = "文化事业建设费申报表";
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610334", OD_SB_Date.SeasonString);
                        pubFxSbqcxx2.Add(fxO2);

                    }
                    
                    if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                    {
                        FxSbqcxx fxO10 = new FxSbqcxx();
                        fxO10.ZspmDm = "30217";
                        fxO10.ZspmMc = "文化事业";
                        
                        fxO2 = fxO10;

                        fxO2.Skssqq = OD_SB_Date.MonthStartString;
                        fxO2.Skssqz = OD_SB_Date.MonthEndString;
                        fxO2.YzpzzlDm = "BDA0610334";
                        fxO2.YzpzzlMc = "文化事业建设费申报表";
                        fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610334", OD_SB_Date.MonthString);
                        pubFxSbqcxx2.Add(fxO2);


                    }

                }
            }
            // Any non-zero SFGLYWWLB, negative values included, lists the annual related-party
            // form for YearString to YearEndString.
            if (PublicInfo.Sys_Comp.SFGLYWWLB != 0)
            {
                #region 关联表
                FxSbqcxx fxO4 = new FxSbqcxx();
                fxO4.ZspmDm = "BDA0610922";
                fxO4.ZspmMc = "中华人民共和国企业所得税年度关联表";
                
                fxO2 = fxO4;

                fxO2.YzpzzlDm = "BDA0610922";
                fxO2.YzpzzlMc = "中华人民共和国企业所得税年度关联表";
                fxO2.Skssqq = OD_SB_Date.YearString;
                fxO2.Skssqz = OD_SB_Date.YearEndString;
                fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610922", OD_SB_Date.YearString);
                pubFxSbqcxx2.Add(fxO2);
                #endregion
            }
            // CreateBtnEx is called on every run, before and regardless of the withholding setting
            // checked next.
            ButtonEx tmpButtonExSSKJ = CreateBtnEx("扣缴企业所得税", "OD_SD_SSKJ");
            // The withholding report is listed only when the 非正常保存异动数 setting is "Y". Its period
            // is a single day, with DayString at both ends.
            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.非正常保存异动数) == "Y")
            {
                FxSbqcxx fxO5 = new FxSbqcxx();
                fxO5.ZspmDm = "30217";
                fxO5.ZspmMc = "扣缴企业所得税";
                
                fxO2 = fxO5;

                fxO2.Skssqq = OD_SB_Date.DayString;
                fxO2.Skssqz = OD_SB_Date.DayString;
                fxO2.YzpzzlDm = "BDA0610780";
                fxO2.YzpzzlMc = "中华人民共和国扣缴企业所得税报告表";
                fxO2.SbResult = FxOdConvert.GetSbzbByYzpmdmSQText("BDA0610780", OD_SB_Date.DayString);
                pubFxSbqcxx2.Add(fxO2);

            }


            // PwdRem.xml beside the executable holds the G3DSFJSFBZ marker. If the file is
            // missing, the document stays empty, SelectSingleNode returns null and nothing is
            // written.
            string fileFullNameT = Path.Combine(Application.StartupPath, "PwdRem.xml");
            XmlDocument xmlDocT = new XmlDocument();
            if (File.Exists(fileFullNameT))
            {
                // Loading the existing file first means the later Save rewrites it with only the
                // marker text changed.
                xmlDocT.Load(fileFullNameT);
            }
            XmlNode nodeT = xmlDocT.SelectSingleNode("PwdRem/G3DSFJSFBZ");

            FxResult rs = new FxResult { Flag = false, Value = string.Empty };
            // QueryTaxpayerDeclarations runs whether or not the marker node exists. The default
            // FxResult built above is replaced by its return value.
            rs = QueryTaxpayerDeclarations();
            // The marker is set on every call: "Y" when the query reports success and "N"
            // otherwise, and the whole file is saved each time.
            if (nodeT != null)
            {
                if (rs.Flag)
                {
                    nodeT.InnerText = "Y";
                    xmlDocT.Save(fileFullNameT);
                }
                else
                {
                    nodeT.InnerText = "N";
                    xmlDocT.Save(fileFullNameT);
                }
            }

            // The local returns of the filing list 提取 saved for this month that UpdateStategd opens (LocalQcYzpzzlDm) have
            // their buttons too, not only once declared. The file is FxXmlFileName.Sbqc of the current company. A return of the list that is declared already (same
            // form code and period) is listed once, as the local declarations give it.
            List<FxSbqcxx> declared = new dishuiQC().ZHCS_LoadQC_DS(OD_SB_Date.MonthStartString, OD_SB_Date.MonthEndString);
            // The saved list file is kept per taxpayer number and month under FxTmp, named from
            // NSRSBH and MonthString. When it is absent, only the local declarations loaded above
            // are appended.
            string sbqcFile = Path.Combine(Application.StartupPath, "FxTmp", string.Format("Sbqc-{0}-{1}.xml", PublicInfo.Sys_Comp.NSRSBH, OD_SB_Date.MonthString));
            if (File.Exists(sbqcFile))
            {
                XmlDocument sbqc = new XmlDocument();
                // With XmlResolver set to null, XmlDocument does not fetch external DTDs or
                // entities the file refers to while loading.
                sbqc.XmlResolver = null;
                sbqc.Load(sbqcFile);
                // Each sbqcGridlb element is one saved row, and its child elements carry the
                // fields by name.
                foreach (XmlNode row in sbqc.GetElementsByTagName("sbqcGridlb"))
                {
                    // f returns the trimmed text of the named child element, or null when the row
                    // lacks it. A row without yzpzzlDm therefore never matches the code list.
                    Func<string, string> f = n => row[n] == null ? null : row[n].InnerText.Trim();
                    // same matches on the form code plus both period ends, so the same form for
                    // another period still counts as a separate return.
                    Predicate<FxSbqcxx> same = q => q.YzpzzlDm == f("yzpzzlDm") && q.Skssqq == f("skssqq") && q.Skssqz == f("skssqz");
                    // A row is taken only if its code is in LocalQcYzpzzlDm and no item with the
                    // same code and period is already in the list or among the declared local
                    // items. Rows added here join pubFxSbqcxx2, so a second identical row in the
                    // file is skipped.
                    if (Array.IndexOf(LocalQcYzpzzlDm, f("yzpzzlDm")) >= 0 && !pubFxSbqcxx2.Exists(same) && !declared.Exists(same))
                    {
                        // The status comes straight from the row's sbztMc, not from
                        // GetSbzbByYzpmdmSQText. Fields missing from the row stay null.
                        pubFxSbqcxx2.Add(new FxSbqcxx { Djxh = f("djxh"), Nsrsbh = f("nsrsbh"), ZsxmDm = f("zsxmDm"), ZspmDm = f("zspmDm"), YzpzzlDm = f("yzpzzlDm"),
                            YzpzzlMc = f("yzpzzlMc"), Skssqq = f("skssqq"), Skssqz = f("skssqz"), NsqxDm = f("nsqxDm"), SbResult = f("sbztMc") });
                    }
                }
            }

            // Local-tax items are appended last, after every item above, and always use the month
            // range whatever cycle the other items use.
            FxObjTemp.pubFxSbqcxx.AddRange(declared);
        }
        #endregion
    }
}
