/*
 * Imports a property-tax declaration from an XML file the user picks, stores it under the period's
 * header record, and redisplays it on the form's spreadsheet. SaveFcsFromXml first trims extra
 * rows from the active sheet and then parses the file. It gets or creates the header for form code
 * 21001002 and period strSQ, whose BXH keys every row saved afterwards. It builds one list from
 * dqCjjzFcsyjskGridlb entries and one from dqCzjzFcsyjskGridlb entries, keeping only entries whose
 * fyxxuuid matches a fyxxGridlb entry. It then replaces the stored rows and one summary record for
 * that BXH, and reloads the sheet through LoadFCS21001002.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.IBLL;
using FarPoint.Win.Spread;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.Model;
using System.Xml;

namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_FCS : Form, Pelbevio.eTax.Common.Interface.IFormState, ITS_SB_DeclareState
    {
        #region "纳税人提交XML"
        /// <summary>
        /// Works in a fixed order: pick the file, trim the sheet, read the XML, get the header key,
        /// build the lists, replace the stored rows, then reload. Nothing is caught, so a missing
        /// element or a failed load stops it partway.
        /// </summary>
        private void SaveFcsFromXml()
        {
            // If no sheet's Tag matches, this empty SheetView is what gets reloaded at the end.
            // The loop does not break, so the last sheet with a matching Tag wins. The cast throws
            // if a Tag is null or not an int.
            SheetView AvtiveSheetView = new SheetView();
            for (int i = 0; i < fpSpread1.Sheets.Count; i++)
            {
                if ((int)fpSpread1.Sheets[i].Tag == (int)fpSpread1.ActiveSheet.Tag)
                {
                    AvtiveSheetView = fpSpread1.Sheets[i];
                }
            }
            // These values are shared by both loops. Each is reassigned for an entry before that
            // entry's model is built.
            string filePath = "";
            string sfcsmc = "";
            decimal jsbl = 0.00M;
            string kssj = "";
            decimal sl = 0.000M;
            string fydz = "";
            decimal fyyz = 0.00M;
            decimal ybse = 0.00M;
            decimal yjse = 0.00M;
            decimal jmse = 0.00M;
            decimal ynse = 0.00M;
            string jzsj = "";
            decimal jsyj = 0.00M;
            string jmlb = "";
            decimal sbzjsr = 0.00M;
            decimal czfcyz = 0.00M;


            // The import reads the file that the taxpayer chooses.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                // Cancelling the dialog returns before any row is removed or anything is saved.
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                filePath = openFileDialog.FileName;
            }


            FindLeaseSectionRow();

            // Trimming happens only on sheets with more than 19 rows. It starts from the counters
            // that FindLeaseSectionRow leaves in cj_count and cj_count1.
            if (fpSpread1.ActiveSheet.RowCount > 19)
            {
                // Removes cj_count - 11 rows starting at row 10. For example, cj_count 15 removes
                // rows 10 to 13.
                if (cj_count - 11 > 0)
                {
                    fpSpread1.ActiveSheet.RemoveRows(10, cj_count - 11);
                }
                // The counters are read again after the first removal, before cj_count is used as
                // a row position.
                FindLeaseSectionRow();
                calculateRow_21001002_1();
                // Removes rows from cj_count + 2 onward, leaving the rows before it. For example,
                // cj_count 12 and cj_count1 20 remove 4 rows starting at row 14.
                if (cj_count1 - (cj_count + 4) > 0)
                {
                    fpSpread1.ActiveSheet.RemoveRows(cj_count + 2, cj_count1 - (cj_count + 4));

                }

            }


            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources such as DTDs are not fetched while loading.
            // Load throws on a missing file or malformed XML, after the sheet has already been
            // trimmed.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filePath);
            XmlElement root = xmlDoc.DocumentElement;

            TS_BB_BSY bSY_Main = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
            // A missing header is added and then read back, because the new object sets no BXH.
            // Only the stored copy carries the key used by every row below.
            if (bSY_Main == null)
            {
                TS_BB_BSY bSY_Main1 = new TS_BB_BSY
                {
                    NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                    BDH = 21001002,
                    SSSQ = strSQ,
                    LRSJ = DateTime.Now,
                    QSSJ = string.Empty,
                    JZSJ = string.Empty,
                    DJXH = PublicInfo.Sys_Comp.G3_djxh
                };
                // 添加主表数据
                BLLFactory.BLLInstance.CreateTS_BB_BSY().Add(bSY_Main1);
                bSY_Main = BLLFactory.BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
                
            }

            
            
            BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bSY_Main);

            List<TS_FCS_21001002_cj> model_TS_FCS_21001002_cjs = new List<TS_FCS_21001002_cj>();
            // GetElementsByTagName searches all descendants, so each lookup inside the loop finds
            // tags at any depth under the entry.
            XmlNodeList nodelist = root.GetElementsByTagName("dqCjjzFcsyjskGridlb");
            int pp = 0;
            foreach (XmlNode node in nodelist)
            {
                XmlNodeList PlainArr_jsbl = ((XmlElement)node).GetElementsByTagName("jsbl");
                XmlNodeList PlainArr_skssqz = ((XmlElement)node).GetElementsByTagName("skssqz");
                XmlNodeList PlainArr_sl = ((XmlElement)node).GetElementsByTagName("sl1");
                XmlNodeList PlainArr_fyxxuuid = ((XmlElement)node).GetElementsByTagName("fyxxuuid");
                XmlNodeList PlainArr_czwyz = ((XmlElement)node).GetElementsByTagName("czwyz");
                XmlNodeList PlainArr_ssjmxzdm = ((XmlElement)node).GetElementsByTagName("ssjmxzdm1");
                XmlNodeList PlainArr_ybtse = ((XmlElement)node).GetElementsByTagName("ybtse");
                XmlNodeList PlainArr_yjse = ((XmlElement)node).GetElementsByTagName("yjse");
                XmlNodeList PlainArr_fcyz = ((XmlElement)node).GetElementsByTagName("fcyz");
                XmlNodeList PlainArr_jmse = ((XmlElement)node).GetElementsByTagName("jmse");
                XmlNodeList PlainArr_ynse = ((XmlElement)node).GetElementsByTagName("ynse");
                XmlNodeList PlainArr_skssqq = ((XmlElement)node).GetElementsByTagName("skssqq");
                XmlNodeList PlainArr_jsyj = ((XmlElement)node).GetElementsByTagName("jsyj");
                XmlNodeList PlainArr_yjmsje = ((XmlElement)node).GetElementsByTagName("yjmsje2");
                // pp counts every entry, including skipped ones, so row numbers can have gaps. For
                // example, if the second of three entries is skipped, the rows saved get lc 1 and
                // 3.
                pp++;
                // Only entries with exactly one fyxxuuid are read. Each other tag taken with [0]
                // must then exist, or the indexer fails.
                if (PlainArr_fyxxuuid.Count == 1)
                {
                    jsbl = TS_DataConvert.GetDecimalFromCellText(PlainArr_jsbl[0].InnerText);
                    jzsj = PlainArr_skssqz[0].InnerText;
                    sl = TS_DataConvert.GetDecimalFromCellText(PlainArr_sl[0].InnerText);
                    fydz = PlainArr_fyxxuuid[0].InnerText;
                    fyyz = TS_DataConvert.GetDecimalFromCellText(PlainArr_czwyz[0].InnerText);
                    ybse = TS_DataConvert.GetDecimalFromCellText(PlainArr_ybtse[0].InnerText);

                    yjse = TS_DataConvert.GetDecimalFromCellText(PlainArr_yjse[0].InnerText);

                    czfcyz = TS_DataConvert.GetDecimalFromCellText(PlainArr_fcyz[0].InnerText);
                    // The value kept for czfcyz comes from ChangeDataToD applied to the fcyz text.
                    czfcyz = ChangeDataToD(PlainArr_fcyz[0].InnerText);

                    jmse = TS_DataConvert.GetDecimalFromCellText(PlainArr_jmse[0].InnerText);
                    ynse = TS_DataConvert.GetDecimalFromCellText(PlainArr_ynse[0].InnerText);
                    kssj = PlainArr_skssqq[0].InnerText;
                    jsyj = TS_DataConvert.GetDecimalFromCellText(PlainArr_jsyj[0].InnerText);
                    jmlb = PlainArr_ssjmxzdm[0].InnerText;
                    // Entries with any text in ssjmxzdm1 are left out of this list.
                    if (jmlb != "")
                    {
                        continue;
                    }
                    sfcsmc = "";
                    // Matches the entry's fyxxuuid against the fyxxGridlb entries and takes fybh
                    // from the first match. fybh[0] fails if a matching entry has no fybh.
                    XmlNodeList PlainArr_fyxx = root.GetElementsByTagName("fyxxGridlb");
                    foreach (XmlNode node_fyxx in PlainArr_fyxx)
                    {
                        XmlNodeList fyxxuuid = ((XmlElement)node_fyxx).GetElementsByTagName("fyxxuuid");
                        XmlNodeList fybh = ((XmlElement)node_fyxx).GetElementsByTagName("fybh");
                        if (fyxxuuid.Count == 1)
                        {
                            string fyxxuuid1 = (fyxxuuid[0].InnerText);
                            if (fydz == fyxxuuid1)
                            {
                                sfcsmc = fybh[0].InnerText;
                                break;
                            }

                        }
                    }
                    // An entry with no matching fyxxGridlb entry, or whose fybh text is empty, is
                    // skipped.
                    if (sfcsmc == "")
                    {
                        continue;
                    }
                    // 添加列表数据
                    TS_FCS_21001002_cj model_TS_FCS_21001002_cj = new TS_FCS_21001002_cj();
                    // The names cross over here: model fcyz takes the value read from the fcyz
                    // tag, and model czfcyz takes the value read from czwyz.
                    model_TS_FCS_21001002_cj = new TS_FCS_21001002_cj
                    {
                        bxh = bSY_Main.BXH,
                        lc = pp,
                        fcbh = sfcsmc,
                        fcyz = czfcyz,
                        czfcyz = fyyz,
                        jsbl = jsbl,
                        sl = sl,
                        sqq = kssj,
                        sqz = jzsj,
                        ynse = ynse,
                        jmse = jmse,
                        yjse = yjse,
                        ybse = ybse
                    };
                    model_TS_FCS_21001002_cjs.Add(model_TS_FCS_21001002_cj);
                    
                }
            }

            BLLFactory.BLLInstance.CreateTS_BB_BSY().Update(bSY_Main);
            int lc = 0;
            List<TS_FCS_21001002_cz> model_TS_FCS_21001002_czs = new List<TS_FCS_21001002_cz>();

            lc = 0;
            // The second list is numbered by its own counter lc, restarting at 1. As with pp, it
            // counts skipped entries too.
            XmlNodeList nodelist1 = root.GetElementsByTagName("dqCzjzFcsyjskGridlb");
            foreach (XmlNode node in nodelist1)
            {
                XmlNodeList PlainArr_sbzjsr = ((XmlElement)node).GetElementsByTagName("sbzjsr");

                XmlNodeList PlainArr_sl = ((XmlElement)node).GetElementsByTagName("sl1");
                XmlNodeList PlainArr_fyxxuuid = ((XmlElement)node).GetElementsByTagName("fyxxuuid");

                XmlNodeList PlainArr_ybtse = ((XmlElement)node).GetElementsByTagName("ybtse");
                XmlNodeList PlainArr_yjse = ((XmlElement)node).GetElementsByTagName("yjse");

                XmlNodeList PlainArr_jmse = ((XmlElement)node).GetElementsByTagName("jmse");
                XmlNodeList PlainArr_ynse = ((XmlElement)node).GetElementsByTagName("ynse");
                lc++;
                // This list has no ssjmxzdm1 check, so entries are not filtered by that code.
                if (PlainArr_fyxxuuid.Count == 1)
                {
                    sbzjsr = TS_DataConvert.GetDecimalFromCellText(PlainArr_sbzjsr[0].InnerText);
                    sl = TS_DataConvert.GetDecimalFromCellText(PlainArr_sl[0].InnerText);
                    fydz = PlainArr_fyxxuuid[0].InnerText;

                    ybse = TS_DataConvert.GetDecimalFromCellText(PlainArr_ybtse[0].InnerText);

                    yjse = TS_DataConvert.GetDecimalFromCellText(PlainArr_yjse[0].InnerText);


                    jmse = TS_DataConvert.GetDecimalFromCellText(PlainArr_jmse[0].InnerText);
                    ynse = TS_DataConvert.GetDecimalFromCellText(PlainArr_ynse[0].InnerText);


                    sfcsmc = "";
                    // The matched fybh only decides whether the entry is kept. The cz model built
                    // below has no fcbh field set from it.
                    XmlNodeList PlainArr_fyxx = root.GetElementsByTagName("fyxxGridlb");
                    foreach (XmlNode node_fyxx in PlainArr_fyxx)
                    {
                        XmlNodeList fyxxuuid = ((XmlElement)node_fyxx).GetElementsByTagName("fyxxuuid");
                        XmlNodeList fybh = ((XmlElement)node_fyxx).GetElementsByTagName("fybh");
                        if (fyxxuuid.Count == 1)
                        {
                            string fyxxuuid1 = (fyxxuuid[0].InnerText);
                            if (fydz == fyxxuuid1)
                            {
                                sfcsmc = fybh[0].InnerText;
                                break;
                            }

                        }
                    }
                    if (sfcsmc == "")
                    {
                        continue;
                    }

                    // 添加列表数据
                    TS_FCS_21001002_cz model_TS_FCS_21001002_cz = new TS_FCS_21001002_cz();
                    // Of the values read above, only sbzjsr, sl and the four tax amounts are
                    // copied, under the BXH and this entry's lc.
                    model_TS_FCS_21001002_cz = new TS_FCS_21001002_cz
                    {
                        bxh = bSY_Main.BXH,
                        lc = lc,
                        sbsr = sbzjsr,

                        sl = sl,
                        ynse = ynse,
                        jmse = jmse,
                        yjse = yjse,
                        ybse = ybse
                    };
                    model_TS_FCS_21001002_czs.Add(model_TS_FCS_21001002_cz);

                }
            }


            // The summary record is always a single row with lc 1. It takes its period from
            // periodStart and periodEnd, not from the XML.
            List<TS_DSSBB_MAIN> model_TS_DSSBB_MAINs = new List<TS_DSSBB_MAIN>();
            TS_DSSBB_MAIN model_TS_DSSBB_MAIN = new TS_DSSBB_MAIN();
            model_TS_DSSBB_MAIN = new TS_DSSBB_MAIN
            {
                bxh = bSY_Main.BXH,
                lc = 1,
                bdh = 21001002,
                glbm = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                nsrsbh = PublicInfo.Sys_Comp.NSRSBH.ToString(),
                nsrmc = PublicInfo.Sys_Comp.NSRMC.ToString(),
                xmdm = "",
                xmmc = "",
                sqq = periodStart,
                sqz = periodEnd,
                tbrq = DateTime.Now.ToString("yyyyMMdd"),
                nsrlb = PublicInfo.Sys_Comp.NSRLB.ToString(),
                zclx = PublicInfo.Sys_Comp.G3_djzclxDm,
                hy = PublicInfo.Sys_Comp.HYDM,
                sfzjlx = PublicInfo.Sys_Comp.G3_fddbrsfzjlxDm.ToString(),
                sfzjmc = "",
                sfzjhm = PublicInfo.Sys_Comp.G3_fddbrsfzjhm.ToString(),
                lxr = PublicInfo.Sys_Comp.G3_fddbrxm.ToString(),
                lxfs = PublicInfo.Sys_Comp.G3_scjydlxdh ?? string.Empty,
                nsrdz = "",
                xmdz = "",
                yzbm = "",
                khyh = "",
                yhzh = "",
                zgbm = "",
                sfqswp = "",
                ksmj = Convert.ToDecimal(0),
                zyczmj = Convert.ToDecimal(0),
                ysmj = Convert.ToDecimal(0),
                ptysmj = Convert.ToDecimal(0),
                fptysmj = Convert.ToDecimal(0),
                qtysmj = Convert.ToDecimal(0),
                sbclsl = Convert.ToInt32(0),
                sbcbsl = Convert.ToInt32(0),
                sgsl = Convert.ToDecimal(0),
                sgjk = Convert.ToDecimal(0),
                qccjlx = Convert.ToDecimal(0),
                yslxzj = Convert.ToDecimal(0),

                bsqr = "",
                sqr = "",
                bsqrdz = "",
                smr = "",
                bsry = "",
                cwfzr = "",
                fddbr = "",
                fddbrlxdh = "",
                dlr = "",
                dlrsfzh = "",
                dlrdz = "",
                jbr = "",
                jbrlxdh = "",
                dlrgz = "",
                slr = "",
                slrq = "",
                sljg = "",
                bz = ""
            };

            // Any cell still being edited is ended before the sheet is reloaded below.
            this.fpSpread1.StopCellEditing();
            model_TS_DSSBB_MAINs.Add(model_TS_DSSBB_MAIN);
            // Each of the three saves is a separate call keyed by the same BXH. An empty list is
            // still passed through when no entry qualified.
            BLLFactory.BLLInstance.CreateTS_FCS_21001002_cj().DeleteAddTran(bSY_Main.BXH, model_TS_FCS_21001002_cjs);
            BLLFactory.BLLInstance.CreateTS_FCS_21001002_cz().DeleteAddTran(bSY_Main.BXH, model_TS_FCS_21001002_czs);

            BLLFactory.BLLInstance.CreateTS_DSSBB_MAIN().DeleteAddTran(bSY_Main.BXH, model_TS_DSSBB_MAINs);

            // The saved data is read back into the sheet found at the start, so the display
            // reflects what was stored.
            LoadFCS21001002(AvtiveSheetView);

        }

        #endregion




    }
}
