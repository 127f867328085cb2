/*
 * Loads the solid-waste collection record from a remote service, turns the returned XML into
 * in-memory lists, writes those lists into the FarPoint sheet, and sends edited data back.
 * GetobjTS_HBS_Solid_10121023 submits a compressed request through DsSoap and, on success, hands
 * the reply XML to DealWithSolid, which builds the objTS_HBS_Solid_10121023 field.
 * ShowobjTS_HBS_Solid_10121023 reads that field and fills the active sheet of fpSpread1, resolving
 * codes to names from two local XML code lists. Data_UploadingSolid_10121023 packs the same field,
 * submits it, and on success resets, re-fetches and redraws the sheet. The field must be filled
 * before Show runs, because Show reads it without checking.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Xml.Serialization;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_HBS_CJB : Form, IFormState, ITS_SB_DeclareState
    {//--------------------------------------------------------------------------------------------------
        #region 显示objTS_HBS_Solid_10121023

        /// <summary>
        /// Fills the active sheet from objTS_HBS_Solid_10121023, so the fetch must have run first.
        /// Each section is found through a named marker cell (GTFWCSQK, HGZHLYSS, HGCZSH, HGZCCS,
        /// JSHWT), and its first data row is the row just below that marker. Column 11 of each data
        /// row holds an operation marker. The marker indexes are read again on every access rather
        /// than cached, so they follow any row shifts made while extra records are added.
        /// </summary>
        private void ShowobjTS_HBS_Solid_10121023()
        {
            #region 不可修改区域

            FarPoint.Win.Spread.SheetView ss = this.fpSpread1.ActiveSheet;

            // Both code lists are loaded from below the startup folder on every call, and Load
            // throws if a file is missing. xmldoc serves the region and street lookups. xmldoc1
            // serves the tax bureau, the environmental agency and the product and item names
            // through GetNamebyCode.
            string strXMLPath = System.IO.Path.Combine(Application.StartupPath, "TaxManagement\\XMLDB\\XML_TS_SX_ComLst.xml");
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.Load(strXMLPath);

            string strXMLPath1 = System.IO.Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            System.Xml.XmlDocument xmldoc1 = new System.Xml.XmlDocument();
            xmldoc1.Load(strXMLPath1);

            #endregion 不可修改区域

            #region 可修改区域

            // An empty main-record uuid puts "1" in column 11 of each section's first row, and a
            // non-empty one puts "0". Rows that later receive a loaded record overwrite this with
            // the update combo and "2", so the value only stays on first rows whose section has no
            // records.
            if (objTS_HBS_Solid_10121023.objhbs_10121023_main.hbsjcxxuuid == "")
            {
                ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1, 11].Value = "1";
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1, 11].Value = "1";
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1, 11].Value = "1";
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1, 11].Value = "1";
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1, 11].Value = "1";
            }
            else
            {
                ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1, 11].Value = "0";
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1, 11].Value = "0";
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1, 11].Value = "0";
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1, 11].Value = "0";
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1, 11].Value = "0";
            }

            // Taxpayer id and name come from PublicInfo.Sys_Comp. ToString throws if either value
            // is null.
            ss.Cells[1, 8].Text = PublicInfo.Sys_Comp.NSRSBH.ToString();
            ss.Cells[1, 2].Text = PublicInfo.Sys_Comp.NSRMC.ToString();
            // The Tag keeps the raw region code and the Text shows the resolved name. The street,
            // bureau and agency cells below follow the same Tag/Text split.
            ss.Cells[3, 2].Tag = objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm;
            //行政区划
            string strSheng = "";
            string strShi = "";
            string strQu = "";
            // The region name is built in three passes over the second child of the document,
            // which is taken to be the root element. Each entry needs Type, Code and Name
            // attributes, or reading them throws. The province pass matches Code against the first
            // 2 characters of xzqhszDm. For example, "110105" gives "11" for the province, "1101"
            // for the city, and Code "1101" plus Code1 "05" for the district.
            foreach (System.Xml.XmlNode xnData in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (xnData.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_SHENG")
                {
                    // The length guard skips a level when the code is too short, so Substring
                    // cannot throw. An empty code leaves all three names empty.
                    if (objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm.Length >= 2)
                    {
                        if (xnData.Attributes["Code"].Value.Trim() == objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm.Substring(0, 2).ToString())
                        {
                            // Matching names are appended rather than assigned, so duplicate
                            // entries in the list would repeat the name in the cell.
                            strSheng = strSheng + xnData.Attributes["Name"].Value.Trim();
                        }
                    }
                }
            }
            // The city pass matches the first 4 characters of the region code against Code.
            foreach (System.Xml.XmlNode xnData in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (xnData.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_SHI")
                {
                    if (objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm.Length >= 4)
                    {
                        if (xnData.Attributes["Code"].Value.Trim() == objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm.Substring(0, 4).ToString())
                        {
                            strShi = strShi + xnData.Attributes["Name"].Value.Trim();
                        }
                    }
                }
            }
            // A district needs two attributes to match: Code against characters 0–3 and Code1
            // against characters 4–5. The Length >= 6 guard keeps Substring(4, 2) in range.
            foreach (System.Xml.XmlNode xnData in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (xnData.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_QU")
                {
                    if (objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm.Length >= 6)
                    {
                        if (xnData.Attributes["Code"].Value.Trim() == objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm.Substring(0, 4).ToString()
                            && xnData.Attributes["Code1"].Value.Trim() == objTS_HBS_Solid_10121023.objhbs_10121023_main.xzqhszDm.Substring(4, 2).ToString())
                        {
                            strQu = strQu + xnData.Attributes["Name"].Value.Trim();
                        }
                    }
                }
            }
            // The three level names are joined with no separator, and any level that found no
            // match adds nothing.
            ss.Cells[3, 2].Text = strSheng + strShi + strQu;

            //街道乡镇
            string strJd="";
            // Streets are matched only on Code1 against jdxzDm. Unlike the region levels there is
            // no length guard, and matches are appended.
            foreach (System.Xml.XmlNode xnData in xmldoc.ChildNodes[1].ChildNodes)
            {
                if (xnData.Attributes["Type"].Value.Trim() == "DM_WCJY_XZQH_JD")
                {
                    if (xnData.Attributes["Code1"].Value.Trim() == objTS_HBS_Solid_10121023.objhbs_10121023_main.jdxzDm)
                    {
                        strJd = strJd + xnData.Attributes["Name"].Value.Trim();
                    }
                }
            }
            ss.Cells[3, 5].Tag = objTS_HBS_Solid_10121023.objhbs_10121023_main.jdxzDm;
            ss.Cells[3, 5].Text = strJd;

            //主管税务局
            ss.Cells[3, 8].Tag = PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString();
            // Each matching bureau entry overwrites the Text, so the last match wins. With no
            // match, the cell keeps whatever text it already had.
            foreach (System.Xml.XmlNode xnData in xmldoc1.ChildNodes[1].ChildNodes)
            {
                if (xnData.Attributes["Type"].Value.Trim() == "DM_GY_ZGSWJG_FJ_BM")
                {
                    if (xnData.Attributes["Code1"].Value.Trim() == PublicInfo.Sys_Comp.G3_zgswskfjDm.ToString())
                    {
                        fpSpread1.ActiveSheet.Cells[3, 8].Text = xnData.Attributes["Name"].Value.Trim();
                    }
                }
            }
            //国家环保机构
            ss.Cells[3, 10].Tag = objTS_HBS_Solid_10121023.objhbs_10121023_main.gjhbjgDm;
            // The agency is matched on Code against gjhbjgDm, and as with the bureau the last
            // match wins.
            foreach (System.Xml.XmlNode xnData in xmldoc1.ChildNodes[1].ChildNodes)
            {
                if (xnData.Attributes["Type"].Value.Trim() == "DM_GY_HJZGBM")
                {
                    if (xnData.Attributes["Code"].Value.Trim() == objTS_HBS_Solid_10121023.objhbs_10121023_main.gjhbjgDm)
                    {
                        fpSpread1.ActiveSheet.Cells[3, 10].Text = xnData.Attributes["Name"].Value.Trim();
                    }
                }
            }

            // One counter is shared by all five section loops, and each for statement resets it to
            // 0.
            int rowCount = 0;

            #region GTFWCSQK
            // The template has one data row per section. For every record after the first,
            // AddButtonClick is called with a position taken from the following section's marker
            // (HGZHLYSS − 2 here). The record is then written to marker + 1 + rowCount; with two
            // records, rows marker+1 and marker+2 are filled.
            for (rowCount = 0; rowCount < objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw.Count; rowCount++)
            {
                if (rowCount != 0)
                {
                    AddButtonClick(ss.Cells["HGZHLYSS"].Row.Index - 2
                               , 1, true);
                }
                // Column 0 keeps the entity object itself in its Tag, linking the row to its
                // record.
                ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1 + rowCount, 0].Tag = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw[rowCount];
                ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1 + rowCount, 3].Tag = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw[rowCount].zspmDm;
                // The name is looked up only for a non-empty code, otherwise the cell text is left
                // as it is. Records built by DealWithSolid never hold null here, because missing
                // values become "".
                if (objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw[rowCount].zspmDm.Length != 0)
                {
                    ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1 + rowCount, 3].Text = GetNamebyCode(xmldoc1, "hbs_zspm", objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw[rowCount].zspmDm);
                }
                ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1 + rowCount, 5].Text = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw[rowCount].zszmDm;
                ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1 + rowCount, 7].Text = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw[rowCount].gtfwms;
                // Loaded rows get the combo from InitUpdateCombox with value "2" in column 11.
                ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1 + rowCount, 11].CellType = InitUpdateCombox();
                ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1 + rowCount, 11].Value = "2";
                // A record with sbbz "Y" gets its column-11 marker locked and greyed.
                if (objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_gtfw[rowCount].sbbz == "Y")
                {
                    ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1 + rowCount, 11].Locked = true;
                    ss.Cells[ss.Cells["GTFWCSQK"].Row.Index + 1 + rowCount, 11].BackColor = Color.FromArgb(239, 239, 239);
                }
            }
            #endregion GTFWCSQK

            #region HGZHLYSS
            // All three facility sections come from one fzss list, split on gtfwwrfzsslbdm "1",
            // "2" and "3". Records with any other category value are not shown.
            List<TS_HBS_10121023_FZSS> Hgzhlyss = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_fzss.FindAll(o => o.gtfwwrfzsslbdm == "1");
            for (rowCount = 0; rowCount < Hgzhlyss.Count; rowCount++)
            {
                if (rowCount != 0)
                {
                    // Extra rows for this section are requested at the HGCZSH marker − 1, with
                    // false as the third argument, while the first section uses − 2 and true.
                    AddButtonClick(ss.Cells["HGCZSH"].Row.Index - 1
                               , 1, false);
                }
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 0].Tag = Hgzhlyss[rowCount];
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 2].Text = Hgzhlyss[rowCount].ssbm;
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 3].Text = Hgzhlyss[rowCount].cshssmc;
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 5].Tag = Hgzhlyss[rowCount].zspmDm;
                if (Hgzhlyss[rowCount].zspmDm.Length != 0)
                {
                    ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 5].Text =
                        GetNamebyCode(xmldoc1, "hbs_zspm", Hgzhlyss[rowCount].zspmDm);
                }
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 6].Tag = Hgzhlyss[rowCount].zszmDm;
                if (Hgzhlyss[rowCount].zszmDm.Length != 0)
                {
                    ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 6].Text =
                        GetNamebyCode(xmldoc1, "hbs_zszm", Hgzhlyss[rowCount].zszmDm);
                }
                // Column 7 takes the raw code through Value, unlike the lookup columns, where the
                // code goes into Tag and the resolved name into Text.
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 7].Value = Hgzhlyss[rowCount].gtfwlyDm;
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 8].Text = Hgzhlyss[rowCount].zhlycw;
                // zhlyzyfssDm is resolved through the "HBS_ZHLYCW" list into column 9 here, while
                // the HGCZSH section puts the same field raw into column 8.
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 9].Tag = Hgzhlyss[rowCount].zhlyzyfssDm;
                if (Hgzhlyss[rowCount].zhlyzyfssDm.Length != 0)
                {
                    ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 9].Text =
                        GetNamebyCode(xmldoc1, "HBS_ZHLYCW", Hgzhlyss[rowCount].zhlyzyfssDm);
                }
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 10].Text = Hgzhlyss[rowCount].zhlyhczhccrlnl;
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 11].CellType = InitUpdateCombox();
                ss.Cells[ss.Cells["HGZHLYSS"].Row.Index + 1 + rowCount, 11].Value = "2";
            }
            #endregion HGZHLYSS

            #region HGCZSH
            // Category "2" records fill the HGCZSH section. Its extra rows are requested just
            // above the HGZCCS marker.
            List<TS_HBS_10121023_FZSS> Hgczsh = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_fzss.FindAll(o => o.gtfwwrfzsslbdm == "2");
            for (rowCount = 0; rowCount < Hgczsh.Count; rowCount++)
            {
                if (rowCount != 0)
                {
                    AddButtonClick(ss.Cells["HGZCCS"].Row.Index - 1
                               , 1, false);
                }
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 0].Tag = Hgczsh[rowCount];
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 2].Text = Hgczsh[rowCount].ssbm;
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 3].Text = Hgczsh[rowCount].cshssmc;
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 5].Tag = Hgczsh[rowCount].zspmDm;
                if (Hgczsh[rowCount].zspmDm.Length != 0)
                {
                    ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 5].Text =
                        GetNamebyCode(xmldoc1, "hbs_zspm", Hgczsh[rowCount].zspmDm);
                }
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 6].Tag = Hgczsh[rowCount].zszmDm;
                if (Hgczsh[rowCount].zszmDm.Length != 0)
                {
                    ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 6].Text =
                        GetNamebyCode(xmldoc1, "hbs_zszm", Hgczsh[rowCount].zszmDm);
                }
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 7].Value = Hgczsh[rowCount].gtfwlyDm;
                // Here zhlyzyfssDm is set as a raw Value in column 8 and not resolved to a name.
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 8].Value = Hgczsh[rowCount].zhlyzyfssDm;
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 10].Text = Hgczsh[rowCount].zhlyhczhccrlnl;
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 11].CellType = InitUpdateCombox();
                ss.Cells[ss.Cells["HGCZSH"].Row.Index + 1 + rowCount, 11].Value = "2";
            }
            #endregion HGCZSH

            #region HGZCCS
            // Category "3" records fill the HGZCCS section, which has its own column layout.
            List<TS_HBS_10121023_FZSS> Hgzccs = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_fzss.FindAll(o => o.gtfwwrfzsslbdm == "3");
            for (rowCount = 0; rowCount < Hgzccs.Count; rowCount++)
            {
                if (rowCount != 0)
                {
                    AddButtonClick(ss.Cells["JSHWT"].Row.Index - 1
                               , 1, false);
                }
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 0].Tag = Hgzccs[rowCount];
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 2].Text = Hgzccs[rowCount].ssbm;
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 3].Text = Hgzccs[rowCount].cshssmc;
                // In this section column 5 holds csssjbqk, so the product and item codes move to
                // columns 7 and 8 and the capacity to column 9.
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 5].Text = Hgzccs[rowCount].csssjbqk;
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 7].Tag = Hgzccs[rowCount].zspmDm;
                if (Hgzccs[rowCount].zspmDm.Length != 0)
                {
                    ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 7].Text =
                        GetNamebyCode(xmldoc1, "hbs_zspm", Hgzccs[rowCount].zspmDm);
                }
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 8].Tag = Hgzccs[rowCount].zszmDm;
                if (Hgzccs[rowCount].zszmDm.Length != 0)
                {
                    ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 8].Text =
                        GetNamebyCode(xmldoc1, "hbs_zszm", Hgzccs[rowCount].zszmDm);
                }
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 9].Text = Hgzccs[rowCount].zhlyhczhccrlnl;
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 11].CellType = InitUpdateCombox();
                ss.Cells[ss.Cells["HGZCCS"].Row.Index + 1 + rowCount, 11].Value = "2";
            }
            #endregion HGZCCS

            #region JSHWT
            // JSHWT is the last section, so extra rows are requested at ss.Rows.Count, the end of
            // the sheet, instead of before a following marker.
            for (rowCount = 0; rowCount < objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt.Count; rowCount++)
            {
                if (rowCount != 0)
                {
                    AddButtonClick(ss.Rows.Count
                             , 1, true);
                }
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 0].Tag = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount];
                // Columns 3 and 8 take raw codes through Value, while the product and item codes
                // in columns 6 and 7 are resolved to names.
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 3].Value = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].gtfwclflxDm;
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 4].Text = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].dwmc;
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 5].Text = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].tyshxydm;
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 6].Tag = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].zspmDm;
                if (objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].zspmDm.Length != 0)
                {
                    ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 6].Text =
                        GetNamebyCode(xmldoc1, "hbs_zspm", objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].zspmDm);
                }
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 7].Tag = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].zszmDm;
                if (objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].zszmDm.Length != 0)
                {
                    ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 7].Text =
                        GetNamebyCode(xmldoc1, "hbs_zszm", objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].zszmDm);
                }
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 8].Value = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].gtfwclfssDm;
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 9].Text = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].zzhfxsm;
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 10].Text = objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].lxdh;
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 11].CellType = InitUpdateCombox();
                ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 11].Value = "2";
                // A record with sbbz "Y" locks the column-11 marker but, unlike the first section,
                // does not grey its background.
                if (objTS_HBS_Solid_10121023.Updatelist_hbs_10121023_jswt[rowCount].sbbz == "Y")
                {
                    ss.Cells[ss.Cells["JSHWT"].Row.Index + 1 + rowCount, 11].Locked = true;
                }
            }
            #endregion JSHWT

            #endregion 可修改区域
        }


        /// <summary>
        /// 根据名称列表和代码查名称
        /// </summary>
        /// <param name="xml">名称列表</param>
        /// <param name="strType">代码类型</param>
        /// <param name="strCode">代码</param>
        /// <returns></returns>
        private string GetNamebyCode(XmlDocument xml, string strType, string strCode)
        {
            // Scans every entry under the second child of the document and keeps the Name of any
            // entry whose Type and Code both match strCode. The last match wins, and the result is
            // an empty string when nothing matches. Each call repeats the full scan, so the sheet
            // fill does one pass per resolved cell.
            string codename = string.Empty;
            foreach (System.Xml.XmlNode xnData in xml.ChildNodes[1].ChildNodes)
            {
                if (xnData.Attributes["Type"].Value.Trim() == strType)
                {
                    if (xnData.Attributes["Code"].Value.Trim() == strCode)
                    {
                        codename = xnData.Attributes["Name"].Value.Trim();
                    }
                }
            }
            return codename;
        }

        #endregion 显示objTS_HBS_Solid_10121023
        //--------------------------------------------------------------------------------------------------
        #region 把核心库数据转换成windows内存对象

        private void GetobjTS_HBS_Solid_10121023()
        {
            #region 获取核心库数据

            // The payload from Get_Bw is compressed and submitted under the "Commom" service id.
            // When Flag is true, Value holds the reply XML and is parsed into the field. Otherwise
            // Value is shown as a warning, the whole form is disabled, and the field keeps its
            // previous object.
            string ency_str = SB_CompressStr.Compress(Get_Bw());
            DsSoap SK = new DsSoap();
            DsResult dsresult = SK.Submit_Request("SJJZ.SB.HBS.HBSGTFQXXCJ.Commom", ency_str);
            if (dsresult.Flag)
            {
                this.objTS_HBS_Solid_10121023 = DealWithSolid(dsresult.Value);
            }
            else
            {
                MessageEx.ShowWarnMsg(dsresult.Value);
                this.Enabled = false;
                return;
            }

            #endregion 获取核心库数据
        }

        /// <summary>
        /// 处理实体应用输出
        /// </summary>
        /// <param name="RetXml">处理实体应用输出</param>
        private TS_HBS_Solid_10121023 DealWithSolid(string RetXml)
        {
            #region 输出返回
            // Builds a fresh object on each call, so a re-fetch replaces all earlier lists rather
            // than adding to them.
            TS_HBS_Solid_10121023 objsolid = new TS_HBS_Solid_10121023();

            // Grid rows are found by local name anywhere in the tree, whatever their namespace.
            // Their child fields, however, are read only in the xns namespace, so children in any
            // other namespace come back as "". For each field, a missing element or the literal
            // text "null" becomes "". Every loaded record is marked with czfs "修改".
            XDocument xdoc = XDocument.Parse(RetXml);
            XNamespace xns = (XNamespace)"http://www.chinatax.gov.cn/dataspec/";
            #region fzss
            // Three grid element names feed the one fzss list. Their category is told apart later
            // only by gtfwwrfzsslbdm, not by which grid they came from.
            var fzssRows = from element in xdoc.Descendants()
                       where element.Name.LocalName == "DJZhlyssGridlb"
                       || element.Name.LocalName == "DJHgczssGridlb"
                       || element.Name.LocalName == "DJHgcccsssGridlb"
                       select element;
            foreach (var item in fzssRows)
            {
                objsolid.Updatelist_hbs_10121023_fzss.Add(new TS_HBS_10121023_FZSS()
                {
                    fzssuuid = item.Element(xns + "fzssuuid") != null ? (item.Element(xns + "fzssuuid").Value == "null" ? "" : item.Element(xns + "fzssuuid").Value) : "",
                    hbsjcxxuuid = item.Element(xns + "hbsjcxxuuid") != null ? (item.Element(xns + "hbsjcxxuuid").Value == "null" ? "" : item.Element(xns + "hbsjcxxuuid").Value) : "",
                    gtfwwrfzsslbdm = item.Element(xns + "gtfwwrfzsslbdm") != null ? (item.Element(xns + "gtfwwrfzsslbdm").Value == "null" ? "" : item.Element(xns + "gtfwwrfzsslbdm").Value) : "",
                    cshssmc = item.Element(xns + "cshssmc") != null ? (item.Element(xns + "cshssmc").Value == "null" ? "" : item.Element(xns + "cshssmc").Value) : "",
                    zspmDm = item.Element(xns + "zspmDm") != null ? (item.Element(xns + "zspmDm").Value == "null" ? "" : item.Element(xns + "zspmDm").Value) : "",
                    zszmDm = item.Element(xns + "zszmDm") != null ? (item.Element(xns + "zszmDm").Value == "null" ? "" : item.Element(xns + "zszmDm").Value) : "",
                    gtfwlyDm = item.Element(xns + "gtfwlyDm") != null ? (item.Element(xns + "gtfwlyDm").Value == "null" ? "" : item.Element(xns + "gtfwlyDm").Value) : "",
                    zhlycw = item.Element(xns + "zhlycw") != null ? (item.Element(xns + "zhlycw").Value == "null" ? "" : item.Element(xns + "zhlycw").Value) : "",
                    csssjbqk = item.Element(xns + "csssjbqk") != null ? (item.Element(xns + "csssjbqk").Value == "null" ? "" : item.Element(xns + "csssjbqk").Value) : "",
                    zhlyhczhccrlnl = item.Element(xns + "zhlyhczhccrlnl") != null ? (item.Element(xns + "zhlyhczhccrlnl").Value == "null" ? "" : item.Element(xns + "zhlyhczhccrlnl").Value) : "",
                    zhlyzyfssDm = item.Element(xns + "zhlyzyfssDm") != null ? (item.Element(xns + "zhlyzyfssDm").Value == "null" ? "" : item.Element(xns + "zhlyzyfssDm").Value) : "",
                    ssbm = item.Element(xns + "ssbm") != null ? (item.Element(xns + "ssbm").Value == "null" ? "" : item.Element(xns + "ssbm").Value) : "",
                    yxbz = item.Element(xns + "yxbz") != null ? (item.Element(xns + "yxbz").Value == "null" ? "" : item.Element(xns + "yxbz").Value) : "",
                    czfs = "修改"
                });
            }
            #endregion

            #region jswt
            // Rows named DJJshwtwdwclqkGridlb become JSWT records, including sbbz, which the sheet
            // uses to lock rows.
            var jswtRows = from element in xdoc.Descendants()
                       where element.Name.LocalName == "DJJshwtwdwclqkGridlb"
                       select element;
            foreach (var item in jswtRows)
            {
                objsolid.Updatelist_hbs_10121023_jswt.Add(new TS_HBS_10121023_JSWT()
                {
                    jshwtuuid = item.Element(xns + "jshwtuuid") != null ? (item.Element(xns + "jshwtuuid").Value == "null" ? "" : item.Element(xns + "jshwtuuid").Value) : "",
                    hbsjcxxuuid = item.Element(xns + "hbsjcxxuuid") != null ? (item.Element(xns + "hbsjcxxuuid").Value == "null" ? "" : item.Element(xns + "hbsjcxxuuid").Value) : "",
                    gtfwclflxDm = item.Element(xns + "gtfwclflxDm") != null ? (item.Element(xns + "gtfwclflxDm").Value == "null" ? "" : item.Element(xns + "gtfwclflxDm").Value) : "",
                    tyshxydm = item.Element(xns + "tyshxydm") != null ? (item.Element(xns + "tyshxydm").Value == "null" ? "" : item.Element(xns + "tyshxydm").Value) : "",
                    dwmc = item.Element(xns + "dwmc") != null ? (item.Element(xns + "dwmc").Value == "null" ? "" : item.Element(xns + "dwmc").Value) : "",
                    zspmDm = item.Element(xns + "zspmDm") != null ? (item.Element(xns + "zspmDm").Value == "null" ? "" : item.Element(xns + "zspmDm").Value) : "",
                    zszmDm = item.Element(xns + "zszmDm") != null ? (item.Element(xns + "zszmDm").Value == "null" ? "" : item.Element(xns + "zszmDm").Value) : "",
                    gtfwclfssDm = item.Element(xns + "gtfwclfssDm") != null ? (item.Element(xns + "gtfwclfssDm").Value == "null" ? "" : item.Element(xns + "gtfwclfssDm").Value) : "",
                    zzhfxsm = item.Element(xns + "zzhfxsm") != null ? (item.Element(xns + "zzhfxsm").Value == "null" ? "" : item.Element(xns + "zzhfxsm").Value) : "",
                    lxdh = item.Element(xns + "lxdh") != null ? (item.Element(xns + "lxdh").Value == "null" ? "" : item.Element(xns + "lxdh").Value) : "",
                    yxbz = item.Element(xns + "yxbz") != null ? (item.Element(xns + "yxbz").Value == "null" ? "" : item.Element(xns + "yxbz").Value) : "",
                    sbbz = item.Element(xns + "sbbz") != null ? (item.Element(xns + "sbbz").Value == "null" ? "" : item.Element(xns + "sbbz").Value) : "",
                    czfs = "修改"
                });
            }
            #endregion

            #region gtfw
            // Rows named DJGtfwcsqkGridlb become GTFW records for the first section.
            var gtfwRows = from element in xdoc.Descendants()
                       where element.Name.LocalName == "DJGtfwcsqkGridlb"
                       select element;
            foreach (var item in gtfwRows)
            {
                objsolid.Updatelist_hbs_10121023_gtfw.Add(new TS_HBS_10121023_GTFW()
                {
                    gtfwcsqkuuid = item.Element(xns + "gtfwcsqkuuid") != null ? (item.Element(xns + "gtfwcsqkuuid").Value == "null" ? "" : item.Element(xns + "gtfwcsqkuuid").Value) : "",
                    hbsjcxxuuid = item.Element(xns + "hbsjcxxuuid") != null ? (item.Element(xns + "hbsjcxxuuid").Value == "null" ? "" : item.Element(xns + "hbsjcxxuuid").Value) : "",
                    zspmDm = item.Element(xns + "zspmDm") != null ? (item.Element(xns + "zspmDm").Value == "null" ? "" : item.Element(xns + "zspmDm").Value) : "",
                    zszmDm = item.Element(xns + "zszmDm") != null ? (item.Element(xns + "zszmDm").Value == "null" ? "" : item.Element(xns + "zszmDm").Value) : "",
                    gtfwms = item.Element(xns + "gtfwms") != null ? (item.Element(xns + "gtfwms").Value == "null" ? "" : item.Element(xns + "gtfwms").Value) : "",
                    yxbz = item.Element(xns + "yxbz") != null ? (item.Element(xns + "yxbz").Value == "null" ? "" : item.Element(xns + "yxbz").Value) : "",
                    sbbz = item.Element(xns + "sbbz") != null ? (item.Element(xns + "sbbz").Value == "null" ? "" : item.Element(xns + "sbbz").Value) : "",
                    czfs = "修改"
                });
            }
            #endregion
            #region P1----------主表
            // The main record is read a second time as an XmlDocument. With XmlResolver set to
            // null, external DTDs and entities are not fetched while loading.
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(RetXml);
            XmlNode xn = null;
            xn = XmlOpr.GetNodeByPath(xmldoc, "taxML/Hbsgtfwcjb/HbsGtfwcjjcxxVO/hbsjcxxuuid");
            // A missing node gives "", but unlike the grid fields a literal "null" text is kept as
            // it is. An empty hbsjcxxuuid drives the "1"/"0" branch in the sheet fill.
            objsolid.objhbs_10121023_main.hbsjcxxuuid = xn == null ? "" : xn.InnerText;
            xn = XmlOpr.GetNodeByPath(xmldoc, "taxML/Hbsgtfwcjb/HbsGtfwcjjcxxVO/xzqhszDm");
            objsolid.objhbs_10121023_main.xzqhszDm = xn == null ? "" : xn.InnerText;
            xn = XmlOpr.GetNodeByPath(xmldoc, "taxML/Hbsgtfwcjb/HbsGtfwcjjcxxVO/jdxzDm");
            objsolid.objhbs_10121023_main.jdxzDm = xn == null ? "" : xn.InnerText;
            xn = XmlOpr.GetNodeByPath(xmldoc, "taxML/Hbsgtfwcjb/HbsGtfwcjjcxxVO/zgswskfjDm");
            objsolid.objhbs_10121023_main.zgswskfjDm = xn == null ? "" : xn.InnerText;
            xn = XmlOpr.GetNodeByPath(xmldoc, "taxML/Hbsgtfwcjb/HbsGtfwcjjcxxVO/gjhbjgDm");
            objsolid.objhbs_10121023_main.gjhbjgDm = xn == null ? "" : xn.InnerText;
            #endregion
            #endregion
            // The returned object is assigned to the form field only by the caller, and only after
            // a successful request.
            return objsolid;

        }

        #endregion 把核心库数据转换成windows内存对象
        //-----------------------------------------------------------------------------------------------------
        private void Data_UploadingSolid_10121023()
        {
            #region P1 objSolid数据掉包

            // Packs the current field, compresses it and submits it under the "Submit" service id.
            // On success the sheet is reset, the data fetched again and then redrawn, in that
            // order. Show writes rows relative to the section markers and adds rows for extra
            // records, so it runs on the sheet as ResetSheetSolid leaves it, and it reads the
            // object the fetch just replaced.
            PackData_HBS_10121023 packdata = new PackData_HBS_10121023(objTS_HBS_Solid_10121023);
            string solid_string = SB_CompressStr.Compress(packdata.GetBwData());
            DsSoap dssoap = new DsSoap();
            DsResult dsresult = dssoap.Submit_Request("SJJZ.SB.HBS.HBSGTFQXXCJ.Submit", solid_string);
            if (dsresult.Flag)
            {
                MessageEx.ShowOkMsg("保存成功！");
                this.ResetSheetSolid();
                GetobjTS_HBS_Solid_10121023();
                ShowobjTS_HBS_Solid_10121023();
            }
            else
            {
                // On failure only the service message is shown. The sheet and the in-memory object
                // are left unchanged, so the user's edits remain on screen.
                MessageEx.ShowWarnMsg(dsresult.Value);
            }

            #endregion P1 objSolid数据掉包
        }//--------------------------------------------------------------------------------------------------
    }
}
