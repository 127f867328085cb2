/*
 * Builds the list of declaration items for a period. ZHCS_LoadQC_DS takes each record from
 * AnanlysisQC_DS, copies its identifiers and converted period, asks FxSoap for its filing status,
 * copies its deduction fields and picks a display name from PZZL_DM or ZSXM_DM. It keeps a record
 * only when it ends up with both a name and a YzpzzlDm. ConvertDate supplies the yyyy-MM-dd dates,
 * and the static Sys_Comp_S is shared by all instances and replaced by the two-argument
 * constructor.
 */
using System;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.TaxService.BLLFactory;
using TS_SB_SBXX = Pelbevio.eTax.TaxService.Model.DeclarationInfo;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class dishuiQC
    {       
       /// <summary>
       /// Ignores both arguments and replaces the static Sys_Comp_S with a new instance. Every
       /// dishuiQC and any other reader of that field then shares that instance; the parameterless
       /// constructor leaves the field as it is.
       /// </summary>
       public dishuiQC(string DJXH, int G3_gdslxDm)
        {
            Sys_Comp_S = new Sys_Comp_S();
        }

       public dishuiQC()
       { }
        /// <summary>
        /// 67法适用
        /// </summary>
        public List<FxSbqcxx> ZHCS_LoadQC_DS(string MonthStartString, string MonthEndString)
        {
            List<FxSbqcxx> listFxSb = new List<FxSbqcxx>();
            // Each returned record yields at most one item, and records hit by the continue
            // statements below add nothing.
            List<TS_SB_SBXX> listSbmx = new AnanlysisQC_DS().ZHCS_LoadQC(MonthStartString, MonthEndString);
            foreach (TS_SB_SBXX item in listSbmx)
            {
                FxSbqcxx fsq = new FxSbqcxx();
                fsq.Djxh = item.DJXH;
                fsq.Nsrsbh = item.NSRSBH;
                fsq.ZsxmDm = item.ZSXM_DM;
                fsq.YzpzzlDm = item.PZZL_DM;
                fsq.Skssqq = ConvertDate(item.QSSQ.ToString());
                fsq.Skssqz = ConvertDate(item.ZZSQ.ToString());


                // Makes one remote status query per record, using the same converted dates as
                // Skssqq and Skssqz. When Flag is false, SbResult is left unset.
                FxResult hitRe = new FxSoap().GetSbqkSingleNewTS(ConvertDate(item.QSSQ.ToString()), ConvertDate(item.ZZSQ.ToString()), item.ZSXM_DM, item.DJXH, item.PZZL_DM);
                if (hitRe.Flag)
                {
                    System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                    xd.InnerXml = hitRe.Value;
                    System.Xml.XmlNode node = XmlOpr.GetNodeByPath(xd, "taxML/SBSzpmsbztsbqxReturnVO/nsrsbztDm");
                    // Only N and Y are mapped; any other status text leaves SbResult unset.
                    if (node.InnerText.Trim() == "N")
                    {
                        fsq.SbResult = "未申报";
                    }
                    else if (node.InnerText.Trim() == "Y")
                    {
                        fsq.SbResult = "申报成功";
                    }
                }

                // For ZSXM_DM 10111, the deduction fields are copied only when YHSYSBXX, called
                // again for each such record, returns exactly one code among 06, 08 and 10. For
                // example, the list [08] copies them, but [08, 10] does not.
                if (item.ZSXM_DM == "10111")
                {
                    List<string> listDm = AnanlysisQC_DS.YHSYSBXX();
                    if (listDm.Count == 1 && (listDm[0] == "06" || listDm[0] == "08" || listDm[0] == "10"))
                    {
                        fsq.KKBZ = item.KKBZ;
                        fsq.KKJE = item.KKJE;
                    }

                }
                else
                {
                    fsq.KKBZ = item.KKBZ;
                    fsq.KKJE = item.KKJE;
                }


                // These two PZZL_DM values are checked before both ZSXM_DM switches. They
                // therefore get their name whatever their ZSXM_DM and never reach the skips under
                // 10104.
                if (item.PZZL_DM == "BDA0610130")
                {
                    fsq.YzpzzlMc = "委托代征";
                }
                else if (item.PZZL_DM == "BDA0610136")
                {
                    fsq.YzpzzlMc = "代收(代扣)代缴";
                }

                else
                {
                    // ZSXM_DM values without a case here set no name, and 10104 sets none in this
                    // switch, so the name check below decides whether such records stay.
                    switch (item.ZSXM_DM)
                    {
                        case "10104":
                            // Under 10104, PZZL_DM BDA0610994 is dropped here, before anything
                            // else is set.
                            if (item.PZZL_DM == "BDA0610994")
                            {
                                continue;
                            }
                            break;
                        case "10107"://资源税
                            fsq.YzpzzlMc = "资源税";
                            break;
                        case "10109"://城建税
                            fsq.YzpzzlMc = "附加税费";
                            break;
                        case "30203":
                            fsq.YzpzzlMc = "附加税费";
                            break;
                        case "30216":
                            fsq.YzpzzlMc = "附加税费";
                            break;
                        case "10110"://房产税
                            fsq.YzpzzlMc = "房产税";
                            break;
                        case "10111"://印花税
                            fsq.YzpzzlMc = "印花税";
                            break;
                        case "10112"://土地使用税
                            fsq.YzpzzlMc = "土地使用税";
                            break;
                        case "10113"://土地增值税
                            fsq.YzpzzlMc = "土地增值税";
                            break;
                        case "10114"://车船税
                            // Only two PZZL_DM values are named for 10114; any other leaves the
                            // name unset, as 10121 below also does for values other than its two.
                            if (item.PZZL_DM == "BDA0610133")
                            {
                                fsq.YzpzzlMc = "车船税代收(代扣)代缴";
                            }
                            else if (item.PZZL_DM == "BDA0610750")
                            {
                                fsq.YzpzzlMc = "车船税";
                            }
                            break;
                        case "10118"://耕地占用税
                            fsq.YzpzzlMc = "耕地占用税";
                            break;
                        case "10119"://契税
                            fsq.YzpzzlMc = "契税";
                            break;
                        case "10120"://烟叶税
                            fsq.YzpzzlMc = "烟叶税";
                            break;
                        case "30218":
                            fsq.YzpzzlMc = "政府基金-残保金"; break;//残保金
                        case "30299"://其他政府基金
                            fsq.YzpzzlMc = "政府基金-其他"; break;
                        case "39900"://其他政府基金
                            fsq.YzpzzlMc = "政府基金-其他"; break;
                        case "50100"://财务报表
                            fsq.YzpzzlMc = "财务报表"; break;
                        case "10121":
                            if (item.PZZL_DM == "BDA0610980")
                            {
                                fsq.YzpzzlMc = "环保税纳税申报表（A类）";               
                            }
                            else if (item.PZZL_DM == "BDA0610986")
                            {
                                fsq.YzpzzlMc = "环保税纳税申报表（B类）";                
                            }
                            break;
                        case "30149"://非税收入通用申报
                            fsq.YzpzzlMc = "非税收入通用申报"; break;
                        case "30150":
                            fsq.YzpzzlMc = "非税收入通用申报"; break;
                        case "30168":
                            fsq.YzpzzlMc = "非税收入通用申报"; break;
                        case "39907"://非税收入通用申报（文化事业建设费）
                            fsq.YzpzzlMc = "非税收入通用申报"; break;
                        case "30710"://石油特别收益金
                            fsq.YzpzzlMc = "石油特别收益金申报表"; break;
                        default:
                            break;
                    }
                    // Names 10104 records from the SSSQ string. For example, BDA0611033 with SSSQ
                    // equal to OD_SB_Date.SeasonString gets the quarterly A name with NsqxDm 08. A
                    // BDA0611033 record matching neither month nor season gets no name, while a
                    // BDA0611038 record with YearString is dropped outright.
                    switch (item.ZSXM_DM)
                    {
                        case "10104":
                            if (item.PZZL_DM == "BDA0611033")//企业所得税A类
                            {
                                if (item.SSSQ == OD_SB_Date.MonthString)
                                {
                                    fsq.YzpzzlMc = "企业所得税月度(A类)";
                                    fsq.NsqxDm = "06";
                                }
                                else if (item.SSSQ == OD_SB_Date.SeasonString)
                                {
                                    fsq.YzpzzlMc = "企业所得税季度(A类)";
                                    fsq.NsqxDm = "08";
                                }
                            }
                            else if (item.PZZL_DM == "BDA0611038")//企业所得税B类
                            {
                                if (item.SSSQ == OD_SB_Date.MonthString)
                                {
                                    fsq.YzpzzlMc = "企业所得税月度(B类)";
                                    fsq.NsqxDm = "06";
                                }
                                else if (item.SSSQ == OD_SB_Date.SeasonString)
                                {
                                    fsq.YzpzzlMc = "企业所得税季度(B类)";
                                    fsq.NsqxDm = "08";
                                }
                                else if (item.SSSQ == OD_SB_Date.YearString)
                                {
                                    continue;
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
                // like the annual returns above, a record this list names no return for (a national declaration the
                // feedback wrote back, a prepayment of neither this month nor this quarter) is no return of the list
                if (fsq.YzpzzlMc == null || fsq.YzpzzlDm == null)
                {
                    continue;
                }

                string appdateTs = System.DateTime.Now.ToString("yyyy-MM-dd");
                // Runs for every kept record, comparing today's date as yyyy-MM-dd against rdyxqq
                // and rdyxqz as strings. G3_djxh + "" turns null into an empty string, and each
                // single quote in it is doubled so it stays inside the SQL literal.
                IList<TS_SFZRDXXB> listTsdjJw = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_SFZRDXXB().GetModelList("djxh='" + (PublicInfo.Sys_Comp.G3_djxh + "").Replace("'", "''") + "' and zsxm_dm = '10111' and nsqx_dm = '11' and zsdlfs_dm = '0' and yxbz = 'Y' and rdyxqq <= '" + appdateTs + "' and rdyxqz >= '" + appdateTs + "'");

                listFxSb.Add(fsq);
            }
            return listFxSb;
        }

        /// <summary>
        /// Parses with DateTime.Parse under the current culture and formats as yyyy-MM-dd, so any
        /// time of day is dropped and month and day are zero-padded. Any text that fails to parse
        /// yields an empty string rather than an exception.
        /// </summary>
        public string ConvertDate(string date)
        {
            try
            {
                DateTime datetime = DateTime.Parse(date);
                return datetime.ToString("yyyy-MM-dd");
            }
            catch (Exception e)
            {
                return string.Empty;
            }

        }
        /// <summary>
        /// Static, so one instance is shared by the whole process. It stays null until the
        /// two-argument constructor runs, and each later run replaces it.
        /// </summary>
        public static Sys_Comp_S Sys_Comp_S = null;//企业信息
    }
}
