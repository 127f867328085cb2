/*
 * Downloads the current company's land tax source details from the bureau service into the
 * TS_TDSYS_TEMP store, and keeps the totals and reduction columns of the land-use tax declaration
 * sheets up to date. Extract_YsbTDSYS fills an XML request template, submits it compressed, and
 * turns each dqyjskxxGrid entry of the reply into a record, joined to zdxxGrid by syuuid.
 * AddFormula sets total-row formulas on an A or B sheet, chosen by the sheet's Tag.
 * InitMultiOptionCellType builds the Y/N option cell. Its change event, com_EditorValueChanged,
 * recomputes per-row reductions by reading records back from the same store the extraction writes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using Pelbevio.eTax.Common.Interface;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.ClassLib;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using TS_TDSYS_TEMP = Pelbevio.eTax.TaxService.Model.TS_TDSYS_TEMP;
namespace Pelbevio.eTax.TaxService.Forms
{
    public partial class frmTS_TDSYS : Form, IFormState, ITS_SB_DeclareState
    {
        #region 从局端下载土地税源明细表数据

        /// <summary>
        /// Returns true only when the reply has at least one dqyjskxxGrid entry and the records
        /// were handed to DeleteAddTran. Every failure path shows a warning and returns false
        /// instead of throwing.
        /// </summary>
        private bool Extract_YsbTDSYS()
        {
            // The company's G3_djxh and NSRSBH are read throughout, so without company info
            // nothing can be built.
            if (PublicInfo.Sys_Comp == null)
            {
                MessageEx.ShowWarnMsg("企业基本信息不存在！");
                return false;
            }

            // Exceptions thrown anywhere below land in the outer catch and yield false. This
            // covers a missing template file, a period string shorter than eight characters, and a
            // reply element that lacks an expected tag (Item(0) is then null).
            try
            {
                #region 土地税源初始化

                XmlDocument document = new XmlDocument();
                // The request is built from a template on disk, not from scratch, so the
                // template's element layout decides where the values go.
                document.Load(Path.Combine(Application.StartupPath, @"TaxService\SBMB\TaxMLBw_HXZG_SB_TDSYSCSH.xml"));
                XmlNode parentNode = SBBW_XmlOpr.GetNodeByPath(document, "taxML");
                // The first three children of taxML are filled by position, not by name.
                // Reordering elements in the template would put djxh and the period bounds into
                // the wrong fields.
                parentNode.ChildNodes.Item(0).InnerText = PublicInfo.Sys_Comp.G3_djxh;
                // periodStart is expected as yyyyMMdd text and is reshaped to yyyy-MM-dd by
                // cutting it at offsets 4 and 6, so eight digits become four-two-two groups joined
                // by hyphens.
                parentNode.ChildNodes.Item(1).InnerText = periodStart.Substring(0, 4) + "-" + periodStart.Substring(4, 2) + "-" + periodStart.Substring(6, 2);
                parentNode.ChildNodes.Item(2).InnerText = periodEnd.Substring(0, 4) + "-" + periodEnd.Substring(4, 2) + "-" + periodEnd.Substring(6, 2);
                string temp = document.InnerXml;
                // Called with "TDCH" before the request is submitted; its result is not used here.
                ClassLib.DsParm.GetTranSeq("TDCH");
                // The request XML is compressed before submission, and the reply's Value is later
                // parsed as plain XML text.
                DsResult result2 = (new DsSoap()).Submit_Request("SJJZ.SB.CZTDSYSSBXXCSH.Commom", SB_CompressStr.Compress(temp));
                // A false Flag is reported to the user as a network problem, whatever the cause on
                // the service side.
                if (result2.Flag)
                {
                    // The same XmlDocument is reused for the reply, so the request content is
                    // discarded once the reply parses.
                    try
                    {
                        // A malformed reply gets its own message and log entry, separate from the
                        // generic failure in the outer catch.
                        document.LoadXml(result2.Value);
                    }
                    catch (Exception ex)
                    {
                        MessageEx.ShowWarnMsg("提取土地税源信息失败 错误信息：局端返回报文格式错误");
                        Log.Error("加载土地税源返回报文异常", ex);
                        return false;
                    }
                    List<TS_TDSYS_TEMP> list = new List<TS_TDSYS_TEMP>();
                    string tempStr = string.Empty;
                    // zdxxGrid only supplies tdbh and dh for matching entries. The entries that
                    // become records are those of dqyjskxxGrid.
                    parentNode = SBBW_XmlOpr.GetNodeByPath(document, "taxML/zdxxGrid");
                    XmlNode Node_Grid = SBBW_XmlOpr.GetNodeByPath(document, "taxML/dqyjskxxGrid");
                    // An empty dqyjskxxGrid means there is no tax source for this company, or this
                    // period has already been declared. Nothing is written to the store in that
                    // case.
                    if (Node_Grid.ChildNodes.Count <= 0)
                    {
                        MessageEx.ShowWarnMsg("没有该用户的税源信息或者该户税源当期已申报");
                        return false;
                    }

                    for (int i = 0; i < Node_Grid.ChildNodes.Count; i++)
                    {
                        // Defaults are set first so that any field not overwritten below keeps an
                        // empty or zero value. In practice that means tdbh and dh when no zdxxGrid
                        // entry shares the syuuid. nsrsbh and djxh come only from the company
                        // info.
                        TS_TDSYS_TEMP tSTDSYSTEMP = new TS_TDSYS_TEMP
                        {
                            syuuid = string.Empty,
                            jsyj = new Decimal(0),
                            tddjDm = string.Empty,
                            sl1 = new Decimal(0),
                            ssjmxzdm1 = string.Empty,
                            jmsxmmc1 = string.Empty,
                            jmmj1 = new Decimal(0),
                            yjmsje1 = new Decimal(0),
                            ssjmxzdm2 = string.Empty,
                            jmsxmmc2 = string.Empty,
                            jmmj2 = new Decimal(0),
                            yjmsje2 = new Decimal(0),
                            ssjmxzdm3 = string.Empty,
                            jmsxmmc3 = string.Empty,
                            jmmj3 = new Decimal(0),
                            yjmsje3 = new Decimal(0),
                            ssny = string.Empty,
                            ynse = new Decimal(0),
                            jmse = new Decimal(0),
                            yjse = new Decimal(0),
                            ybtse = new Decimal(0),
                            nsrsbh = PublicInfo.Sys_Comp.NSRSBH,
                            tdbh = string.Empty,
                            dh = string.Empty,
                            djxh = PublicInfo.Sys_Comp.G3_djxh
                        };

                        // syuuid is the key that links this entry to its zdxxGrid counterpart.
                        tempStr = ((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("syuuid").Item(0).InnerText.ToString();
                        tSTDSYSTEMP.syuuid = tempStr;
                        // This is a linear scan that stops at the first zdxxGrid entry with the
                        // same syuuid. A later duplicate syuuid is never consulted.
                        for (int j = 0; j < parentNode.ChildNodes.Count; j++)
                        {
                            if (((XmlElement)parentNode.ChildNodes[j]).GetElementsByTagName("syuuid").Item(0).InnerText.ToString() == tempStr)
                            {
                                // zdxxGrid's tdsybh becomes the record's tdbh.
                                // com_EditorValueChanged later looks records up by that tdbh.
                                tSTDSYSTEMP.tdbh = ((XmlElement)parentNode.ChildNodes[j]).GetElementsByTagName("tdsybh").Item(0).InnerText.ToString();
                                tSTDSYSTEMP.dh = ((XmlElement)parentNode.ChildNodes[j]).GetElementsByTagName("dh1").Item(0).InnerText.ToString();
                                break;
                            }
                        }

                        // Numeric fields go through GetDecimalFromCellText, while code and name
                        // fields are copied as raw text.
                        tSTDSYSTEMP.jsyj = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("jsyj").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.tddjDm = ((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("tddjDm").Item(0).InnerText.ToString();
                        tSTDSYSTEMP.sl1 = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("sl1").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.ssjmxzdm1 = ((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("ssjmxzdm1").Item(0).InnerText.ToString();
                        tSTDSYSTEMP.jmsxmmc1 = ((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("jmsxmmc1").Item(0).InnerText.ToString();
                        tSTDSYSTEMP.jmmj1 = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("jmmj1").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.yjmsje1 = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("yjmsje1").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.ssjmxzdm2 = ((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("ssjmxzdm2").Item(0).InnerText.ToString();
                        tSTDSYSTEMP.jmsxmmc2 = ((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("jmsxmmc2").Item(0).InnerText.ToString();
                        tSTDSYSTEMP.jmmj2 = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("jmmj2").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.yjmsje2 = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("yjmsje2").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.ssjmxzdm3 = ((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("ssjmxzdm3").Item(0).InnerText.ToString();
                        tSTDSYSTEMP.jmsxmmc3 = ((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("jmsxmmc3").Item(0).InnerText.ToString();
                        tSTDSYSTEMP.jmmj3 = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("jmmj3").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.yjmsje3 = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("yjmsje3").Item(0).InnerText.ToString()));
                        // ssny is stored as text, and com_EditorValueChanged filters on it by
                        // string comparison against the modified period bounds.
                        tSTDSYSTEMP.ssny = ((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("ssny").Item(0).InnerText.ToString();
                        tSTDSYSTEMP.ynse = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("ynse").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.jmse = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("jmse").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.yjse = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("yjse").Item(0).InnerText.ToString()));
                        tSTDSYSTEMP.ybtse = TS_DataConvert.GetDecimalFromCellText((((XmlElement)Node_Grid.ChildNodes[i]).GetElementsByTagName("ybtse").Item(0).InnerText.ToString()));
                        list.Add(tSTDSYSTEMP);
                    }
                    // The whole list is passed together with the company's djxh in a single call,
                    // after every entry has been read. An exception partway through the loop
                    // therefore stores nothing.
                    BLLInstance.CreateTS_TDSYS_TEMP().DeleteAddTran(PublicInfo.Sys_Comp.G3_djxh, list);
                    return true;
                }
                else
                {
                    MessageEx.ShowWarnMsg("土地税源数据提取失败。\r\n网络异常，请检查网络连接。");
                    return false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg("土地税源数据提取发生异常！");
                Log.Error("土地税源提取异常", ex);
                return false;
            }
        }
        #endregion

        #region 为土地税源明细表添加公式
        /// <summary>
        /// Sets total-row formulas on the sheet whose Tag is the A or B land-use declaration enum.
        /// In both layouts the total row is six rows from the bottom (RowCount - 6). For the A
        /// sheet, column 17 of that row is also set directly.
        /// </summary>
        private void AddFormula(FarPoint.Win.Spread.SheetView sv)
        {
            // A-type layout: detail rows start at zero-based row 11, which is row 12 in the
            // formula's A1 notation. Columns 7, 12, 13, 15 and 16 correspond to H, M, N, P and Q.
            if (((TS_TDSSSGL_SBXX)sv.Tag) == TS_TDSSSGL_SBXX.土地使用税纳税申报表_A类)
            {
                // With 18 rows there is a single detail row (index 11) and the total sits at index
                // 12, so each total just references that one cell, for example H12.
                if (sv.RowCount == 18)
                {
                    sv.Cells[sv.RowCount - 6, 7].Formula = "H12";
                    sv.Cells[sv.RowCount - 6, 12].Formula = "M12";
                    sv.Cells[sv.RowCount - 6, 13].Formula = "N12";
                    sv.Cells[sv.RowCount - 6, 15].Formula = "P12";
                    sv.Cells[sv.RowCount - 6, 16].Formula = "Q12";
                }
                else
                {
                    // For example, with RowCount 20 the total is at index 14 (A1 row 15), and
                    // SUM(H12:H14) covers detail indexes 11 to 13.
                    sv.Cells[sv.RowCount - 6, 7].Formula = "SUM(H12:H" + (sv.RowCount - 6).ToString() + ")";
                    sv.Cells[sv.RowCount - 6, 12].Formula = "SUM(M12:M" + (sv.RowCount - 6).ToString() + ")";
                    sv.Cells[sv.RowCount - 6, 13].Formula = "SUM(N12:N" + (sv.RowCount - 6).ToString() + ")";
                    sv.Cells[sv.RowCount - 6, 15].Formula = "SUM(P12:P" + (sv.RowCount - 6).ToString() + ")";
                    sv.Cells[sv.RowCount - 6, 16].Formula = "SUM(Q12:Q" + (sv.RowCount - 6).ToString() + ")";
                }
                // Column P of the third-from-last and last rows is unlocked so the user can type
                // into those cells.
                sv.Cells[sv.RowCount - 3, 15].Locked = false;
                sv.Cells[sv.RowCount - 1, 15].Locked = false;
                // Column 17 of the total row is computed once from current cell texts rather than
                // set as a formula, so it does not follow later edits unless recomputed in
                // com_EditorValueChanged.
                if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 15].Text) > 0)
                {
                    // When P is positive and taxpayerTypeCode is "08", the value is M - N - P - Q.
                    // For example, 1000 - 200 - 300 - 100 gives 400. For other codes only P - Q is
                    // used.
                    if (taxpayerTypeCode == "08")
                    {
                        sv.Cells[sv.RowCount - 6, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 16].Text)).ToString();
                    }
                    else
                    {
                        sv.Cells[sv.RowCount - 6, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 16].Text)).ToString();
                    }
                }
                else
                {
                    // When P is zero or negative, the value is M - N - Q. For example, 1000 - 200
                    // - 100 gives 700.
                    sv.Cells[sv.RowCount - 6, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 16].Text)).ToString();
                }
            }

            // B-type layout: detail rows start at zero-based row 5 (A1 row 6). Columns 10 and 13
            // are K and N.
            if (((TS_TDSSSGL_SBXX)sv.Tag) == TS_TDSSSGL_SBXX.土地使用税纳税申报表_B类)
            {
                // With 13 rows the total is at index 7 and references only K6 and N6. The row at
                // index 6, just above the total, is not summed.
                if (sv.RowCount == 13)
                {
                    sv.Cells[sv.RowCount - 6, 10].Formula = "K6";
                    sv.Cells[sv.RowCount - 6, 13].Formula = "N6";
                }
                else
                {
                    // The range ends at RowCount - 7 in A1 terms, again leaving out the row
                    // directly above the total. For example, RowCount 15 puts the total at index 9
                    // and sums K6:K8.
                    sv.Cells[sv.RowCount - 6, 10].Formula = "SUM(K6:K" + (sv.RowCount - 7).ToString() + ")";
                    sv.Cells[sv.RowCount - 6, 13].Formula = "SUM(N6:N" + (sv.RowCount - 7).ToString() + ")";
                }
            }

        }
        #endregion        

        /// <summary>
        /// 初始化多选框单元格类型
        /// </summary>
        private FarPoint.Win.Spread.CellType.MultiOptionCellType InitMultiOptionCellType()
        {
            string[] item = { "Y", "N" };
            string[] items = { "是", "否" };

            FarPoint.Win.Spread.CellType.MultiOptionCellType mt = new FarPoint.Win.Spread.CellType.MultiOptionCellType();
            mt.ItemData = item;
            mt.Items = items;
            mt.Orientation = FarPoint.Win.RadioOrientation.Horizontal;//可选项横列排列
            mt.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;//可选项返回值为项数据
            // Every cell type built here raises com_EditorValueChanged when the user changes the
            // choice.
            mt.EditorValueChanged += new EventHandler(com_EditorValueChanged);
            return mt;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted literal in the filter
        /// text built in com_EditorValueChanged. Null is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 多选框变化事件
        /// </summary>
        private void com_EditorValueChanged(object sender, EventArgs e)
        {
            // Works on the active sheet and assumes the A layout: the option at row 7, column 4,
            // and the rate cell at row 7, column 16. The cell at row 7, column 4 is expected to
            // hold a value, since it is converted with ToString.
            SheetView sv = fpSpread1.ActiveSheet;
            //增值税小规模纳税人减征优惠标题减免比列定义
            if (((Object)sv.Cells[7, 4].Value).ToString() == "N")
            {
                // The rate in row 7, column 16 is a percentage, 0 for "N" and 50 otherwise, and is
                // divided by 100 when applied below.
                sv.Cells[7, 16].Text = "0";
            }
            else
            {
                sv.Cells[7, 16].Text = "50";
            }
            // Per-row recomputation happens only when li_cnt is positive. The total-row step
            // further down runs either way.
            if (li_cnt > 0)
            {
                // The loop visits zero-based rows 11 to RowCount - 7, which are exactly the
                // A-sheet detail rows above the total. With RowCount 18, only row 11 is visited.
                for (int i = 1; i <= sv.RowCount - 17; i++)
                {
                    //判断土地税源所属月份，如果属于，则需要计算减征额度
                    IList<TS_TDSYS_TEMP> Modellist = BLLInstance.CreateTS_TDSYS_TEMP().GetModelList("djxh='" + EscapeSqlValue(PublicInfo.Sys_Comp.G3_djxh) + "' and tdbh = '" + EscapeSqlValue(sv.Cells[i + 10 , 1].Text.ToString()) + "' and ssny >= '" + ModifyPeriodStart + "' and ssny <='" + ModifyPeriodEnd + "'");
                    // Each row's column 1 text is matched against stored tdbh values. Every stored
                    // record for that land number whose ssny falls within the modified period
                    // bounds contributes.
                    if (Modellist.Count > 0)
                    {
                        decimal ynse = 0; decimal jmse = 0;
                        for (int j = 0; j < Modellist.Count; j++)
                        {
                            // Amounts are summed across all matching months before the rate is
                            // applied.
                            ynse = ynse + Convert.ToDecimal(Modellist[j].ynse); jmse = jmse + Convert.ToDecimal(Modellist[j].jmse);
                        }
                        // Column 15 is (sum of ynse minus sum of jmse) times rate / 100. For
                        // example, ynse 1200, jmse 200 and rate 50 give 1000 × 0.5 = 500.
                        sv.Cells[i + 10, 15].Text = ((ynse - jmse) * (TS_DataConvert.GetDecimalFromCellText(sv.Cells[7, 16].Text) / 100)).ToString();
                    }
                    else
                    {
                        sv.Cells[i + 10, 15].Text = "0.00";
                    }
                    // This uses the same three-way rule as AddFormula for column 17. Here, though,
                    // the subtract-everything branch is also taken when the option cell's value
                    // compares equal to "N".
                    if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 15].Text) > 0)
                    {
                        if (taxpayerTypeCode == "08" || ((Object)sv.Cells[7, 4].Value) == (Object)"N")
                        {
                            sv.Cells[i + 10, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 16].Text)).ToString();

                        }
                        else
                        {

                            sv.Cells[i + 10, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 16].Text)).ToString();
                        }
                    }
                    else
                    {

                        // With no reduction in column 15, column 17 is M - N - Q for the row.
                        sv.Cells[i + 10, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[i + 10, 16].Text)).ToString();
                    }
                }
            }

            // The total row's column 15 is read as the sheet displays it, so it reflects the
            // per-row values just written.
            if (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 15].Text) > 0)
            {
                if (taxpayerTypeCode == "08" || ((Object)sv.Cells[7, 4].Value) == (Object)"N")
                {
                    sv.Cells[sv.RowCount - 6, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 16].Text)).ToString();

                }
                else
                {
                    sv.Cells[sv.RowCount - 6, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 15].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 16].Text)).ToString();
                }
            }
            else
            {
                sv.Cells[sv.RowCount - 6, 17].Text = (TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 12].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 13].Text) - TS_DataConvert.GetDecimalFromCellText(sv.Cells[sv.RowCount - 6, 16].Text)).ToString();
            }

            // The first message appears when the option is "Y" but SxParm.cs_sf_xgm is "N". The
            // second appears whenever cs_sf_xgm is "Y", whatever the option. Both are
            // informational and change no cells.
            if (((Object)sv.Cells[7, 4].Value).ToString() == "Y" && SxParm.cs_sf_xgm == "N")
            {
                MessageEx.ShowInfoMsg("提示：\r\n\r\n增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠。");
            }
            if (SxParm.cs_sf_xgm == "Y")
            {
                MessageEx.ShowInfoMsg("    提示：\r\n        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n        请确认。");
            }
        }
    }
}
