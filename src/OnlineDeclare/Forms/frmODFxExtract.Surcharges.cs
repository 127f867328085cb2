/*
 * Fetches surcharge identification data and fixed-quota prior-period records for the extraction
 * form from a remote service. Each extraction method loads an XML request template from the SBMBG3
 * folder, fills in placeholders and calls FxSoap. It then parses the reply with
 * GetElementsByTagName and positional child indexes. Results are written through OD_SB_Config and,
 * for prior-period records, through the BLL layer. Every outcome sets progressBar1 and adds a
 * green or red row via AddDGVRow, and exceptions are logged and turned into a red row instead of
 * propagating. The filing-period helpers choose Month or Season from company settings and config
 * values, and that choice drives the request period.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using SB_CompressStr = Pelbevio.eTax.Dalneren.ClassLib.SB_CompressStr;


namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        #region  非税2.0-附加税

        /// <summary>
        /// 未申报附加税费
        /// </summary>
        private void ExtractConsumptionTaxSurcharges()
        {
            // These three start at "0.00", so when no matching surcharge row is found, "0.00" is
            // what gets stored for FTSR, FTZJ and FTXF.
            string otherresult = "";
            string ftsr = "0.00";
            string ftzj = "0.00";
            string ftxf = "0.00";
            try
            {
                string djxh = "";
                OD_SB_Config config = new OD_SB_Config();
                // Clears SBJGJSQDJXH before the lookup, so a failed lookup leaves it empty rather
                // than holding a value from an earlier run.
                config.SetValue(EnumOD_SB_Config.SBJGJSQDJXH, djxh);

                #region 先取登记序号
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\fjsf.xml"));
                string msgxml = doc.InnerXml.ToString();
                // The shared fjsf.xml template takes a code in its ---zzxm--- placeholder; this
                // method sends 10102, while ImportPriorPeriodRecords sends 10101 with the same
                // template.
                msgxml = msgxml.Replace("---zzxm---", "10102");
                FxResult fxresult = new FxSoap().RunSbNew("C00.TY.SFYZ.djxhythdjxxcx", msgxml, GetConsumptionTaxFilingPeriod());
                if (fxresult.Flag)
                {
                    XmlDocument docjg = new XmlDocument();
                    docjg.InnerXml = fxresult.Value;
                    XmlNodeList djxhjg = docjg.GetElementsByTagName("djxh");
                    // Item(0) returns null when the reply has no djxh element, so InnerXml throws;
                    // the catch block then logs it and records the failure. The same applies to
                    // sfsbbz and zgswjDm below.
                    djxh = djxhjg.Item(0).InnerXml;
                    //是否实行一体化标识
                    XmlNodeList sfsbbzjg = docjg.GetElementsByTagName("sfsbbz");
                    string sfsbbz = sfsbbzjg.Item(0).InnerXml;
                    //总局主管税务机关代码
                    XmlNodeList zgswjjg = docjg.GetElementsByTagName("zgswjDm");
                    string zgswj_Dm = zgswjjg.Item(0).InnerXml;
                    if (djxh != "")
                    {
                        config.SetValue(EnumOD_SB_Config.SBJGJSQDJXH, djxh);
                        #region 附加税费认定信息表
                        // The first fjsfrdxx element holds one child per identification row; a
                        // reply without that element throws here and ends in the catch block.
                        XmlNodeList retjg = docjg.GetElementsByTagName("fjsfrdxx");
                        int icount = retjg.Item(0).ChildNodes.Count;
                        if(icount != 0)
                        {
                        // Each row is read by position: child 3 is the code that is compared
                        // below, and child 9 is the value kept. When several rows carry a matching
                        // code, the last one overwrites the earlier ones.
                        for (int i = 0; i < icount; i++)
                        {
                            string zsxmdm = retjg.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                            if (zsxmdm == "101090101" || zsxmdm == "101090201" || zsxmdm == "101090301")//增值税
                            { }
                            if (zsxmdm == "101090103" || zsxmdm == "101090203" || zsxmdm == "101090303")//消费税
                            {
                                // Stores the matched code itself, so FJSFSBFS ends up holding
                                // whichever of the three codes appeared last.
                                config.SetValue(EnumOD_SB_Config.FJSFSBFS, zsxmdm);
                                ftxf = retjg.Item(0).ChildNodes.Item(i).ChildNodes.Item(9).InnerText;
                            }
                            if (zsxmdm == "302030100")//营业税
                            {
                            }
                            if (zsxmdm == "302030300")//城市维护建设税
                            {
                                ftzj = retjg.Item(0).ChildNodes.Item(i).ChildNodes.Item(9).InnerText;
                            }
                            if (zsxmdm == "302160100")//教育费附加
                            {
                            }
                            if (zsxmdm == "302160300")//地方教育费附加
                            {
                                ftsr = retjg.Item(0).ChildNodes.Item(i).ChildNodes.Item(9).InnerText;
                            }
                        }
                        progressBar1.Value = 80;
                        // string.Format runs with an empty argument array, so the message is used
                        // as a format string; text without braces passes through unchanged.
                        AddDGVRow(string.Format("√提取消费税附加税费信息成功", new object[0]), Color.Green);
                    }
                    else
                    {
                        progressBar1.Value = 80;
                        // An empty fjsfrdxx element reports a red row that names the djxh value
                        // used, and the three amounts stay at "0.00".
                        AddDGVRow(string.Format("× 未获取到消费税的附加税费认定，请确定登记序号为" + djxh + "的认定信息是否正确或是主附税标志设置是否正确！", new object[0]), Color.Red);
                    }
                        #endregion
                }
                    else
                    {
                        progressBar1.Value = 80;
                        AddDGVRow(string.Format("×登记序号获取失败！", new object[0]), Color.Red);
                    }
                    // Runs whether djxh was empty or not, so the authority code and the sfsbbz
                    // flag are saved in both of those cases.
                    config.SetValue(EnumOD_SB_Config.JBSQRQZGSWJDM, zgswj_Dm);
                    config.SetValue(EnumOD_SB_Config.SFSZYTHSBBZ, sfsbbz);
                }
                else
                {
                    progressBar1.Value = 80;
                    // The service text is appended to a format string, so its braces are doubled;
                    // a raw "{" or "}" would make string.Format throw FormatException.
                    AddDGVRow(string.Format("×登记序号获取失败！\r\n" + fxresult.Value.Replace("{", "{{").Replace("}", "}}"), new object[0]), Color.Red);
                    string resut = fxresult.Value;
                    string str1 = "不能使用一体化申报";
                    // When the call fails, the flag is still set from the error text: "N" when it
                    // contains this phrase, and "Y" for any other failure text.
                    if (resut.Contains(str1))
                    {
                        string sfsbbz = "N";
                         config.SetValue(EnumOD_SB_Config.SFSZYTHSBBZ, sfsbbz);

                    }
                    else
                    { 
                        otherresult = fxresult.Value;
                        string sfsbbz = "Y";
                        config.SetValue(EnumOD_SB_Config.SFSZYTHSBBZ, sfsbbz);
                    }
                }

                // These run on both the success and failure paths of the service call, so the
                // three amounts are always written when no exception occurs.
                config.SetValue(EnumOD_SB_Config.FTSR, ftsr);
                config.SetValue(EnumOD_SB_Config.FTZJ, ftzj);
                config.SetValue(EnumOD_SB_Config.FTXF, ftxf);               
            }
            #endregion
            catch (Exception ex)
            {
                Log.Error(ex);
                progressBar1.Value = 80;
                AddDGVRow(string.Format("×提取消费税附加税费信息失败", new object[0]), Color.Red);
                // Writes whatever values the three amounts held when the exception was thrown.
                // These may be partly updated if the exception came partway through the loop.
                OD_SB_Config failConfig = new OD_SB_Config();
                failConfig.SetValue(EnumOD_SB_Config.FTSR, ftsr);
                failConfig.SetValue(EnumOD_SB_Config.FTZJ, ftzj);
                failConfig.SetValue(EnumOD_SB_Config.FTXF, ftxf);
            }
        }

        /// <summary>
        /// For NSRLB == 1 the config value ZZYNTZS decides ("30" gives Season, "20" gives Month);
        /// otherwise ZZ_XGMLX does, using the same 30/20 codes. Any other value falls through to
        /// Month, e.g. ZZ_XGMLX = 10 gives Month.
        /// </summary>
        private EnumMonthSeasonYear GetVatFilingPeriod()
        {
            #region 增值
            if (PublicInfo.Sys_Comp.NSRLB == 1)
            {
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZYNTZS) == "30")
                {
                    return EnumMonthSeasonYear.Season;
                }
                //如果税源配置界面中的选择的增值税是月申报
                else if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZYNTZS) == "20")
                {
                    return EnumMonthSeasonYear.Month;
                }
            }
            else
            {
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    return EnumMonthSeasonYear.Season;
                }
                //如果税源配置界面中的选择的增值税是月申报
                else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    return EnumMonthSeasonYear.Month;
                }
            }
            return EnumMonthSeasonYear.Month;
            #endregion
        }

        /// <summary>
        /// Season is returned only when SFXFS is 1 and XFSYSZY is "30". Every other combination
        /// returns Month, including SFXFS = 1 with XFSYSZY = "20".
        /// </summary>
        private EnumMonthSeasonYear GetConsumptionTaxFilingPeriod()
        {
            #region 消费税
            if (PublicInfo.Sys_Comp.SFXFS == 1)                     //消费税是否预缴  
            {                                                                                           
                if (new OD_SB_Config().GetValue(EnumOD_SB_Config.XFSYSZY) == "30")  //消费税预缴频率  
                {
                    return EnumMonthSeasonYear.Season;                              //预缴频率为季               
                }
                else if (new OD_SB_Config().GetValue(EnumOD_SB_Config.XFSYSZY) == "20")                  
                { 
                   return EnumMonthSeasonYear.Month;                                // 预缴频率为月
                }
            }
            return EnumMonthSeasonYear.Month;
            #endregion
        }

        /// <summary>
        /// 双定户上期应征信息
        /// </summary>
        private void ImportPriorPeriodRecords()
        {
            try
            {
                #region 先取登记序号
                XmlDocument doc = new XmlDocument();
                XmlNode item1 = null;
                XmlNode item3 = null;
                string skssqq = "";
                string skssqz = "";
                string djxh = "";
                doc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\fjsf.xml"));
                string msgxml = doc.InnerXml.ToString();              
                msgxml = msgxml.Replace("---zzxm---", "10101");             
                // The lookup period passed to RunSbNew comes from GetVatFilingPeriod, while
                // ExtractConsumptionTaxSurcharges uses GetConsumptionTaxFilingPeriod.
                FxResult fxresult = new FxSoap().RunSbNew("C00.TY.SFYZ.djxhythdjxxcx", msgxml, GetVatFilingPeriod());              
                #endregion
                if (fxresult.Flag)
                {
                    XmlDocument docjg = new XmlDocument();
                    docjg.InnerXml = fxresult.Value;

                    //登记序号
                    XmlNodeList djxhjg = docjg.GetElementsByTagName("djxh");
                    djxh = djxhjg.Item(0).InnerXml;
                    OD_SB_Config config = new OD_SB_Config();
                    // Saves the djxh value as soon as it is read, before the prior-period query,
                    // so it persists even if the later steps fail.
                    config.SetValue(EnumOD_SB_Config.SBJGJSQDJXH, djxh);

                    #region 加载本期应征
                    doc.Load(Path.Combine(Application.StartupPath, @"OnlineDeclare\SBMBG3\BSSB00200Request.xml"));
                    //报文
                    if (PublicInfo.Sys_Comp.NSRLB == 1)
                    {
                        if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZYNTZS) == "30")
                        {
                            skssqq = OD_SB_Date.SeasonStartString;
                            skssqz = OD_SB_Date.SeasonEndString;
                        }
                        //如果税源配置界面中的选择的增值税是月申报
                        else if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZYNTZS) == "20")
                        {
                            skssqq = OD_SB_Date.MonthStartString;
                            skssqz = OD_SB_Date.MonthEndString;
                        }
                    }
                    else
                    {
                        if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                        {
                            skssqq = OD_SB_Date.SeasonStartString;
                            skssqz = OD_SB_Date.SeasonEndString;
                        }
                        //如果税源配置界面中的选择的增值税是月申报
                        else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                        {
                            skssqq = OD_SB_Date.MonthStartString;
                            skssqz = OD_SB_Date.MonthEndString;
                        }
                    }

                    string strMsg = doc.InnerXml.ToString();
                    strMsg = strMsg.Replace("---djxh---", djxh);
                    strMsg = strMsg.Replace("---skssqq---", skssqq);
                    strMsg = strMsg.Replace("---skssqz---", skssqz);
                    strMsg = strMsg.Replace("---yzpzzlDm---", "BDA0610611"); ;
                    // Only the period end skssqz and djxh go into the query; a record is kept when
                    // its validity range covers that end date.
                    FxResult result = QueryPriorPeriodTaxRecords(skssqz, djxh);
                    if (result.Flag)
                    {
                        XmlDocument doc1 = new XmlDocument();
                        doc1.InnerXml = result.Value;
                        XmlNodeList detailnodes = doc1.GetElementsByTagName("jmbaGrid");
                        // Item(0) of jmbaGrid is the result grid, and each of its children is one
                        // record; a reply without jmbaGrid throws here.
                        int nodecount = detailnodes.Item(0).ChildNodes.Count;
                       //增值税分类注册类型代码
                      
                        string zzsfzlx = string.Empty;
                        // The same 30/20 choice selects the season or month string that is passed
                        // to GetBsy.
                        if (PublicInfo.Sys_Comp.NSRLB == 1)
                        {
                            if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZYNTZS) == "30")
                            {
                                zzsfzlx = OD_SB_Date.SeasonStringL;
                            }
                            //如果税源配置界面中的选择的增值税是月申报
                            else if (new OD_SB_Config().GetValue(EnumOD_SB_Config.ZZYNTZS) == "20")
                            {
                                zzsfzlx = OD_SB_Date.MonthStringL;
                            }
                        }
                        else
                        {
                            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                            {
                                zzsfzlx = OD_SB_Date.SeasonStringL;
                            }
                            //如果税源配置界面中的选择的增值税是月申报
                            else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                            {
                                zzsfzlx = OD_SB_Date.MonthStringL;
                            }
                        }

                        List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB> dqdezxsbblist = new List<Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB>();

                        // The BXH of this OD_BB_BSY is stamped on every row and is also the key
                        // handed to DeleteAddTran.
                        OD_BB_BSY bsy = GetBsy(zzsfzlx, 132);
                        item1 = SBBW_XmlOpr.GetNodeByPath(doc1, "jmbaGrid");
                        // The first pass creates one zeroed row per record, with LC numbered from
                        // 1. The second pass fills each row by index, so both loops must use the
                        // same nodecount.
                        for (int i=0 ;i < nodecount; i++)
                        {

                            Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB model = new Pelbevio.eTax.OnlineDeclare.Model.OD_ZZ_XGM_DQDEZXSBB();
                            model.BXH = bsy.BXH;
                            model.LC = i+1;
                            model.ZSXM = "";
                            model.ZSPM = "";
                            model.ZSZM = "";
                            model.YSX = 0;
                            model.JSYJ = 0;
                            model.SKSSQQ = null;
                            model.SKSSQZ = null;
                            model.HDJSYJ = 0;
                            model.SLZSL = 0;
                            model.BQYNSE = 0;
                            model.HDYNSE = 0;
                            model.JMXZ = "";
                            model.JMSE = 0;
                            model.BQYJSE = 0;
                            model.BQYBTSE = 0;
                            model.BY1 = "";
                            dqdezxsbblist.Add(model);                        
                            
                        }                         
                        item3 = SBBW_XmlOpr.GetNodeByPath(doc1, "jmbaGrid");
                        for (int i = 0; i < nodecount; i++)
                        {
                            // Eight fields are read by position, one for each of the eight columns
                            // selected in QueryPriorPeriodTaxRecords. A record with fewer children
                            // makes Item return null and throws.
                            string zsxmdm = item3.ChildNodes.Item(i).ChildNodes.Item(0).InnerText;
                            string zspmdm = item3.ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                            string sl = item3.ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                            string slzsl = item3.ChildNodes.Item(i).ChildNodes.Item(3).InnerText;
                            string hdynse = item3.ChildNodes.Item(i).ChildNodes.Item(4).InnerText;
                            string ynse = item3.ChildNodes.Item(i).ChildNodes.Item(5).InnerText;
                            string jsyj = item3.ChildNodes.Item(i).ChildNodes.Item(6).InnerText;
                            string by = item3.ChildNodes.Item(i).ChildNodes.Item(7).InnerText;

                            dqdezxsbblist[i].ZSXM = zsxmdm;
                            dqdezxsbblist[i].ZSPM = zspmdm;
                            // Numeric text goes through change first, so "null" becomes "0.00" and
                            // ".5" becomes "0.5" before decimal conversion.
                            dqdezxsbblist[i].YSX = OD_DataConvert.GetDecimalFromCellText(change(sl));
                            dqdezxsbblist[i].SLZSL = OD_DataConvert.GetDecimalFromCellText(change(slzsl));
                            dqdezxsbblist[i].HDYNSE = OD_DataConvert.GetDecimalFromCellText(change(hdynse));
                            dqdezxsbblist[i].BQYNSE = OD_DataConvert.GetDecimalFromCellText(change(ynse));
                            dqdezxsbblist[i].JSYJ = OD_DataConvert.GetDecimalFromCellText(change(jsyj));
                            // HDJSYJ and JSYJ are both filled from the same jsyj field.
                            dqdezxsbblist[i].HDJSYJ = OD_DataConvert.GetDecimalFromCellText(change(jsyj));
                            dqdezxsbblist[i].BY1 = by; 
                        }

                       
                        // The whole list for this BXH is passed in one call, followed by setting
                        // SDDDQSBLASTSSQHD to "Y"; each failure path sets it to "N".
                        BLLInstance.CreateOD_ZZ_XGM_DQDEZXSBB().DeleteAddTran(bsy.BXH,dqdezxsbblist);
                        config.SetValue(EnumOD_SB_Config.SDDDQSBLASTSSQHD, "Y");
                    }
                    else
                    { 
                        progressBar1.Value = 60;
                        // The error text is cut to at most 200 characters, then its braces are
                        // doubled so string.Format treats them as literal text.
                        AddDGVRow(string.Format("×提取双定户上期数据失败\r\n" + result.Value.Substring(0, Math.Min(200, result.Value.Length)).Replace("{", "{{").Replace("}", "}}"), new object[0]), Color.Red);
                        config.SetValue(EnumOD_SB_Config.SDDDQSBLASTSSQHD, "N");
                    }
                }
                else
                {
                    progressBar1.Value = 60;
                    AddDGVRow(string.Format("×提取双定户上期数据失败\r\n" + "×登记序号获取失败！", new object[0]), Color.Red);
                    new OD_SB_Config().SetValue(EnumOD_SB_Config.SDDDQSBLASTSSQHD, "N");
                }
                #endregion

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                progressBar1.Value = 60;
                AddDGVRow(string.Format("×提取双定户上期数据失败", new object[0]), Color.Red);
                new OD_SB_Config().SetValue(EnumOD_SB_Config.SDDDQSBLASTSSQHD, "N");
            }
        }

        /// <summary>
        /// 双定户上期各申报表中字符串的处理
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string change(string str)
        {
            // Compares against the literal text "null", not a null reference. A null argument
            // skips this test and throws at Substring, as does an empty string, and either
            // exception is caught by the caller.
            if (str != "null")
            {
                // Only a leading dot is padded, e.g. ".25" becomes "0.25" while "3.5" and "-.5"
                // are returned unchanged.
                if (str.Substring(0, 1) == ".")
                {
                    return "0" + str;
                }
                return str;
            }
            return "0.00";
        }

        /// <summary>
        /// Uses only ZZ_XGMLX, and unlike the other period helpers it falls back to Season when the
        /// value is neither 30 nor 20.
        /// </summary>
        private EnumMonthSeasonYear GetDqdeFilingPeriod()
        {
            //如果税源配置界面中的选择的增值税是季度申报
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
            {
                return EnumMonthSeasonYear.Season;
            }
            //如果税源配置界面中的选择的增值税是月申报
            else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
            {
                return EnumMonthSeasonYear.Month;
            }
            return EnumMonthSeasonYear.Season;
        }


        /// <summary>
        /// 查询双定户上期定期定额核定信息
        /// </summary>
        /// <param name="ssqz"></param>
        /// <param name="DJXH"></param>
        /// <returns></returns>
        private FxResult QueryPriorPeriodTaxRecords(string ssqz,string DJXH) {
            
               FxResult fxresult1 = new FxResult();
               // Doubling single quotes keeps each value inside its SQL string literal, and null
               // arguments become empty strings.
               string djxhSql = (DJXH ?? string.Empty).Replace("'", "''");
               string ssqzSql = (ssqz ?? string.Empty).Replace("'", "''");
               System.Text.StringBuilder strJire = new System.Text.StringBuilder();
               strJire.Append(@"select ZSXM_DM,ZSPM_DM,YNSJYE,SL_1,HDSE,YNSE,JSYJ,WDQZDBZ from HX_ZS.ZS_HD_DQDEHD_JG where");
               strJire.Append(" DJXH='" + djxhSql + "' ");
               // Together these three conditions keep a row when HDZXQQ is at or before ssqz and
               // both HDZXQZ and SJZXQZ are at or after it. ssqz is therefore expected in
               // yyyy-MM-dd form.
               strJire.Append(" and HDZXQZ>=to_date('" + ssqzSql + "','yyyy-MM-dd') ");
               strJire.Append(" and SJZXQZ>=to_date('" + ssqzSql + "','yyyy-MM-dd') ");
               strJire.Append(" and HDZXQQ<=to_date('" + ssqzSql + "','yyyy-MM-dd') ");
               // Rows whose ZFBZ_1 is 'N' or null are kept; any other value excludes the row.
               strJire.Append(" and(ZFBZ_1='N' or ZFBZ_1 is null ) ");

               // The SQL text is compressed with SB_CompressStr before it is sent. The result,
               // successful or not, is returned to the caller unchanged, since both branches below
               // return the same object.
               fxresult1 = new FxSoap().Submit_Requestds("SJJZ.TY.SDJMBACX.Commom", SB_CompressStr.Compress(strJire.ToString()));
               if (fxresult1.Flag)
               {
                   return fxresult1;
               }
               else
                   return fxresult1;

            
        }
        /// <summary>
        /// 提取非居民企业（据实申报）企业所得税季度
        /// </summary>
        private void LoadNonResidentCitQuarterly()
        {
            Sys_Comp compModel = PublicInfo.Sys_Comp;
            FxResult fxresult = new FxResult() { Flag = false, Value = string.Empty };
            
            // Whatever DownFrom_FJMJSJD returns replaces the default failed result built above.
            fxresult = DownFrom_FJMJSJD();
            // Only success is reported; on failure no row is added and the progress bar is left as
            // it is.
            if (fxresult.Flag)
            {
                progressBar1.Value = 70;
                AddDGVRow(string.Format("√提取非居民企业（据实申报）企业所得税季度成功", new object[0]), Color.Green);
            }
            else
            {
            }

        }
        #endregion

    }
}
