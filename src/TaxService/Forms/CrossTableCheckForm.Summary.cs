/*
 * Looks up code names and pollutant fields in XML files and a data-layer query, and recomputes
 * emission cells on the active FarPoint Spread sheet of the form. The row calculators read a
 * derivation flag from column 5 and, for some rows, a code tag on column 3, then derive an
 * emission amount and a ratio and write them back. The form field ls_pdkdl_Tmp picks the layout:
 * under "A" the emission goes to column 13 and the emission divided by column 14 goes to column
 * 15; under "W" each moves one column right (14, 15, 16). A sheet Tag of 10121001 makes columns 6
 * × 7 divide by 100 instead of 1000. Hz_10121000 totals columns 8, 10, 11 and 12 into a summary
 * row near the bottom.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using FarPoint.Win.Spread;
using FarPoint.Win;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Utility;

#pragma warning disable 1591

namespace Pelbevio.eTax.TaxService.Forms
{
    /// <summary>
    /// 环保税财体制排污费经资源报表
    /// </summary>
    public partial class frmTS_HBS_SBB : Form, IFormState, ITS_SB_DeclareState
    {
        /// <summary>
        /// 得到xml保存的税费名称
        /// </summary>
        /// <param name="inType">要转换的税费名称</param>
        /// <returns>税费名称</returns>
        private string Get_xmlcode_zspmmc(string inType)
        {
            string lsRetStr = "";
            string ls_tmp = "";

            // The file is found under Application.StartupPath and loaded on every call, so each
            // lookup re-reads it from disk, and XmlDocument.Load throws if the file is absent.
            string fileName = Path.Combine(Application.StartupPath, "TaxService\\XMLDB\\XML_TS_BB_ComLst.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);

            // ChildNodes[1] is the document's second child node; with an XML declaration as the
            // first child this is the root element, whose children are the code entries scanned
            // here.
            foreach (XmlNode item in doc.ChildNodes[1].ChildNodes)
            {
                // Both the stored Code and the argument are trimmed, so " 01 " matches "01".
                if (item.Attributes["Code"].Value.Trim() == inType.Trim())
                {
                    ls_tmp = item.Attributes["Name"].Value.Trim();
                    // The first matching entry wins; if none matches, the method returns an empty
                    // string.
                    break;
                }
            }
            lsRetStr = ls_tmp;

            return lsRetStr;
        }

        /// <summary>
        /// Builds a quoted fragment from the row in fb_1.XML whose source number and item code
        /// match the arguments, or returns an empty string when no row matches.
        /// </summary>
        private string Get_xmlcode_f1_jm(string sybh, string zspm, string zszm)
        {
            string lsRetStr = "";
            string ls_TmpStr = "";
            string ls_ssxm = "";
            string ls_ssxmqtsm = "";
            List<string> ls1 = new List<string>();
            XmlDocument doc = new XmlDocument();
            List<string> listCopy = new List<string>();
            doc.Load(Path.Combine(Application.StartupPath, "fb_1.XML"));
            XmlElement el = doc.DocumentElement;
            // GetElementsByTagName searches all descendants, so matching row elements are found at
            // any depth under the root.
            XmlNodeList nl = el.GetElementsByTagName("DqswrwjcxxcjGridlb");
            foreach (XmlNode item in nl)
            {
                XmlNodeList zspmDm = ((XmlElement)item).GetElementsByTagName("zspmDm");
                XmlNodeList hgbhssybh = ((XmlElement)item).GetElementsByTagName("hgbhssybh");
                XmlNodeList xkpfndxz = ((XmlElement)item).GetElementsByTagName("xkpfndxz");
                XmlNodeList zxbz1 = ((XmlElement)item).GetElementsByTagName("zxbz1");
                XmlNodeList bzndz;
                bzndz = ((XmlElement)item).GetElementsByTagName("bzndz");

                // Only rows with exactly one zspmDm child are compared; hgbhssybh[0] is read
                // outside any try, so a matching row without that element makes the whole method
                // throw.
                if (zspmDm.Count == 1)
                {
                    if (sybh == hgbhssybh[0].InnerText && zspm == zspmDm[0].InnerText)
                    {
                        try
                        {
                            // A missing element yields no node at index 0, the InnerText read
                            // throws, and the catch turns the field into an empty string; the same
                            // holds for the two reads below.
                            ls_TmpStr = xkpfndxz[0].InnerText;
                        }
                        catch
                        {
                            ls_TmpStr = "";
                        }
                        try
                        {
                            ls_ssxmqtsm = zxbz1[0].InnerText;
                        }
                        catch
                        {
                            ls_ssxmqtsm = "";
                        }
                        try
                        {
                            ls_ssxm = bzndz[0].InnerText;
                        }
                        catch
                        {
                            ls_ssxm = "";
                        }

                        // With xkpfndxz "a", zxbz1 "b" and bzndz "c" the result is "'a','b'@'c':";
                        // a later matching row overwrites an earlier one, so the last match is
                        // returned.
                        lsRetStr = "'" + ls_TmpStr + "','" + ls_ssxmqtsm + "'@'" + ls_ssxm + "':";
                    }
                }
            }
            return lsRetStr;
        }
        /// <summary>
        /// 税源汇总计算（含做账分析）
        /// </summary>
        private void Refresh_10121001()
        {
            decimal lsdd, ls1, ls2, ls3, ls4, ls5, ls6, ls7, ls8;
            string ls0_jb;//税费名称-[10.1020101一产废物,20.1020105二产废物,30.1020102一产废水,40.1020106二产废水,50.1020103 二氧化硫,60.1020104氮氧化物]
            string ls_dwjcf, ls_sjhz;
            lsdd = 0.00m;//单位级次
            ls1 = 0.00m;//计税数量
            ls2 = 0.00m;//计税单位量
            ls3 = 0.00m;//税率或者征收标准
            ls4 = 0.00m;//排污系数 【废水排污系数=废气排放量/产生量（*1000）】
            ls5 = 0.00m;//计算税额[废水=（产生  -  去除) *   排污系数；废气=（产生排放）*0.7*0.95   ]
            ls6 = 0.00m;//去除量
            ls7 = 0.00m;//应纳税额[产生排放量  ===========  废水处理排放]
            ls8 = 0.00m;//估算系数
            ls0_jb = "";
            ls_sjhz = "";
            ls_dwjcf = "";

            // Each sheet in the workbook is visited, and only one whose Tag is 10121001 leads into
            // the row pass.
            for (int sn = 0; sn <= fpSpread1.Sheets.Count - 1; sn++)
            {
                // An exception on one sheet, such as a Tag that cannot be cast to int, is
                // swallowed so the loop moves on to the next sheet.
                try
                {
                    //10121001污染物排放量
                    if ((int)fpSpread1.Sheets[sn].Tag == 10121001)
                    {
                        // Rows are read from the active sheet, not from Sheets[sn].
                        SheetView sheeta = fpSpread1.ActiveSheet;
                        // Data rows start at row 7; the rows above hold headings.
                        for (int rw = 7; rw <= sheeta.RowCount - 1; rw++)
                        {
                            //派生标识 1=源自本章节、2=源自100101、3=源自100102、4=源自代码表10198
                            ls_sjhz = sheeta.Cells[rw, 5].Tag.ToString();//获取派生标识

                            if (ls_sjhz == "1" || ls_sjhz == "2") //不需要自动计算的，均有用户直接录入计税量
                            {
                                // Flags "1" and "2": amount × rate / 100, for example 200 and 5
                                // give 10.
                                ls1 = TS_DataConvert.GetDecimalFromCellText(sheeta.Cells[rw, 6].Text);
                                ls3 = TS_DataConvert.GetDecimalFromCellText(sheeta.Cells[rw, 7].Text);
                                ls7 = ls1 * ls3 / 100;
                            }
                            else if (ls_sjhz == "4")
                            {
                                // Flag "4": column 9 is multiplied by column 10 when that is
                                // positive, otherwise by column 11.
                                ls1 = TS_DataConvert.GetDecimalFromCellText(sheeta.Cells[rw, 9].Text); //9
                                ls2 = TS_DataConvert.GetDecimalFromCellText(sheeta.Cells[rw, 10].Text); //10
                                ls4 = TS_DataConvert.GetDecimalFromCellText(sheeta.Cells[rw, 11].Text);  //11
                                if (ls2 > 0)
                                    ls7 = ls1 * ls2;
                                else
                                    ls7 = ls1 * ls4;
                            }
                            else if (ls_sjhz == "3") //特殊的，都是开源自制表的计税量，需要用户直接录入
                            {
                                // Flag "3": the ratio column 12 / column 13 is taken only when
                                // column 13 is positive, which keeps a zero divisor out.
                                ls6 = TS_DataConvert.GetDecimalFromCellText(sheeta.Cells[rw, 12].Text); //12
                                ls4 = TS_DataConvert.GetDecimalFromCellText(sheeta.Cells[rw, 13].Text); //13
                                if (ls4 > 0)
                                    ls8 = ls6 / ls4;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 10化学需氧量（COD）列计算类
        /// </summary>
        /// <param name="row">传入本行</param>
        private void Hz_10121001(int row)
        {
            // Row calculator for the active sheet: derives the emission ls5 from the flag, the
            // code tag and the unit code, then writes it and its ratio in the columns chosen by
            // ls_pdkdl_Tmp.
            decimal lsdd, ls1, ls2, ls3, ls4, ls5, ls6, ls7, ls8, ls11;
            SheetView sheets = fpSpread1.ActiveSheet;
            int rw = row;
            lsdd = 0.00m;
            ls1 = 0.00m;
            ls2 = 0.00m;
            ls3 = 0.00m;
            ls4 = 0.00m;
            ls5 = 0.00m;
            ls6 = 0.00m;
            ls7 = 0.00m;
            // The sheet Tag selects the formula family: 10121001 divides by 100, other sheets by
            // 1000.
            if ((int)fpSpread1.ActiveSheet.Tag == 10121001)
            {
                //派生标识 1=源自本章节、2=源自100101、3=源自100102、4=源自代码表10198
                if (fpSpread1.ActiveSheet.Cells[rw, 5].Text == "")
                    return;
                // On the 10121001 sheet, flags "1" and "2" give column 6 × column 7 / 100, so 200
                // and 5 give 10.
                if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1" || fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "2") //源自本章节的，需要重算
                {
                    ls1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                    ls3 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 7].Text); //7
                    ls5 = ls1 * ls3 / 100;

                    ls11 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 13].Text);
                }
            }
            else
            {

                // A row with an empty flag cell is left untouched, as on the 10121001 sheet. The
                // flag is then read through Value.ToString() below.
                if (fpSpread1.ActiveSheet.Cells[rw, 5].Text == "")
                    return;

                // On other sheets, tag 101212302 takes column 14 as stored; any other tag computes
                // column 6 × column 7 / 1000, so 200 and 5 give 1.
                if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1" || fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "2")
                {
                    if (fpSpread1.ActiveSheet.Cells[rw, 3].Tag.ToString() == "101212302")
                    {
                        ls5 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text); //14
                    }
                    else
                    {
                        ls1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                        ls3 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 7].Text); //7
                        ls5 = ls1 * ls3 / 1000;
                    }
                }
                // This check sits outside the flag test, so for tags 101212301, 101212303 and
                // 101212304 column 6 replaces ls5 whatever the flag is.
                if (fpSpread1.ActiveSheet.Cells[rw, 3].Tag.ToString() == "101212301" || fpSpread1.ActiveSheet.Cells[rw, 3].Tag.ToString() == "101212303" || fpSpread1.ActiveSheet.Cells[rw, 3].Tag.ToString() == "101212304")
                {
                    ls5 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                }
            }

            // Flag "4": column 9 is the base amount, and exactly one of columns 10 and 11 should
            // hold a factor.
            if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "4")
            {
                ls2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 9].Text); //9
                ls3 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 10].Text); //10
                ls4 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 11].Text); //11

                // When both factors are positive, the user is told, both factor cells are cleared,
                // and the method returns without writing any result.
                if (ls3 > 0 && ls4 > 0)
                {
                    MessageEx.ShowOkMsg("系统提示", "排污系数计算是9、10列只能填写其一，核实！");
                    fpSpread1.ActiveSheet.Cells[rw, 10].Text = "";
                    fpSpread1.ActiveSheet.Cells[rw, 11].Text = "";
                    return;
                }


                if (ls3 > 0)
                {
                    // An empty unit code in column 12 leaves the plain product; for example column
                    // 9 = 50 and column 10 = 2 give 100.
                    if (fpSpread1.ActiveSheet.Cells[rw, 12].Text.ToString() == "")
                    {
                        ls5 = ls2 * ls3;
                    }
                    else
                    {
                        // The unit code rescales the product: "0208" divides by 1,000,000, "0209"
                        // by 1000, "0211" multiplies by 1000 and "0210" leaves it as is. For 50 ×
                        // 2 with "0209" the result is 0.1. Any other code leaves ls5 as the
                        // earlier steps set it.
                        if (fpSpread1.ActiveSheet.Cells[rw, 12].Value.ToString() == "0208")
                        {
                            ls5 = ls2 * ls3 / 1000000;
                        }
                        if (fpSpread1.ActiveSheet.Cells[rw, 12].Value.ToString() == "0209")
                        {
                            ls5 = ls2 * ls3 / 1000;
                        }
                        if (fpSpread1.ActiveSheet.Cells[rw, 12].Value.ToString() == "0211")
                        {
                            ls5 = ls2 * ls3 * 1000;
                        }
                        if (fpSpread1.ActiveSheet.Cells[rw, 12].Value.ToString() == "0210")
                        {
                            ls5 = ls2 * ls3;
                        }
                    }
                }
                else if (ls4 > 0)
                {
                    if (fpSpread1.ActiveSheet.Cells[rw, 12].Text.ToString() == "")
                    {
                        ls5 = ls2 * ls4;
                    }
                    else
                    {
                        if (fpSpread1.ActiveSheet.Cells[rw, 12].Value.ToString() == "0208")
                        {
                            ls5 = ls2 * ls4 / 1000000;
                        }
                        if (fpSpread1.ActiveSheet.Cells[rw, 12].Value.ToString() == "0209")
                        {
                            ls5 = ls2 * ls4 / 1000;
                        }
                        if (fpSpread1.ActiveSheet.Cells[rw, 12].Value.ToString() == "0211")
                        {
                            ls5 = ls2 * ls4 * 1000;
                        }
                        if (fpSpread1.ActiveSheet.Cells[rw, 12].Value.ToString() == "0210")
                        {
                            ls5 = ls2 * ls4;
                        }
                    }
                }


            }
            else if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "3")  //特殊情况，使用开源直接数值
            {
                if (ls_pdkdl_Tmp == "A")
                {
                    ls5 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 13].Text);
                }
                else if (ls_pdkdl_Tmp == "W")
                {
                    ls5 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text);
                }
            }

            //run代理商中行处理方式
            if (ls_pdkdl_Tmp == "A")
            {
                // For flag "1" the product is recomputed here with the divisor picked by the sheet
                // Tag. When currentRemark is "1", ls5 is zeroed and no cell is written.
                if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1")
                {
                    if (currentRemark != "1")
                    {
                        ls1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                        ls2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 7].Text); //7
                        ls5 = ls1 * ls2 / ((int)fpSpread1.ActiveSheet.Tag == 10121001 ? 100 : 1000);

                        ls8 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text);
                        if (ls8 == 0.00m)
                            ls11 = 0.00m;
                        else
                            ls11 = ls5 / ls8;


                        sheets.Cells[rw, 13].Text = ls5.ToString();
                        sheets.Cells[rw, 15].Text = ls11.ToString();
                    }
                    else
                        ls5 = 0.00m;
                }
                else
                {
                    // Other flags write the ls5 derived above. For example, ls5 = 10 with column
                    // 14 = 4 puts 2.5 in column 15, and a zero divisor writes 0.
                    ls8 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text); //14
                    if (ls8 == 0.00m)
                        ls11 = 0.00m;
                    else
                        ls11 = ls5 / ls8;
                    sheets.Cells[rw, 13].Text = ls5.ToString();
                    sheets.Cells[rw, 15].Text = ls11.ToString();
                }
            }
            else if (ls_pdkdl_Tmp == "W")
            {
                // Layout "W" repeats the other-sheet formula for flags "1" and "2", always
                // dividing by 1000 whatever the sheet Tag is.
                if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1" || fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "2")
                {
                    if (fpSpread1.ActiveSheet.Cells[rw, 3].Tag.ToString() == "101212302")
                    {
                        ls5 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text); //14
                    }
                    else
                    {
                        ls1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                        ls2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 7].Text); //7
                        ls5 = ls1 * ls2 / 1000;
                    }
                    if (fpSpread1.ActiveSheet.Cells[rw, 3].Tag.ToString() == "101212301" || fpSpread1.ActiveSheet.Cells[rw, 3].Tag.ToString() == "101212303" || fpSpread1.ActiveSheet.Cells[rw, 3].Tag.ToString() == "101212304")
                    {
                        ls5 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                    }
                }

                // Column 15 is the divisor in this layout, and the results go to columns 14 and
                // 16; a zero divisor writes a ratio of 0.
                ls8 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 15].Text); //15
                if (ls8 == 0.00m)
                    ls11 = 0.00m;
                else
                    ls11 = ls5 / ls8;
                sheets.Cells[rw, 14].Text = ls5.ToString();
                sheets.Cells[rw, 16].Text = ls11.ToString() ;
            }
        }
        /// <summary>
        /// 10代税金核准单列计算类
        /// </summary>
        /// <param name="row"></param>
        private void Hz_10121001_dqs(int row)
        {
            // Rewrites an existing emission and its ratio without recomputing the emission from
            // its inputs.
            decimal lsdd, ls1, ls2, ls3, ls4, ls5, ls6, ls7, ls8, ls9;

            SheetView sheets = fpSpread1.ActiveSheet;
            int rw = row;

            lsdd = 0.00m;
            ls1 = 0.00m;
            ls2 = 0.00m;
            ls3 = 0.00m;
            ls4 = 0.00m;
            ls5 = 0.00m;
            ls6 = 0.00m;
            ls7 = 0.00m;

            // Only flags "1" and "3" are handled in this branch; other flags fall through to the
            // tag test further down.
            if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1" || fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "3")
            {
                // The source column follows the sheet: column 13 on the 10121001 sheet, column 14
                // elsewhere.
                if ((int)fpSpread1.ActiveSheet.Tag == 10121001)
                {
                    ls5 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 13].Text);
                }
                else
                {
                    ls5 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text);
                }
                // Layout "A" writes the emission to column 13 and emission / column 14 to column
                // 15, with 0 when column 14 is zero.
                if (ls_pdkdl_Tmp == "A")
                {
                    ls6 = ls5;
                    ls7 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text);
                    if (ls7 == 0.00m)
                        ls8 = 0.00m;
                    else
                        ls8 = ls6 / ls7;
                    sheets.Cells[rw, 13].Text = ls6.ToString();
                    sheets.Cells[rw, 15].Text = ls8.ToString();
                }
                else if (ls_pdkdl_Tmp == "W")
                {
                    // Layout "W" writes to column 14 and puts emission / column 15 in column 16.
                    ls6 = ls5;
                    ls7 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 15].Text);
                    if (ls7 == 0.00m)
                        ls8 = 0.00m;
                    else
                        ls8 = ls6 / ls7;
                    sheets.Cells[rw, 14].Text = ls6.ToString();
                    sheets.Cells[rw, 16].Text = ls8.ToString();
                }
            }
            else if (fpSpread1.ActiveSheet.Cells[rw, 3].Tag.ToString() == "101212302")
            {
                ls5 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text); //14
                ls6 = ls5;
                ls7 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 15].Text);
                if (ls7 == 0.00m)
                    ls8 = 0.00m;
                else
                    ls8 = ls6 / ls7;
                sheets.Cells[rw, 14].Text = ls6.ToString();
                sheets.Cells[rw, 16].Text = ls8.ToString();
            }
        }


        /// <summary>
        /// 10代税金机构列计算类
        /// </summary>
        /// <param name="row"></param>
        private void Hz_10121001_jdjc(int row)
        {
            // Recomputes the emission for flag "1" rows and checks it against the value the user
            // typed, then writes the emission and its ratio in the layout set by ls_pdkdl_Tmp.
            decimal lsdd, ls1, ls2, ls3, ls4, ls5, ls6, ls7, ls8, ls9;

            SheetView sheets = fpSpread1.ActiveSheet;

            ls1 = 0.00m;
            ls2 = 0.00m;
            ls3 = 0.00m;
            ls4 = 0.00m;
            ls5 = 0.00m;
            ls6 = 0.00m;
            ls7 = 0.00m;
            int rw = row;
            if ((int)fpSpread1.ActiveSheet.Tag == 10121001) //10121001污染物排放量
            {

                // For flag "1" the formula is column 6 × column 7 / 100 on the 10121001 sheet, and
                // the typed value is in column 13.
                if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1") //以此税费0101录入主表为数据源计算的
                {
                    ls1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                    ls2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 7].Text); //7
                    ls5 = ls1 * ls2 / 100;
                    ls6 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 13].Text);
                    // The user is asked only when both values are positive and differ. For
                    // example, a formula value of 10 against a typed 12 asks, and OK keeps 12; any
                    // other answer keeps the formula value.
                    if (ls6 > 0 && ls5 > 0 && ls6 != ls5)
                    {
                        if (MessageEx.ShowAskMsg("您录入的【污染物排放量(千克)】与实际计算公式不符，是否确认") == DialogResult.OK)
                        {
                            ls5 = ls6;
                        }
                    }
                }
            }
            else
            {

                // Other sheets divide by 1000 and compare with the typed value in column 14.
                if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1")  //以此税费0101录入主表为数据源计算的
                {
                    ls1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                    ls2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 7].Text); //7
                    ls5 = ls1 * ls2 / 1000;
                    ls6 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text);
                    if (ls6 > 0 && ls5 > 0 && ls6 != ls5)
                    {
                        if (MessageEx.ShowAskMsg("您录入的【污染物排放量(千克)】与实际计算公式不符，是否确认") == DialogResult.OK)
                        {
                            ls5 = ls6;
                        }
                    }
                }
            }

            // Layout "A": ls6 becomes the emission written to column 13.
            if (ls_pdkdl_Tmp == "A") // A
            {

                if ((int)fpSpread1.ActiveSheet.Tag == 10121001) //10121001污染物排放量
                {
                    if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1")
                    {
                        ls6 = ls5;
                    }
                    else if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "3")
                    {
                        ls6 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 13].Text);
                    }
                    else
                    {
                        ls1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                        ls2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 7].Text); //7
                        ls5 = ls1 * ls2 / 100;
                        ls6 = ls5;
                    }
                }
                else
                {
                    // On other sheets only flag "1" keeps the checked value; every other flag, "3"
                    // included, is recomputed as column 6 × column 7 / 1000.
                    if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1")
                    {
                        ls6 = ls5;
                    }
                    else
                    {
                        ls1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                        ls2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 7].Text); //7
                        ls5 = ls1 * ls2 / 1000;
                        ls6 = ls5;
                    }
                }

                // Emission / column 14 goes to column 15, and a zero divisor writes 0.
                ls7 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text);
                if (ls7 == 0.00m)
                    ls8 = 0.00m;
                else
                    ls8 = ls6 / ls7;
                sheets.Cells[rw, 13].Text = ls6.ToString();
                sheets.Cells[rw, 15].Text = ls8.ToString();
            }
            else if (ls_pdkdl_Tmp == "W") // W
            {
                // As under "A": flag "3" keeps the emission already in column 14, and flags other
                // than "1" and "3" are recomputed from columns 6 and 7.
                if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "1")
                {
                    ls6 = ls5;
                }
                else if (fpSpread1.ActiveSheet.Cells[rw, 5].Value.ToString() == "3")
                {
                    ls6 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 14].Text);
                }
                else
                {
                    ls1 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 6].Text); //6
                    ls2 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 7].Text); //7
                    ls5 = ls1 * ls2 / 1000;
                    ls6 = ls5;
                }
                // The "W" ratio uses column 15 as the divisor and goes to column 16 next to the
                // emission in column 14.
                ls7 = TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 15].Text);
                if (ls7 == 0.00m)
                    ls8 = 0.00m;
                else
                    ls8 = ls6 / ls7;
                sheets.Cells[rw, 14].Text = ls6.ToString();
                sheets.Cells[rw, 16].Text = ls8.ToString();
            }
        }



        /// <summary>
        /// 10合计行计算类
        /// </summary>
        private void Hz_10121000()
        {
            // Sums columns 8, 10, 11 and 12 over the data rows of the active sheet and writes each
            // total into the summary row.
            decimal ldl1, ldl2, ldl3, ldl4;
            ldl1 = 0.00m;
            ldl2 = 0.00m;
            ldl3 = 0.00m;
            ldl4 = 0.00m;

            ldl1 = 0.00m;
            ldl2 = 0.00m;
            ldl3 = 0.00m;
            ldl4 = 0.00m;
            SheetView sheets = fpSpread1.ActiveSheet;

            // Rows 6 through RowCount − 4 are summed. With 20 rows that is rows 6 to 16, and the
            // totals go to row 17, so the last three rows are left out of the sum.
            for (int rw = 6; rw <= sheets.RowCount - 4; rw++)
            {
                ldl1 = ldl1 + TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 8].Text);
                ldl2 = ldl2 + TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 10].Text);
                ldl3 = ldl3 + TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 11].Text);
                ldl4 = ldl4 + TS_DataConvert.GetDecimalFromCellText(fpSpread1.ActiveSheet.Cells[rw, 12].Text);
            }
            // The totals replace whatever the summary row held, so running the method again gives
            // the same result and does not add twice.
            sheets.Cells[sheets.RowCount - 3, 8].Text = ldl1.ToString();
            sheets.Cells[sheets.RowCount - 3, 10].Text = ldl2.ToString();
            sheets.Cells[sheets.RowCount - 3, 11].Text = ldl3.ToString();
            sheets.Cells[sheets.RowCount - 3, 12].Text = ldl4.ToString();
        }
        /// <summary>
        /// 从数据库取得税源编号对应的征收品目
        /// </summary>
        /// <param name="ls_sybh"></param>
        /// <returns></returns>
        private string Get_zspm(string ls_sybh)
        {
            // Returns the item code stored for a source number, read through the data layer.
            string lsRetStr;
            IList<TS_HBS_10121022> ts0101List;
            lsRetStr = "";
            // Single quotes in the number are doubled so it stays inside the quoted filter
            // literal, and a null number is treated as empty.
            ts0101List = BLLInstance.CreateTS_HBS_10121022().GetModelList(" SYBH='" + (ls_sybh ?? "").Replace("'", "''") + "'  ");
            // Each record overwrites the result, so the last record's ZSPM is returned, and an
            // empty string when no record matches.
            for (int i = 0; i <= ts0101List.Count - 1; i++)
            {
                lsRetStr = ts0101List[i].ZSPM;
            }
            return lsRetStr;
        }
    }
}
