/*
 * Reads a small-scale VAT declaration from an XML string and stores it as rows for three tables: a
 * 24-line main table, a one-line attachment and a variable-length attachment. Every value is taken
 * by its child-node position, not by element name. The filing period is resolved first, because
 * the same period string is the key for the existence check and for each GetBsy call. Import runs
 * only when no main-table record exists for the taxpayer and period. The main-table section also
 * sets a config flag and may call ImportPriorPeriodRecords before its rows are saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.Common.Public;
using Pelbevio.eTax.TaxService.BLLFactory;
using Ionic.Zip;
using Pelbevio.eTax.TaxService.ClassLib;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.Forms;
using Pelbevio.eTax.Common.Security;
using BLLInstance = Pelbevio.eTax.OnlineDeclare.BLLFactory.BLLInstance;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        #region 工商增值税附列资料
        /// <summary>
        /// The xml must be well-formed, because assigning InnerXml parses it and throws
        /// XmlException otherwise. The djzclxDm, zzsxgmGrid, zzsxgmflzl and zzsjmssbmxb tags must
        /// all be present. For a missing tag, Item(0) returns null and the next member access
        /// throws.
        /// </summary>
        private void ImportDeclareXml(string xml)
        {
            XmlNodeList xl = null;
            // ZERO is the period key passed to GetModel and to all three GetBsy calls, so every
            // table written here shares one period.
            string ZERO = string.Empty;
            string _startDate = "";
            string _endDate = "";

            // ZZ_XGMLX picks monthly or quarterly period strings. If it matches neither, ZERO and
            // both dates stay empty.
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == (int)EnumOD_ZZ_XGMLX.月)
            {
                ZERO = OD_SB_Date.MonthString;
                _startDate = OD_SB_Date.MonthStartString;
                _endDate = OD_SB_Date.MonthEndString;
            }
            if (PublicInfo.Sys_Comp.ZZ_XGMLX == (int)EnumOD_ZZ_XGMLX.季)
            {
                ZERO = OD_SB_Date.SeasonString;
                _startDate = OD_SB_Date.SeasonStartString;
                _endDate = OD_SB_Date.SeasonEndString;
            }


            XmlDocument doc = new XmlDocument();
            // Assigning InnerXml replaces the document content and parses it in one step.
            doc.InnerXml = xml;

            // If a main-table record already exists for this taxpayer, table type and period,
            // nothing is imported. This includes both attachments, which sit inside the same
            // branch.
            OD_BB_BSY BSY_ZB = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, (int)EnumOD_ZB_ZZS_XGMS_01.增值税纳税申报表小规模纳税人适用, ZERO);
            if (BSY_ZB == null)
            {
                #region 主表
                XmlNodeList xlDJZC = doc.GetElementsByTagName("djzclxDm");
                // Reading InnerText on Item(0) throws if the document has no djzclxDm element.
                string _djzc = xlDJZC.Item(0).InnerText;
                xl = doc.GetElementsByTagName("zzsxgmGrid");
                // The first child of the first zzsxgmGrid serves as the presence check for the
                // main table and later as the node whose child count is checked.
                XmlNode parent_djzc = xl.Item(0).ChildNodes.Item(0);

                if (parent_djzc != null)
                {
                    List<OD_ZZ_XGM_ZB> ZB_M_List = new List<OD_ZZ_XGM_ZB>();
                    OD_BB_BSY bsy_zb = GetBsy(ZERO, (int)EnumOD_ZB_ZZS_XGMS_01.增值税纳税申报表小规模纳税人适用);
                    

                    // Rows LC 1 to 24 are created with zero amounts first. If the XML shape check
                    // below fails, these zero rows are still saved.
                    for (int i = 0; i < 24; i++)
                    {
                        OD_ZZ_XGM_ZB zb_m = new OD_ZZ_XGM_ZB();
                        zb_m.BXH = bsy_zb.BXH;
                        zb_m.LC = i + 1;
                        zb_m.BQYSFW = 0.00m;
                        zb_m.BQYSHW = 0.00m;
                        zb_m.LJYSFW = 0.00m;
                        zb_m.LJYSHW = 0.00m;
                        ZB_M_List.Add(zb_m);
                    }
                    // The grid values are read only when the first grid child has exactly 26
                    // children: two leading nodes followed by 24 line values. Otherwise the config
                    // flag below is left unchanged.
                    int count = xl.Item(0).ChildNodes.Item(0).ChildNodes.Count;
                    if (count == 26)
                    {
                        #region 本期销售额
                        // Values start at child index 2, so line i+1 comes from item i+2. For
                        // example, i = 0 reads item 2 into LC 1. Grid child 1 fills BQYSFW.
                        for (int i = 0; i < 24; i++)
                        {
                            string sReturn = xl.Item(0).ChildNodes.Item(1).ChildNodes.Item(i + 2).InnerText;
                            ZB_M_List[i].BQYSFW = OD_DataConvert.GetDecimalFromCellText(sReturn);
                        }
                        #endregion

                        #region 本期扣除额
                        // Grid child 0, read before child 1 in document order, fills BQYSHW with
                        // the same offset of 2.
                        for (int i = 0; i < 24; i++)
                        {
                            string sReturn = xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(i + 2).InnerText;
                            ZB_M_List[i].BQYSHW = OD_DataConvert.GetDecimalFromCellText(sReturn);
                        }
                        #endregion

                        #region 累计销售额
                        // Grid child 3 fills LJYSFW, again skipping the first two nodes of that
                        // child.
                        for (int i = 0; i < 24; i++)
                        {
                            string sReturn = xl.Item(0).ChildNodes.Item(3).ChildNodes.Item(i + 2).InnerText;
                            ZB_M_List[i].LJYSFW = OD_DataConvert.GetDecimalFromCellText(sReturn);
                        }
                        #endregion

                        #region 累计扣除额
                        // Grid child 2 fills LJYSHW. This completes the pairing: children 1 and 3
                        // go to the FW columns, children 0 and 2 to the HW columns.
                        for (int i = 0; i < 24; i++)
                        {
                            string sReturn = xl.Item(0).ChildNodes.Item(2).ChildNodes.Item(i + 2).InnerText;
                            ZB_M_List[i].LJYSHW = OD_DataConvert.GetDecimalFromCellText(sReturn);
                        }
                        #endregion

                        string hw1 = xl.Item(0).ChildNodes.Item(1).ChildNodes.Item(16).InnerText;
                        string hw2 = xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(16).InnerText;
                        // The flag turns on only when the sum is strictly positive. For example,
                        // "100" and "0" give 100 and set "Y", while "-5" and "3" give -2 and set
                        // "N".
                        if (OD_DataConvert.GetDecimalFromCellText(hw1) + OD_DataConvert.GetDecimalFromCellText(hw2) > 0)
                        {
                            OD_SB_Config config = new OD_SB_Config();
                            config.SetValue(EnumOD_SB_Config.附列资料已申请作废期初发票, "Y");
                            // The flag is written as "Y" before ImportPriorPeriodRecords runs.
                            ImportPriorPeriodRecords();
                        }
                        else
                        {
                            OD_SB_Config config = new OD_SB_Config();
                            config.SetValue(EnumOD_SB_Config.附列资料已申请作废期初发票, "N");
                        }
                    }
                    // The BXH from GetBsy and all 24 rows are handed over in one call, whether or
                    // not the 26-child check passed.
                    BLLInstance.CreateOD_ZZ_XGM_ZB().DeleteAddTran(bsy_zb.BXH, ZB_M_List);
                }
                #endregion

                #region 附表一
                // This section runs only when the first zzsxgmflzl element has at least one child.
                xl = doc.GetElementsByTagName("zzsxgmflzl");
                if (xl.Item(0).ChildNodes.Item(0) != null)
                {
                    List<OD_ZZ_XGM_FB01> ConList = new List<OD_ZZ_XGM_FB01>();
                    OD_BB_BSY bsy = GetBsy(ZERO, (int)EnumOD_ZB_ZZS_XGMS_01.税额抵减情况表小规模纳税人适用);


                    // The loop runs once, so the attachment always holds a single row with LC 1.
                    for (int i = 0; i < 1; i++)
                    {
                        OD_ZZ_XGM_FB01 model = new OD_ZZ_XGM_FB01();

                        model.BXH = bsy.BXH;
                        model.LC = i + 1;
                        model.QCYE = 0.00m;
                        model.BQFSE = 0.00m;
                        model.BQKCE1 = 0.00m;
                        model.QMYE = 0.00m;
                        model.QBSR = 0.00m;
                        model.BQKCE2 = 0.00m;
                        model.HSXSE = 0.00m;
                        model.BHSXSE = 0.00m;
                        model.L9Qcye = 0.00m;
                        model.L10Bqfse = 0.00m;
                        model.L11Bqkce = 0.00m;
                        model.L12Qmye = 0.00m;
                        model.L13Qbhssr = 0.00m;
                        model.L14Bqkce = 0.00m;
                        model.L15Hsxse = 0.00m;
                        model.L16Bhsxse = 0.00m;
                        ConList.Add(model);
                    }
                    // Fields map to child items 0 through 13 of the first child, in order: five
                    // base fields, two sales fields, five L9 to L13 fields, then L15 and L16.
                    ConList[0].QCYE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).InnerText);
                    ConList[0].BQFSE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(1).InnerText);
                    ConList[0].BQKCE1 = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(2).InnerText);
                    ConList[0].QMYE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(3).InnerText);
                    ConList[0].QBSR = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(4).InnerText);
                    // BQKCE2 and L14Bqkce are not read from the XML. They stay 0 and no child
                    // index is used for them, which is why item 5 feeds HSXSE.
                    ConList[0].BQKCE2 = 0.00m;
                    ConList[0].HSXSE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(5).InnerText);
                    ConList[0].BHSXSE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(6).InnerText);
                    ConList[0].L9Qcye = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(7).InnerText);
                    ConList[0].L10Bqfse = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(8).InnerText);
                    ConList[0].L11Bqkce = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(9).InnerText);
                    ConList[0].L12Qmye = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(10).InnerText);
                    ConList[0].L13Qbhssr = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(11).InnerText);
                    ConList[0].L14Bqkce = 0.00m;
                    ConList[0].L15Hsxse = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(12).InnerText);
                    ConList[0].L16Bhsxse = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(13).InnerText);

                    BLLInstance.CreateOD_ZZ_XGM_FB01().DeleteAddTran(bsy.BXH, ConList);
                }
                #endregion

                #region 附表二
                xl = doc.GetElementsByTagName("zzsjmssbmxb");

                // The section is skipped when the first zzsjmssbmxb element has no children.
                if (xl.Item(0).ChildNodes.Item(0) != null)
                {

                    List<OD_ZZ_Com_Jmmxb> ConList = new List<OD_ZZ_Com_Jmmxb>();
                    OD_BB_BSY bsy = GetBsy(ZERO, (int)EnumOD_ZB_ZZS_XGMS_01.增值税减免税申报明细表小规模纳税人适用);
                    // first and second count the entries in the first two child groups. The second
                    // group must exist whenever the first does, since its ChildNodes is read
                    // without a check.
                    int first = xl.Item(0).ChildNodes.Item(0).ChildNodes.Count;
                    int second = xl.Item(0).ChildNodes.Item(1).ChildNodes.Count;
                    int countsum = first + second;
                    // Placeholder rows are made for both groups before filling, so index first + i
                    // is valid in the second loop.
                    for (int i = 0; i < countsum; i++)
                    {
                        OD_ZZ_Com_Jmmxb model = new OD_ZZ_Com_Jmmxb();
                        model.BXH = bsy.BXH;
                        model.LC = i + 1;
                        model.JmType = 0;
                        model.JmxzDM = "0";
                        model.JmxzMC = "0";
                        model.QCYE = 0.00m;
                        model.BQFSE = 0.00m;
                        model.BQYDJSE = 0.00m;
                        model.BQSJDJSE = 0.00m;
                        model.QMYE = 0.00m;
                        ConList.Add(model);
                    }
                    #region 第一段
                    // First-group entries keep their order and take LC 1, 2, and so on, with
                    // JmType 0.
                    for (int i = 0; i < first; i++)
                    {
                        string sreturn = xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).ChildNodes.Item(0).InnerText;
                        ConList[i].LC = i + 1;
                        ConList[i].JmType = 0;
                        // JmxzDM and JmxzMC both come from child item 1 of each entry. Amounts
                        // come from items 2 through 6.
                        ConList[i].JmxzDM = xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                        ConList[i].JmxzMC = xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                        ConList[i].QCYE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(2).InnerText);
                        ConList[i].BQFSE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                        ConList[i].BQYDJSE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(4).InnerText);
                        ConList[i].BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(5).InnerText);
                        ConList[i].QMYE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(6).InnerText);
                    }
                    #endregion
                    #region 第二段
                    for (int i = 0; i < second; i++)
                    {
                        // Second-group line numbers start at 8 whatever the first count is. For
                        // example, first = 3 and second = 2 give LC 1, 2, 3, 8, 9 with JmType 0,
                        // 0, 0, 1, 1.
                        ConList[first + i].LC = i + 8;
                        ConList[first + i].JmType = 1;
                        ConList[first + i].JmxzDM = xl.Item(0).ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                        ConList[first + i].JmxzMC = xl.Item(0).ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                        ConList[first + i].QCYE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(2).InnerText);
                        ConList[first + i].BQFSE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                        ConList[first + i].BQYDJSE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(4).InnerText);
                        ConList[first + i].BQSJDJSE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(5).InnerText);
                        ConList[first + i].QMYE = OD_DataConvert.GetDecimalFromCellText(xl.Item(0).ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(6).InnerText);
                    }
                    #endregion
                    // All rows from both groups are handed over in one call under this
                    // attachment's BXH.
                    BLLInstance.CreateOD_ZZ_Com_Jmmxb().DeleteAddTran(bsy.BXH, ConList);
                }
                #endregion
            }
        }
        #endregion
    }
}
