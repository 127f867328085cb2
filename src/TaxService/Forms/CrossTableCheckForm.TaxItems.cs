/*
 * Builds tax item code lists and tax source choices from XML files in the application startup
 * folder, and fills one row of the fpSpread1 sheet from the source a user picks. fb_0.XML lists
 * the sources, each with a syuuid and a validity start and end date, while fb_1.XML, fb_4.XML and
 * fb_3.XML hold item rows that link back to a source by syuuid or hbsjcxxuuid. The lookup methods
 * take a source key and return the matching zspmDm codes, and Get_dqs_zspm3_bak also fills the
 * form fields codelst_zszm and codelst_zszm_jm. Get_syxx joins fb_0 and fb_1 into a list of
 * choices and shows it in a modal frmTS_HBS_ComLst_dqs dialog. After OK it writes the first
 * returned entry into the row and sets which cells of that row are editable. Every method loads
 * its XML files from disk on each call and caches nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 【环保税】申报表录入界面
    /// </summary>
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// Collects the tax item codes (zspmDm) for every fb_0 source whose validity end month is
        /// not before the period start month. It looks for the codes in fb_1 first and falls back
        /// to the reduction return stored under 10121003. It also fills codelst_zszm_jm and writes
        /// into column 1 of the given row. The ls_pwdl argument is not read here.
        /// </summary>
        private List<string> Get_dqs_zspm3_bak(string ls_pwdl, int row)
        {
            // Holds the codes to return. The duplicate checks below keep each code in it only
            // once, in the order it was first met.
            List<string> codelist_zspm = new List<string>();
            string ls_syyxqq = "";
            string ls_syyxqz = "";
            string Temp_xml_jm = "";
            string Temp_xml_zszm = "";
            // Starting at "1" matters because the duplicate loop below does not run while
            // codelist_zspm is empty, so the very first code is added on this initial value.
            string Temp_xml = "1";
            // Same starting value for the duplicate check on codelst_zszm_jm, so the first zszm
            // collected is added before that list has any entries.
            string Temp_xml_jm1 = "1";
            System.Xml.XmlDocument xmldoc_0 = new System.Xml.XmlDocument();
            
            List<string> codeol = new List<string>();
            // These fields are replaced with new lists on each call, so anything gathered by an
            // earlier call is dropped.
            codelst_zszm = new List<string>();
            codelst_zszm_jm = new List<string>();
            // Load throws if the file is missing or is not well-formed XML, and nothing in this
            // method catches that, so the error reaches the caller.
            xmldoc_0.Load(Path.Combine(Application.StartupPath, "fb_0.XML"));
            System.Xml.XmlElement kk_0 = xmldoc_0.DocumentElement;
            // GetElementsByTagName searches all descendants, so HjbhsSyxxGridlb elements at any
            // depth under the root count as sources.
            System.Xml.XmlNodeList objXmlNodeList_0 = kk_0.GetElementsByTagName("HjbhsSyxxGridlb");

            foreach (System.Xml.XmlNode kk_0_a in objXmlNodeList_0)
            {
                // The per-source lookups are also descendant searches, limited to this one source
                // element.
                System.Xml.XmlNodeList toc_0 = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("syuuid");
                System.Xml.XmlNodeList pwdl_0 = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("zywrwlbDm");
                // The date lists are indexed below without a count check. A source that has one
                // syuuid but lacks syyxqq or syyxqz gets null from the indexer, and reading
                // InnerText then throws.
                System.Xml.XmlNodeList tag_0 = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("syyxqq");
                System.Xml.XmlNodeList tag_1 = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("syyxqz");

                // Sources with no syuuid, or with more than one, are skipped. They add no codes
                // and do not write column 1.
                if (toc_0.Count == 1)
                {
                    // The date text is read by fixed position, characters 0-3, 5-6 and 8-9. For
                    // example, "2019-03-31" becomes "20190331". A value shorter than 10 characters
                    // makes Substring throw.
                    ls_syyxqq = tag_0[0].InnerText.Substring(0, 4) + tag_0[0].InnerText.Substring(5, 2) + tag_0[0].InnerText.Substring(8, 2);
                    ls_syyxqz = tag_1[0].InnerText.Substring(0, 4) + tag_1[0].InnerText.Substring(5, 2) + tag_1[0].InnerText.Substring(8, 2);

                    // Only the yyyyMM parts are compared, as integers. An end of 201903 against a
                    // period start of 201904 skips the source, while any day within the start
                    // month still counts.
                    if (Convert.ToInt32(ls_syyxqz.Substring(0, 6)) < Convert.ToInt32(periodStart.Substring(0, 6)))
                    {
                        // Skipping here also skips the write to column 1 at the end of this
                        // source's block.
                        continue;
                    }

                    // fb_1 is loaded again for every source that passes the date check, so n such
                    // sources mean n reads of the same file.
                    System.Xml.XmlDocument xmldoc_1 = new System.Xml.XmlDocument();
                    System.Xml.XmlDocument xmldoc_1_1 = new System.Xml.XmlDocument();
                    xmldoc_1.Load(Path.Combine(Application.StartupPath, "fb_1.XML"));
                    System.Xml.XmlElement kk_1 = xmldoc_1.DocumentElement;
                    // Each DqswrwjcxxcjGridlb element is one item row. It belongs to a source when
                    // its syuuid equals the source's syuuid.
                    System.Xml.XmlNodeList objXmlNodeList_1 = kk_1.GetElementsByTagName("DqswrwjcxxcjGridlb");
                    foreach (System.Xml.XmlNode kk_1_a in objXmlNodeList_1)
                    {
                        // An fb_1 row counts as a match only with exactly one zspmDm. A row of
                        // this source with none or several goes to the else branch like a row of
                        // another source.
                        System.Xml.XmlNodeList toc_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("zspmDm");
                        System.Xml.XmlNodeList toc_1_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("syuuid");

                        // The syuuid of the fb_1 row is indexed without a count check, so every
                        // DqswrwjcxxcjGridlb row must carry one.
                        if (toc_1.Count == 1 && toc_0[0].InnerText == toc_1_1[0].InnerText)
                        {
                            // This is a linear duplicate check, so each code enters codelist_zspm
                            // only once.
                            foreach (string ssp in codelist_zspm)
                            {
                                // Plain ordinal string equality, so codes that differ only in
                                // spacing or case count as different codes.
                                if (ssp == toc_1[0].InnerText)
                                {
                                    // Setting "0" and breaking leaves the flag at "0", so the add
                                    // below is skipped for a code already in the list.
                                    Temp_xml = "0";
                                    break;
                                }
                                else
                                {
                                    Temp_xml = "1";
                                }
                            }
                            if (Temp_xml == "1")
                            {
                                // Temp_xml_jm is reused as a scratch variable here and in the
                                // reduction loop below.
                                Temp_xml_jm = toc_1[0].InnerText;
                                codelist_zspm.Add(Temp_xml_jm);
                            }
                        }
                        else
                        {
                            //从减免税申报表获得减免税业务
                            TS_BB_BSY model_bsy_jm = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(Pelbevio.eTax.Common.Model.PublicInfo.Sys_Comp.G3_djxh, 10121003, strSQ);
                            // If no reduction return exists for this period, nothing is added for
                            // this row.
                            if (model_bsy_jm != null)
                            {
                                // The else branch runs for every fb_1 row that is not a match for
                                // this source, so the return and its rows are fetched once per
                                // such row. The duplicate checks keep the lists free of repeats.
                                // The rows are selected with a filter string built from the
                                // return's BXH.
                                IList<TS_HBS_10121003> lst_heji_jm = Pelbevio.eTax.TaxService.BLLFactory.BLLInstance.CreateTS_HBS_10121003().GetModelList("BXH=" + model_bsy_jm.BXH);
                                // An empty row list means no iterations, so nothing is added for
                                // this fb_1 row.
                                for (int i_jm = 0; i_jm <= lst_heji_jm.Count - 1; i_jm++)
                                {
                                    // Codes from the reduction rows go through the same duplicate
                                    // check as codes from fb_1, so one code found in both places
                                    // appears once.
                                    Temp_xml_jm = lst_heji_jm[i_jm].zspm.ToString();
                                    // zszm is only used further on, and only for rows whose zspm
                                    // is the single code tested below.
                                    Temp_xml_zszm = lst_heji_jm[i_jm].zszm.ToString();

                                    // Same linear duplicate check as for fb_1 codes, using the
                                    // same Temp_xml flag.
                                    foreach (string ssp in codelist_zspm)
                                    {
                                        if (ssp == Temp_xml_jm)
                                        {
                                            Temp_xml = "0";
                                            break;
                                        }
                                        else
                                        {
                                            Temp_xml = "1";
                                        }
                                    }
                                    // The flag was reset by the loop above whenever the list was
                                    // non-empty, so it reflects only this code.
                                    if (Temp_xml == "1")
                                    {
                                        codelist_zspm.Add(Temp_xml_jm);
                                    }
                                    //显示基本税率用的数据
                                    if (Temp_xml_zszm != "" && Temp_xml_jm == "101213003")
                                    {
                                        // An empty zszm is never collected, and codelst_zszm_jm
                                        // only takes zszm values of rows with the zspm code
                                        // 101213003.
                                        foreach (string ssp in codelst_zszm_jm)
                                        {
                                            if (ssp == Temp_xml_zszm)
                                            {
                                                Temp_xml_jm1 = "0";
                                                break;
                                            }
                                            else
                                            {
                                                Temp_xml_jm1 = "1";
                                            }
                                        }
                                        // The add happens only when no equal zszm was found. For
                                        // example, two reduction rows with the same zszm put it
                                        // into the list once.
                                        if (Temp_xml_jm1 == "1")
                                        {
                                            codelst_zszm_jm.Add(Temp_xml_zszm);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // This write happens once per source that passes the date check, so column 1
                    // ends up with the syuuid of the last such source in fb_0.
                    this.fpSpread1.ActiveSheet.Cells[row, 1].Text = toc_0[0].InnerText;
                }
            }//大的循环
            // The result can be empty when no source passes the date check and nothing matches.
            return codelist_zspm;
        }

        /// <summary>
        /// <param name="ls_sybh">申报界面上输入的税源编号就是对应的那行界面数据</param>
        /// </summary>
        private List<string> Get_dqs_zspm1(string ls_sybh)
        {
            string ls_temp_xml = "";
            // Unlike Get_dqs_zspm3_bak there is no duplicate check, so two fb_1 rows with the same
            // code give that code twice, in file order.
            List<string> codelist_zspm = new List<string>();
            System.Xml.XmlDocument xmldoc_1 = new System.Xml.XmlDocument();
            List<string> codeol = new List<string>();
            // The file is read on every call. A missing or malformed file throws to the caller.
            xmldoc_1.Load(Path.Combine(Application.StartupPath, "fb_1.XML"));
            System.Xml.XmlElement kk_1 = xmldoc_1.DocumentElement;
            // Only DqswrwjcxxcjGridlb rows are scanned. The source list in fb_0 is not consulted,
            // so no validity date filter applies here.
            System.Xml.XmlNodeList objXmlNodeList_1 = kk_1.GetElementsByTagName("DqswrwjcxxcjGridlb");
            foreach (System.Xml.XmlNode kk_1_a in objXmlNodeList_1)
            {
                System.Xml.XmlNodeList zspm_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("zspmDm");
                // This list is indexed without a count check. Because && stops early, a row throws
                // only when it has one zspmDm but no syuuid: the indexer then gives null and
                // InnerText fails.
                System.Xml.XmlNodeList toc_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("syuuid");
                
                // The match is against syuuid, not against the hgbhssybh shown to the user. Rows
                // without exactly one zspmDm are ignored.
                if (zspm_1.Count == 1 && ls_sybh == toc_1[0].InnerText)
                {
                    ls_temp_xml = zspm_1[0].InnerText;
                    // Each matching row adds its code, so a source with three item rows returns
                    // three codes.
                    codelist_zspm.Add(ls_temp_xml);
                }
            }
            // The list is empty when no row matches ls_sybh.
            return codelist_zspm;
        }
        
        /// <summary>
        /// <param name="ls_sybh">申报界面上输入的税源编号就是对应的那行界面数据</param>
        /// </summary>
        private List<string> Get_dqs_zspm3(string ls_sybh)
        {
            string ls_temp_xml = "";
            // Holds the fb_1 codes if any row matches. Otherwise it holds the fb_4 codes that are
            // added at the last fb_1 row.
            List<string> codelist_zspm = new List<string>();

            //首先获得第一个xml的数据
            System.Xml.XmlDocument xmldoc_1 = new System.Xml.XmlDocument();
            // This document is created on every call but is only filled when the fallback branch
            // runs.
            System.Xml.XmlDocument xmldoc_4 = new System.Xml.XmlDocument();
            List<string> codeol = new List<string>();

            
            // fb_1 must exist even when only fb_4 has the codes, since Load throws before the
            // fallback can be reached.
            xmldoc_1.Load(Path.Combine(Application.StartupPath, "fb_1.XML"));
            System.Xml.XmlElement kk_1 = xmldoc_1.DocumentElement;
            System.Xml.XmlNodeList objXmlNodeList_1 = kk_1.GetElementsByTagName("DqswrwjcxxcjGridlb");
            // If fb_1 has no DqswrwjcxxcjGridlb rows, this loop never runs and the fb_4 fallback
            // is never reached, so the result is empty even when fb_4 has matches.
            foreach (System.Xml.XmlNode kk_1_a in objXmlNodeList_1)
            {
                // The same single-zspmDm rule as in Get_dqs_zspm1 applies to both files.
                System.Xml.XmlNodeList zspm_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("zspmDm");
                System.Xml.XmlNodeList toc_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("syuuid");

                // The else branch runs only at the last fb_1 row and only when no fb_1 row has
                // matched, so the fb_4 codes for ls_sybh are appended at most once.
                if (zspm_1.Count == 1 && ls_sybh == toc_1[0].InnerText)
                {
                    // A match on the last fb_1 row takes this branch, so the fallback check below
                    // is not evaluated for that row.
                    ls_temp_xml = zspm_1[0].InnerText;
                    codelist_zspm.Add(ls_temp_xml);
                }
                //但是如果第一个xml中没有的话，那么就从这里获取
                else if (codelist_zspm.Count == 0 && kk_1_a == objXmlNodeList_1[objXmlNodeList_1.Count - 1])
                {
                    // The file is loaded into this document when the branch runs.
                    xmldoc_4.Load(Path.Combine(Application.StartupPath, "fb_4.XML"));
                    // fb_4 items sit in ZsjcxxcjGridlb elements. They are matched on syuuid just
                    // like fb_1 rows.
                    System.Xml.XmlElement kk_4 = xmldoc_4.DocumentElement;
                    // Node identity is used to find the last row. XmlNodeList gives back the same
                    // node objects, so the == check above is a reference comparison.
                    System.Xml.XmlNodeList objXmlNodeList_4 = kk_4.GetElementsByTagName("ZsjcxxcjGridlb");
                    foreach (System.Xml.XmlNode kk_4_a in objXmlNodeList_4)
                    {
                        System.Xml.XmlNodeList zspm_4 = ((System.Xml.XmlElement)kk_4_a).GetElementsByTagName("zspmDm");
                        System.Xml.XmlNodeList toc_4 = ((System.Xml.XmlElement)kk_4_a).GetElementsByTagName("syuuid");

                        // As with fb_1, a row with one zspmDm and no syuuid throws on the
                        // InnerText read.
                        if (zspm_4.Count == 1 && ls_sybh == toc_4[0].InnerText)
                        {
                            ls_temp_xml = zspm_4[0].InnerText;
                            // Codes from fb_4 are appended without a duplicate check.
                            codelist_zspm.Add(ls_temp_xml);
                        }
                    }
                }
            }
            // For example, if fb_1 has no row for ls_sybh and fb_4 has two, the result is those
            // two fb_4 codes.
            return codelist_zspm;
        }
        
        /// <summary>
        /// Same lookup as Get_dqs_zspm1, but it reads fb_4.XML and its ZsjcxxcjGridlb rows.
        /// </summary>
        private List<string> Get_dqs_zspm4(string ls_sybh)
        {
            string ls_temp_xml = "";
            // Codes are collected in file order, and duplicates are kept.
            List<string> codelist_zspm = new List<string>();
            System.Xml.XmlDocument xmldoc_1 = new System.Xml.XmlDocument();
            List<string> codeol = new List<string>();
            // Only fb_4 is read. There is no fb_1 lookup and no fallback, unlike Get_dqs_zspm3.
            xmldoc_1.Load(Path.Combine(Application.StartupPath, "fb_4.XML"));
            System.Xml.XmlElement kk_1 = xmldoc_1.DocumentElement;
            System.Xml.XmlNodeList objXmlNodeList_1 = kk_1.GetElementsByTagName("ZsjcxxcjGridlb");
            foreach (System.Xml.XmlNode kk_1_a in objXmlNodeList_1)
            {
                System.Xml.XmlNodeList zspm_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("zspmDm");
                System.Xml.XmlNodeList toc_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("syuuid");
                // A row with one zspmDm and a missing syuuid throws here, as in the fb_1 version.
                if (zspm_1.Count == 1 && ls_sybh == toc_1[0].InnerText)
                {
                    ls_temp_xml = zspm_1[0].InnerText;
                    codelist_zspm.Add(ls_temp_xml);
                }
            }
            return codelist_zspm;
        }

        /// <summary>
        /// Reads fb_3.XML and matches ls_sybh against hbsjcxxuuid rather than syuuid.
        /// </summary>
        private List<string> Get_gt_zspm1(string ls_sybh)
        {
            string ls_temp_xml = "";
            // The list is empty when no DJZhlyssGridlb row has an hbsjcxxuuid equal to ls_sybh.
            List<string> codelist_zspm = new List<string>();
            System.Xml.XmlDocument xmldoc_1 = new System.Xml.XmlDocument();
            List<string> codeol = new List<string>();

            // The caller must pass an hbsjcxxuuid value, since a syuuid will not match the rows of
            // this file.
            xmldoc_1.Load(Path.Combine(Application.StartupPath, "fb_3.XML"));
            System.Xml.XmlElement kk_1 = xmldoc_1.DocumentElement;
            // The rows are DJZhlyssGridlb elements, searched at any depth under the root.
            System.Xml.XmlNodeList objXmlNodeList_1 = kk_1.GetElementsByTagName("DJZhlyssGridlb");
            foreach (System.Xml.XmlNode kk_1_a in objXmlNodeList_1)
            {
                System.Xml.XmlNodeList zspm_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("zspmDm");
                // The key element here is hbsjcxxuuid. It is indexed without a count check once
                // zspmDm is found exactly once.
                System.Xml.XmlNodeList toc_1 = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("hbsjcxxuuid");

                // Matching is by exact string equality, and each matching row adds its code even
                // when it repeats.
                if (zspm_1.Count == 1 && ls_sybh == toc_1[0].InnerText)
                {
                    ls_temp_xml = zspm_1[0].InnerText;
                    codelist_zspm.Add(ls_temp_xml);
                }
            }
            // Codes come back in the order their rows appear in fb_3.
            return codelist_zspm;
        }

        /// <summary>
        /// 获取税源信息
        /// </summary>
        /// <param name="yf">月份期末</param>
        private void Get_syxx(string yf, string ls_pwdl, int row)
        {
            string ls_syyxqq = "";
            string ls_syyxqz = "";
            string xml_sybh = "";
            string Temp_xml = "";
            string xml_pfkmc = "";
            string xml_pfkbh = "";
            string xml_zspm = "";
            string xml_zspm_mc = "";
            string xml_zszm = "";
            string xml_zszm_mc = "";

            string xml_jsff = "";
            string xml_jsffmc = "";
            int pd_xz = 0;
            // Every entry added here becomes one choice in the dialog. The dialog gets this list
            // even when it is empty.
            List<TS_HBS_10121001_dqs> lst_syxx = new List<TS_HBS_10121001_dqs>(); //构造LIST用于返回

            System.Xml.XmlDocument xmldoc_0 = new System.Xml.XmlDocument();
            List<string> codeol = new List<string>();
            // fb_0 is read fresh on each call, so any change to the file since the last call is
            // picked up.
            xmldoc_0.Load(Path.Combine(Application.StartupPath, "fb_0.XML"));
            System.Xml.XmlElement kk_0 = xmldoc_0.DocumentElement;
            System.Xml.XmlNodeList objXmlNodeList_0 = kk_0.GetElementsByTagName("HjbhsSyxxGridlb");

            foreach (System.Xml.XmlNode kk_0_a in objXmlNodeList_0)
            {
                // Element lists for the fields of one source. syyxqq, syyxqz, zywrwlbDm and
                // hgbhssybh are indexed without count checks when the branches below run.
                System.Xml.XmlNodeList toc_0 = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("syuuid");
                System.Xml.XmlNodeList pwdl_0 = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("zywrwlbDm");
                System.Xml.XmlNodeList tag_0 = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("syyxqq");
                System.Xml.XmlNodeList tag_1 = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("syyxqz");
                System.Xml.XmlNodeList tag_hj = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("hbsjcxxuuid");
                System.Xml.XmlNodeList tag_hg = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("hgbhssybh");
                System.Xml.XmlNodeList tag_pfk = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("pfkbh");
                System.Xml.XmlNodeList tag_pfkmc = ((System.Xml.XmlElement)kk_0_a).GetElementsByTagName("pfkmc");
                
                // Only sources with exactly one syuuid are considered. Others add no choices.
                if (toc_0.Count == 1)
                {
                    // Only sources whose zywrwlbDm equals ls_pwdl produce list entries. When
                    // ls_pwdl is empty, the other branch only does the date check and adds
                    // nothing, so the dialog opens with an empty list.
                    if (pwdl_0[0].InnerText == ls_pwdl)
                    {
                        // Same fixed-position date reading as in Get_dqs_zspm3_bak. These yyyyMMdd
                        // strings are stored as sqq and sqz on each entry built below.
                        ls_syyxqq = tag_0[0].InnerText.Substring(0, 4) + tag_0[0].InnerText.Substring(5, 2) + tag_0[0].InnerText.Substring(8, 2);
                        ls_syyxqz = tag_1[0].InnerText.Substring(0, 4) + tag_1[0].InnerText.Substring(5, 2) + tag_1[0].InnerText.Substring(8, 2);
                        
                        // Temp_xml holds the source's syuuid. It is the key used to find this
                        // source's rows in fb_1.
                        Temp_xml = toc_0[0].InnerText;
                        // The number offered to the user is hgbhssybh, while the match against
                        // fb_1 uses syuuid.
                        xml_sybh = tag_hg[0].InnerText;

                        // The outlet number and name are optional. A missing element makes the
                        // indexer throw, and the catch turns that into an empty string.
                        try { xml_pfkbh = tag_pfk[0].InnerText; }
                        catch { xml_pfkbh = ""; }
                        // Missing values fall back to empty strings, so each entry still gets a
                        // non-null outlet number and name.
                        try { xml_pfkmc = tag_pfkmc[0].InnerText; }
                        catch { xml_pfkmc = ""; }

                        // A one-digit month is padded, so "3" becomes "03", before Pd_sysq
                        // compares it with the validity period.
                        if (yf.Length == 1)
                        {
                            // yf is overwritten, so later sources see the padded value and the
                            // padding is done once.
                            yf = "0" + yf;
                        }

                        // A result of "0" from Pd_sysq means the source is not in force for this
                        // month, so it is left out of the list.
                        if (Pd_sysq(ls_syyxqq, ls_syyxqz, yf) == "0")
                        {
                            // A skipped source does not load fb_1 and adds no entries.
                            continue;
                        }


                        List<string> have_mc = new List<string>();

                        System.Xml.XmlDocument xmldoc_fb_1 = new System.Xml.XmlDocument();
                        List<string> codeol_fb_1 = new List<string>();
                        // fb_1 is loaded once for each source that passes the month check.
                        xmldoc_fb_1.Load(Path.Combine(Application.StartupPath, "fb_1.XML"));
                        System.Xml.XmlElement kk_1 = xmldoc_fb_1.DocumentElement;
                        System.Xml.XmlNodeList objXmlNodeList_1 = kk_1.GetElementsByTagName("DqswrwjcxxcjGridlb");
                        foreach (System.Xml.XmlNode kk_1_a in objXmlNodeList_1)
                        {
                            // The four per-row lists. A row joins the list when it has one zspmDm
                            // and its syuuid equals Temp_xml.
                            System.Xml.XmlNodeList tag_1_a = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("syuuid");
                            System.Xml.XmlNodeList tag_1_b = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("zspmDm");
                            System.Xml.XmlNodeList tag_1_c = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("zszmDm");
                            // wrwpfljsffDm is the method code whose values 1 to 4 decide the cell
                            // locking after selection.
                            System.Xml.XmlNodeList tag_1_d = ((System.Xml.XmlElement)kk_1_a).GetElementsByTagName("wrwpfljsffDm");

                            // Each fb_1 row of this source becomes its own list entry, so a source
                            // with three items gives three choices.
                            if (tag_1_b.Count == 1 && Temp_xml == tag_1_a[0].InnerText)
                            {
                                try
                                {
                                    // If the code name lookup throws, the code is left empty. An
                                    // empty zspm later makes the Substring(0, 6) checks throw if
                                    // that entry is chosen.
                                    xml_zspm = tag_1_b[0].InnerText;
                                    xml_zspm_mc = Get_xmlcode_zspmmc(xml_zspm);
                                }
                                catch
                                {
                                    xml_zspm = "";
                                }

                                try
                                {
                                    xml_zszm = tag_1_c[0].InnerText;
                                    // The zszm name is found with the same lookup as the zspm
                                    // name. A failure leaves both the code and the name empty.
                                    xml_zszm_mc = Get_xmlcode_zspmmc(xml_zszm);
                                }
                                catch
                                {
                                    xml_zszm = "";
                                    xml_zszm_mc = "";
                                }

                                try
                                {
                                    // A row without wrwpfljsffDm gets null from the indexer. The
                                    // InnerText read then throws, and the catch leaves the method
                                    // code empty.
                                    xml_jsff = tag_1_d[0].InnerText;
                                    // These are the four monitoring method codes. Code 1 unlocks
                                    // columns 6 and 7 below and so does 2, 3 locks both input
                                    // groups, and 4 unlocks columns 9 to 12.
                                    if (xml_jsff == "1")
                                    {
                                        xml_jsffmc = "自动监测";
                                    }
                                    else if (xml_jsff == "2")
                                    {
                                        xml_jsffmc = "监测机构监测";
                                    }
                                    else if (xml_jsff == "3")
                                    {
                                        xml_jsffmc = "物料衡算";
                                    }
                                    else if (xml_jsff == "4")
                                    {
                                        xml_jsffmc = "排污系数";
                                    }
                                }
                                catch
                                {
                                    xml_jsff = "";
                                }

                                TS_HBS_10121001_dqs model_fh = new TS_HBS_10121001_dqs();
                                // sybh holds the hgbhssybh of the source, not its syuuid, and sqq
                                // and sqz hold the validity dates in yyyyMMdd form.
                                model_fh = new TS_HBS_10121001_dqs
                                {
                                    sybh = xml_sybh,
                                    pfkmc = xml_pfkmc,
                                    pfkbh = xml_pfkbh,
                                    zspm = xml_zspm,
                                    zspm_mc = xml_zspm_mc,
                                    zszm = xml_zszm,
                                    zszm_mc = xml_zszm_mc,
                                    jsff = xml_jsff,
                                    jsffmc = xml_jsffmc,
                                    sqq = ls_syyxqq,
                                    sqz = ls_syyxqz
                                };
                                // Entries appear in fb_0 source order and, within a source, in
                                // fb_1 row order.
                                lst_syxx.Add(model_fh);
                            }
                        }
                    }
                    else if (ls_pwdl == "")
                    {
                        ls_syyxqq = tag_0[0].InnerText.Substring(0, 4) + tag_0[0].InnerText.Substring(5, 2) + tag_0[0].InnerText.Substring(8, 2);
                        ls_syyxqz = tag_1[0].InnerText.Substring(0, 4) + tag_1[0].InnerText.Substring(5, 2) + tag_1[0].InnerText.Substring(8, 2);

                        if (Convert.ToInt32(ls_syyxqz.Substring(0, 6)) < Convert.ToInt32(periodStart.Substring(0, 6)))
                        {
                            continue;
                        }

                    }
                }
            }
            // A new dialog is created on each call, and its choice list is set before it is shown.
            frmTS_HBS_ComLst_dqs frm_lst = new frmTS_HBS_ComLst_dqs();
            frm_lst.lst_sq = lst_syxx;

            // Only an OK result changes the row. Any other result clears the item cell.
            if (frm_lst.ShowDialog() == DialogResult.OK)
            {
                //接受返回的数据
                lst_fh = frm_lst.lst_sq;

                // Only the first returned entry is used, so lst_sq must hold at least one item
                // after OK.
                this.fpSpread1.ActiveSheet.Cells[row, 1].Text = lst_fh[0].sybh.ToString();
                // Column 1 gets the source number shown to the user, and column 2 the outlet name,
                // which may be empty.
                this.fpSpread1.ActiveSheet.Cells[row, 2].Text = lst_fh[0].pfkmc.ToString();

                // Column 3 shows the item name in Text and keeps the code in Tag. The checks
                // further on read the Tag, not the Text.
                this.fpSpread1.ActiveSheet.Cells[row, 3].Text = lst_fh[0].zspm_mc.ToString();
                this.fpSpread1.ActiveSheet.Cells[row, 3].Tag = lst_fh[0].zspm.ToString();

                this.fpSpread1.ActiveSheet.Cells[row, 4].Text = lst_fh[0].zszm_mc.ToString();
                // The zszm code goes into the Tag of column 4, where the column 15 defaults below
                // look it up.
                this.fpSpread1.ActiveSheet.Cells[row, 4].Tag = lst_fh[0].zszm.ToString();
                
                this.fpSpread1.ActiveSheet.Cells[row, 5].Text = lst_fh[0].jsffmc.ToString();
                // The method code is kept in the Tag of column 5 beside its display name.
                this.fpSpread1.ActiveSheet.Cells[row, 5].Tag = lst_fh[0].jsff.ToString();

                // Column 12 is cleared whenever a new item is picked, so a value from an earlier
                // item cannot stay in the row.
                this.fpSpread1.ActiveSheet.Cells[row, 12].Text = "";
                // The Tag is cleared along with the Text, so no code from the earlier item is kept
                // in column 12.
                this.fpSpread1.ActiveSheet.Cells[row, 12].Tag = "";

                //显示基本税率
                Get_zhi(lst_fh[0].zspm.ToString(), row);



                //-----------主要是为了控制单元格的输入性
                xml_zspm = lst_fh[0].zspm.ToString();

                // Both values are reloaded from the chosen entry, because after the scan they hold
                // whatever the last fb_1 row read left in them.
                xml_jsff = lst_fh[0].jsff.ToString();
                // Columns 6 and 7 are the input for methods 1 and 2, so they are unlocked. Columns
                // 9 to 12 are locked and emptied so no values remain there from method 4.
                if (xml_jsff == "1" || xml_jsff == "2")
                {
                    // The background of cell [0,0] is used as the editable colour, and 238,238,238
                    // grey marks a locked cell. Both the colour and the Locked flag are changed
                    // together.
                    this.fpSpread1.ActiveSheet.Cells[row, 7].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    this.fpSpread1.ActiveSheet.Cells[row, 6].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    this.fpSpread1.ActiveSheet.Cells[row, 7].Locked = false;
                    this.fpSpread1.ActiveSheet.Cells[row, 6].Locked = false;

                    // Columns 9 to 11 are greyed and locked here. Their text is emptied below,
                    // while column 12 was already emptied above.
                    this.fpSpread1.ActiveSheet.Cells[row, 9].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 10].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 11].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 9].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 10].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 11].Locked = true;
                    // Column 12 is locked and greyed as well, so none of the method-4 columns can
                    // be edited under methods 1 and 2.
                    this.fpSpread1.ActiveSheet.Cells[row, 12].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 12].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 9].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[row, 10].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[row, 11].Text = "";

                    // Substring(0, 6) needs a zspm of at least six characters, so an empty code
                    // from a failed read throws here.
                    if (xml_zspm.Substring(0, 6) == "101212" && xml_jsff == "1")
                    {
                        // For example, zspm "101212301" with method "1" opens column 14, while the
                        // same code with method "2" takes the next branch and locks it.
                        this.fpSpread1.ActiveSheet.Cells[row, 14].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[row, 14].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    }
                    else if (xml_zspm.Substring(0, 6) == "101212" && xml_jsff != "1")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 14].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[row, 14].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    }
                    else if (xml_zspm.Substring(0, 6) == "101211" && xml_jsff == "1")
                    {
                        // A code with prefix 101211 works the same way with column 13: method 1
                        // unlocks it and any other method locks it.
                        this.fpSpread1.ActiveSheet.Cells[row, 13].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[row, 13].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    }
                    else if (xml_zspm.Substring(0, 6) == "101211" && xml_jsff != "1")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 13].Locked = true;
                        this.fpSpread1.ActiveSheet.Cells[row, 13].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    }

                }
                else if (xml_jsff == "4")
                {
                    // Method 4 locks and empties columns 6 and 7. Column 14 is not touched in this
                    // branch, so it keeps the state it had before.
                    this.fpSpread1.ActiveSheet.Cells[row, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 7].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 6].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 7].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[row, 6].Text = "";

                    // Columns 9 to 12 get the editable colour and are unlocked, which is the
                    // reverse of the method 1 and 2 branch.
                    this.fpSpread1.ActiveSheet.Cells[row, 9].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    this.fpSpread1.ActiveSheet.Cells[row, 10].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    this.fpSpread1.ActiveSheet.Cells[row, 11].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    this.fpSpread1.ActiveSheet.Cells[row, 9].Locked = false;
                    this.fpSpread1.ActiveSheet.Cells[row, 10].Locked = false;
                    this.fpSpread1.ActiveSheet.Cells[row, 11].Locked = false;
                    this.fpSpread1.ActiveSheet.Cells[row, 12].Locked = false;
                    this.fpSpread1.ActiveSheet.Cells[row, 12].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;

                    // Column 13 is locked whatever the code prefix. Column 14 keeps its earlier
                    // lock state.
                    this.fpSpread1.ActiveSheet.Cells[row, 13].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 13].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                }
                else if (xml_jsff == "3")
                {
                    // Method 3 locks all input columns 6, 7 and 9 to 12 and empties 6, 7 and 9 to
                    // 11. Column 12 was already emptied above.
                    this.fpSpread1.ActiveSheet.Cells[row, 7].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 6].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 7].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 6].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 9].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 10].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 11].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
                    this.fpSpread1.ActiveSheet.Cells[row, 9].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 10].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 11].Locked = true;


                    this.fpSpread1.ActiveSheet.Cells[row, 9].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[row, 10].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[row, 11].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[row, 6].Text = "";
                    this.fpSpread1.ActiveSheet.Cells[row, 7].Text = "";


                    // If the method code is none of 1 to 4, for example empty after a failed read,
                    // none of these branches run and the row keeps its earlier lock state.
                    this.fpSpread1.ActiveSheet.Cells[row, 12].Locked = true;
                    this.fpSpread1.ActiveSheet.Cells[row, 12].BackColor = System.Drawing.Color.FromArgb(238, 238, 238);

                    // Under method 3 the prefix alone decides: prefix 101212 opens column 14 and
                    // prefix 101211 opens column 13, with no method condition.
                    if (xml_zspm.Substring(0, 6) == "101212")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 14].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[row, 14].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    }
                    else if (xml_zspm.Substring(0, 6) == "101211")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 13].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[row, 13].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    }
                }


                //水污染物控制【超标浓度执行标准】默认值，挥发酚类等指标特殊
                if (this.fpSpread1.ActiveSheet.Cells[row, 3].Tag.ToString() == "101212301")
                {
                    // The Tag of column 4 was just set from the chosen entry, so it is not null
                    // here. A zszm outside the six listed codes leaves column 15 unchanged.
                    if (this.fpSpread1.ActiveSheet.Cells[row, 4].Tag.ToString() == "HB01230100000001")
                    {
                        // Each listed zszm code maps to a fixed text default. For example,
                        // "HB01230100000003" puts "0.25" in column 15.
                        this.fpSpread1.ActiveSheet.Cells[row, 15].Text = "0.06";
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[row, 4].Tag.ToString() == "HB01230100000002")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 15].Text = "0.125";
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[row, 4].Tag.ToString() == "HB01230100000003")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 15].Text = "0.25";
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[row, 4].Tag.ToString() == "HB01230100000004")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 15].Text = "0.5";
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[row, 4].Tag.ToString() == "HB01230100000005")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 15].Text = "1";
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[row, 4].Tag.ToString() == "HB01230100000006")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 15].Text = "5";
                    }
                }

                // Since 101212302 always starts with 101212, only the first inner branch can run,
                // and it opens column 14 for methods 1 and 2.
                if (this.fpSpread1.ActiveSheet.Cells[row, 3].Tag.ToString() == "101212302" && (xml_jsff == "1" || xml_jsff == "2"))
                {
                    // This check on the Tag needs at least six characters, like the earlier checks
                    // on xml_zspm.
                    if (this.fpSpread1.ActiveSheet.Cells[row, 3].Tag.ToString().Substring(0, 6) == "101212")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 14].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[row, 14].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[row, 3].Tag.ToString().Substring(0, 6) == "101211")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 13].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[row, 13].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    }
                }
                else
                {
                    // This only unlocks cells and never locks them again, so the locking done
                    // above for methods 2, 3 and 4 still holds.
                    if (this.fpSpread1.ActiveSheet.Cells[row, 3].Tag.ToString().Substring(0, 6) == "101212" && xml_jsff == "1")
                    {
                        // Tag and xml_zspm hold the same code here, so these tests agree with the
                        // prefix checks made earlier.
                        this.fpSpread1.ActiveSheet.Cells[row, 14].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[row, 14].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    }
                    else if (this.fpSpread1.ActiveSheet.Cells[row, 3].Tag.ToString().Substring(0, 6) == "101211" && xml_jsff == "1")
                    {
                        this.fpSpread1.ActiveSheet.Cells[row, 13].Locked = false;
                        this.fpSpread1.ActiveSheet.Cells[row, 13].BackColor = this.fpSpread1.ActiveSheet.Cells[0, 0].BackColor;
                    }
                }

                // The validity start and end are written as yyyyMMdd. They go into columns 17 and
                // 18 for prefix 101212 and into columns 16 and 17 for prefix 101211, so column 17
                // holds a different value in each case.
                if (xml_zspm.Substring(0, 6) == "101212")
                {
                    // The dates come from sqq and sqz of the chosen entry, set when the entry was
                    // built from the source's syyxqq and syyxqz.
                    this.fpSpread1.ActiveSheet.Cells[row, 17].Text = lst_fh[0].sqq.ToString();
                    this.fpSpread1.ActiveSheet.Cells[row, 18].Text = lst_fh[0].sqz.ToString();
                }
                else if (xml_zspm.Substring(0, 6) == "101211")
                {
                    // For a code with neither prefix, no validity dates are written to columns 16
                    // to 18.
                    this.fpSpread1.ActiveSheet.Cells[row, 16].Text = lst_fh[0].sqq.ToString();
                    this.fpSpread1.ActiveSheet.Cells[row, 17].Text = lst_fh[0].sqz.ToString();
                }
            }
            else
            {
                // On cancel, only the item cell is cleared. The other cells keep what they held
                // before.
                this.fpSpread1.ActiveSheet.Cells[row, 3].Text = "";
                // The Tag is cleared with the Text, so column 3 no longer holds the code of the
                // previous item.
                this.fpSpread1.ActiveSheet.Cells[row, 3].Tag = "";
            }
        }
    }
}
