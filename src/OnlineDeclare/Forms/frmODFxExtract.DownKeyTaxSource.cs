/*
 * Fetches tax-source data from a remote service and stores it as local table rows, together with
 * small form handlers and helpers. Down_ZDSY fills XML request templates from the application
 * folder with the registration number and the year and month of the period start, sends them
 * through FxSoap.RunSbNew with the period type chosen by GetYJN, and maps the returned XML grids
 * onto pre-built row lists. Each list is saved by passing it, with a BXH obtained from GetBsy, to
 * DeleteAddTran. A monthly table is always requested, and a second financial table is requested
 * only when the system clock shows January, April, July or October. GetYJN derives month, season
 * or year from company settings in a fixed order of checks.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Data.OleDb;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 在线申报发行
    /// </summary>
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        /// <summary>
        /// Runs the monthly request first and then, in the listed months, the financial one; any
        /// exception is logged by the catch below and swallowed, so a failure in the first part
        /// also skips the second, and a failure before a DeleteAddTran call means that call is not
        /// made.
        /// </summary>
        private void Down_ZDSY()
        {
            try
            {
                Sys_Comp sysComp = PublicInfo.Sys_Comp;
                XmlDocument xmlDoc = new XmlDocument();
                // The template is read relative to Application.StartupPath; a missing file makes
                // Load throw, which ends the whole download through the catch.
                xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\sqsjzdsy.xml"));
                // The document is turned back into text so the ---name--- placeholders can be
                // replaced by plain string substitution.
                string strDef = xmlDoc.InnerXml.ToString();
                string strMonthStart = OD_SB_Date.MonthStartString;
                strDef = strDef.Replace("---djxh---", sysComp.FxDjxh);
                // Year and month are cut by position, so MonthStartString must have the year at
                // characters 0-3 and the month at 5-6; for a value such as "2019-03-01" this gives
                // "2019" and "03".
                strDef = strDef.Replace("---year---", strMonthStart.Substring(0, 4));
                strDef = strDef.Replace("---month---", strMonthStart.Substring(5, 2));
                // The period type sent with the request is the result of GetYJN.
                FxResult fxResult = new FxSoap().RunSbNew(FxServiceID.SQ_Zdsy, strDef, GetYJN());
                XmlDocument docResult = new XmlDocument { InnerXml = fxResult.Value };
                var elist = docResult.GetElementsByTagName("zdsyqyssxxybb01VO");
                // The XmlNodeList indexer returns null when the list is empty, so a reply without
                // zdsyqyssxxybb01VO skips the monthly table and stores nothing for it.
                XmlNode node = elist[0];
                if (node != null)
                {
                    string strdjrq = string.Empty;
                    strdjrq = OD_SB_Date.MonthStringL;
                    var listzdsyqyssxxybb = new List<OD_ZDSY_2019SSXXB>();
                    // The BXH returned here, for the month string and 816, keys every row built
                    // below and the save call.
                    var BXY = GetBsy(strdjrq, 816);
                    // Builds 202 rows, with LC running from 3 to 204 and all amounts zero, so rows
                    // the reply does not cover are stored as zero.
                    for (int i = 0; i <= 201; i++)
                    {
                        OD_ZDSY_2019SSXXB zdsyqyssxxybb = new OD_ZDSY_2019SSXXB();
                        zdsyqyssxxybb.BXH = BXY.BXH;
                        zdsyqyssxxybb.LC = i + 3;
                        zdsyqyssxxybb.BQ1 = 0;
                        zdsyqyssxxybb.LJ1 = 0;
                        zdsyqyssxxybb.BQ2 = 0;
                        zdsyqyssxxybb.LJ2 = 0;
                        listzdsyqyssxxybb.Add(zdsyqyssxxybb);
                    }
                    // xn and xnlist both point at the first zdsyqyssxxybbGrid element; countX is
                    // its number of child rows.
                    var xn = docResult.GetElementsByTagName("zdsyqyssxxybbGrid")[0];
                    var xnlist = docResult.GetElementsByTagName("zdsyqyssxxybbGrid");
                    var xnlistlbVO = docResult.GetElementsByTagName("zdsyqyssxxybbGridlbVO");
                    XmlNodeList gridCells = xnlistlbVO.Item(0).ChildNodes;
                    int countX = xnlist.Item(0).ChildNodes.Count;
                    // Grid child i fills list index i, so the grid's order must match LC order;
                    // more than 202 children would make the list index throw and the catch would
                    // log it.
                    for (int i = 0; i < countX; i++)
                    {
                        // Cell 0 of each grid row is not read; cells 1 to 4 become BQ1, LJ1, BQ2
                        // and LJ2.
                        listzdsyqyssxxybb[i].BQ1 = OD_DataConvert.GetDecimalFromCellText(xn.ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                        listzdsyqyssxxybb[i].LJ1 = OD_DataConvert.GetDecimalFromCellText(xn.ChildNodes.Item(i).ChildNodes.Item(2).InnerText);
                        listzdsyqyssxxybb[i].BQ2 = OD_DataConvert.GetDecimalFromCellText(xn.ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                        listzdsyqyssxxybb[i].LJ2 = OD_DataConvert.GetDecimalFromCellText(xn.ChildNodes.Item(i).ChildNodes.Item(4).InnerText);
                    }
                    // The whole 202-row list is handed over under one BXH, including the rows
                    // still at zero.
                    BLLFactory.BLLInstance.CreateOD_ZDSY_2019SSXXB().DeleteAddTran(BXY.BXH, listzdsyqyssxxybb);
                }

                // The quarter test uses the current system month, not the declaration period, so
                // in any other month the financial table is not requested.
                var month = DateTime.Now.ToString("MM");
                if (month == "01" || month == "04" || month == "07" || month == "10")
                {
                    xmlDoc.Load(System.IO.Path.Combine(Application.StartupPath, "OnlineDeclare\\SBMBG3\\HXZGSB01899Request.xml"));
                    string strDefs = xmlDoc.InnerXml.ToString();
                    strDefs = strDefs.Replace("---djxh---", sysComp.FxDjxh);
                    strDefs = strDefs.Replace("---year---", strMonthStart.Substring(0, 4));
                    strDefs = strDefs.Replace("---month---", strMonthStart.Substring(5, 2));
                    // The quarter placeholder is filled with the literal "1" in each of the four
                    // months.
                    strDefs = strDefs.Replace("---quarter---", "1");
                    FxResult fxResults = new FxSoap().RunSbNew(FxServiceID.SQ_Zdsycw, strDefs, GetYJN());
                    XmlDocument docResultz = new XmlDocument { InnerXml = fxResults.Value };
                    var elistz = docResultz.GetElementsByTagName("zdsyqycwxxjbb03VO");
                    XmlNode nodez = elistz[0];
                    if (nodez != null)
                    {
                        string strdjrq = string.Empty;
                        // This table is keyed by the season string with 818, unlike the monthly
                        // table above.
                        strdjrq = OD_SB_Date.SeasonStringL;
                        var listzdsyqyssxxybb03 = new List<OD_ZDSY_2019CWXXB>();
                        var BXY = GetBsy(strdjrq, 818);
                        var xlist = new List<OD_ZDSY_2019CWXXB>();
                        // Builds 35 rows with LC from 3 to 37, zero amounts and empty text fields;
                        // list index n therefore means LC n+3.
                        for (int i = 0; i <= 34; i++)
                        {
                            OD_ZDSY_2019CWXXB zdsyqyssxxybb = new OD_ZDSY_2019CWXXB();
                            zdsyqyssxxybb.BXH = BXY.BXH;
                            zdsyqyssxxybb.LC = i + 3;
                            zdsyqyssxxybb.YLJ1 = 0;
                            zdsyqyssxxybb.YLJ2 = 0;
                            zdsyqyssxxybb.NC1 = 0;
                            zdsyqyssxxybb.QM1 = 0;
                            zdsyqyssxxybb.NC2 = 0;
                            zdsyqyssxxybb.QM2 = 0;
                            zdsyqyssxxybb.XH1 = "";
                            zdsyqyssxxybb.XM1 = "";
                            zdsyqyssxxybb.XH2 = "";
                            zdsyqyssxxybb.XM2 = "";
                            zdsyqyssxxybb.BY1 = "";
                            zdsyqyssxxybb.BY2 = "";
                            zdsyqyssxxybb.BY3 = "";
                            xlist.Add(zdsyqyssxxybb);
                        }
                        var xnlistz = docResultz.GetElementsByTagName("zdsyqycwxxjbb03VO");
                        var xnlistlbVOz = docResultz.GetElementsByTagName("zdsyqycwxxjbb03VO");
                        // The rows are the children of the first child of the first
                        // zdsyqycwxxjbb03VO element; cell 0 of each row holds its row mark, which
                        // Convert.ToInt32 parses and which throws on non-numeric text.
                        int countXz = xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Count;
                        for (int i = 0; i < countXz; i++)
                        {
                            var mark = xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(0).InnerText;
                            int markZB = Convert.ToInt32(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(0).InnerText);
                            // Marks 1 to 7 go to index mark-1 with cells 1, 2 and 3 as YLJ2, NC2
                            // and QM2; mark 3, for example, fills xlist[2]. A mark of 0 or below
                            // gives a negative index, which throws.
                            if (markZB < 8)
                            {
                                xlist[markZB - 1].YLJ2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                                xlist[markZB - 1].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(2).InnerText);
                                xlist[markZB - 1].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                            }
                            else if (markZB >= 8 && markZB < 21)
                            {
                                // For marks 8 to 20, YLJ2 lands at index mark-1 but NC2 and QM2 at
                                // index mark; mark 8 writes YLJ2 to xlist[7] and NC2/QM2 to
                                // xlist[8].
                                xlist[markZB - 1].YLJ2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                                xlist[markZB].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(2).InnerText);
                                xlist[markZB].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                            }
                            else if (markZB >= 21 && markZB < 35)
                            {
                                // Marks 21 to 34 have no YLJ2 value; cells 1 and 2 become NC2 and
                                // QM2 at index mark. Marks of 35 or more are ignored.
                                xlist[markZB].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(1).InnerText);
                                xlist[markZB].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(2).InnerText);
                            }
                        }
                        // From here on, NC2 and QM2 of fixed rows are overwritten by reply row
                        // position rather than by mark, replacing whatever the loop wrote; rows up
                        // to child 27 are read, so a shorter reply makes Item return null and the
                        // next access throw.
                        xlist[7].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(2).ChildNodes.Item(1).InnerText);
                        xlist[7].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(2).ChildNodes.Item(2).InnerText);

                        xlist[18].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(3).ChildNodes.Item(1).InnerText);
                        xlist[18].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(3).ChildNodes.Item(2).InnerText);

                        // Rows 19, 23, 24 and 26 are zeroed here and then set again further down,
                        // so only rows 25, 28 and 30 finally keep the zero values.
                        xlist[19].NC2 = ChangeDataToD("0.00");
                        xlist[19].QM2 = ChangeDataToD("0.00");

                        // Rows 20 and 22, and row 19 further down, read cells 2 and 3 of their
                        // source row, while the other fixed rows read cells 1 and 2.
                        xlist[20].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).ChildNodes.Item(2).InnerText);
                        xlist[20].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).ChildNodes.Item(3).InnerText);

                        xlist[21].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(9).ChildNodes.Item(1).InnerText);
                        xlist[21].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(9).ChildNodes.Item(2).InnerText);

                        xlist[22].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(14).ChildNodes.Item(2).InnerText);
                        xlist[22].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(14).ChildNodes.Item(3).InnerText);

                        xlist[23].NC2 = ChangeDataToD("0.00");
                        xlist[23].QM2 = ChangeDataToD("0.00");

                        xlist[24].NC2 = ChangeDataToD("0.00");
                        xlist[24].QM2 = ChangeDataToD("0.00");

                        xlist[25].NC2 = ChangeDataToD("0.00");
                        xlist[25].QM2 = ChangeDataToD("0.00");

                        xlist[26].NC2 = ChangeDataToD("0.00");
                        xlist[26].QM2 = ChangeDataToD("0.00");
                        
                        xlist[27].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(17).ChildNodes.Item(1).InnerText);
                        xlist[27].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(17).ChildNodes.Item(2).InnerText);

                        xlist[28].NC2 = ChangeDataToD("0.00");  
                        xlist[28].QM2 = ChangeDataToD("0.00"); 

                        xlist[29].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(19).ChildNodes.Item(1).InnerText);
                        xlist[29].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(19).ChildNodes.Item(2).InnerText);

                        xlist[30].NC2 = ChangeDataToD("0.00");  
                        xlist[30].QM2 = ChangeDataToD("0.00"); 

                        xlist[31].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(21).ChildNodes.Item(1).InnerText);
                        xlist[31].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(21).ChildNodes.Item(2).InnerText);

                        xlist[32].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(22).ChildNodes.Item(1).InnerText);
                        xlist[32].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(22).ChildNodes.Item(2).InnerText);
                        xlist[34].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(11).ChildNodes.Item(1).InnerText);
                        xlist[34].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(11).ChildNodes.Item(2).InnerText);

                        // This replaces the zero written to xlist[19] above with cells 2 and 3 of
                        // reply row 4.
                        xlist[19].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(4).ChildNodes.Item(2).InnerText);
                        xlist[19].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(4).ChildNodes.Item(3).InnerText);

                        xlist[33].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(27).ChildNodes.Item(1).InnerText);
                        xlist[33].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(27).ChildNodes.Item(2).InnerText);

                        xlist[23].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(13).ChildNodes.Item(1).InnerText);
                        xlist[23].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(13).ChildNodes.Item(2).InnerText);

                        xlist[24].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(15).ChildNodes.Item(1).InnerText);
                        xlist[24].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(15).ChildNodes.Item(2).InnerText);

                        xlist[26].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(16).ChildNodes.Item(1).InnerText);
                        xlist[26].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(16).ChildNodes.Item(2).InnerText);

                        // Writes the same source cells to xlist[27] as the earlier assignment, so
                        // its value is unchanged.
                        xlist[27].NC2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(17).ChildNodes.Item(1).InnerText);
                        xlist[27].QM2 = ChangeDataToD(xnlistlbVOz.Item(0).ChildNodes.Item(0).ChildNodes.Item(17).ChildNodes.Item(2).InnerText);

                        // The 35-row list is saved under the BXH obtained for the season string.
                        BLLFactory.BLLInstance.CreateOD_ZDSY_2019CWXXB().DeleteAddTran(BXY.BXH, xlist);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from loading, the service call, parsing or saving all end here, and the
                // method returns normally.
                Log.Error(ex);
            }
        }

        /// <summary>
        /// The implicit conversion wraps the value in decimal?, so the result is never null.
        /// </summary>
        private decimal? ToNullableDecimal(decimal p)
        {
            return p;
        }

        private void tsbSetting_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the settings dialog is closed.
            frmOD_SB_SQSJSZ sett = new frmOD_SB_SQSJSZ();
            sett.ShowDialog();
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region IFxRfsQingce 成员

        /// <summary>
        /// Called through IFxRfsQingce; it reloads the list by delegating to LoadQingceNew.
        /// </summary>
        public void RefreshQc()
        {
            LoadQingceNew();
        }

        #endregion


        #region 判断年月季
        /// <summary>
        /// Checks run in a fixed order and the first match wins: NSRLB, then SFXFS, then QYSDSYJLB
        /// with QYSDSYJBZ, then QYSDSNLB, with YEAR as the fallback. For example NSRLB 0, ZZ_XGMLX
        /// 10, SFXFS 0, QYSDSYJLB "B" and QYSDSYJBZ 2 give SEASON.
        /// </summary>
        private EnumMonthSeasonYear GetYJN()
        {
            // With NSRLB 1 the period comes from a stored config value; otherwise it comes from
            // ZZ_XGMLX. In both branches "30"/30 means season and "20"/20 means month.
            if (PublicInfo.Sys_Comp.NSRLB == 1)
            {
                OD_SB_Config config = new OD_SB_Config();
                // Any other config value, including an empty one, falls through to the checks
                // below instead of returning.
                if (config.GetValue(EnumOD_SB_Config.ZFJG_DZZGZFJLB_DATA) == "30")
                {
                    return EnumMonthSeasonYear.SEASON;
                }
                else if (config.GetValue(EnumOD_SB_Config.ZFJG_DZZGZFJLB_DATA) == "20")
                {
                    return EnumMonthSeasonYear.MONTH;
                }
            }
            else
            {
                if (PublicInfo.Sys_Comp.ZZ_XGMLX == 30)
                {
                    return EnumMonthSeasonYear.SEASON;
                }
                else if (PublicInfo.Sys_Comp.ZZ_XGMLX == 20)
                {
                    return EnumMonthSeasonYear.MONTH;
                }
            }

            // Runs only when the first group did not match; SBXSQY_JDNS_DATA uses the same "30"
            // and "20" codes.
            if (PublicInfo.Sys_Comp.SFXFS == 1)
            {
                OD_SB_Config config = new OD_SB_Config();
                if (config.GetValue(EnumOD_SB_Config.SBXSQY_JDNS_DATA) == "30")
                {
                    return EnumMonthSeasonYear.SEASON;
                }
                else if (config.GetValue(EnumOD_SB_Config.SBXSQY_JDNS_DATA) == "20")
                {
                    return EnumMonthSeasonYear.MONTH;
                }
            }

            //A类
            if (PublicInfo.Sys_Comp.QYSDSYJLB == "A")
            {
                //月
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    // For both class A and class B, QYSDSYJBZ 1 means month and 2 means season;
                    // other values fall through.
                    return EnumMonthSeasonYear.MONTH;
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                    //季
                    return EnumMonthSeasonYear.SEASON;
                }
            }

            //B类
            if (PublicInfo.Sys_Comp.QYSDSYJLB == "B")
            {
                //月
                if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
                {
                    return EnumMonthSeasonYear.MONTH;
                }
                else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
                {
                    return EnumMonthSeasonYear.SEASON;
                }
            }

            // Reached only when every check above failed; class A here yields MONTH.
            if (PublicInfo.Sys_Comp.QYSDSNLB == "A")
            {
                return EnumMonthSeasonYear.MONTH;
            }

            // Returned when no setting matched.
            return EnumMonthSeasonYear.YEAR;
        }
        #endregion

        private void frmODFxExtract_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// UTF-8 编码后转为 Base64
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Compress(string value)
        {
            // Despite its name, nothing is compressed: the string's UTF-8 bytes are returned as
            // Base64, so "ab" becomes bytes 0x61 0x62 and then "YWI="; a null value makes GetBytes
            // throw.
            byte[] bytes = Encoding.GetEncoding("utf-8").GetBytes(value);
            byte[] temp = bytes.ToArray();
            return Convert.ToBase64String(temp);
        }
    }
}
