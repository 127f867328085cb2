/*
 * Loads a VAT return supplied as XML text into the local declaration tables of the current
 * taxpayer for the configured period. ImportVatReturn takes a period key from configuration and
 * parses the text into one XmlDocument. Only when no table 100 record exists for that key does it
 * build zero-filled row lists for tables 100, 103, 104, 115 and 114. Each list is overwritten from
 * fixed child positions or named elements of the document and passed, keyed by the BXH from
 * GetBsy, to its own DeleteAddTran call in that order. A last step stores a Y or N flag in
 * SP_CONFIG_071 from the jjdjBz node, and any exception stops the sequence at the step where it
 * occurs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Xml;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        /// <summary>
        /// Only sz == "zzsyb" does anything; every other value returns without effect. Each
        /// schedule is written by its own DeleteAddTran call, so a failure partway through leaves
        /// the tables already written in place.
        /// </summary>
        private void ImportVatReturn(string xml,string sz)
        {
            // The try also covers the configuration read, so a failure inside OD_SB_Config, before
            // any XML is touched, ends in the same catch below.
            try
            {
                // The match is exact and case-sensitive, so a value such as "ZZSYB", or one with
                // trailing spaces, skips the whole import with no message.
                if (sz == "zzsyb")
                {
                    // xnlist is reused for three different tag lookups in this method. Each
                    // assignment replaces the previous list, so a read of xnlist always refers to
                    // the most recent GetElementsByTagName call above it.
                    XmlNodeList xnlist=null;
                    // bbType starts empty, but both branches below set it, so GetModel and GetBsy
                    // always receive a period string taken from OD_SB_Date.
                    string bbType = string.Empty;
                    string s1 = "";
                    string s2 = "";
                    OD_SB_Config spzhqy = new OD_SB_Config();
                    // SP_CONFIG_040 is read once per call, so if it changes between two imports
                    // they are filed under different period keys, month in one case and season in
                    // the other.
                    string yjjj = spzhqy.GetValue(EnumOD_SB_Config.SP_CONFIG_040);
                    
                    // A config value of "30" selects the season period strings; any other value,
                    // including empty, selects the month strings. bbType is the period key for
                    // every table below.
                    if (yjjj == "30")
                    {
                        
                        bbType = OD_SB_Date.SeasonString;
                        s1 = OD_SB_Date.SeasonStartString;
                        s2 =  OD_SB_Date.SeasonEndString;
                       
                    }
                    else
                    {
                        bbType = OD_SB_Date.MonthString;
                        s1 = OD_SB_Date.MonthStartString;
                        s2 = OD_SB_Date.MonthEndString;
                        
                       
                    }

                    // Every section is read from this single in-memory document. GetNodeByPath,
                    // GetElementsByTagName and the fixed Item indexes below all walk the same
                    // tree.
                    XmlDocument xDoc = new XmlDocument();
                    // Malformed XML throws here before anything is written, and the outer catch
                    // logs it.
                    xDoc.InnerXml = xml;
                    // The import runs only when no return for table 100 exists in this period. An
                    // existing return is left untouched, and SP_CONFIG_071 is not changed either.
                    OD_BB_BSY zzbwArr = OnlineDeclare.BLLFactory.BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 100, bbType);
                    // When a record already exists, the method returns without writing, logging or
                    // showing anything, so the caller cannot tell a skipped import from a finished
                    // one.
                    if (zzbwArr == null)
                    {
                        // zzsbbnd is located by its path from the root. Tables 100, 103 and 115
                        // read their values through it by child position rather than by element
                        // name.
                        XmlNode zzsbbnd = SBBW_XmlOpr.GetNodeByPath(xDoc, "taxML/zzsSbb");
                        List<OD_ZZ_ZB> ztaoZbZlist = new List<OD_ZZ_ZB>();
                        // GetBsy is called with the shared period key and a table number. The BXH
                        // of the header it returns is copied into every row built for that table,
                        // here table 100.
                        OD_BB_BSY ztaoZbBsys = GetBsy(bbType, 100);
                        // All 38 rows (LC 1 to 38) are created with zeros before parsing, so the
                        // full set is always passed to DeleteAddTran even when the XML section is
                        // missing.
                        for (var i1 = 0; i1 <= 37; i1++)
                        {
                            OD_ZZ_ZB ztaoZbZl = new OD_ZZ_ZB();
                            ztaoZbZl.BXH = ztaoZbBsys.BXH;
                            // LC is one-based, so list index i1 holds row LC i1 + 1: index 0 is LC
                            // 1 and index 37 is LC 38. The parsing loop below relies on this
                            // alignment.
                            ztaoZbZl.LC = i1 + 1;
                            ztaoZbZl.JZJTBNLJ = 0.0M;
                            ztaoZbZl.JZJTBYS = 0.0M;
                            ztaoZbZl.YBBNLJ = 0.0M;
                            ztaoZbZl.YBBYS = 0.0M;
                            ztaoZbZlist.Add(ztaoZbZl);
                        }
                        // GetElementsByTagName searches the whole document in document order, so
                        // this finds a zzsSbb element wherever it sits, while zzsbbnd came from
                        // the fixed path taxML/zzsSbb.
                        xnlist = xDoc.GetElementsByTagName("zzsSbb");
                        // If the document has no zzsSbb element, Item(0) is null and this line
                        // throws NullReferenceException, which ends the whole import.
                        XmlNode zXNL1 = xnlist.Item(0).ChildNodes.Item(0);
                        //一般申报额
                        if (zXNL1 != null)
                        {
                            // The guard checks only that zzsSbb has a first child, and each deeper
                            // Item call assumes the full layout. XmlNodeList.Item returns null
                            // past the end, so a short group makes the next InnerText throw, and
                            // table 100 is never written.
                            for (var i1 = 0; i1 <= 37; i1++)
                            {
                                // Child 1 of the first section holds four column groups, read into
                                // YBBYS, YBBNLJ, JZJTBYS and JZJTBNLJ in that order. In each group
                                // the 38 values start at child index 2, so row LC 1 reads index 2
                                // and row LC 38 reads index 39.
                                ztaoZbZlist[i1].YBBYS = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(0).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(2 + i1).InnerText);
                                // Worked example: for i1 = 10 this reads child 12 of group 1 into
                                // YBBNLJ of row LC 11. The four lines differ only in the group
                                // index passed to the middle Item call.
                                ztaoZbZlist[i1].YBBNLJ = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(0).ChildNodes.Item(1).ChildNodes.Item(1).ChildNodes.Item(2 + i1).InnerText);
                                // Group 2 feeds JZJTBYS. Reading indexes 2 to 39 needs 40
                                // children, so with fewer, Item(2 + i1) returns null for the last
                                // rows and the access throws.
                                ztaoZbZlist[i1].JZJTBYS = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(0).ChildNodes.Item(1).ChildNodes.Item(2).ChildNodes.Item(2 + i1).InnerText);
                                // Group 3 is the last group read and fills JZJTBNLJ. Any further
                                // groups under child 1 are ignored.
                                ztaoZbZlist[i1].JZJTBNLJ = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(0).ChildNodes.Item(1).ChildNodes.Item(3).ChildNodes.Item(2 + i1).InnerText);

                            }
                        }
                        // This call gets the full 38-row list under the BXH of table 100.
                        OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_ZB().DeleteAddTran(ztaoZbBsys.BXH, ztaoZbZlist);

                        //附表一的三
                        List<OD_ZZ_FLZL3> fLZL3zlist = new List<OD_ZZ_FLZL3>();
                        // Table 103 uses the same period key. Its header is fetched before the XML
                        // section is checked, so the rows carry its BXH even when they stay all
                        // zero.
                        OD_BB_BSY fLZL3ztao = GetBsy(bbType, 103);
                        // Eight rows, LC 1 to 8, one for each of XML rows 0 to 7 read in the block
                        // below.
                        for (var i1 = 0; i1 < 8; i1++)
                        {
                            OD_ZZ_FLZL3 fLZL3zl = new OD_ZZ_FLZL3();
                            fLZL3zl.BXH = fLZL3ztao.BXH;
                            fLZL3zl.LC = i1 + 1;
                            // All six amount fields start at 0M, and these zeros are what table
                            // 103 stores when the guard below is false.
                            fLZL3zl.MSXSE = 0M;
                            fLZL3zl.QCYE = 0M;
                            fLZL3zl.BQFSE = 0M;
                            fLZL3zl.BQYKCJE = 0M;
                            fLZL3zl.BQSJKCJE = 0M;
                            fLZL3zl.QMYE = 0M;
                            fLZL3zlist.Add(fLZL3zl);
                        }
                        // The values in this block are read through zzsbbnd, while this guard
                        // tests the first zzsSbb element found by tag name.
                        if (xnlist.Item(0).ChildNodes.Item(3).ChildNodes.Item(1) != null)
                        {
                            // XML rows are not read in list order. List items 0 to 2 come from XML
                            // rows 0 to 2, items 3 to 5 from XML rows 5 to 7, and items 6 and 7
                            // from XML rows 3 and 4. The same row mapping repeats in every block
                            // below, so a change to one block must be made in all six.
                            fLZL3zlist[0].MSXSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(4).InnerText);
                            // Within each XML row the columns read are child 2 QCYE, 3 QMYE, 4
                            // MSXSE, 5 BQYKCJE, 6 BQSJKCJE and 7 BQFSE. Children 0 and 1 are not
                            // read. The blocks below follow neither the column order nor the field
                            // declaration order.
                            fLZL3zlist[1].MSXSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(1).ChildNodes.Item(4).InnerText);
                            fLZL3zlist[2].MSXSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(2).ChildNodes.Item(4).InnerText);
                            fLZL3zlist[3].MSXSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(5).ChildNodes.Item(4).InnerText);
                            fLZL3zlist[4].MSXSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(6).ChildNodes.Item(4).InnerText);
                            fLZL3zlist[5].MSXSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(7).ChildNodes.Item(4).InnerText);
                            // Tracing the mapping to stored rows: XML row 3 becomes LC 7 and XML
                            // row 4 becomes LC 8, while XML rows 5 to 7 become LC 4 to 6.
                            fLZL3zlist[6].MSXSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(3).ChildNodes.Item(4).InnerText);
                            fLZL3zlist[7].MSXSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(4).ChildNodes.Item(4).InnerText);
                            //期初余额
                            fLZL3zlist[0].QCYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(2).InnerText);
                            // Example: list index 3, stored as LC 4, takes its QCYE from child 2
                            // of XML row 5.
                            fLZL3zlist[1].QCYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(1).ChildNodes.Item(2).InnerText);
                            fLZL3zlist[2].QCYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(2).ChildNodes.Item(2).InnerText);
                            fLZL3zlist[3].QCYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(5).ChildNodes.Item(2).InnerText);
                            fLZL3zlist[4].QCYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(6).ChildNodes.Item(2).InnerText);
                            fLZL3zlist[5].QCYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(7).ChildNodes.Item(2).InnerText);
                            fLZL3zlist[6].QCYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(3).ChildNodes.Item(2).InnerText);
                            fLZL3zlist[7].QCYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(4).ChildNodes.Item(2).InnerText);
                            //期末余额
                            fLZL3zlist[0].QMYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(3).InnerText);
                            // QMYE comes from child 3, right after QCYE in the XML row, although
                            // the fields are filled in a different order.
                            fLZL3zlist[1].QMYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(1).ChildNodes.Item(3).InnerText);
                            fLZL3zlist[2].QMYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(2).ChildNodes.Item(3).InnerText);
                            fLZL3zlist[3].QMYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(5).ChildNodes.Item(3).InnerText);
                            fLZL3zlist[4].QMYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(6).ChildNodes.Item(3).InnerText);
                            fLZL3zlist[5].QMYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(7).ChildNodes.Item(3).InnerText);
                            fLZL3zlist[6].QMYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(3).ChildNodes.Item(3).InnerText);
                            fLZL3zlist[7].QMYE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(4).ChildNodes.Item(3).InnerText);
                            //本期发生额
                            fLZL3zlist[0].BQFSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(7).InnerText);
                            // BQFSE comes from child 7, the highest column index read for table
                            // 103. An XML row with fewer than eight children makes the reads throw
                            // by this block at the latest.
                            fLZL3zlist[1].BQFSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(1).ChildNodes.Item(7).InnerText);
                            fLZL3zlist[2].BQFSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(2).ChildNodes.Item(7).InnerText);
                            fLZL3zlist[3].BQFSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(5).ChildNodes.Item(7).InnerText);
                            fLZL3zlist[4].BQFSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(6).ChildNodes.Item(7).InnerText);
                            fLZL3zlist[5].BQFSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(7).ChildNodes.Item(7).InnerText);
                            fLZL3zlist[6].BQFSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(3).ChildNodes.Item(7).InnerText);
                            fLZL3zlist[7].BQFSE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(4).ChildNodes.Item(7).InnerText);
                            //本期应抵扣税额
                            fLZL3zlist[0].BQYKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(5).InnerText);
                            // BQYKCJE takes child 5 and, in the next block, BQSJKCJE takes child
                            // 6. For list index 6 (LC 7) these read children 5 and 6 of XML row 3.
                            fLZL3zlist[1].BQYKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(1).ChildNodes.Item(5).InnerText);
                            fLZL3zlist[2].BQYKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(2).ChildNodes.Item(5).InnerText);
                            fLZL3zlist[3].BQYKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(5).ChildNodes.Item(5).InnerText);
                            fLZL3zlist[4].BQYKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(6).ChildNodes.Item(5).InnerText);
                            fLZL3zlist[5].BQYKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(7).ChildNodes.Item(5).InnerText);
                            fLZL3zlist[6].BQYKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(3).ChildNodes.Item(5).InnerText);
                            fLZL3zlist[7].BQYKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(4).ChildNodes.Item(5).InnerText);
                            //本期实际抵扣税额
                            fLZL3zlist[0].BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(6).InnerText);
                            fLZL3zlist[1].BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(1).ChildNodes.Item(6).InnerText);
                            fLZL3zlist[2].BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(2).ChildNodes.Item(6).InnerText);
                            fLZL3zlist[3].BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(5).ChildNodes.Item(6).InnerText);
                            fLZL3zlist[4].BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(6).ChildNodes.Item(6).InnerText);
                            fLZL3zlist[5].BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(7).ChildNodes.Item(6).InnerText);
                            fLZL3zlist[6].BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(3).ChildNodes.Item(6).InnerText);
                            fLZL3zlist[7].BQSJKCJE = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(3).ChildNodes.Item(1).ChildNodes.Item(4).ChildNodes.Item(6).InnerText);
                        }
                        // This call runs whether or not the guard above passed, so table 103
                        // always receives eight rows under its BXH, zero rows included.
                        OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_FLZL3().DeleteAddTran(fLZL3ztao.BXH, fLZL3zlist);

                        //附表二
                        List<OD_ZZ_FLZL4> fLZL4zlist = new List<OD_ZZ_FLZL4>();
                        // This second list receives the source rows numbered 6 and up. It is
                        // stored by its own DeleteAddTran call after the five-row list.
                        List<OD_ZZ_FLZL4_2SEDJQKB> fLZL4_1zlist = new List<OD_ZZ_FLZL4_2SEDJQKB>();
                        // Table number 104 is shared by both lists built below.
                        OD_BB_BSY fLZL4ztao = GetBsy(bbType, 104);
                        // Five rows, LC 1 to 5, one for each source row number 1 to 5.
                        for (var i1 = 0; i1 < 5; i1++)
                        {
                            OD_ZZ_FLZL4 fLZL4zl = new OD_ZZ_FLZL4();
                            fLZL4zl.BXH = fLZL4ztao.BXH;
                            fLZL4zl.LC = i1 + 1;
                            // Every amount begins at 0M. A field whose element text is empty, or a
                            // row number that never appears in the XML, keeps these zeros.
                            fLZL4zl.QCYE = 0M;
                            fLZL4zl.BQFSE = 0M;
                            fLZL4zl.BQYDJSE = 0M;
                            fLZL4zl.BQSJDJSE = 0M;
                            fLZL4zl.QMYE = 0M;
                            fLZL4zlist.Add(fLZL4zl);
                        }
                        // The three rows of the second list share table 104's BXH with the five
                        // rows above, and both lists are stored under that same BXH.
                        for (var i1 = 0; i1 < 3; i1++)
                        {
                            // Each row here gets LC 1 to 3, even though the source rows feeding
                            // them are numbered 6 to 8.
                            OD_ZZ_FLZL4_2SEDJQKB fLZL4_1zl = new OD_ZZ_FLZL4_2SEDJQKB();
                            fLZL4_1zl.BXH = fLZL4ztao.BXH;
                            fLZL4_1zl.LC = i1 + 1;
                            fLZL4_1zl.QCYE = 0;
                            fLZL4_1zl.BQFSE = 0;
                            fLZL4_1zl.BQTJE = 0;
                            fLZL4_1zl.BQKDJE = 0;
                            fLZL4_1zl.QMYE = 0;
                            fLZL4_1zl.BQYDJSE = 0;
                            // HC, DJXM and JJDJXM are never filled from the XML, so they stay
                            // empty strings. BQYDJSE is zeroed and is not read for these rows.
                            fLZL4_1zl.HC = "";
                            fLZL4_1zl.DJXM = "";
                            fLZL4_1zl.JJDJXM = "";
                            fLZL4_1zlist.Add(fLZL4_1zl);
                        }

                        // xnlist is reassigned at this point. Every later use of xnlist refers to
                        // the node list fetched here, not to zzsSbb.
                        xnlist = xDoc.GetElementsByTagName("zzssyyybnsr04_bqjxsemxb");
                        // xnlist[0] is the first zzssyyybnsr04_bqjxsemxb element. When the tag is
                        // missing, the indexer returns null and this test throws before either
                        // table 104 list is written.
                        if (xnlist[0].ChildNodes.Item(1) != null)
                        {
                            // Each child of the section's second child is handled as one data row,
                            // so the loop runs once per row present in the XML, not once per list
                            // slot.
                            int ChildNodesCount = xnlist[0].ChildNodes.Item(1).ChildNodes.Count;
                            // Rows may arrive in any order. If two rows carry the same number, the
                            // later one overwrites only the fields whose text is non-empty, and
                            // the earlier values survive in the rest.
                            for (var i1 = 0; i1 < ChildNodesCount; i1++)
                            {
                                int rows = 0;
                                // Each row's first child holds its row number, and that number
                                // alone picks the target: 1 to 5 go to fLZL4zlist[rows - 1], and
                                // any other value goes to fLZL4_1zlist[rows - 6], so 6 lands in
                                // slot 0 and 8 in slot 2. A value of 0, 9 or above raises
                                // ArgumentOutOfRangeException on the list index, and text that is
                                // not an integer makes int.Parse throw. Either way control ends in
                                // the outer catch, and the schedules already written above stay
                                // saved.
                                rows = int.Parse(xnlist[0].ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(0).InnerText);
                                // Worked example: a row numbered 4 fills fLZL4zlist[3], which is
                                // stored as LC 4.
                                if (rows == 1 || rows == 2 || rows == 3 || rows == 4 || rows == 5)
                                {
                                    // The row node is passed to GetNodeByPath with bare element
                                    // names, so each field below is located by name inside this
                                    // row rather than by position.
                                    XmlNode fLZL4Zl = xnlist[0].ChildNodes.Item(1).ChildNodes.Item(i1);
                                    // An element with empty text leaves the zero default in place.
                                    // Only non-empty text is converted.
                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qcye").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qcye").InnerText != "")
                                    {
                                        // Because lookup is by name, reordering the child elements
                                        // inside a row does not change which field receives which
                                        // value, unlike the position-based reads for tables 100,
                                        // 103 and 115.
                                        string qcye = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qcye").InnerText;
                                        fLZL4zlist[rows - 1].QCYE = OD_DataConvert.GetDecimalFromCellText(qcye);
                                    }

                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqfse").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqfse").InnerText != "")
                                    {
                                        string bqfse = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqfse").InnerText;
                                        fLZL4zlist[rows - 1].BQFSE = OD_DataConvert.GetDecimalFromCellText(bqfse);
                                    }

                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqydjse").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqydjse").InnerText != "")
                                    {
                                        string bqydjse = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqydjse").InnerText;
                                        // BQYDJSE is read only for rows 1 to 5. The else branch
                                        // has no bqydjse lookup, so the three-row list keeps its
                                        // zero there.
                                        fLZL4zlist[rows - 1].BQYDJSE = OD_DataConvert.GetDecimalFromCellText(bqydjse);
                                    }

                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqsjdjse").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqsjdjse").InnerText != "")
                                    {
                                        string bqsjdjse = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqsjdjse").InnerText;
                                        // For rows 1 to 5, bqsjdjse fills BQSJDJSE. Rows 6 to 8 in
                                        // the else branch fill BQSJDJE from the element
                                        // bqsjjjdkjxse instead.
                                        fLZL4zlist[rows - 1].BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(bqsjdjse);
                                    }

                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qmye").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qmye").InnerText != "")
                                    {
                                        string qmye = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qmye").InnerText;
                                        // qmye is the last field read for rows 1 to 5. Any other
                                        // child elements of the row are ignored.
                                        fLZL4zlist[rows-1].QMYE = OD_DataConvert.GetDecimalFromCellText(qmye);
                                    }
                                }
                                else{
                                    // Same row-node lookup as above, but the fields written here
                                    // belong to the three-row list, indexed by rows - 6.
                                    XmlNode fLZL4Zl = xnlist[0].ChildNodes.Item(1).ChildNodes.Item(i1);
                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qcye").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qcye").InnerText != "")
                                    {
                                        string qcye = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qcye").InnerText;
                                        // Worked example: a row numbered 7 writes fLZL4_1zlist[1],
                                        // the row stored as LC 2.
                                        fLZL4_1zlist[rows - 6].QCYE = OD_DataConvert.GetDecimalFromCellText(qcye);
                                    }

                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqfse").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqfse").InnerText != "")
                                    {
                                        string bqfse = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqfse").InnerText;
                                        fLZL4_1zlist[rows - 6].BQFSE = OD_DataConvert.GetDecimalFromCellText(bqfse);
                                    }

                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qmye").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qmye").InnerText != "")
                                    {
                                        string qmye = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "qmye").InnerText;
                                        fLZL4_1zlist[rows - 6].QMYE = OD_DataConvert.GetDecimalFromCellText(qmye);
                                    }

                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqzce").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqzce").InnerText != "")
                                    {
                                        string bqzce = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqzce").InnerText;
                                        // XML element names differ from the field names here:
                                        // bqzce fills BQTJE, bqkjjdkjxse fills BQKDJE and
                                        // bqsjjjdkjxse fills BQSJDJE.
                                        fLZL4_1zlist[rows - 6].BQTJE = OD_DataConvert.GetDecimalFromCellText(bqzce);
                                    }

                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqkjjdkjxse").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqkjjdkjxse").InnerText != "")
                                    {
                                        string bqkjjdkjxse = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqkjjdkjxse").InnerText;
                                        // BQKDJE comes from bqkjjdkjxse, an element the five-row
                                        // branch never reads.
                                        fLZL4_1zlist[rows - 6].BQKDJE = OD_DataConvert.GetDecimalFromCellText(bqkjjdkjxse);
                                    }

                                    if (OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqsjjjdkjxse").InnerText != null && OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqsjjjdkjxse").InnerText != "")
                                    {
                                        string bqsjjjdkjxse = OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(fLZL4Zl, "bqsjjjdkjxse").InnerText;
                                        fLZL4_1zlist[rows - 6].BQSJDJE = OD_DataConvert.GetDecimalFromCellText(bqsjjjdkjxse);
                                    }
                                }
                            }
                        }
                        // The five-row list is stored first. If this call throws, the three-row
                        // list on the next line is not stored.
                        OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4().DeleteAddTran(fLZL4ztao.BXH, fLZL4zlist);
                        OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_FLZL4_2SEDJQKB().DeleteAddTran(fLZL4ztao.BXH, fLZL4_1zlist);

                        //附表Y增值
                        List<OD_ZZ_FLZL5Ygz> fLZL5Zlist = new List<OD_ZZ_FLZL5Ygz>();
                        // Table 115 again uses the shared period key. Its single row is stored
                        // even when the section below is absent.
                        OD_BB_BSY fLZL5Ztao = GetBsy(bbType, 115);
                        // This schedule always has exactly one row, LC 1.
                        for (var i1 = 0; i1 < 1; i1++)
                        {
                            OD_ZZ_FLZL5Ygz fLZL5Zl = new OD_ZZ_FLZL5Ygz();
                            fLZL5Zl.BXH = fLZL5Ztao.BXH;
                            fLZL5Zl.LC = i1 + 1;
                            // All six amounts start at zero, and these zeros are what table 115
                            // stores when the guard below fails.
                            fLZL5Zl.QCDDK = 0;
                            fLZL5Zl.BQJXZJ = 0;
                            fLZL5Zl.BQKDK = 0;
                            fLZL5Zl.BQZRDDK = 0;
                            fLZL5Zl.BQZCDDK = 0;
                            fLZL5Zl.QMDDK = 0;
                            fLZL5Zlist.Add(fLZL5Zl);
                        }
                        
                        // This guard tests both the sixth child of zzsbbnd and that child's second
                        // child. A missing node at either level leaves the zero row in place
                        // instead of throwing at the guard.
                        if (zzsbbnd.ChildNodes.Item(5) != null && zzsbbnd.ChildNodes.Item(5).ChildNodes.Item(1) != null)
                        {                            
                            // Column positions in this row are 1 QCDDK, 2 BQKDK, 3 BQZRDDK, 4
                            // BQZCDDK, 5 BQJXZJ and 6 QMDDK. They do not follow the assignment
                            // order.
                            fLZL5Zlist[0].QCDDK = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(5).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(1).InnerText);
                            fLZL5Zlist[0].BQJXZJ = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(5).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(5).InnerText);
                            fLZL5Zlist[0].BQKDK = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(5).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(2).InnerText);
                            fLZL5Zlist[0].BQZRDDK = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(5).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(3).InnerText);
                            fLZL5Zlist[0].BQZCDDK = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(5).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(4).InnerText);
                            // QMDDK reads child 6, the last column used. Child 0 of the row is
                            // never read.
                            fLZL5Zlist[0].QMDDK = OD_DataConvert.GetDecimalFromCellText(zzsbbnd.ChildNodes.Item(5).ChildNodes.Item(1).ChildNodes.Item(0).ChildNodes.Item(6).InnerText);                          
                       }
                        // The call runs even when the guard failed, so the zero row is still
                        // stored under table 115's BXH.
                        OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_FLZL5Ygz().DeleteAddTran(fLZL5Ztao.BXH, fLZL5Zlist);

                        //减免税额明细
                        List<OD_ZZ_Com_Jmmxb> jmmxzlist = new List<OD_ZZ_Com_Jmmxb>();
                        // Table number 114 holds the relief detail rows built below.
                        OD_BB_BSY jmmxztao = GetBsy(bbType, 114);
                        //xml解析
                        xnlist = xDoc.GetElementsByTagName("zzsjmssbmxb");
                        // The guard tests the first child of the first zzsjmssbmxb element. When
                        // the tag is missing, Item(0) is null and this test throws, so table 114
                        // and the flag step are skipped.
                        if (xnlist.Item(0).ChildNodes.Item(0) != null)
                        {
                            // zxjmCount and bxjmCount count the same node, and so do bsyjmCount
                            // and bsyCount. Only the first of each pair is padded below, so the
                            // second keeps the raw child count, and the branches further down
                            // depend on it.
                            int zxjmCount = xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Count;
                            int bxjmCount = xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Count;
                            // XmlNodeList.Item returns null past the end. If zzsjmssbmxb has a
                            // first child but no second, reading ChildNodes here throws
                            // NullReferenceException, which the outer catch handles, and table 114
                            // is not written.
                            int bsyjmCount = xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Count;
                            int bsyCount = xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Count;
                            // Group 1 with exactly 3 children gets 4 slots, and group 0 with
                            // exactly 1 child gets 2 slots. The extra slot is the trailing
                            // all-zero row written below. For example, 1 and 3 children give
                            // bcount = 2 + 4 = 6.
                            if (bsyjmCount == 3) { bsyjmCount = 4; }
                            // Only the exact counts 1 and 3 are padded. A group 0 with 0 or 2
                            // children, or a group 1 with 2 or 4, gets exactly one slot per child.
                            if (zxjmCount == 1) { zxjmCount = 2; }
                            // Worked example: group 0 with 1 child and group 1 with 5 children
                            // give zxjmCount 2 and bsyjmCount 5, so bcount is 7.
                            int bcount = zxjmCount + bsyjmCount;
                            // Every slot is created zero-filled, with JmType 0 and the text "0" in
                            // both code fields. The loops below then overwrite the slots that map
                            // to XML rows.
                            for (int i1 = 0; i1 < bcount; i1++)
                            {
                                OD_ZZ_Com_Jmmxb jmmxzl = new OD_ZZ_Com_Jmmxb();
                                jmmxzl.BXH = jmmxztao.BXH;
                                // LC here is the list position plus one. The group 1 slots are
                                // renumbered later, starting from LC 8.
                                jmmxzl.LC = i1 + 1;
                                jmmxzl.JmType = 0;
                                jmmxzl.JmxzDM = "0";
                                jmmxzl.JmxzMC = "0";
                                jmmxzl.QCYE = 0;
                                jmmxzl.BQFSE = 0;
                                jmmxzl.BQYDJSE = 0;
                                jmmxzl.BQSJDJSE = 0;
                                jmmxzl.QMYE = 0;
                                jmmxzlist.Add(jmmxzl);                               
                            }
                            string jmxzDm;
                            // When group 0 had a single child, zxjmCount is now 2. In that case i1
                            // = 0 reads child 0, and the last slot is kept as the zero placeholder
                            // instead of reading a child that does not exist.
                            if (bxjmCount == 1)
                            {
                                // Worked example: with one child in group 0, zxjmCount is 2, so i1
                                // = 0 reads child 0 as LC 1 and i1 = 1 becomes the placeholder LC
                                // 2.
                                for (int i1 = 0; i1 < zxjmCount; i1++)
                                {
                                    if (i1 == zxjmCount - 1)
                                    {
                                        jmxzDm = xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).InnerText;
                                        // The placeholder keeps LC zxjmCount along with the same
                                        // zero amounts and "0" codes it was created with.
                                        jmmxzlist[i1].LC = i1 + 1;
                                        jmmxzlist[i1].JmType = 0;
                                        jmmxzlist[i1].JmxzDM = "0";
                                        jmmxzlist[i1].JmxzMC = "0";
                                        jmmxzlist[i1].QCYE = 0;
                                        jmmxzlist[i1].BQFSE = 0;
                                        jmmxzlist[i1].BQYDJSE = 0;
                                        jmmxzlist[i1].BQSJDJSE = 0;
                                        jmmxzlist[i1].QMYE = 0;
                                    }
                                    else
                                    {
                                        
                                        jmxzDm = xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).InnerText;
                                        jmmxzlist[i1].LC = i1 + 1;
                                        jmmxzlist[i1].JmType = 0;
                                        // Both the code field and the name field receive the same
                                        // ResolveCodeName result, taken from child 1 of the row.
                                        jmmxzlist[i1].JmxzDM = ResolveCodeName(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(1).InnerText);
                                        jmmxzlist[i1].JmxzMC = ResolveCodeName(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(1).InnerText);
                                        // Columns 2 to 6 of each row fill QCYE, BQFSE, BQYDJSE,
                                        // BQSJDJSE and QMYE, in that order.
                                        jmmxzlist[i1].QCYE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(2).InnerText);
                                        jmmxzlist[i1].BQFSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(3).InnerText);
                                        jmmxzlist[i1].BQYDJSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(4).InnerText);
                                        jmmxzlist[i1].BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(5).InnerText);
                                        jmmxzlist[i1].QMYE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(6).InnerText);
                                    }
                                }
                            }
                            else
                            {
                                // Every child of group 0 is read here, one per slot. With zero
                                // children the loop does not run, and the group 1 rows then start
                                // at list index 0.
                                for (int i1 = 0; i1 < zxjmCount; i1++)
                                {
                                    jmxzDm = xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).InnerText;
                                    jmmxzlist[i1].LC = i1 + 1;
                                    jmmxzlist[i1].JmType = 0;
                                    jmmxzlist[i1].JmxzDM = ResolveCodeName(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(1).InnerText);
                                    jmmxzlist[i1].JmxzMC = ResolveCodeName(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(1).InnerText);
                                    jmmxzlist[i1].QCYE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(2).InnerText);
                                    jmmxzlist[i1].BQFSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(3).InnerText);
                                    jmmxzlist[i1].BQYDJSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(4).InnerText);
                                    jmmxzlist[i1].BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(5).InnerText);
                                    jmmxzlist[i1].QMYE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(0).ChildNodes.Item(i1).ChildNodes.Item(6).InnerText);
                                }                            
                            }
                            // bsyCount == 3 means bsyjmCount was padded to 4. Children 0 to 2 are
                            // read, and the fourth slot stays as a zero row with JmType 1.
                            if (bsyCount == 3)
                            {
                                // Worked example: three group 1 children give bsyjmCount 4, so i1
                                // = 0 to 2 read children 0 to 2 as LC 8 to 10, and i1 = 3 is the
                                // zero row LC 11.
                                for (int i1 = 0; i1 < bsyjmCount; i1++)
                                {
                                    if (i1 == bsyjmCount - 1)
                                    {
                                        // Exemption rows are numbered from LC 8 whatever zxjmCount
                                        // is, while the reduction rows above take LC 1 to
                                        // zxjmCount. Their list position still starts right after
                                        // the reduction rows.
                                        jmmxzlist[zxjmCount + i1].LC = i1 + 8;
                                        // JmType 1 marks group 1 rows, this placeholder included,
                                        // while group 0 rows keep JmType 0.
                                        jmmxzlist[zxjmCount + i1].JmType = 1;
                                        jmmxzlist[zxjmCount + i1].JmxzDM = "0";
                                        jmmxzlist[zxjmCount + i1].JmxzMC = "0";
                                        jmmxzlist[zxjmCount + i1].QCYE = 0;
                                        jmmxzlist[zxjmCount + i1].BQFSE = 0;
                                        jmmxzlist[zxjmCount + i1].BQYDJSE = 0;
                                        jmmxzlist[zxjmCount + i1].BQSJDJSE = 0;
                                        jmmxzlist[zxjmCount + i1].QMYE = 0;
                                    }
                                    else
                                    {
                                        jmmxzlist[zxjmCount + i1].LC = i1 + 8;
                                        jmmxzlist[zxjmCount + i1].JmType = 1;
                                        // Group 1 rows use the same column layout as group 0 rows
                                        // but are read from the second child of zzsjmssbmxb.
                                        jmmxzlist[zxjmCount + i1].JmxzDM = ResolveCodeName(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(1).InnerText);
                                        jmmxzlist[zxjmCount + i1].JmxzMC = ResolveCodeName(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(1).InnerText);
                                        jmmxzlist[zxjmCount + i1].QCYE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(2).InnerText);
                                        jmmxzlist[zxjmCount + i1].BQFSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(3).InnerText);
                                        jmmxzlist[zxjmCount + i1].BQYDJSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(4).InnerText);
                                        jmmxzlist[zxjmCount + i1].BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(5).InnerText);
                                        jmmxzlist[zxjmCount + i1].QMYE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(6).InnerText);
                                    }
                                }
                            }
                            else
                            {
                                // Here bsyjmCount equals the raw child count, so every child of
                                // group 1 is read and no placeholder is added. With 2 children,
                                // the rows get LC 8 and 9.
                                for (int i1 = 0; i1 < bsyjmCount; i1++)
                                {
                                    jmmxzlist[zxjmCount + i1].LC = i1 + 8;
                                    jmmxzlist[zxjmCount + i1].JmType = 1;
                                    jmmxzlist[zxjmCount + i1].JmxzDM = ResolveCodeName(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(1).InnerText);
                                    jmmxzlist[zxjmCount + i1].JmxzMC = ResolveCodeName(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(1).InnerText);
                                    jmmxzlist[zxjmCount + i1].QCYE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(2).InnerText);
                                    jmmxzlist[zxjmCount + i1].BQFSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(3).InnerText);
                                    jmmxzlist[zxjmCount + i1].BQYDJSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(4).InnerText);
                                    jmmxzlist[zxjmCount + i1].BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(5).InnerText);
                                    jmmxzlist[zxjmCount + i1].QMYE = OD_DataConvert.GetDecimalFromCellText(xnlist.Item(0).ChildNodes.Item(1).ChildNodes.Item(i1).ChildNodes.Item(6).InnerText);
                                }
                            }

                            // Table 114 is written only when zzsjmssbmxb has a first child.
                            // Otherwise there is no DeleteAddTran call for it at all.
                            OnlineDeclare.BLLFactory.BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(jmmxztao.BXH, jmmxzlist);
                        }

                        // The flag is stored as "Y" only when the node exists and its trimmed text
                        // is exactly "Y". A missing node or any other text stores "N". This step
                        // comes after every table write, so an exception earlier skips it and
                        // leaves the previous value.
                        XmlNode jjdjBz=OnlineDeclare.ClassLib.XmlOpr.GetNodeByPath(xDoc,"taxML/sbZzsybnsrqtxxVO/jjdjBz");
                        // The comparison is case-sensitive after Trim, so " Y " stores "Y" but "y"
                        // stores "N".
                        if(jjdjBz!=null && jjdjBz.InnerText.Trim()=="Y")
                        {
                            // A fresh OD_SB_Config is used for the write, as for the read at the
                            // start. Both branches write the same key, so the flag is always
                            // overwritten once the import reaches this point.
                            OD_SB_Config fj=new OD_SB_Config();
                            fj.SetValue(EnumOD_SB_Config.SP_CONFIG_071,"Y");
                        }
                        else
                        {
                            OD_SB_Config fj=new OD_SB_Config();
                            fj.SetValue(EnumOD_SB_Config.SP_CONFIG_071,"N");
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // Errors are logged and swallowed, so the caller gets no signal that the import
                // failed or was only partly written.
                Log.Error(er);
            }
        }
    }
}
