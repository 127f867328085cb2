/*
 * Shows one prepaid-tax application in a FarPoint spreadsheet and submits it through a chain of
 * SOAP requests. When the form is shown, it loads a sheet template from an XML file. It fills the
 * header and footer cells from the first ApplicationRecords entry and writes one item row per
 * ServiceRecords entry from row 14, inserting rows with AddItemLine as needed, then totals column
 * 9. The location methods find label rows by their exact text and store the indices in the
 * cj_count fields, which the add and delete row helpers use as range bounds. button1_Click packs
 * both lists, sends three requests in order, and on success closes this form and opens
 * frmSX_Public_HZ.
 */
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;


namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 查询结果明细界面
    /// </summary>
    public partial class PrepaidTaxDetailForm : Form
    {
        /// <summary>
        /// Must hold at least one element before the form is shown, because element 0 fills every
        /// header and footer cell; the whole list is also handed to both data packers and the
        /// follow-up form.
        /// </summary>
        public List<Pelbevio.eTax.TaxManagement.Model.YQJNSK> ApplicationRecords;

        /// <summary>
        /// Each element becomes one sheet row, starting at row 14; must be non-null when the form
        /// is shown.
        /// </summary>
        public List<Pelbevio.eTax.TaxManagement.Model.YQJNSK> ServiceRecords;

        public string ls_xml = "";
        /// <summary>
        /// 记录插入行的位置
        /// </summary>
        private int cj_count = 0;

        /// <summary>
        /// Row index of the "合同总金额" label, set by location1; AddUnitLine resizes rows starting two
        /// below it.
        /// </summary>
        private int cj_count1 = 0;

        /// <summary>
        /// Row index of the "应税劳务" label in column 1, set by location2; DeleteLinePTFPJCCX uses it
        /// as the lower bound of deletable rows.
        /// </summary>
        private int cj_count2 = 0;

        /// <summary>
        /// Row index of the "货物名称" label in column 1, set by location3.
        /// </summary>
        private int cj_count3 = 0;

        private SheetView fpSpread1_Sheet1;

        private FpSpread fpSpread1;

        private Panel panel1;

        private Label label1;

        private Button button1;

        private Button button3;

        private System.ComponentModel.IContainer components = null;

        public PrepaidTaxDetailForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fixed header cells sit in rows 2 to 11 at columns 1 and 6, while footer cells are
        /// addressed from the bottom (RowCount-5 to RowCount-1) so they still resolve after item
        /// rows are inserted above them.
        /// </summary>
        private void frmSX_YQJNSK_MX_Shown(object sender, EventArgs e)
        {

            string path_vue = System.IO.Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\YQSB", "SSSX_YQJNSK_MX.xml");
            this.fpSpread1.Open(path_vue);
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = this.ApplicationRecords[0].nsrsbh.ToString();

            this.fpSpread1.ActiveSheet.Cells[2, 6].Text = this.ApplicationRecords[0].nsrmc.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = this.ApplicationRecords[0].sqsx.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 6].Text = this.ApplicationRecords[0].sqrlx.ToString();

            this.fpSpread1.ActiveSheet.Cells[4, 1].Text = this.ApplicationRecords[0].hzsx.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 6].Text = this.ApplicationRecords[0].sqdbh.ToString();

            this.fpSpread1.ActiveSheet.Cells[6, 1].Text = this.ApplicationRecords[0].fddbrxm.ToString();
            this.fpSpread1.ActiveSheet.Cells[6, 6].Text = this.ApplicationRecords[0].fddbryddh.ToString();

            this.fpSpread1.ActiveSheet.Cells[7, 1].Text = this.ApplicationRecords[0].yzbm.ToString();
            this.fpSpread1.ActiveSheet.Cells[7, 6].Text = this.ApplicationRecords[0].scjydz.ToString();

            this.fpSpread1.ActiveSheet.Cells[9, 1].Text = this.ApplicationRecords[0].dlrxm.ToString();
            this.fpSpread1.ActiveSheet.Cells[9, 6].Text = this.ApplicationRecords[0].dlrdh.ToString();

            this.fpSpread1.ActiveSheet.Cells[10, 1].Text = this.ApplicationRecords[0].dlrsfzjlx.ToString();
            this.fpSpread1.ActiveSheet.Cells[10, 6].Text = this.ApplicationRecords[0].dlrsfzjhm.ToString();

            this.fpSpread1.ActiveSheet.Cells[11, 1].Text = this.ApplicationRecords[0].dlrzz.ToString();

            // Footers are filled before any row is inserted; AddItemLine inserts above them, so
            // these cells shift down together with their content.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 5, 1].Text = this.ApplicationRecords[0].dqhbje.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 5, 6].Text = this.ApplicationRecords[0].dqyfzggzzfys.ToString();

            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 1].Text = this.ApplicationRecords[0].dqshbxfzcys.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 4, 6].Text = this.ApplicationRecords[0].sfdc.ToString();

            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 2, 1].Text = this.ApplicationRecords[0].sqly.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 1].Text = this.ApplicationRecords[0].sqr.ToString();
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 1, 6].Text = this.ApplicationRecords[0].sqrq.ToString();

            // The first record uses the item row already in the template, and each later record
            // inserts one blank row first; with an empty list, row 14 keeps whatever the template
            // holds.
            for (int a_count = 0; a_count < ServiceRecords.Count; a_count++)
            {

                //添加行

                if (ServiceRecords.Count > 1 && a_count >= 1)
                {
                    AddItemLine();
                }


                // The Tag keeps the record's zsuuid out of sight, while the visible text of column
                // 0 is yjkqx.
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 0].Tag = this.ServiceRecords[a_count].zsuuid.ToString();
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 0].Text = this.ServiceRecords[a_count].yjkqx.ToString();
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 1].Text = this.ServiceRecords[a_count].xh.ToString();
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 2].Text = this.ServiceRecords[a_count].sksx_dm.ToString();
                // Item and sub-item codes are turned into display text here; the raw codes stay
                // only in the record objects.
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 3].Text = TS_SX_CodeToText.TS_DM_ZSXM(this.ServiceRecords[a_count].zsxm_dm.ToString());
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 4].Text = TS_SX_CodeToText.TS_DM_ZSPM(this.ServiceRecords[a_count].zspm_dm.ToString());
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 5].Text = this.ServiceRecords[a_count].skssqq.ToString();
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 6].Text = this.ServiceRecords[a_count].skssqz.ToString();
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 7].Text = this.ServiceRecords[a_count].jkqx.ToString();
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 8].Text = this.ServiceRecords[a_count].ynse.ToString();

                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 9].Text = this.ServiceRecords[a_count].yqjnse.ToString();
                this.fpSpread1.ActiveSheet.Cells[a_count + 14, 10].Text = this.ServiceRecords[a_count].yqjnqx.ToString();


            }
            //合计：申请延期缴纳税额之和，与申请表的合计同算
            decimal je = 0.00M;
            // Item rows run from 14 through RowCount-6 inclusive; for example, with two records
            // and a 20-row template, RowCount becomes 21, so rows 14 and 15 are summed.
            for (int i = 14; i <= this.fpSpread1.ActiveSheet.RowCount - 6; i++)
            {
                je = je + TS_DataConvert.GetDecimalFromCellText(this.fpSpread1.ActiveSheet.Cells[i, 9].Text);
            }
            // The total goes into column 2 of the third row from the bottom, which sits below the
            // item block and so is unaffected by how many rows were inserted.
            this.fpSpread1.ActiveSheet.Cells[this.fpSpread1.ActiveSheet.RowCount - 3, 2].Text = je.ToString();

        }

        //基础信息填报表格行
        private void AddItemLine()
        {

            // Appends one blank item row directly under the last one, keeping the last row's
            // formatting.
            SheetView sheet = this.fpSpread1.ActiveSheet;

            // Commits any pending cell edit before the rows shift, so the typed value does not
            // land in the wrong row.
            this.fpSpread1.StopCellEditing();

            // Trace with a 20-row template: a row is inserted at 14, the old row 14 moves to 15,
            // and RowCount becomes 21.
            sheet.AddRows(sheet.RowCount - 6, 1);
            // Continuing the trace, row 15 (RowCount-6, the filled row) is copied onto row 14
            // (RowCount-7), so the data stays on top and row 15 is then cleared below.
            sheet.CopyRange(sheet.RowCount - 6, 0, sheet.RowCount - 7, 0, 1, sheet.ColumnCount, false);

            for (int i = 0; i <= sheet.ColumnCount - 1; i++)
            {
                sheet.Cells[sheet.RowCount - 6, i].Text = "";
            }


            // Resets every item row to a uniform height, including the newly copied one.
            for (int i = 14; i <= this.fpSpread1.ActiveSheet.RowCount - 6; i++)
            {

                sheet.Cells[i, 0].Row.Height = 28f;

            }

        }
        //表格
        private void AddGoodsLine()
        {
            // Label row positions are refreshed first, because earlier inserts or deletes may have
            // moved them.
            this.location();
            this.location1();
            this.location2();

            SheetView sheet = this.fpSpread1.ActiveSheet;

            this.fpSpread1.StopCellEditing();
            // Uses the same insert-copy-clear pattern as AddItemLine, but anchored three rows from
            // the bottom, so the blank row ends up at RowCount-3.
            sheet.AddRows(sheet.RowCount - 3, 1);

            sheet.CopyRange(sheet.RowCount - 3, 0, sheet.RowCount - 4, 0, 1, sheet.ColumnCount, false);


            for (int i = 0; i <= sheet.ColumnCount - 1; i++)
            {

                sheet.Cells[sheet.RowCount - 3, i].Text = "";


            }




            // Rows from two below the "外出经营活动情况(货物)" label down to the new row get height 29.
            for (int i = this.cj_count + 2; i <= sheet.RowCount - 3; i++)
            {

                sheet.Cells[i, 0].Row.Height = 29f;

            }


        }
        //表格行
        private void AddUnitLine()
        {
            // Only the "合同总金额" label position is needed here, because it bounds the height loop
            // below.
            this.location1();

            SheetView sheet = this.fpSpread1.ActiveSheet;

            this.fpSpread1.StopCellEditing();
            // Inserting before the last row and then copying it down leaves a blank copy as the
            // new final row.
            sheet.AddRows(sheet.RowCount - 1, 1);


            sheet.CopyRange(sheet.RowCount - 1, 0, sheet.RowCount - 2, 0, 1, sheet.ColumnCount, false);

            for (int i = 0; i <= sheet.ColumnCount - 1; i++)
            {
                // Column 1 of the new row is given the unit text "份" instead of being left empty.
                if (i == 1)
                {

                    sheet.Cells[sheet.RowCount - 1, i].Text = "份";

                }
                else
                {
                    sheet.Cells[sheet.RowCount - 1, i].Text = "";

                }

            }
            for (int i = this.cj_count1 + 2; i <= sheet.RowCount - 1; i++)
            {

                sheet.Cells[i, 0].Row.Height = 29f;

            }


        }



        //基础信息填报的的删除行
        private void DeleteLinePTFPJCCX()
        {
            // All label positions are recomputed so the bounds below reflect the current layout.
            this.location();

            this.location2();
            this.location1();

            this.fpSpread1.StopCellEditing();
            SheetView sheet = this.fpSpread1.ActiveSheet;

            // A row may be deleted only if it lies between one past the "应税劳务" row and two above
            // the "外出经营活动情况(货物)" row; any other row gets the warning.
            if (sheet.ActiveCell.Row.Index >= this.cj_count2 + 1 && sheet.ActiveCell.Row.Index < this.cj_count - 1)
            {
                if (sheet.RowCount > this.cj_count - 1)
                {

                    sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);

                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // Renumbers column 0 so that row 7 shows "1", row 8 shows "2", and so on (i - 6).
                for (int i = 7; i <= this.cj_count - 2; i++)
                {

                    this.fpSpread1.ActiveSheet.Cells[i, 0].Text = Convert.ToString(i - 6);

                }



            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }

        private void DeleteLinePTFPJCCX1()
        {
            this.location();

            this.location2();
            this.location1();

            this.fpSpread1.StopCellEditing();
            SheetView sheet = this.fpSpread1.ActiveSheet;

            // Deletable rows run from two below the "外出经营活动情况(货物)" row up to, but not including,
            // the third row from the bottom.
            if (sheet.ActiveCell.Row.Index >= this.cj_count + 2 && sheet.ActiveCell.Row.Index < sheet.RowCount - 3)
            {
                if (sheet.RowCount > sheet.RowCount - 3)
                {

                    sheet.RemoveRows(sheet.ActiveCell.Row.Index, 1);


                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // Renumbers column 0 relative to the label; for example, with cj_count = 20, row
                // 22 shows "1" (22 - 20 - 1).
                for (int i = this.cj_count + 2; i <= sheet.RowCount - 3; i++)
                {

                    this.fpSpread1.ActiveSheet.Cells[i, 0].Text = Convert.ToString(i - this.cj_count - 1);

                }



            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }

        /// <summary>
        /// 定位插入行的位置
        /// </summary>
        private void location()
        {
            // Scans column 0 from the top and keeps only the first exact match; if no row matches,
            // cj_count keeps its previous value, which is 0 at first.
            SheetView sheet_fpSpread1 = this.fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheet_fpSpread1.RowCount - 1; i++)
            {
                if (sheet_fpSpread1.Cells[i, 0].Text == "外出经营活动情况(货物)")
                {
                    this.cj_count = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Same scan for the "合同总金额" label in column 0; cj_count1 is left unchanged when it is not
        /// found.
        /// </summary>
        private void location1()
        {
            SheetView sheet_fpSpread1 = this.fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheet_fpSpread1.RowCount - 1; i++)
            {
                if (sheet_fpSpread1.Cells[i, 0].Text == "合同总金额")
                {
                    this.cj_count1 = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Unlike location and location1, this scan reads column 1.
        /// </summary>
        private void location2()
        {
            SheetView sheet_fpSpread1 = this.fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheet_fpSpread1.RowCount - 1; i++)
            {
                if (sheet_fpSpread1.Cells[i, 1].Text == "应税劳务")
                {
                    this.cj_count2 = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Also scans column 1; cj_count3 stays unchanged when no row matches.
        /// </summary>
        private void location3()
        {
            SheetView sheet_fpSpread1 = this.fpSpread1.ActiveSheet;
            for (int i = 0; i <= sheet_fpSpread1.RowCount - 1; i++)
            {
                if (sheet_fpSpread1.Cells[i, 1].Text == "货物名称")
                {
                    this.cj_count3 = i;
                    break;
                }
            }
        }

        private void tsbJC_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Three requests run in a strict order: the first submission, then a request with an empty
        /// payload whose XML reply must carry the expected return code, then the second submission.
        /// Any failure shows the failing response's text and closes the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string fhm = "";
            string fhxx = "";
            PackData_YQJNSK_XZXK packData_1 = new PackData_YQJNSK_XZXK();
            packData_1.ApplyList = this.ApplicationRecords;
            packData_1.lst_lw = this.ServiceRecords;
            // One id is shared by both packed payloads, so the two submissions carry the same
            // identifier.
            string ls_uuid = Guid.NewGuid().ToString("N");
            string data = SB_CompressStr.Compress(packData_1.GetBwData(ls_uuid));
            SxParm.GetTranSeq("0017");
            SxResult result2 = new SxSoapClient().Submit_Request("SJJZ.FP.BCSWXZXKSBZS.SP", data);              //税务端同意--处理
            if (result2.Flag)
            {
                SxResult result3 = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");              //电子证明--处理
                if (result3.Flag)
                {
                    XmlDocument doc_0 = new XmlDocument();
                    // The second response's Value is parsed as XML to read its return code.
                    doc_0.LoadXml(result3.Value);
                    XmlElement element_0 = doc_0.DocumentElement;
                    try
                    {
                        XmlNodeList subNodeList_fhm = element_0.GetElementsByTagName("returnState");
                        // A code is taken only from a returnState holding exactly one returnCode;
                        // when several qualify, the last one wins.
                        foreach (XmlNode xmlnode in subNodeList_fhm)
                        {
                            XmlNodeList fhm_1 = ((XmlElement)xmlnode).GetElementsByTagName("returnCode");
                            XmlNodeList fhxx_1 = ((XmlElement)xmlnode).GetElementsByTagName("returnMessage");

                            if (fhm_1.Count == 1)
                            {
                                fhm = fhm_1[0].InnerText;
                                fhxx = fhxx_1[0].InnerText;
                            }
                        }
                    }
                    catch
                    {
                    }

                    // Only this exact return code leads on to the second submission.
                    if (fhm == "00000000")
                    {
                        // The second payload repacks the same two lists under the same id, using a
                        // different packer type.
                        data = SB_CompressStr.Compress(new PackData_YQJNSK_SB
                        {
                            lst_sq = this.ApplicationRecords,
                            lst_lw = this.ServiceRecords
                        }.GetBwData(ls_uuid));
                        result2 = new SxSoapClient().Submit_Request("SJJZ.DJ.BCYQJNSKSQ.SP", data);
                        if (result2.Flag)
                        {
                            this.location();
                            this.location1();
                            this.location2();
                            this.fpSpread1.StopCellEditing();
                            // The follow-up form receives both lists, with ls_lx set to "YQJNSK".
                            frmSX_Public_HZ frmSX_Public_HZ = new frmSX_Public_HZ();
                            frmSX_Public_HZ.DeferredPaymentInfos = this.ApplicationRecords;
                            frmSX_Public_HZ.DeferredPaymentDeclarations = this.ServiceRecords;
                            frmSX_Public_HZ.ls_lx = "YQJNSK";
                            // This form is closed before the follow-up form is shown modally, so
                            // the detail sheet does not stay open behind it.
                            base.Close();
                            frmSX_Public_HZ.ShowDialog();
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(result2.Value);
                            base.Close();
                        }
                    }
                    else
                    {
                        // When the return code does not match, the raw XML of the second response
                        // is shown as the warning.
                        MessageEx.ShowWarnMsg(result3.Value);
                        base.Close();
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(result3.Value);
                    base.Close();
                }
            }
            else
            {
                MessageEx.ShowWarnMsg(result2.Value);
                base.Close();
            }

        }
        /// <summary>
        /// Closes the form without submitting anything.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
