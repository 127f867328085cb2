/*
 * Part of a Windows form that fills and saves a spreadsheet sheet of prior-period tax data. The
 * load path reads an XML file under the application's startup folder, collects "jmxzDm" codes,
 * resolves them to code-name items and writes them as row labels into column 0 of the active
 * sheet. The save path runs only when the active sheet's Tag is 1002. It makes sure a header
 * record exists for the taxpayer, that form number and the current period. It then replaces that
 * record's detail rows with values read from the grid, row by row.
 */
namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    using FarPoint.Win.Spread;
    using Pelbevio.eTax.Common.Model;
    using Pelbevio.eTax.Common.Public;
    using Pelbevio.eTax.Common.Utility;
    using Pelbevio.eTax.OnlineDeclare.BLLFactory;
    using Pelbevio.eTax.OnlineDeclare.ClassLib;
    using Pelbevio.eTax.OnlineDeclare.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using PublicInfo = Pelbevio.eTax.Common.Model.PublicInfo;

    public partial class frmOD_YBSB_ZZ_ZHCS : Form
    {
        /// <summary>
        /// Grid whose ActiveSheet every method here reads or writes; the sheet's Tag must hold a
        /// boxed int, because both save methods cast it directly.
        /// </summary>
        public FpSpread fpSpread1;
        /// <summary>
        /// Passed to FpSOperater.Get_FormulaEn when a new header record is created in SaveSQSJ.
        /// </summary>
        private IList<OD_XMLFileInfoEx> pubXMLFileLst;

        private void LoadJmDmFromSQ()
        {
            try
            {
                // Codes gathered from the XML; if the file is missing or fails to parse, this
                // stays empty or partly filled, and the rest of the method still runs.
                List<string> jmxzDmList = new List<string>();
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                string filename = Application.StartupPath + @"\OnlineDeclare\SQSJ\" + Report_CRC_Control_Name.ybnsrsqsj;
                if (File.Exists(filename))
                {
                    try
                    {
                        document.Load(filename);
                        // ChildNodes[1] is the document's second top-level node, which is the root
                        // element when an XML declaration comes first.
                        foreach (XmlNode node in document.ChildNodes[1].ChildNodes)
                        {
                            foreach (XmlNode node2 in node.ChildNodes)
                            {
                                // Only nodes whose first attribute is "7" are searched; their
                                // grandchildren named "jmxzDm" supply the codes.
                                if (node2.Attributes[0].Value == "7")
                                {
                                    foreach (XmlNode node3 in node2.ChildNodes)
                                    {
                                        foreach (XmlNode node4 in node3.ChildNodes)
                                        {
                                            if (node4.Attributes["name"].Value.ToString() == "jmxzDm")
                                            {
                                                jmxzDmList.Add(node4.Attributes["value"].Value.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // A parse failure is logged and whatever codes were gathered before it are
                        // still used below.
                        Log.Error("LoadJmDmFromSQ", exception);
                    }
                }
                List<OD_BB_ComLstItem> comLstItems = new List<OD_BB_ComLstItem>();
                foreach (string jmxzDm in jmxzDmList)
                {
                    OD_BB_ComLstItem comLstCodeNameItem = FpSOperater.GetComLstCodeNameItem(jmxzDm);
                    if (comLstCodeNameItem != null)
                    {
                        comLstItems.Add(comLstCodeNameItem);
                    }
                }
                // Sorting by Code puts equal codes next to each other, so the backward pass below
                // can drop duplicates by comparing neighbours.
                comLstItems = (from o in comLstItems
                    orderby o.Code
                    select o).ToList<OD_BB_ComLstItem>();
                // Walks from the end so that removing entry j never shifts entries not yet
                // checked; for example, codes [A, A, B] become [A, B].
                for (int j = comLstItems.Count - 1; j >= 1; j--)
                {
                    if (comLstItems[j].Code == comLstItems[j - 1].Code)
                    {
                        comLstItems.Remove(comLstItems[j]);
                    }
                }
                List<OD_BB_ComLstItem> jsItems = comLstItems.FindAll(o => o.Type == "zz_jmmxb_js");
                List<OD_BB_ComLstItem> msItems = comLstItems.FindAll(o => o.Type == "zz_jmmxb_ms");
                // The "zz_jmmxb_ms" labels start at row 13 and the "zz_jmmxb_js" labels start at
                // row 7, each in column 0 as "Code Name".
                SheetView activeSheet = this.fpSpread1.ActiveSheet;
                int index = 0;
                while (index < msItems.Count)
                {
                    activeSheet.Cells[index + 13, 0].Text = msItems[index].Code + " " + msItems[index].Name;
                    index++;
                }
                for (index = 0; index < jsItems.Count; index++)
                {
                    activeSheet.Cells[index + 7, 0].Text = jsItems[index].Code + " " + jsItems[index].Name;
                }
            }
            catch (Exception ex)
            {
                Log.Error("LoadJmDmFromSQ", ex);
            }
        }

        private void SaveSQLJ()
        {
            SheetView view = this.fpSpread1.ActiveSheet;
            if (((int) view.Tag) == 100)
            {
            }
        }

        private void SaveSQSJ()
        {
            SheetView activeSheet = this.fpSpread1.ActiveSheet;
            string monthStringL = OD_SB_Date.MonthStringL;
            // 0x3ea is 1002; on any other sheet the method does nothing.
            if (((int) activeSheet.Tag) == 0x3ea)
            {
                int bdh = (int) activeSheet.Tag;
                // The header record is keyed by taxpayer number, form number (the sheet Tag) and
                // the period string from OD_SB_Date.MonthStringL.
                OD_BB_BSY model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, monthStringL);
                if (model == null)
                {
                    model = new OD_BB_BSY
                    {
                        NSRSBH = PublicInfo.Sys_Comp.NSRSBH,
                        BDH = bdh,
                        SSSQ = monthStringL,
                        LRSJ = new DateTime?(DateTime.Now),
                        JZSJ = string.Empty,
                        QSSJ = string.Empty,
                        SFGSJY = FpSOperater.Get_FormulaEn(this.pubXMLFileLst, bdh)
                    };
                    // After adding, the record is read back so later steps work on the stored
                    // record; if the read still returns null, nothing below is saved.
                    BLLInstance.CreateOD_BB_BSY().Add(model);
                    model = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, bdh, monthStringL);
                }
                if (model != null)
                {
                    // An existing record only gets its entry time refreshed before the detail rows
                    // are rewritten.
                    model.LRSJ = new DateTime?(DateTime.Now);
                    BLLInstance.CreateOD_BB_BSY().Update(model);
                    List<OD_ZZ_YBSB_Ygzsffxcsmxb> items = new List<OD_ZZ_YBSB_Ygzsffxcsmxb>();
                    int yBSBYgzsffxcsmxbNo = GetYBSBYgzsffxcsmxbNo();
                    // Data rows start four rows below the row returned by GetYBSBYgzsffxcsmxbNo
                    // and run to the sheet's last row; for example, a return value of 3 makes row
                    // 7 the first saved row, and LC keeps that sheet row index.
                    for (int i = yBSBYgzsffxcsmxbNo + 4; i < activeSheet.RowCount; i++)
                    {
                        OD_ZZ_YBSB_Ygzsffxcsmxb item = new OD_ZZ_YBSB_Ygzsffxcsmxb {
                            BXH = model.BXH,
                            LC = i,
                            YSXMDMJMC = activeSheet.Cells[i, 0].Text,
                            ZZSSLHZSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 1].Text)),
                            YYSSL = new decimal?(OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 2].Text)),
                            BHSXSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 4].Text)),
                            XXYNSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 6].Text)),
                            FWBDCHWXZCKCXMBQSJKCJE = new decimal?(OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 8].Text)),
                            QCYE = new decimal?(OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 11].Text)),
                            BQFSE = new decimal?(OD_DataConvert.GetDecimalFromCellText(activeSheet.Cells[i, 12].Text)),
                            DYZZSBBDH = EnumOD_SB_BDH._122.ToString()
                        };
                        items.Add(item);
                    }
                    // Removes the details stored under this BXH and adds the new list in one call,
                    // so a save replaces the earlier rows instead of adding to them.
                    BLLInstance.CreateOD_ZZ_YBSB_Ygzsffxcsmxb().DeleteAddTran(model.BXH, items);
                    new PublicInfo().AddOprLog("一表申报-税负分析表-基础数据(上期数据)保存");
                }
            }
        }

        private void LoadSQSJ()
        {
            // Loading the prior-period data is handed to LoadzzsYBSQSJ_DB.
            LoadzzsYBSQSJ_DB();
        }
    }
}
