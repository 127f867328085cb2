/*
 * Decides emission-tax reductions from the rows of the form's grid, `fpSpread1`, and loads
 * identity data for the person filing. `Chang_jm_se_dm_bak` reads one row and writes a reduction
 * label, tag and amount back into columns 15 and 16. `Chang_DQS_jm` and `Chang_DQS_TQ_jm` return
 * "1" or "0" as an eligibility flag, or "" when they decide nothing. They compare a measured
 * concentration with a standard parsed from `Get_xmlcode_f1_jm`, and `calcFinishedFlag` chooses
 * the threshold. `Get_bsr_info` submits a request and stores the returned document number and type
 * in `SxParm`. `pd_jm` checks a row's concentrations, is gated by `li_tmp`, and clears columns 12
 * and 13 when a check fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.IBLL;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread;
using Pelbevio.eTax.Common.Security;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        #region 计算工作表的取值
        /// <summary>
        /// Picks a reduction tier for one grid row and writes the result into columns 15 (text and
        /// tag) and 16 (amount). Nothing is returned; the cells are the output.
        /// </summary>
        private void Chang_jm_se_dm_bak(int Row)
        {
            Decimal f_je1 = 0.00M, f_je2 = 0.00M, f_db1 = 0.00M, f_db2 = 0.00M, f_db3 = 0.00M, f_zcz = 0.00M;
            string s_zspm, s_zszm;

            // The tags of columns 3 and 5 must be set, since `ToString` is called on them
            // directly.
            s_zspm = fpSpread1.ActiveSheet.Cells[Row, 3].Tag.ToString();
            s_zszm = fpSpread1.ActiveSheet.Cells[Row, 5].Tag.ToString();

            // The column 5 tag chooses the compared value: "1" reads column 6 and "2" reads column
            // 9. Any other tag leaves `f_je1` at 0.
            if (s_zszm == "1")
            {
                f_je1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[Row, 6].Text);
            }
            else if (s_zszm == "2")
            {
                f_je1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[Row, 9].Text);
            }

            // Column 12 is the base for both cut-offs and column 13 is the numerator of the
            // amount.
            f_je2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[Row, 12].Text);
            // With a base of 100, the cut-offs are 70 (`f_db1`) and 50 (`f_db2`).
            f_db1 = f_je2 * 0.7M;
            f_db2 = f_je2 * 0.5M;
            f_zcz = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[Row, 13].Text);
            string ls_zspm = "";
            string ls_strsql = "";
            string ls_zspm_dj = "";
            ls_zspm = s_zspm;
            ls_zspm_dj = ls_zspm;
            try
            {
                // If either lookup throws, f_db3 stays 0, and the tiers below then write 0 as the
                // amount.
                ls_zspm = Get_xmlcode(ls_zspm_dj);
                ls_strsql = Get_xmlcode_dlz(ls_zspm_dj);
                f_db3 = TS_DataConvert.GetDecimalFromCellText(ls_strsql);
            }
            catch
            {
            }
            // The first tier is the half-open band [50%, 70%) of the base. With base 100 and
            // `f_je1` = 60, this tier applies; with 40, the next one does. If the base is 0, both
            // cut-offs are 0 and no test passes, so the row is cleared.
            if (f_je1 >= f_db2 && f_je1 < f_db1)
            {
                fpSpread1.ActiveSheet.Cells[Row, 15].Text = "纳税人排放应税大气污染物或者水污染物的浓度值低于国家和地方规定的污染物排放标准百分之三十的减征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十三条";
                fpSpread1.ActiveSheet.Cells[Row, 15].Tag = "0016064006";
                // Divides by the looked-up value only when it is non-zero. For example, `f_zcz` =
                // 20 and `f_db3` = 4 give 20 / 4 × 0.25 = 1.25.
                fpSpread1.ActiveSheet.Cells[Row, 16].Text = (f_db3 == 0 ? 0 : (f_zcz / f_db3) * 0.25M).ToString();
            }
            else if (f_je1 < f_db2)
            {
                // In this tier the same ratio is scaled by 0.50, so 20 / 4 becomes 2.5.
                fpSpread1.ActiveSheet.Cells[Row, 15].Text = "纳税人排放应税大气污染物或者水污染物的浓度值低于国家和地方规定的污染物排放标准百分之五十的减征环境保护税-《中华人民共和国环境保护税法》 中华人民共和国主席令第61号第十三条";
                fpSpread1.ActiveSheet.Cells[Row, 15].Tag = "0016064007";
                fpSpread1.ActiveSheet.Cells[Row, 16].Text = (f_db3 == 0 ? 0 : (f_zcz / f_db3) * 0.50M).ToString();
            }
            else
            {
                // When no tier applies, the label and tag are cleared and the amount is reset to
                // "0", so an earlier tier does not stay on the row.
                fpSpread1.ActiveSheet.Cells[Row, 15].Text = "";
                fpSpread1.ActiveSheet.Cells[Row, 15].Tag = "";
                fpSpread1.ActiveSheet.Cells[Row, 16].Text = "0";
            }
        }
        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted literal of the filter
        /// strings built below. A null input stays null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Returns "1" when the concentration passed in `zd_zgjz` qualifies against the standard
        /// for this `sybh`/`zspm`/`zszm`, and "0" when it does not. Any of the four excluded `zspm`
        /// codes, and only those, returns "" with no lookup.
        /// </summary>
        public string Chang_DQS_jm(string zspm, string zszm, string yf, string sybh, string zd_zgjz)
        {
            string As_jm = "";
            decimal f_plz = 0.00M, f_jjz = 0.00M;
            string s_xm = "";
            int li_s = 0, li_w = 0, li_n;
            if (zspm != "101212301" && zspm != "101212302" && zspm != "101212303" && zspm != "101212304")
            {
                ITS_BB_BSY g_bsy = BLLInstance.CreateTS_BB_BSY();
                // Looks up the filing record for form 10121005 in period `strSQ`. When it is
                // missing, the else branch runs the same comparison without checking for an
                // existing row.
                TS_BB_BSY m_bsy = g_bsy.GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);
                if (m_bsy != null)
                {
                    // Matches on `BXH` plus all four keys, so only an exact row for this outlet,
                    // item, sub-item and month counts.
                    IList<TS_HBS_10121005> TS_HBS_10121005List = BLLInstance.CreateTS_HBS_10121005().GetModelList("BXH=" + m_bsy.BXH + " and sybh='" + EscapeSqlText(sybh) + "' and zspm='" + EscapeSqlText(zspm) + "'  and zszm='" + EscapeSqlText(zszm) + "'  and yf='" + EscapeSqlText(yf) + "'");
                    // If such a row already exists, the result is forced to "0" and no
                    // concentration comparison is made.
                    if (TS_HBS_10121005List.Count() > 0)
                    {
                        As_jm = "0";
                    }
                    else
                    {
                        f_jjz = TS_DataConvert.GetDecimalFromCellText(zd_zgjz);
                        s_xm = Get_xmlcode_f1_jm(sybh, zspm, zszm);
                        li_s = s_xm.IndexOf(",");
                        li_w = s_xm.IndexOf("@");
                        li_n = s_xm.IndexOf(":");
                        // Takes the text between '@' and ':', dropping one character after '@' and
                        // one before ':'. In "ab@#15#:z", '@' is at index 2 and ':' at 7, so this
                        // is Substring(4, 2), giving "15". ':' must come at least three places
                        // after '@'; otherwise the length is negative and `Substring` throws.
                        f_plz = TS_DataConvert.GetDecimalFromCellText(s_xm.Substring(li_w + 2, li_n - 2 - (li_w + 1)));
                        // When `calcFinishedFlag` is "Y", the test is "at or below the standard".
                        // Otherwise it is "strictly below 70% of it". With a standard of 100 and a
                        // value of 80, "Y" gives "1" and any other flag gives "0".
                        if (calcFinishedFlag == "Y")
                        {
                            if (f_jjz <= f_plz)
                            {
                                As_jm = "1";
                            }
                            else
                            {
                                As_jm = "0";
                            }
                        }
                        else
                        {
                            if (f_jjz < (f_plz * 0.7M))
                            {
                                As_jm = "1";
                            }
                            else
                            {
                                As_jm = "0";
                            }
                        }
                    }
                }
                else
                {
                    // No filing record exists, so the comparison runs directly with the same parse
                    // and thresholds as above.
                    f_jjz = TS_DataConvert.GetDecimalFromCellText(zd_zgjz);
                    s_xm = Get_xmlcode_f1_jm(sybh, zspm, zszm);
                    li_s = s_xm.IndexOf(",");
                    li_w = s_xm.IndexOf("@");
                    li_n = s_xm.IndexOf(":");
                    f_plz = TS_DataConvert.GetDecimalFromCellText(s_xm.Substring(li_w + 2, li_n - 2 - (li_w + 1)));
                    if (calcFinishedFlag == "Y")
                    {
                        if (f_jjz <= f_plz)
                        {
                            As_jm = "1";
                        }
                        else
                        {
                            As_jm = "0";
                        }
                    }
                    else
                    {
                        if (f_jjz < (f_plz * 0.7M))
                        {
                            As_jm = "1";
                        }
                        else
                        {
                            As_jm = "0";
                        }
                    }
                }
            }
            // Stays "" only on the excluded-code path; every other path sets "1" or "0".
            return As_jm;
        }
        /// <summary>
        /// Scans the stored rows for a `zspm`/`zszm` pair and returns "1", "0" or "". The first six
        /// characters of `zspm` choose the table, so `zspm` must have at least six characters. Any
        /// other prefix returns "".
        /// </summary>
        public string Chang_DQS_TQ_jm(string zspm, string zszm)
        {
            string As_jm = "";
            decimal f_plz = 0.00M, f_jjz = 0.00M;
            string s_xm = "";
            int li_s = 0, li_w = 0, li_n;
            if (zspm.Substring(0, 6) == "101211")
            {
                ITS_BB_BSY g_bsy = BLLInstance.CreateTS_BB_BSY();
                // This branch reads its rows from the 10121001 record of period `strSQ`. A missing
                // record or no matching rows leaves the result "".
                TS_BB_BSY m_bsy = g_bsy.GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121001, strSQ);
                if (m_bsy != null)
                {
                    IList<TS_HBS_10121001> TS_HBS_10121001List = BLLInstance.CreateTS_HBS_10121001().GetModelList("BXH=" + m_bsy.BXH + " and zspm = '" + EscapeSqlText(zspm) + "' and zszm = '" + EscapeSqlText(zszm) + "'   ");
                    if (TS_HBS_10121001List.Count > 0)
                    {
                        // Each row is tested against the standard for its own `sybh`, `zspm` and
                        // `zszm`.
                        for (int i = 0; i <= TS_HBS_10121001List.Count - 1; i = i + 1)
                        {
                            try
                            {
                                // The row's stored `scndz` value is compared directly, with no
                                // text conversion.
                                f_jjz = TS_HBS_10121001List[i].scndz;
                                s_xm = Get_xmlcode_f1_jm(TS_HBS_10121001List[i].sybh.ToString(), TS_HBS_10121001List[i].zspm.ToString(), TS_HBS_10121001List[i].zszm.ToString());
                                li_s = s_xm.IndexOf(",");
                                li_w = s_xm.IndexOf("@");
                                li_n = s_xm.IndexOf(":");
                                f_plz = TS_DataConvert.GetDecimalFromCellText(s_xm.Substring(li_w + 2, li_n - 2 - (li_w + 1)));
                            }
                            catch
                            {
                                // On a parse failure, the row has no standard to compare
                                // against, so it is skipped.
                                s_xm = TS_HBS_10121001List[i].sybh.ToString() + TS_HBS_10121001List[i].zspm.ToString() + TS_HBS_10121001List[i].zszm.ToString();
                                continue;
                            }
                            // Only rows whose `wrwpfljsff` is "1" or "2" are judged. Other rows
                            // leave the result unchanged, so if every row is of another kind, ""
                            // is returned.
                            if (TS_HBS_10121001List[i].wrwpfljsff.ToString() == "1" || TS_HBS_10121001List[i].wrwpfljsff.ToString() == "2")
                            {
                                // The 10121005 record is fetched again on every eligible row, with
                                // the same arguments each time.
                                TS_BB_BSY m_bsy1 = g_bsy.GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);
                                if (m_bsy1 != null)
                                {
                                    IList<TS_HBS_10121005> TS_HBS_10121005list = BLLInstance.CreateTS_HBS_10121005().GetModelList("BXH=" +
                                        m_bsy1.BXH + " and sybh ='" + EscapeSqlText(TS_HBS_10121001List[i].sybh.ToString()) + "' and zspm ='" + EscapeSqlText(TS_HBS_10121001List[i].zspm.ToString()) +
                                        "' and zszm ='" + EscapeSqlText(TS_HBS_10121001List[i].zszm.ToString()) + "' and yf ='" + EscapeSqlText(TS_HBS_10121001List[i].yf.ToString()) + "' ");
                                    // An exact 10121005 row for this row's outlet and month forces
                                    // "0" and ends the scan.
                                    if (TS_HBS_10121005list.Count() > 0)
                                    {
                                        As_jm = "0";
                                        break;
                                    }
                                    else if (calcFinishedFlag == "Y")
                                    {
                                        // Under "Y" a failing row sets "0" but the loop keeps
                                        // going, so any later eligible row that passes turns the
                                        // result into "1".
                                        if (f_jjz <= f_plz)
                                        {
                                            As_jm = "1";
                                            break;
                                        }
                                        else
                                        {
                                            As_jm = "0";
                                        }

                                    }
                                    else
                                    {
                                        // Under any other flag, both outcomes break, so the first
                                        // eligible row alone decides the result.
                                        if (f_jjz < (f_plz * 0.7M))
                                        {
                                            As_jm = "1";
                                            break;
                                        }
                                        else
                                        {
                                            As_jm = "0";
                                            break;
                                        }
                                    }
                                }
                                else if (calcFinishedFlag == "Y")
                                {
                                    if (f_jjz <= f_plz)
                                    {
                                        As_jm = "1";
                                        break;
                                    }
                                    else
                                    {
                                        As_jm = "0";
                                    }

                                }
                                else
                                {
                                    if (f_jjz < (f_plz * 0.7M))
                                    {
                                        As_jm = "1";
                                        break;
                                    }
                                    else
                                    {
                                        As_jm = "0";
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            else if (zspm.Substring(0, 6) == "101212")
            {
                ITS_BB_BSY g_bsy = BLLInstance.CreateTS_BB_BSY();
                // This branch reads from the 10121002 record and otherwise mirrors the branch
                // above.
                TS_BB_BSY m_bsy = g_bsy.GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121002, strSQ);
                if (m_bsy != null)
                {
                    IList<TS_HBS_10121002> TS_HBS_10121002List =
                        BLLInstance.CreateTS_HBS_10121002().GetModelList("BXH=" + m_bsy.BXH + " and zspm = '" + EscapeSqlText(zspm) + "' and zszm = '" +
                                    EscapeSqlText(zszm) + "'  ");
                    if (TS_HBS_10121002List.Count > 0)
                    {
                        for (int i = 0; i <= TS_HBS_10121002List.Count - 1; i++)
                        {
                            // `scndz` goes through text conversion here, unlike the direct
                            // assignment in the branch above.
                            f_jjz = TS_DataConvert.GetDecimalFromCellText(TS_HBS_10121002List[i].scndz.ToString());
                            s_xm = Get_xmlcode_f1_jm(TS_HBS_10121002List[i].sybh.ToString(), TS_HBS_10121002List[i].zspm.ToString(),
                                                     TS_HBS_10121002List[i].zszm.ToString());
                            li_s = s_xm.IndexOf(",");
                            li_w = s_xm.IndexOf("@");
                            li_n = s_xm.IndexOf(":");
                            // This parse is not wrapped in try/catch, so malformed standard text
                            // propagates to the caller instead of skipping the row.
                            f_plz = TS_DataConvert.GetDecimalFromCellText(s_xm.Substring(li_w + 2, li_n - 2 - (li_w + 1)));
                            // The same rules as above apply: only rows of kind "1" or "2" are
                            // judged. An existing 10121005 row forces "0". Under "Y" the scan
                            // continues past failures; under any other flag the first eligible row
                            // decides.
                            if (TS_HBS_10121002List[i].wrwpfljsff.ToString() == "1" ||
                                TS_HBS_10121002List[i].wrwpfljsff.ToString() == "2")
                            {
                                TS_BB_BSY m_bsy1 = g_bsy.GetModel(PublicInfo.Sys_Comp.G3_djxh, 10121005, strSQ);
                                if (m_bsy1 != null)
                                {
                                    IList<TS_HBS_10121005> TS_HBS_10121005List = BLLInstance.CreateTS_HBS_10121005().GetModelList("BXH=" +
                                        m_bsy1.BXH + " and sybh ='" + EscapeSqlText(TS_HBS_10121002List[i].sybh.ToString()) + "' and zspm ='" + EscapeSqlText(TS_HBS_10121002List[i].zspm.ToString())
                                        + "' and zszm ='" + EscapeSqlText(TS_HBS_10121002List[i].zszm.ToString()) +
                                        "' and yf ='" + EscapeSqlText(TS_HBS_10121002List[i].yf.ToString()) + "' ");
                                    if (TS_HBS_10121005List.Count() > 0)
                                    {
                                        As_jm = "0";
                                        break;
                                    }
                                    else if (calcFinishedFlag == "Y")
                                    {
                                        if (f_jjz <= f_plz)
                                        {
                                            As_jm = "1";
                                            break;
                                        }
                                        else
                                        {
                                            As_jm = "0";
                                        }
                                    }
                                    else
                                    {
                                        if (f_jjz < (f_plz * 0.7M))
                                        {
                                            As_jm = "1";
                                            break;
                                        }
                                        else
                                        {
                                            As_jm = "0";
                                            break;
                                        }
                                    }

                                }
                                else
                                {
                                    if (calcFinishedFlag == "Y")
                                    {
                                        if (f_jjz <= f_plz)
                                        {
                                            As_jm = "1";
                                            break;
                                        }
                                        else
                                        {
                                            As_jm = "0";
                                        }
                                    }
                                    else
                                    {
                                        if (f_jjz < (f_plz * 0.7M))
                                        {
                                            As_jm = "1";
                                            break;
                                        }
                                        else
                                        {
                                            As_jm = "0";
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
                // Returns "" when no eligible row was reached.
                return As_jm;
        }
        #endregion
        /// <summary>
        /// Loads the request template, fills in the taxpayer id, submits it, and copies the
        /// document number and type from the reply into `SxParm`. Every failure path clears both
        /// values.
        /// </summary>
        private void Get_bsr_info()
        {
            string ls_cwxx = "";
            string ls_bsrxm = "";
            try
            {
                XmlDocument myDoc_cx = new XmlDocument();
                // A null resolver keeps `XmlDocument` from fetching external resources while it
                // loads the template.
                myDoc_cx.XmlResolver = null;
                myDoc_cx.Load(Path.Combine(Application.StartupPath, "TaxManagement\\SBMB\\SSSX_BGDJ_CSH_Request.xml"));

                XmlNode root_cx;

                root_cx = SBBW_XmlOpr.GetNodeByPath(myDoc_cx, "taxML");
                // The template's first child of `taxML` receives `G3_djxh`. The rest of the
                // template is sent as stored.
                root_cx.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh.ToString();


                string xml_cx = "";
                xml_cx = myDoc_cx.InnerXml;

                XmlDocument xmlDoc_cx = new XmlDocument();
                // The serialized request is compressed before it is submitted; `ret.Flag` tells
                // success and `ret.Value` carries the reply or the error text.
                DsResult ret = new DsSoap().Submit_Request("SJJZ.DJ.BGXMMCX.Commom", SB_CompressStr.Compress(xml_cx));
                if (ret.Flag)
                {
                    // The same document object is reused to parse the reply, which replaces the
                    // template.
                    myDoc_cx.LoadXml(ret.Value);
                    //获取根节点
                    System.Xml.XmlElement rootElem = myDoc_cx.DocumentElement;
                    //获取根节点下的所有bgcxDJSwdjbxxVO节点集合
                    System.Xml.XmlNodeList nodeList = rootElem.GetElementsByTagName("bgcxDJSwdjbxxVO");
                    // Each matching node overwrites `SxParm`, so the last node's values win. With
                    // no matching nodes, `SxParm` is left as it was.
                    foreach (System.Xml.XmlNode node in nodeList)//处理节点数据
                    {
                        XmlNodeList xc = ((XmlElement)node).GetElementsByTagName("bsrxm");
                        XmlNodeList lx = ((XmlElement)node).GetElementsByTagName("bsrsfzjzlDm");
                        XmlNodeList hm = ((XmlElement)node).GetElementsByTagName("bsrsfzjhm");
                        // A node is used only when it has exactly one `bsrxm` element. Otherwise
                        // both values are cleared.
                        if (xc.Count == 1)
                        {
                            try
                            {
                                // If the node has no `bsrsfzjhm` element, the indexer yields null
                                // and the `NullReferenceException` is caught, leaving "". The
                                // block below does the same for the type.
                                SxParm.cs_bsr_zjhm = hm[0].InnerText;

                            }
                            catch
                            {
                                SxParm.cs_bsr_zjhm = "";
                            }
                            try
                            {
                                SxParm.cs_bsr_zjlx = lx[0].InnerText;

                            }
                            catch
                            {
                                SxParm.cs_bsr_zjlx = "";
                            }
                        }
                        else
                        {
                            SxParm.cs_bsr_zjhm = "";
                            SxParm.cs_bsr_zjlx = "";

                        }

                    }
                }
                else
                {
                    // On a failed submission, both values are cleared and the service's own
                    // message is shown.
                    SxParm.cs_bsr_zjhm = "";
                    SxParm.cs_bsr_zjlx = "";
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(ret.Value);
                    ls_cwxx = ret.Value;
                    return;
                }
            }
            catch
            {
                // Any exception, such as a missing template file or an unparseable reply, also
                // clears both values.
                SxParm.cs_bsr_zjhm = "";
                SxParm.cs_bsr_zjlx = "";
                Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(ls_cwxx);
            }
        }


        #region 判断收入与计税依据是否正确
        /// <summary>
        /// Checks one row's concentrations and returns "1" when the row passes, or "0" after
        /// warning and clearing columns 12 and 13. Columns 12 and 13 are the same cells
        /// `Chang_jm_se_dm_bak` reads as its base and amount. When `li_tmp` is not 0, it returns ""
        /// without checking anything.
        /// </summary>
        public string pd_jm(int Row)
        {
            string s_strSQL = "";
            string str_strSQL = "";
            string s_bd_strSQL = "";
            string str_bd_strSQL = "";
            decimal f_je_jsyj = 0.00M;
            decimal f_je_scncse = 0.00M;
            decimal f_tzz = 0.00M;
            decimal f_ncswzught = 0.00M;
            decimal f_bqwzught = 0.00M;
            decimal f_tcz = 0.00M;
            decimal f_je1_pf = 0.00M, f_je2_pf = 0.00M;
            decimal f_je1 = 0.00M, f_je2 = 0.00M;
            string by = "";

            if (li_tmp == 0)
            {
                s_strSQL = fpSpread1.ActiveSheet.Cells[Row, 3].Tag.ToString(); //税费种
                // The first six characters of the column 3 tag classify the row as "A", "W" or
                // "S". An unmatched prefix leaves "", which is then checked like "A" and "W".
                if (s_strSQL.Substring(0, 6).ToString() == "101211")
                {
                    s_bd_strSQL = "A";
                }
                if (s_strSQL.Substring(0, 6).ToString() == "101212")
                {
                    s_bd_strSQL = "W";
                }
                if (s_strSQL.Substring(0, 6).ToString() == "101213")
                {
                    s_bd_strSQL = "S";
                }
                // Rows classed "S" skip both checks and pass.
                if (s_bd_strSQL != "S")
                {
                    f_je1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[Row, 10].Text);//标准浓度值
                    f_je2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[Row, 6].Text);//月均浓度
                    f_je1_pf = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[Row, 7].Text);//最高浓度
                    f_je2_pf = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[Row, 10].Text);
                    // Both checks apply only when the column 5 tag is "1" or "2". With column 10 =
                    // 50, column 6 = 30 and column 7 = 60, this first check fails because 60 > 50.
                    if (f_je1_pf > f_je1 && (fpSpread1.ActiveSheet.Cells[Row, 5].Tag.ToString() == "1" || fpSpread1.ActiveSheet.Cells[Row, 5].Tag.ToString() == "2"))
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (Row + 1) + "行，最高浓度（毫克/升，毫克/标立方米）不应超过标准浓度值（毫克/升，毫克/标立方米）否则不符合减免税条件。");
                        // Clearing the tag and text of column 12 and the text of column 13 removes
                        // the values that the failed row would otherwise feed into later
                        // calculations.
                        fpSpread1.ActiveSheet.Cells[Row, 12].Tag = "";
                        fpSpread1.ActiveSheet.Cells[Row, 12].Text = "";
                        fpSpread1.ActiveSheet.Cells[Row, 13].Text = "";
                        return by = "0";
                    }
                    // The second check fails when column 7 is below column 6. With column 6 = 30,
                    // a column 7 value of 25 fails, while 40 passes both checks and the row
                    // returns "1".
                    if (f_je1_pf < f_je2 && (fpSpread1.ActiveSheet.Cells[Row, 5].Tag.ToString() == "1" || fpSpread1.ActiveSheet.Cells[Row, 5].Tag.ToString() == "2"))
                    {
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg("系统提示", "第" + (Row + 1) + "行，最高浓度（毫克/升，毫克/标立方米）小于月均浓度（毫克/升，毫克/标立方米）请再次确认最高浓度（毫克/升，毫克/标立方米）。");
                        fpSpread1.ActiveSheet.Cells[Row, 12].Tag = "";
                        fpSpread1.ActiveSheet.Cells[Row, 12].Text = "";
                        fpSpread1.ActiveSheet.Cells[Row, 13].Text = "";
                        return by = "0";
                    }

                }
                by = "1";
            }
            // `by` holds "" when `li_tmp` was not 0 and "1" when the checks passed; a failed check
            // returned "0" earlier.
            return by;
        }
        #endregion
    }
}
