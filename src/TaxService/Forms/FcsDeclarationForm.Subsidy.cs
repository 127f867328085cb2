/*
 * Computes the reduction amounts on the house-property-tax and urban land-use-tax rows of the
 * declaration sheet, and checks and sets the dates of the small-scale-taxpayer reduction window.
 * The Y/N radio cell built by InitMultiOptionCellType raises com_EditorValueChanged. That handler
 * either zeroes the reduction columns and recomputes without a reduction, or writes a 50 rate and
 * picks a per-record or a per-period calculation by TaxpayerCategoryCode, and it always ends by
 * totalling the form. The calculations read stored declaration records through the BLL factory,
 * and the period path also reads an FCS.XML file in the startup directory. Every calculation
 * writes text into fixed sheet columns over row ranges derived from the shared fields li_add_row
 * and cj_count.
 */
#region using

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread;

using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Interface;

using Pelbevio.eTax.TaxService.IBLL;
using Pelbevio.eTax.TaxService.BLL;
using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.TaxService.ClassLib;
using FarPoint.Win.Spread.CellType;
using System.Xml;
using System.IO;
using TS_BB_BSY = Pelbevio.eTax.TaxService.Model.TS_BB_BSY;
using TS_FCS_21001002_cj = Pelbevio.eTax.TaxService.Model.TS_FCS_21001002_cj;
using TS_FCS_21001002_cz = Pelbevio.eTax.TaxService.Model.TS_FCS_21001002_cz;

#endregion

namespace Pelbevio.eTax.TaxService.Forms {
    /// <summary>
    /// 增值税小规模纳税人“六税两费”减免优惠明细表
    /// </summary>
    public partial class frmTS_FCS : Form, IFormState, ITS_SB_DeclareState {

        private decimal ChangeDataToD(string strData) {

            // Starts at 0.0, with one decimal place from the scale argument, and is replaced only
            // when the text holds an exponent. For example, "1.5E3" is parsed with
            // NumberStyles.Float to 1500.
            Decimal value = new Decimal(0, 0, 0, false, 1);
            //科学计数法处理
            if (strData.Contains("E"))
                value = System.Convert.ToDecimal(Decimal.Parse(strData.ToString(),
                                               System.Globalization.NumberStyles.Float));
            return value;
        }

        /// <summary>
        /// The cell stores "Y" or "N" and shows 是 or 否 as horizontal radio buttons. Because
        /// EditorValue is ItemData, the cell value read back is "Y" or "N", which is what
        /// com_EditorValueChanged compares against.
        /// </summary>
        private MultiOptionCellType InitMultiOptionCellType() {
            string[] itemdata = { "Y", "N" };
            string[] item = { "是", "否" };
            MultiOptionCellType cellType1 = new MultiOptionCellType();
            cellType1.ItemData = itemdata;
            cellType1.Items = item;
            cellType1.Orientation = FarPoint.Win.RadioOrientation.Horizontal;
            cellType1.EditorValue = EditorValue.ItemData;

            // Each call attaches the handler to a new cell type, so every cell that uses the
            // result triggers the recalculation.
            cellType1.EditorValueChanged += new EventHandler(com_EditorValueChanged);

            return cellType1;
        }
        //选择是否在增值税小规模纳税人减征期限范围内，重新计算
        private void com_EditorValueChanged(object sender, EventArgs e) {
            //增值税小规模纳税人选是，当前标识为N时提示
            if (SxParm.cs_sf_xgm == "N" && this.fpSpread1.ActiveSheet.Cells[7, 3].Value.ToString() == "Y") {
                MessageEx.ShowInfoMsg("提示：\r\n" +
                                      "增值税一般纳税人不适用增值税小规模纳税人减征政策，是否确定要申报减征优惠。");
            }

            //当前标识为Y，仅提示
            if (SxParm.cs_sf_xgm == "Y") {
                // This notice is shown whenever the stored flag is Y, whichever option was picked.
                MessageEx.ShowInfoMsg("    提示：\r\n" +
                                      "        经系统检测，贵单位适用增值税小规模纳税人按50%比例减征地方税费的优惠政策。\r\n" +
                                      "        当贵单位增值税年应税销售额超过小规模纳税人标准应当登记为一般纳税人而未登记，经税务机关通知，逾期仍不办理登记，自逾期次月起不再适用减征优惠。\r\n" +
                                      "        请确认。");
            }

            //优惠减免确认
            //----------------------
            //1、如果不选是，则金额清空
            //2、否则重新计算

            if (this.fpSpread1.ActiveSheet.Cells[7, 3].Value.ToString() == "N") {
                // Clears the rate cell [7,16], which the other branch sets to 50.
                this.fpSpread1.ActiveSheet.Cells[7, 16].Text = "";
                // Called before the row ranges built from cj_count and li_add_row are used here.
                FindLeaseSectionRow();

                int i;

                //如果不选是，则金额清空
                //房产税
                for (i = 0; i <= this.cj_count - 13; i++) {
                    // Zeroes column 13 on cj_count-12 house rows starting at li_add_row. Since i
                    // runs from 0 to cj_count-13 inclusive, cj_count 20 gives rows li_add_row to
                    // li_add_row+7.
                    this.fpSpread1.ActiveSheet.Cells[i + this.li_add_row, 13].Text = "0";
                }

                //城镇土地使用税
                for (i = this.cj_count + 2; i <= (this.fpSpread1.ActiveSheet.RowCount - 7); i++) {
                    // Land rows run from cj_count+2 down to RowCount-7, the same range
                    // CalculateSubsidyByPeriod walks.
                    this.fpSpread1.ActiveSheet.Cells[i, 11].Text = "0";
                }

                //计算程序
                CalculateFlatSubsidyRows();

            }
            else {
                //减征比例
                this.fpSpread1.ActiveSheet.Cells[7, 16].Text = "50";


                // Category 06 uses the stored per-record figures. Category 08 uses the period
                // window in PhStartKey and PhEndKey. Any other code leaves the rows as they are,
                // and only the totals below are recomputed.
                if (this.TaxpayerCategoryCode == "06") {


                    CalculateSubsidyRows();

                }
                else if (this.TaxpayerCategoryCode == "08") {

                    CalculateSubsidyByPeriod(PhStartKey, PhEndKey);

                }
            }

            // 计算合计
            SummarizeForm21001002();

        }


        /// <summary>
        /// 减征计算
        /// </summary>
        /// <param name="yn"></param>
        /// <param name="yj"></param>
        /// <param name="jm"></param>
        /// <returns></returns>
        private decimal CalculateTax(decimal yn, decimal yj, decimal jm) {
            // Returns half of yn minus jm; yj does not enter the result. For example, yn 1000 and
            // jm 200 give 400.
            decimal yjse = new decimal(0, 0, 0, false, 2);

            yjse = (yn - jm) * new Decimal(5, 0, 0, false, 1);
            return yjse;
        }

        /// <summary>
        /// 计算程序（按50%比例减征）
        /// </summary>
        private void CalculateSubsidyRows() {

            // new Decimal(0,0,0,false,2) is 0.00; the scale argument only fixes the decimal
            // places.
            decimal ynses = new Decimal(0, 0, 0, false, 2); decimal jmses = new Decimal(0, 0, 0, false, 2); decimal yjse = new Decimal(0, 0, 0, false, 2); decimal ynse1j = new Decimal(0, 0, 0, false, 2); decimal yjse1j = new Decimal(0, 0, 0, false, 2); decimal jmse1j = new Decimal(0, 0, 0, false, 2); decimal yj1 = new Decimal(0, 0, 0, false, 2); decimal je3f = new Decimal(0, 0, 0, false, 2);
            // The declaration header is looked up by registration number, form code 21001002 and
            // strSQ. When it is null, nothing on the sheet changes.
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
            if (bsy != null) {
                //房产计算
                IList<TS_FCS_21001002_cj> list_cj = BLLInstance.CreateTS_FCS_21001002_cj().GetModelList("BXH=" + bsy.BXH);
                // Records are matched to sheet rows by list position, starting at li_add_row, not
                // by house number, so the list order must match the row order.
                if (list_cj.Count > 0) {
                    for (int i = 0; i <= list_cj.Count - 1; i++) {
                        //将值传递到表中
                        ynses = TS_DataConvert.GetDecimalFromCellText(list_cj[i].ynse_ls.ToString());
                        yjse = TS_DataConvert.GetDecimalFromCellText(list_cj[i].yjse.ToString());
                        jmses = TS_DataConvert.GetDecimalFromCellText(list_cj[i].jmse_ls.ToString());
                        // new Decimal(5,0,0,false,1) is 0.5. For example, ynse_ls 1000, jmse_ls
                        // 200 and yjse 100 give column 13 = 400 and column 16 = 300.
                        je3f = (ynses - jmses) * new Decimal(5, 0, 0, false, 1);

                        this.fpSpread1.ActiveSheet.Cells[i + this.li_add_row, 13].Text = je3f.ToString();
                        //金额等于计算金额值减去预缴税额
                        this.fpSpread1.ActiveSheet.Cells[i + this.li_add_row, 16].Text = (je3f - yjse).ToString();
                    }

                }

                //城镇计算
                IList<TS_FCS_21001002_cz> list_cz = BLLInstance.CreateTS_FCS_21001002_cz().GetModelList("BXH=" + bsy.BXH);
                // Refreshed before cj_count is read to place the land rows.
                FindLeaseSectionRow();
                // Land rows begin two rows after cj_count, matching the range used when clearing
                // column 11.
                int li_add_row_cz = this.cj_count + 2;
                if (list_cz.Count > 0) {
                    for (int i = 0; i <= list_cz.Count - 1; i++) {
                        //将值传递到表中
                        ynse1j = TS_DataConvert.GetDecimalFromCellText(list_cz[i].ynse_ls.ToString());
                        yjse1j = TS_DataConvert.GetDecimalFromCellText(list_cz[i].yjse.ToString());
                        jmse1j = TS_DataConvert.GetDecimalFromCellText(list_cz[i].jmse_ls.ToString());
                        // Same half rule as for houses, written to column 11 with the payable
                        // amount in column 15.
                        yj1 = (ynse1j - jmse1j) * new Decimal(5, 0, 0, false, 1);

                        this.fpSpread1.ActiveSheet.Cells[i + li_add_row_cz, 11].Text = yj1.ToString();
                        //金额等于计算金额值减去预缴税额
                        this.fpSpread1.ActiveSheet.Cells[i + li_add_row_cz, 15].Text = (yj1 - yjse1j).ToString();
                    }

                }
            }
        }

        /// <summary>
        /// 计算程序（不减征）
        /// </summary>
        private void CalculateFlatSubsidyRows() {

            // Same lookup and row placement as CalculateSubsidyRows, but with no halving step.
            decimal ynses = new Decimal(0, 0, 0, false, 2); decimal jmses = new Decimal(0, 0, 0, false, 2); decimal yjse = new Decimal(0, 0, 0, false, 2); decimal ynse1j = new Decimal(0, 0, 0, false, 2); decimal yjse1j = new Decimal(0, 0, 0, false, 2); decimal jmse1j = new Decimal(0, 0, 0, false, 2); decimal yj1 = new Decimal(0, 0, 0, false, 2); decimal je3f = new Decimal(0, 0, 0, false, 2);
            TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
            if (bsy != null) {
                //房产计算
                IList<TS_FCS_21001002_cj> list_cj = BLLInstance.CreateTS_FCS_21001002_cj().GetModelList("BXH=" + bsy.BXH);
                if (list_cj.Count > 0) {
                    for (int i = 0; i <= list_cj.Count - 1; i++) {
                        //将值传递到表中
                        ynses = TS_DataConvert.GetDecimalFromCellText(list_cj[i].ynse_ls.ToString());
                        yjse = TS_DataConvert.GetDecimalFromCellText(list_cj[i].yjse.ToString());
                        jmses = TS_DataConvert.GetDecimalFromCellText(list_cj[i].jmse_ls.ToString());
                        // Payable amount with no reduction. For example, 1000 - 200 - 100 gives
                        // 700 in column 16; column 13 is not touched.
                        je3f = ynses - jmses - yjse;

                        this.fpSpread1.ActiveSheet.Cells[i + this.li_add_row, 16].Text = je3f.ToString();
                    }

                }

                //城镇计算
                IList<TS_FCS_21001002_cz> list_cz = BLLInstance.CreateTS_FCS_21001002_cz().GetModelList("BXH=" + bsy.BXH);
                FindLeaseSectionRow();
                int li_add_row_cz = this.cj_count + 2;
                if (list_cz.Count > 0) {
                    for (int i = 0; i <= list_cz.Count - 1; i++) {
                        //将值传递到表中
                        ynse1j = TS_DataConvert.GetDecimalFromCellText(list_cz[i].ynse_ls.ToString());
                        yjse1j = TS_DataConvert.GetDecimalFromCellText(list_cz[i].yjse.ToString());
                        jmse1j = TS_DataConvert.GetDecimalFromCellText(list_cz[i].jmse_ls.ToString());
                        // Land payable amount goes to column 15; column 11 keeps whatever the
                        // caller left there.
                        yj1 = ynse1j - jmse1j - yjse1j;

                        this.fpSpread1.ActiveSheet.Cells[i + li_add_row_cz, 15].Text = yj1.ToString();
                    }

                }
            }
        }


        /// <summary>
        /// 按所属期间计算减征额
        /// </summary>
        /// <param name="sqq">起始所属年月</param>
        /// <param name="sqz">终止所属年月</param>
        private void CalculateSubsidyByPeriod(string sqq, string sqz) {
            // Rate applied to the accumulated amounts: 0.5 when cell [7,3] is Y, otherwise 0.00,
            // which makes every reduction zero.
            decimal r = new Decimal(0, 0, 0, false, 2);
            decimal reduceYearFactAmt = new Decimal(0, 0, 0, false, 2);
            decimal ynses = new Decimal(0, 0, 0, false, 2);
            decimal jmses = new Decimal(0, 0, 0, false, 2);
            decimal yjse = new Decimal(0, 0, 0, false, 2);
            decimal alreadyUseYearReafAmt = new Decimal(0, 0, 0, false, 2);
            decimal alreadyUseYear = new Decimal(0, 0, 0, false, 2);

            string ssnyStart = "";
            string strFcDm = "";
            string strUuid = "";
            string strUrlContent = "";
            string li_ssny = "";

            //进入计算程序

            FpSpread _fpSpread = this.fpSpread1;
            //每次计算前先求合
            FindLeaseSectionRow();

            if (fpSpread1.ActiveSheet.Cells[7, 3].Value.ToString() == "Y") {
                r = new Decimal(5, 0, 0, false, 1);
            }
            else {
                r = new Decimal(0, 0, 0, false, 2);
            }


            // When FCS.XML is absent, no row is recalculated, although the row search and the rate
            // selection have already run.
            strUrlContent = System.IO.Path.Combine(Application.StartupPath, "FCS.XML");

            if (System.IO.File.Exists(strUrlContent)) {
                XmlDocument xmldoc = new XmlDocument();
                // A null resolver stops XmlDocument from fetching external DTDs or entities while
                // loading.
                xmldoc.XmlResolver = null;
                xmldoc.Load(System.IO.Path.Combine(Application.StartupPath, "FCS.XML"));
                XmlNode nodeStart = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/fyxxGrid");
                XmlNode cjGrid = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/dqCjjzFcsyjskGrid");
                //房产税减免
                for (int i = 11; i <= this.cj_count - 2; i++) {
                    strFcDm = _fpSpread.ActiveSheet.Cells[i, 1].Text;                   //取得excel中的房产编号
                    ynses = 0;
                    yjse = 0;
                    jmses = TS_DataConvert.GetDecimalFromCellText(_fpSpread.ActiveSheet.Cells[i, 14].Text);  //取得excel中的减免税额
                    TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
                    if (bsy != null) {
                        // Single quotes in the house number are doubled before being placed in the
                        // SQL-style filter text. Only the first matching record is used.
                        IList<TS_FCS_21001002_cj> list_cj = BLLInstance.CreateTS_FCS_21001002_cj().GetModelList("BXH=" + bsy.BXH + " and fcbh=   '" + strFcDm.Replace("'", "''") + "' ");

                        if (list_cj.Count > 0) {
                            ynses = TS_DataConvert.GetDecimalFromCellText(list_cj[0].ynse_ls.ToString());
                            // yjse is taken from jmse_ls here, not from the record's yjse field.
                            yjse = TS_DataConvert.GetDecimalFromCellText(list_cj[0].jmse_ls.ToString());
                        }
                    }
                    for (int j = 0; j < nodeStart.ChildNodes.Count; j++) {
                        // Finds the first fyxxGrid entry whose fybh equals the house number and
                        // takes its fyxxuuid. The break below stops at that first match. A missing
                        // child tag makes Item(0) null and throws.
                        if (((XmlElement)(nodeStart.ChildNodes[j])).GetElementsByTagName("fybh").Item(0).InnerText.ToString() == strFcDm) {
                            strUuid = ((XmlElement)(nodeStart.ChildNodes[j])).GetElementsByTagName("fyxxuuid").Item(0).InnerText.ToString();
                            for (int pos = 0; pos < cjGrid.ChildNodes.Count; pos++) {
                                li_ssny = ((XmlElement)(cjGrid.ChildNodes[pos])).GetElementsByTagName("ssny").Item(0).InnerText.ToString();
                                if (strUuid == ((XmlElement)(cjGrid.ChildNodes[pos])).GetElementsByTagName("fyxxuuid").Item(0).InnerText.ToString()) {
                                    //所属年月在起止范围内时累计
                                    if (TS_DataConvert.GetDecimalFromCellText(li_ssny) >= TS_DataConvert.GetDecimalFromCellText(sqq) && TS_DataConvert.GetDecimalFromCellText(li_ssny) <= TS_DataConvert.GetDecimalFromCellText(sqz)) {
                                        alreadyUseYear = alreadyUseYear + TS_DataConvert.GetDecimalFromCellText(((XmlElement)(cjGrid.ChildNodes[pos])).GetElementsByTagName("ynse").Item(0).InnerText.ToString());
                                        alreadyUseYearReafAmt = alreadyUseYearReafAmt + TS_DataConvert.GetDecimalFromCellText(((XmlElement)(cjGrid.ChildNodes[pos])).GetElementsByTagName("jmse").Item(0).InnerText.ToString());
                                    }
                                }
                            }
                            break; //退出内循环

                        }

                    }
                    //计算减免税额
                    reduceYearFactAmt = (alreadyUseYear - alreadyUseYearReafAmt) * r;
                    this.fpSpread1.ActiveSheet.Cells[i, 13].Text = reduceYearFactAmt.ToString();//抵减后金额
                    this.fpSpread1.ActiveSheet.Cells[i, 16].Text = (ynses - yjse - reduceYearFactAmt - jmses).ToString();
                    this.fpSpread1.ActiveSheet.Cells[i, 9].Text = ynses.ToString();//应抵减金额赋值

                    // The accumulators are reset per row so that one house's months never add into
                    // the next row.
                    alreadyUseYear = 0;
                    alreadyUseYearReafAmt = 0;
                    reduceYearFactAmt = 0;
                }

                //置为空重复使用对象
                ynses = 0;
                yjse = 0;
                // Switches to the land grid while keeping the same fyxxGrid lookup for
                // identifiers.
                cjGrid = SBBW_XmlOpr.GetNodeByPath(xmldoc, "taxML/dqCzjzFcsyjskGrid");
                //土地使用税减免
                for (int i = this.cj_count + 2; i <= (_fpSpread.ActiveSheet.RowCount - 7); i++) {
                    // Each land row restarts its month cursor at sqq. This loop has no upper bound
                    // from sqz.
                    ssnyStart = sqq;


                    // Land rows take their number from column 17 instead of column 1.
                    strFcDm = _fpSpread.ActiveSheet.Cells[i, 17].Text;                   //取得excel中的土地编号
                    ynses = 0;
                    yjse = 0;

                    //从数据库中取得相应的应纳税额，及减免税额
                    TS_BB_BSY bsy = BLLInstance.CreateTS_BB_BSY().GetModel(PublicInfo.Sys_Comp.G3_djxh, 21001002, strSQ);
                    if (bsy != null) {
                        IList<TS_FCS_21001002_cz> list_cz = BLLInstance.CreateTS_FCS_21001002_cz().GetModelList("BXH=" + bsy.BXH + " and fcbh= '" + strFcDm.Replace("'", "''") + "' ");

                        if (list_cz.Count > 0) {
                            ynses = TS_DataConvert.GetDecimalFromCellText(list_cz[0].ynse_ls.ToString());
                            yjse = TS_DataConvert.GetDecimalFromCellText(list_cz[0].jmse_ls.ToString());
                        }
                    }

                    //更新减免税额数值
                    for (int j = 0; j < nodeStart.ChildNodes.Count; j++) {
                        if (((XmlElement)(nodeStart.ChildNodes[j])).GetElementsByTagName("fybh").Item(0).InnerText.ToString() == strFcDm) {
                            strUuid = ((XmlElement)(nodeStart.ChildNodes[j])).GetElementsByTagName("fyxxuuid").Item(0).InnerText.ToString();
                            for (int pos = 0; pos < cjGrid.ChildNodes.Count; pos++) {
                                li_ssny = ((XmlElement)(cjGrid.ChildNodes[pos])).GetElementsByTagName("ssny").Item(0).InnerText.ToString();
                                if (strUuid == ((XmlElement)(cjGrid.ChildNodes[pos])).GetElementsByTagName("fyxxuuid").Item(0).InnerText.ToString()) {
                                    // Only an entry whose ssny equals the cursor is summed; the
                                    // cursor then rises by 1 numerically. For example, with sqq
                                    // 202401 and entries in order 202401, 202402, 202403, all
                                    // three are added. If 202402 comes before 202401 in the XML,
                                    // 202402 is skipped.
                                    if (ssnyStart == li_ssny) {
                                        // decimal ToString gives the digits without separators, so
                                        // the cursor only matches ssny values written as plain
                                        // numbers.
                                        ssnyStart = (TS_DataConvert.GetDecimalFromCellText(ssnyStart) + 1).ToString();
                                        alreadyUseYear = alreadyUseYear + TS_DataConvert.GetDecimalFromCellText(((XmlElement)(cjGrid.ChildNodes[pos])).GetElementsByTagName("ynse").Item(0).InnerText.ToString());
                                        alreadyUseYearReafAmt = alreadyUseYearReafAmt + TS_DataConvert.GetDecimalFromCellText(((XmlElement)(cjGrid.ChildNodes[pos])).GetElementsByTagName("jmse").Item(0).InnerText.ToString());
                                    }
                                }
                            }
                            break; //退出内循环

                        }

                    }

                    //计算
                    reduceYearFactAmt = (alreadyUseYear - alreadyUseYearReafAmt) * r;
                    this.fpSpread1.ActiveSheet.Cells[i, 11].Text = reduceYearFactAmt.ToString();//抵减后金额
                    // Unlike house rows, the land payable amount does not subtract a sheet-entered
                    // reduction.
                    this.fpSpread1.ActiveSheet.Cells[i, 15].Text = (ynses - yjse - reduceYearFactAmt).ToString();

                    alreadyUseYear = 0;
                    alreadyUseYearReafAmt = 0;
                    reduceYearFactAmt = 0;
                }
            }
        }


        /// <summary>
        /// 计算本期适用减征政策起止时间
        /// </summary>
        private void get_ph_sj() {

            // Turns yyyyMMdd period values into yyyy-MM-dd, so "20240101" becomes "2024-01-01". A
            // value shorter than eight characters throws.
            if (TaxpayerCategoryCode == "06") {
                PhStartDate = periodStart.ToString().Substring(0, 4) + "-" + periodStart.ToString().Substring(4, 2) + "-" + periodStart.ToString().Substring(6, 2);
                PhEndDate = periodEnd.ToString().Substring(0, 4) + "-" + periodEnd.ToString().Substring(4, 2) + "-" + periodEnd.ToString().Substring(6, 2);
            }
            else {

                if (SxParm.cs_xgm_qssj == "") {
                    PhStartDate = periodStart.ToString().Substring(0, 4) + "-" + periodStart.ToString().Substring(4, 2) + "-" + periodStart.ToString().Substring(6, 2);
                    PhEndDate = periodEnd.ToString().Substring(0, 4) + "-" + periodEnd.ToString().Substring(4, 2) + "-" + periodEnd.ToString().Substring(6, 2);
                }
                else {
                    // The stored window dates are used as they are, with no reformatting or
                    // validation.
                    PhStartDate = SxParm.cs_xgm_qssj.ToString();
                    PhEndDate = SxParm.cs_xgm_zzsj.ToString();
                }
            }


        }


        /// <summary>
        /// 设置本期适用减征政策起止时间
        /// </summary>
        private void get_ph_sj(string lss_sq, string lss_sz) {



            // Sets the window directly. No check happens here; ValidateSubsidyDates is a separate
            // call.
            PhStartDate = lss_sq;
            PhEndDate = lss_sz;




        }

        /// <summary>
        /// 校验本期适用增值税小规模纳税人减征政策时间
        /// </summary>
        /// <param name="sj_q"></param>
        /// <param name="sj_z"></param>
        /// <returns value="1">存在异常</returns>
        /// <returns value="0">校验通过</returns>
        private string ValidateSubsidyDates(string sj_q, string sj_z) {

            // Holds "1" once a check fails and is otherwise left as an empty string, which is what
            // a passing date pair returns.
            string szSq = "";
            string szSz = "";
            string strValue = "";



            //'增值税小规模纳税人减征政策始时期
            //'增值税小规模纳税人减征政策止时期

            if (sj_q == "") {
                MessageEx.ShowWarnMsg("系统提示", "【本期适用增值税小规模纳税人减征政策起始时间】不能为空，请核实！");
                strValue = "1";
                return strValue;
            }
            if (sj_z == "") {
                MessageEx.ShowWarnMsg("系统提示", "【本期适用增值税小规模纳税人减征政策终止时间】不能为空，请核实！");
                strValue = "1";
                return strValue;
            }
            // Both dates are expected as yyyy-MM-dd: the year is read from 0-4, the month from 5-7
            // and the day from 8-10. A shorter string throws.
            if (sj_q.Substring(0, 4) != sj_z.Substring(0, 4)) {
                MessageEx.ShowWarnMsg("系统提示", "【本期适用增值税小规模纳税人减征政策起始时间】和【本期适用增值税小规模纳税人减征政策终止时间】不为同一年，请核实！");
                strValue = "1";
                return strValue;
            }
            // Only the year of the start date is compared with the period year; the end year
            // already matches it from the previous check.
            if (sj_q.Substring(0, 4) != periodStart.Substring(0, 4)) {
                MessageEx.ShowWarnMsg("系统提示", "【本期适用增值税小规模纳税人减征政策起始时间】和【本期适用增值税小规模纳税人减征政策终止时间】不为属期年度，请核实！");
                strValue = "1";
                return strValue;
            }
            szSq = sj_q.Substring(0, 4) + sj_q.Substring(5, 2) + sj_q.Substring(8, 2);
            szSz = sj_z.Substring(0, 4) + sj_z.Substring(5, 2) + sj_z.Substring(8, 2);
            // For example, "2024-03-15" against "2024-02-01" compares 20240315 with 20240201 and
            // fails. Non-digit text makes Convert.ToInt32 throw instead of warning.
            if (System.Convert.ToInt32(szSq) > System.Convert.ToInt32(szSz)) {
                MessageEx.ShowWarnMsg("系统提示", "【本期适用增值税小规模纳税人减征政策起始时间】不能大于【本期适用增值税小规模纳税人减征政策终止时间】，请核实！");
                strValue = "1";
                return strValue;
            }

            szSq = sj_q.Substring(0, 4) + sj_q.Substring(5, 2);
            szSz = sj_z.Substring(0, 4) + sj_z.Substring(5, 2);

            // Month-level check against the period. For example, with period 20240101–20240331, an
            // end date of "2024-04-30" gives 202404 > 202403 and fails.
            if (System.Convert.ToInt32(szSq) < System.Convert.ToInt32(periodStart.Substring(0, 6))) {
                MessageEx.ShowWarnMsg("系统提示", "【本期适用增值税小规模纳税人减征政策起始时间】不在属期范围内，请核实！");
                strValue = "1";
                return strValue;
            }
            if (System.Convert.ToInt32(szSz) > System.Convert.ToInt32(periodEnd.Substring(0, 6))) {
                MessageEx.ShowWarnMsg("系统提示", "【本期适用增值税小规模纳税人减征政策终止时间】不在属期范围内，请核实！");
                strValue = "1";
                return strValue;
            }
            return strValue;
        }


        /// <summary>
        /// 取得增值税小规模纳税人减征时期
        /// </summary> 
        private void get_xgm_month() {

            string sq1 = "";
            string sz1 = "";

            sq1 = periodStart.ToString().Substring(0, 4) + "-" + periodStart.ToString().Substring(4, 2) + "-" + periodStart.ToString().Substring(6, 2);
            sz1 = periodEnd.ToString().Substring(0, 4) + "-" + periodEnd.ToString().Substring(4, 2) + "-" + periodEnd.ToString().Substring(6, 2);


            // Convert.ToDateTime parses the yyyy-MM-dd strings built above from periodStart and
            // periodEnd.
            DateTime DTSQ = System.Convert.ToDateTime(sq1);
            DateTime DTZZ = System.Convert.ToDateTime(sz1);
            DateTime DTZ1 = new DateTime();
            DateTime DTZ2 = new DateTime();

            // Only category 06 with a stored window can yield N. All other cases set Y.
            if (TaxpayerCategoryCode == "06") {
                if (SxParm.cs_xgm_qssj != "") {
                    DTZ1 = System.Convert.ToDateTime(SxParm.cs_xgm_qssj);
                    DTZ2 = System.Convert.ToDateTime(SxParm.cs_xgm_zzsj);
                    //'增值税小规模纳税人减征政策时期
                    if (DateTime.Compare(DTSQ, DTZ1) >= 0 && DateTime.Compare(DTZZ, DTZ2) <= 0) {
                        IsSmallTaxpayerFlag = "Y";
                    }
                    else {
                        IsSmallTaxpayerFlag = "N";
                    }
                }
                else {
                    IsSmallTaxpayerFlag = "Y";
                }

            }
            else {
                IsSmallTaxpayerFlag = "Y";
            }

        }

   #region 释放资源
   /// <summary>
   /// 释放资源。
   /// </summary>
   /// <param name="disposing">
		/// True 则释放托管资源和非托管资源；False 则仅释放非托管资源。
		/// </param>
   protected override void Dispose(bool disposing) {
      // Designer components are disposed only on the managed path; the base form then releases its
      // own handles.
      if (disposing && components != null) {
         components.Dispose();
      }
      base.Dispose(disposing);
   }

   #endregion
    }
}
