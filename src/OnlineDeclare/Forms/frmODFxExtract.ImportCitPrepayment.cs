/*
 * Imports an income-tax prepayment declaration XML into the local declaration tables for the
 * current period, but only when no main-table record (kind 516) exists yet for the taxpayer and
 * period. It picks a monthly or quarterly period string from the company setting, parses the XML,
 * and builds the main table's 22 rows from the taxpayer-info and sbbxxForm sections. It then
 * builds each optional schedule (kinds 515, 517, 518, 519 and 520) when that schedule's section is
 * found in the XML. Each table takes its BXH from GetBsy, and its row list is handed to that
 * table's DeleteAddTran. The main table is written before any schedule.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Http4J;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using System.Xml;
using Pelbevio.eTax.Common.Public;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 分支机构申报提取
    /// </summary>
    public partial class frmODFxExtract : Form, IFxRfsQingce
    {
        /// <summary>
        /// Takes the raw XML text of one declaration. When a 516 record already exists for the
        /// period, the outer check skips the whole body and nothing is read or written.
        /// </summary>
        private void ImportIncomeTaxPrepaymentXml(string xml)
        {
            #region 覆盖当月数据

            // stateDate is the period key used for the existence check and for every GetBsy call
            // below.
            string stateDate = "";
            string starteDate = "";
            string endDate = "";
            // A setting of 1 selects the month strings and 2 selects the season strings. Any other
            // value leaves stateDate empty, and the lookups and GetBsy calls then run with an
            // empty period key.
            if (PublicInfo.Sys_Comp.QYSDSYJBZ == 1)
            {
                stateDate = OD_SB_Date.MonthString;
                starteDate = OD_SB_Date.MonthStartString;
                endDate = OD_SB_Date.MonthEndString;
            }
            else if (PublicInfo.Sys_Comp.QYSDSYJBZ == 2)
            {
                stateDate = OD_SB_Date.SeasonString;
                starteDate = OD_SB_Date.SeasonStartString;
                endDate = OD_SB_Date.SeasonEndString;
            }

            // Assigning InnerXml parses the whole text at once, so malformed XML throws here,
            // before any table is touched.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.InnerXml = xml;

            #region 预缴纳税申报表主表
            // Looks up the stored header of table kind 516 for this taxpayer and period. Its
            // presence alone decides whether the import runs.
            var existingBsy = BLLInstance.CreateOD_BB_BSY().GetModel(PublicInfo.Sys_Comp.NSRSBH, 516, stateDate);
            // Only a first-time import builds rows; an existing record is left as it is.
            if (existingBsy == null)//表示没有数据-首次填写
            {
                List<OD_SD_YJA_ZB_YJNSSBB> modelList = new List<OD_SD_YJA_ZB_YJNSSBB>();
                // GetBsy supplies the header whose BXH links every main-table row built below.
                OD_BB_BSY bsyModel = GetBsy(stateDate, 516);

                #region 行次
                // Always builds exactly 22 rows, so the fixed indexes 0 to 20 used below are in
                // range. The 22nd row (index 21) is never filled from the XML and keeps these
                // defaults.
                for (int i = 0; i < 22; i++)
                {
                    OD_SD_YJA_ZB_YJNSSBB model = new OD_SD_YJA_ZB_YJNSSBB();
                    model.BXH = bsyModel.BXH;
                    // LC is the 1-based row number: list index 0 is row 1, index 20 is row 21.
                    model.LC = i + 1;
                    model.YJFS = 0;
                    model.QYLX = 0;
                    model.HC = "";
                    model.XM = "";
                    model.BNLJJE = Convert.ToDecimal(0.0);
                    model.BQJE = Convert.ToDecimal(0.0);

                    model.XXWLQY = 0;
                    // These flags start at -1, but on row 0 they are overwritten below with 0 or
                    // 1. Rows 1 to 21 keep -1.
                    model.KJXZXQY = -1;
                    model.GXJSQY = -1;
                    model.JSRGDYNSSX = -1;
                    model.QMCYES = Convert.ToDecimal(0.0);
                    model.ZJGFTBL = Convert.ToDecimal(0.0);
                    model.CZJZFPBL = Convert.ToDecimal(0.0);
                    model.QBFZJGFTBL = Convert.ToDecimal(0.0);
                    model.ZJGJYZTSCJYZNBMFTBL = Convert.ToDecimal(0.0);
                    model.FZJGBQFPBL = Convert.ToDecimal(0.0);
                    model.FZJGBQYBTSE = Convert.ToDecimal(0.0);
                    model.BY1 = "";
                    model.BY2 = "";
                    model.BY3 = "";
                    model.BY4 = "";
                    model.BY5 = "";
                    model.BY6 = "";
                    modelList.Add(model);
                }
                #endregion

                #region 企业类型 && 预缴方式

                XmlNode node;
                XmlNode qylxNode;

                // Both nodes come from the taxpayer-info form under A200000Ywbd, and only row 0
                // stores their decoded values.
                node = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/nsrxxForm/yjfs"); //获取预缴方式xml节点
                qylxNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/nsrxxForm/sbqylx"); //获取企业类型xml节点

                // The XML codes are shifted down by one: "1" becomes 0, "2" becomes 1 and "3"
                // becomes 2. Any other text leaves the default 0.
                if (node.InnerText == "1")
                {
                    modelList[0].YJFS = 0;
                }
                else if (node.InnerText == "2")
                {
                    modelList[0].YJFS = 1;
                }
                else if (node.InnerText == "3")
                {
                    modelList[0].YJFS = 2;
                }

                // Enterprise type keeps its code unchanged ("0", "1", "2"). Each match also saves
                // the same code to OD_SB_Config for this taxpayer, so the setting changes even
                // before the rows are saved. Any other text writes nothing and leaves QYLX at 0.
                if (qylxNode.InnerText == "0")
                {
                    modelList[0].QYLX = 0;
                    new OD_SB_Config().SetValue(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.配置的企业类型, "0");
                }
                else if (qylxNode.InnerText == "1")
                {
                    modelList[0].QYLX = 1;
                    new OD_SB_Config().SetValue(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.配置的企业类型, "1");
                }
                else if (qylxNode.InnerText == "2")
                {
                    modelList[0].QYLX = 2;
                    new OD_SB_Config().SetValue(PublicInfo.Sys_Comp.NSRSBH, EnumOD_SB_Config.配置的企业类型, "2");
                }
                #endregion

                // From here on, node is reused to point at sbbxxForm, and every amount below is
                // read relative to it.
                node = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A200000Ywbd/sbbxxForm");
                // Each value's text is turned into a decimal by ChangeDataToDSDS. The names ending
                // in Lj are cumulative amounts and those ending in Bq are current-period amounts.
                Decimal SDS_A_GZ_SQSJ_yysrLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "yysrLj").InnerText);//营业收入累计
                Decimal SDS_A_GZ_SQSJ_yycbLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "yycbLj").InnerText);//营业成本累计
                Decimal SDS_A_GZ_SQSJ_lrzeLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "lrzeLj").InnerText);//利润总额累计
                Decimal SDS_A_GZ_SQSJ_tdywjsdynssdeLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "tdywjsdynssdeLj").InnerText);//特定业务计算的应纳税所得额累计
                Decimal SDS_A_GZ_SQSJ_bzssrLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "bzssrLj").InnerText);//不征税收入累计
                Decimal SDS_A_GZ_SQSJ_mssrLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "mssrLj").InnerText);//免税收入累计
                Decimal SDS_A_GZ_SQSJ_gdzcjszjkctjeLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "gdzcjszjkctjeLj").InnerText);//固定资产加速折旧（扣除）调减额累计
                Decimal SDS_A_GZ_SQSJ_mbyqndksLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "mbyqndksLj").InnerText);//弥补以前年度亏损累计
                Decimal SDS_A_GZ_SQSJ_sjlreLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "sjlreLj").InnerText);//实际利润额累计
                Decimal SDS_A_GZ_SQSJ_slLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "slLj").InnerText);//税率累计
                Decimal SDS_A_GZ_SQSJ_ynsdseLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "ynsdseLj").InnerText);//应纳所得税额累计
                Decimal SDS_A_GZ_SQSJ_jmsdseLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "jmsdseLj").InnerText);//减免所得税额累计
                Decimal SDS_A_GZ_SQSJ_sjyyjsdseLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "sjyyjsdseLj").InnerText);//实际应预缴所得税额累计
                Decimal SDS_A_GZ_SQSJ_tdywyjzsdseLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "tdywyjzsdseLj").InnerText);//特定业务已预缴（征）所得税额累计
                Decimal SDS_A_GZ_SQSJ_ybtsdseLj = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "ybtsdseLj").InnerText);//应补（退）所得税额累计
                Decimal SDS_A_GZ_SQSJ_zjgybtsdseBq = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "zjgybtsdseBq").InnerText);//总机构应补（退）所得税额（本期）
                Decimal SDS_A_GZ_SQSJ_zjgftbl = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "zjgftbl").InnerText);//总机构分摊比例
                Decimal SDS_A_GZ_SQSJ_zjgyftsdseBq = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "zjgyftsdseBq").InnerText);//总机构应分摊所得税额（本期）
                Decimal SDS_A_GZ_SQSJ_zjgczjzftbl = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "zjgczjzftbl").InnerText);//总机构财政集中分摊比例
                Decimal SDS_A_GZ_SQSJ_czjzfpsdseBq = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "czjzfpsdseBq").InnerText);//财政集中分配所得税额（本期）
                Decimal SDS_A_GZ_SQSJ_fzjgftbl = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "fzjgftbl").InnerText);//分支机构分摊比例
                Decimal SDS_A_GZ_SQSJ_dlscjybmftbl = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "dlscjybmftbl").InnerText);//上年度三因素分摊表中分支机构的分摊比例
                Decimal SDS_A_GZ_SQSJ_zjgdlscjybmyftsdseBq = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "zjgdlscjybmyftsdseBq").InnerText);//总机构独立生产经营部门应分摊所得税额（本期）
                Decimal SDS_A_GZ_SQSJ_fpbl = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "fpbl").InnerText);//分配比例
                Decimal SDS_A_GZ_SQSJ_fzjgfpsdseBq = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "fzjgfpsdseBq").InnerText);//分支机构分配所得税额（本期）
                // These four flags stay as raw strings because they are compared with "Y" below
                // instead of being converted to numbers.
                string SDS_A_GZ_SQSJ_sfsyxxwlqy = XmlOpr.GetNodeByPath(node, "sfsyxxwlqy").InnerText;//是否适用信息网络企业
                string SDS_A_GZ_SQSJ_sfkjxzxqy = XmlOpr.GetNodeByPath(node, "sfkjxzxqy").InnerText;//是否科技型中小企业
                string SDS_A_GZ_SQSJ_sfgxjsqy = XmlOpr.GetNodeByPath(node, "sfgxjsqy").InnerText;//是否高新技术企业
                string SDS_A_GZ_SQSJ_sffsjsrgdynssx = XmlOpr.GetNodeByPath(node, "sffsjsrgdynssx").InnerText;//是否符合条件的技术入股递延纳税事项
                Decimal SDS_A_GZ_SQSJ_qmcyrs = ChangeDataToDSDS(XmlOpr.GetNodeByPath(node, "qmcyrs").InnerText);//全年从业人数
                // The mapping is inverted from the text: "Y" stores 0, while anything else,
                // including "N" or an empty string, stores 1. The three tests below follow the
                // same rule.
                if (SDS_A_GZ_SQSJ_sfsyxxwlqy == "Y")
                    modelList[0].XXWLQY = 0;
                else
                    modelList[0].XXWLQY = 1;
                if (SDS_A_GZ_SQSJ_sfkjxzxqy == "Y")
                    modelList[0].KJXZXQY = 0;
                else
                    modelList[0].KJXZXQY = 1;
                if (SDS_A_GZ_SQSJ_sfgxjsqy == "Y")
                    modelList[0].GXJSQY = 0;
                else
                    modelList[0].GXJSQY = 1;
                if (SDS_A_GZ_SQSJ_sffsjsrgdynssx == "Y")
                    modelList[0].JSRGDYNSSX = 0;
                else
                    modelList[0].JSRGDYNSSX = 1;
                // These extra values are kept only on row 0, next to the flags, not spread over
                // the rows.
                modelList[0].QMCYES = SDS_A_GZ_SQSJ_qmcyrs;
                modelList[0].ZJGFTBL = SDS_A_GZ_SQSJ_zjgyftsdseBq;
                modelList[0].CZJZFPBL = SDS_A_GZ_SQSJ_czjzfpsdseBq;
                modelList[0].QBFZJGFTBL = SDS_A_GZ_SQSJ_fzjgftbl;
                modelList[0].ZJGJYZTSCJYZNBMFTBL = SDS_A_GZ_SQSJ_dlscjybmftbl;

                // The cumulative amounts fill BNLJJE of indexes 0 to 20 in XML order, one value
                // per row; for example, the profit total lrzeLj goes to index 2, which is row LC
                // 3.
                modelList[0].BNLJJE = SDS_A_GZ_SQSJ_yysrLj;//营业收入累计
                modelList[1].BNLJJE = SDS_A_GZ_SQSJ_yycbLj;//营业成本累计
                modelList[2].BNLJJE = SDS_A_GZ_SQSJ_lrzeLj;//利润总额累计
                modelList[3].BNLJJE = SDS_A_GZ_SQSJ_tdywjsdynssdeLj;//特定业务计算的应纳税所得额累计
                modelList[4].BNLJJE = SDS_A_GZ_SQSJ_bzssrLj;//不征税收入累计
                modelList[5].BNLJJE = SDS_A_GZ_SQSJ_mssrLj;//免税收入累计
                modelList[6].BNLJJE = SDS_A_GZ_SQSJ_gdzcjszjkctjeLj;//固定资产加速折旧（扣除）调减额累计
                modelList[7].BNLJJE = SDS_A_GZ_SQSJ_mbyqndksLj;//弥补以前年度亏损累计
                modelList[8].BNLJJE = SDS_A_GZ_SQSJ_sjlreLj;//实际利润额累计
                modelList[9].BNLJJE = SDS_A_GZ_SQSJ_slLj;//税率累计
                modelList[10].BNLJJE = SDS_A_GZ_SQSJ_ynsdseLj;//应纳所得税额累计
                modelList[11].BNLJJE = SDS_A_GZ_SQSJ_jmsdseLj;//减免所得税额累计
                modelList[12].BNLJJE = SDS_A_GZ_SQSJ_sjyyjsdseLj;//实际应预缴所得税额累计
                modelList[13].BNLJJE = SDS_A_GZ_SQSJ_tdywyjzsdseLj;//特定业务已预缴（征）所得税额累计
                modelList[14].BNLJJE = SDS_A_GZ_SQSJ_ybtsdseLj;//应补（退）所得税额累计
                modelList[15].BNLJJE = SDS_A_GZ_SQSJ_zjgybtsdseBq;//总机构应补（退）所得税额（本期）
                modelList[16].BNLJJE = SDS_A_GZ_SQSJ_zjgftbl;//总机构分摊比例
                modelList[17].BNLJJE = SDS_A_GZ_SQSJ_zjgczjzftbl;//总机构财政集中分摊比例
                modelList[18].BNLJJE = SDS_A_GZ_SQSJ_zjgdlscjybmyftsdseBq;//总机构独立生产经营部门应分摊所得税额（本期）
                modelList[19].BNLJJE = SDS_A_GZ_SQSJ_fpbl;//分配比例
                modelList[20].BNLJJE = SDS_A_GZ_SQSJ_fzjgfpsdseBq;//分支机构分配所得税额（本期）


                // The main table is saved first, under its BXH, before any of the schedules below
                // are built.
                BLLInstance.CreateOD_SD_YJA_ZB_YJNSSBB().DeleteAddTran(bsyModel.BXH, modelList);
                #endregion

                #region 独资、合伙企业投资者(被投资企业)
                // GetElementsByTagName searches the whole document by name and [0] takes the first
                // match. This node is only used to test whether the grid holds any rows.
                XmlNode xmlNode = xmlDoc.GetElementsByTagName("dynsbabGrid")[0];//工作表表名 

                // The schedule is built only when the grid's first child exists, that is, when the
                // grid has at least one row.
                if (xmlNode.ChildNodes.Item(0) != null)
                {
                    XmlNode xmlYwbdNodes = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/dynsbabYwbd");//业务表单节点
                    // The row data is read from dynsbabYwbd, not from the grid found above. Its
                    // first child holds one child per row, and rowCount counts them.
                    int rowCount = xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Count;
                    List<OD_SD_YJ_DYNSBAB> dynsbabList = new List<OD_SD_YJ_DYNSBAB>();
                    // Kind 515 gets its own header and BXH, separate from the main table's.
                    OD_BB_BSY dynsbabBsy = GetBsy(stateDate, 515);
                    #region 空行
                    // Builds one row more than the XML supplies; for example, 3 XML rows give 4
                    // models with LC 1 to 4, and the fourth keeps these blank defaults.
                    for (int i = 0; i < rowCount + 1; i++)
                    {
                        OD_SD_YJ_DYNSBAB model = new OD_SD_YJ_DYNSBAB();
                        model.BXH = dynsbabBsy.BXH;
                        model.LC = i + 1;
                        model.TZQYJSCGMC = "";
                        model.TZQYJSCGLX = "";
                        model.TZQYJSCGBH = "";
                        model.TZQYGYJZ = 0;
                        model.TZQYJSJC = 0;
                        // A fixed placeholder date, because the date field needs a value; it is
                        // overwritten for every row that has XML data.
                        model.TZQYQDGQSJ = Convert.ToDateTime("2010-01-01");
                        model.TZQYDYSD = 0;
                        model.BTZQYQYMC = "";
                        model.BTZQYNSRSBH = "";
                        model.BTZQYZGSWJG = "";
                        model.BTZQYSFWGLQY = "";
                        model.BZ = "";
                        dynsbabList.Add(model);
                    }
                    #endregion

                    // Fills only the first rowCount models, so the extra trailing row stays blank.
                    for (int i = 0; i < rowCount; i++)
                    {
                        // Cells are read by position: children 0 to 11 of each XML row map in
                        // order to the twelve fields, so a row with fewer children fails on the
                        // missing position.
                        dynsbabList[i].TZQYJSCGMC = xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(0).InnerText;
                        dynsbabList[i].TZQYJSCGLX = xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                        dynsbabList[i].TZQYJSCGBH = xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                        // Amount cells go through GetDecimalFromCellText, while text cells are
                        // copied as they are.
                        dynsbabList[i].TZQYGYJZ = OD_DataConvert.GetDecimalFromCellText(xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                        dynsbabList[i].TZQYJSJC = OD_DataConvert.GetDecimalFromCellText(xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(4).InnerText);
                        // Convert.ToDateTime parses the cell text and throws FormatException when
                        // the text is not a date, which stops the import after the main table is
                        // already saved.
                        dynsbabList[i].TZQYQDGQSJ = Convert.ToDateTime(xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(5).InnerText);
                        dynsbabList[i].TZQYDYSD = OD_DataConvert.GetDecimalFromCellText(xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(6).InnerText);
                        dynsbabList[i].BTZQYQYMC = xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(7).InnerText;
                        dynsbabList[i].BTZQYNSRSBH = xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(8).InnerText;
                        dynsbabList[i].BTZQYZGSWJG = xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(9).InnerText;
                        dynsbabList[i].BTZQYSFWGLQY = xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(10).InnerText;
                        dynsbabList[i].BZ = xmlYwbdNodes.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(11).InnerText;
                    }
                    // Saves the investor schedule under its own BXH.
                    BLLInstance.CreateOD_SD_YJ_DYNSBAB().DeleteAddTran(dynsbabBsy.BXH, dynsbabList);
                }
                #endregion

                #region APP200010 免税收入、减计收入及加计扣除优惠明细

                // The check is for the form element anywhere in the document; [0] gives null when
                // no element has this name, which skips the block.
                XmlNode xmlMsjjsrNode = xmlDoc.GetElementsByTagName("msjjsrjjkcjmyhmxbForm")[0];

                if (xmlMsjjsrNode != null)
                {
                    XmlNode msjjsrkcyhmxNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A201010Ywbd");//《A201010》对应节点
                    // Unlike the investor schedule, each child of A201010Ywbd's first child is a
                    // single amount, so rowCount is both the number of XML values and the number
                    // of rows.
                    int rowCount = msjjsrkcyhmxNode.ChildNodes.Item(0).ChildNodes.Count;
                    List<OD_SD_YJA_MSJJSDJMYHMXB> msjjsrList = new List<OD_SD_YJA_MSJJSDJMYHMXB>();
                    // Kind 517 gets its own header and BXH.
                    OD_BB_BSY msjjsrBsy = GetBsy(stateDate, 517);
                    #region 空行
                    // One model per XML value, with no extra trailing row.
                    for (int i = 0; i < rowCount; i++)
                    {
                        OD_SD_YJA_MSJJSDJMYHMXB model = new OD_SD_YJA_MSJJSDJMYHMXB();
                        model.BXH = msjjsrBsy.BXH;
                        model.LC = i + 1;
                        model.BNLJJE = new decimal(0);
                        msjjsrList.Add(model);
                    }
                    #endregion

                    for (int i = 0; i < rowCount; i++)
                    {
                        // The whole InnerText of child i becomes BNLJJE of row i+1; for example,
                        // child 0 fills LC 1.
                        msjjsrList[i].BNLJJE = OD_DataConvert.GetDecimalFromCellText(msjjsrkcyhmxNode.ChildNodes.Item(0).ChildNodes.Item(i).InnerText);
                    }
                    BLLInstance.CreateOD_SD_YJA_MSJJSDJMYHMXB().DeleteAddTran(msjjsrBsy.BXH, msjjsrList);
                }

                #endregion

                #region APP200020 固定资产加速折旧（扣除）优惠明细

                // Presence of the grid element decides whether this schedule is imported.
                XmlNode xmlMzjzNode = xmlDoc.GetElementsByTagName("gdzcjszjkcMxbGrid")[0];

                if (xmlMzjzNode != null)
                {
                    XmlNode gdzcjszjkcMxbGridNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A201020Ywbd");//固定资产加速折旧（扣除）明细节点
                    // rowCount counts the row elements under the first child of A201020Ywbd.
                    int rowCount = gdzcjszjkcMxbGridNode.ChildNodes.Item(0).ChildNodes.Count;
                    List<OD_SD_YJA_GDZCJSZJYHMXB> gdzcList = new List<OD_SD_YJA_GDZCJSZJYHMXB>();
                    // Kind 518 gets its own header and BXH.
                    OD_BB_BSY gdzcBsy = GetBsy(stateDate, 518);
                    #region 空行
                    for (int i = 0; i < rowCount; i++)
                    {
                        OD_SD_YJA_GDZCJSZJYHMXB model = new OD_SD_YJA_GDZCJSZJYHMXB();
                        model.BXH = gdzcBsy.BXH;
                        model.LC = i + 1;
                        model.ZCYZ = new decimal(0);
                        model.ZZZJJE = new decimal(0);
                        model.AZSSGDJSDYBZJJE = new decimal(0);
                        model.XSJSZJYHJSDZJJE = new decimal(0);
                        model.NSTJJE = new decimal(0);
                        model.XSJSZJYHJE = new decimal(0);
                        gdzcList.Add(model);
                    }
                    #endregion

                    for (int i = 0; i < rowCount; i++)
                    {
                        // Only cells 2 to 7 of each XML row are read, mapped in order to the six
                        // amount fields; cells 0 and 1 are not stored.
                        gdzcList[i].ZCYZ = OD_DataConvert.GetDecimalFromCellText(gdzcjszjkcMxbGridNode.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(2).InnerText);
                        gdzcList[i].ZZZJJE = OD_DataConvert.GetDecimalFromCellText(gdzcjszjkcMxbGridNode.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                        gdzcList[i].AZSSGDJSDYBZJJE = OD_DataConvert.GetDecimalFromCellText(gdzcjszjkcMxbGridNode.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(4).InnerText);
                        gdzcList[i].XSJSZJYHJSDZJJE = OD_DataConvert.GetDecimalFromCellText(gdzcjszjkcMxbGridNode.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(5).InnerText);
                        gdzcList[i].NSTJJE = OD_DataConvert.GetDecimalFromCellText(gdzcjszjkcMxbGridNode.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(6).InnerText);
                        gdzcList[i].XSJSZJYHJE = OD_DataConvert.GetDecimalFromCellText(gdzcjszjkcMxbGridNode.ChildNodes.Item(0).ChildNodes.Item(i).ChildNodes.Item(7).InnerText);
                    }
                    // Saves the schedule under its own BXH, one row per XML row.
                    BLLInstance.CreateOD_SD_YJA_GDZCJSZJYHMXB().DeleteAddTran(gdzcBsy.BXH, gdzcList);
                }
                #endregion

                #region APP200030 减免所得税优惠明细

                XmlNode xmlJmsdsyhMxbForm = xmlDoc.GetElementsByTagName("jmsdsyhMxbForm")[0];

                if (xmlJmsdsyhMxbForm != null)
                {
                    // This schedule has a fixed layout of 30 stored rows, whatever the XML
                    // contains.
                    XmlNode jmsdsyhMxbFormNode = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A201030Ywbd");//减免所得税优惠明细节点
                    List<OD_SD_YJA_JMSDSYHMXB> jmsdsList = new List<OD_SD_YJA_JMSDSYHMXB>();
                    // Kind 519 gets its own header and BXH.
                    OD_BB_BSY jmsdsBsy = GetBsy(stateDate, 519);
                    #region 30行空行
                    for (int i = 0; i < 30; i++)
                    {
                        OD_SD_YJA_JMSDSYHMXB model = new OD_SD_YJA_JMSDSYHMXB();
                        model.BXH = jmsdsBsy.BXH;
                        model.LC = i + 1;
                        model.BNLJJE = new decimal(0);
                        model.JZHMZ = 0;
                        model.JZFD = new decimal(0);
                        jmsdsList.Add(model);
                    }
                    #endregion

                    // The stored rows do not map one-to-one to XML positions: rows 0 to 27 use
                    // children 0 to 27, row 28 combines children 28, 29 and 30, and row 29 uses
                    // child 31. The XML section therefore needs at least 32 children.
                    for (int i = 0; i < 30; i++)
                    {
                        if (i < 28)
                        {
                            jmsdsList[i].BNLJJE = OD_DataConvert.GetDecimalFromCellText(jmsdsyhMxbFormNode.ChildNodes.Item(0).ChildNodes.Item(i).InnerText);
                        }
                        else if (i == 28)
                        {
                            // Row 28 (LC 29) takes its amount from child 30, while children 28 and
                            // 29 supply the JZHMZ code and the JZFD value of the same row.
                            jmsdsList[i].BNLJJE = OD_DataConvert.GetDecimalFromCellText(jmsdsyhMxbFormNode.ChildNodes.Item(0).ChildNodes.Item(30).InnerText);
                            // Convert.ToInt32 throws FormatException when this cell is not a whole
                            // number.
                            jmsdsList[i].JZHMZ = Convert.ToInt32(jmsdsyhMxbFormNode.ChildNodes.Item(0).ChildNodes.Item(28).InnerText);
                            jmsdsList[i].JZFD = OD_DataConvert.GetDecimalFromCellText(jmsdsyhMxbFormNode.ChildNodes.Item(0).ChildNodes.Item(29).InnerText);
                        }
                        else
                        {
                            // The last row (LC 30) skips ahead to child 31, because children 28 to
                            // 30 were used by the row before.
                            jmsdsList[i].BNLJJE = OD_DataConvert.GetDecimalFromCellText(jmsdsyhMxbFormNode.ChildNodes.Item(0).ChildNodes.Item(31).InnerText);
                        }
                    }
                    // Saves all 30 rows under the schedule's BXH.
                    BLLInstance.CreateOD_SD_YJA_JMSDSYHMXB().DeleteAddTran(jmsdsBsy.BXH, jmsdsList);
                }
                #endregion

                #region APP201000 企业所得税分支机构本期分摊比例明细表
                // This section is fetched by path, so it must exist; the data check below only
                // looks at whether it contains anything.
                XmlNode wbNodes = XmlOpr.GetNodeByPath(xmlDoc, "taxML/qysdsczzsyjdSbbdxxVO/A202000Ywbd");
                // Runs only when the first child of A202000Ywbd has at least one child, that is,
                // when the head-office part has data.
                if (wbNodes.ChildNodes.Item(0).ChildNodes.Item(0) != null)
                {
                    List<OD_SD_YJA_FZJG_HZNSFZJGFPB1> modelList1 = new List<OD_SD_YJA_FZJG_HZNSFZJGFPB1>();
                    List<OD_SD_YJA_FZJG_HZNSFZJGFPB2> modelList2 = new List<OD_SD_YJA_FZJG_HZNSFZJGFPB2>();
                    // Kind 520 gets one header, and both distribution tables below share its BXH.
                    OD_BB_BSY fzjgBsy = GetBsy(stateDate, 520);

                    #region 1行
                    // The loop runs once, giving a single head-office row with LC 1.
                    for (int i = 1; i <= 1; i++)
                    {
                        OD_SD_YJA_FZJG_HZNSFZJGFPB1 model = new OD_SD_YJA_FZJG_HZNSFZJGFPB1();
                        model.BXH = fzjgBsy.BXH;
                        model.LC = i;
                        // The head-office cells are the direct children of the section's first
                        // child, read by position 0 to 5.
                        model.ZJGMC = wbNodes.ChildNodes.Item(0).ChildNodes.Item(0).InnerText;
                        model.ZJGNSRSBH = wbNodes.ChildNodes.Item(0).ChildNodes.Item(1).InnerText;
                        model.YNSSDE = OD_DataConvert.GetDecimalFromCellText(wbNodes.ChildNodes.Item(0).ChildNodes.Item(2).InnerText);
                        model.ZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(wbNodes.ChildNodes.Item(0).ChildNodes.Item(3).InnerText);
                        model.ZJGCZJZFPSDSE = OD_DataConvert.GetDecimalFromCellText(wbNodes.ChildNodes.Item(0).ChildNodes.Item(4).InnerText);
                        model.FZJGFTSDSE = OD_DataConvert.GetDecimalFromCellText(wbNodes.ChildNodes.Item(0).ChildNodes.Item(5).InnerText);
                        modelList1.Add(model);
                    }
                    #endregion
                    // The second child of the section holds one element per branch, and rowCountB
                    // counts them.
                    int rowCountB = wbNodes.ChildNodes.Item(1).ChildNodes.Count;

                    #region 表二加合计
                    // Running totals for the summary row, kept as double while the rows are read.
                    double hcYYSRHj = 0;
                    double hcZGXC = 0;
                    double hcZCZE = 0;
                    double hcFPBL = 0;
                    double hcFPSE = 0;
                    #endregion
                    // Loops one step past the branch rows; the extra step (i == rowCountB) appends
                    // the totals row.
                    for (int i = 0; i < rowCountB + 1; i++)
                    {
                        // Regular branch rows read cells 1 to 7 by position; cell 0 is not stored.
                        if (i != rowCountB)
                        {
                            OD_SD_YJA_FZJG_HZNSFZJGFPB2 model = new OD_SD_YJA_FZJG_HZNSFZJGFPB2();
                            model.BXH = fzjgBsy.BXH;
                            model.LC = i + 1;
                            model.FZJGNSRSBH = wbNodes.ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(1).InnerText;
                            model.FZJGMC = wbNodes.ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(2).InnerText;
                            model.YYSR = OD_DataConvert.GetDecimalFromCellText(wbNodes.ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(3).InnerText);
                            model.ZGXC = OD_DataConvert.GetDecimalFromCellText(wbNodes.ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(4).InnerText);
                            model.ZCZE = OD_DataConvert.GetDecimalFromCellText(wbNodes.ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(5).InnerText);
                            model.FPBL = OD_DataConvert.GetDecimalFromCellText(wbNodes.ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(6).InnerText);
                            model.FPSE = OD_DataConvert.GetDecimalFromCellText(wbNodes.ChildNodes.Item(1).ChildNodes.Item(i).ChildNodes.Item(7).InnerText);
                            modelList2.Add(model);
                            #region 表二加合计
                            // Each branch row's amounts are added to the totals as soon as the row
                            // is built, so the summary row covers every branch row.
                            hcYYSRHj += Convert.ToDouble(model.YYSR);
                            hcZGXC += Convert.ToDouble(model.ZGXC);
                            hcZCZE += Convert.ToDouble(model.ZCZE);
                            hcFPBL += Convert.ToDouble(model.FPBL);
                            hcFPSE += Convert.ToDouble(model.FPSE);
                            #endregion
                        }
                        else
                        {
                            // The summary row comes last. For example, with 2 branches it is LC 3,
                            // and if YYSR is 100 and 250 its YYSR is 350.
                            OD_SD_YJA_FZJG_HZNSFZJGFPB2 model = new OD_SD_YJA_FZJG_HZNSFZJGFPB2();
                            model.BXH = fzjgBsy.BXH;
                            model.LC = i + 1;
                            // The total label is stored in the identifier column and "--" in the
                            // name column, since this row describes no real branch.
                            model.FZJGNSRSBH = "合计";
                            model.FZJGMC = "--";
                            // Each total is turned from double to text with ToString and back to
                            // decimal through the same converter used for cell text.
                            model.YYSR = OD_DataConvert.GetDecimalFromCellText(hcYYSRHj.ToString());
                            model.ZGXC = OD_DataConvert.GetDecimalFromCellText(hcZGXC.ToString());
                            model.ZCZE = OD_DataConvert.GetDecimalFromCellText(hcZCZE.ToString());
                            model.FPBL = OD_DataConvert.GetDecimalFromCellText(hcFPBL.ToString());
                            model.FPSE = OD_DataConvert.GetDecimalFromCellText(hcFPSE.ToString());
                            modelList2.Add(model);
                        }
                    }
                    // Both tables are saved under the same BXH, the head-office row first and then
                    // the branch rows with their totals.
                    BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB1().DeleteAddTran(fzjgBsy.BXH, modelList1);
                    BLLInstance.CreateOD_SD_YJA_FZJG_HZNSFZJGFPB2().DeleteAddTran(fzjgBsy.BXH, modelList2);
                }


                #endregion
            }

            #endregion
        }
    }
}
