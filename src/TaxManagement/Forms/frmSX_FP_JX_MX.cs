/*
 * Shows an invoice cancellation request in a FarPoint spreadsheet laid out from an XML template
 * and, on request, submits it to a SOAP service. The three public lists must be set before the
 * form is shown. The Shown handler writes the header from the first element of lst_fpjc_zb, then
 * one row per lst_fpjc item from row 7, then one row per lst_fpjc_mx item below the row labelled
 * 发票缴销申请明细, inserting template rows as the lists grow. The location methods scan the sheet for
 * fixed label text and store row indexes in the cj_count fields, which the insert and delete
 * helpers use as section bounds. button1 packs the same three lists, compresses them and, only
 * when ls_sfscbz is "Y", runs a check request, then a save request, then hands the lists to a
 * summary form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Forms;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_FP_JX_MX : Form
    {
        /// <summary>
        /// 发票缴销信息主表集合
        /// </summary>
        public List<SW_SX_FP_JC_ZB> lst_fpjc_zb = null;
        /// <summary>
        /// 发票缴销信息集合
        /// </summary>
        public List<SW_SX_FP_JC> lst_fpjc = null;
        /// <summary>
        /// 发票缴销信息明细申请集合
        /// </summary>
        public List<SW_SX_FP_JC_MX> lst_fpjc_mx = null;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        public string ls_xml = "";
        //第一部分行数
        private int cj_count = 0;
        /// <summary>
        /// Row index of the first row whose column 0 reads 合同总金额, set by location1; it keeps its
        /// old value when no such row exists.
        /// </summary>
        private int cj_count1 = 0;
        /// <summary>
        /// Row index of the first row whose column 1 reads 应税劳务, set by location2;
        /// DeleteLinePTFPJCCX uses it as the lower bound of the deletable rows.
        /// </summary>
        private int cj_count2 = 0;
        /// <summary>
        /// Row index of the first row whose column 1 reads 货物名称, set by location3.
        /// </summary>
        private int cj_count3 = 0;
        /// <summary>
        /// 上报方向标志
        /// </summary>
        public string ls_sfscbz = "";
        /// <summary>
        /// Designer container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmSX_FP_JX_MX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 页面打开时显示
        /// </summary>
        private void frmSX_FP_JX_MX_Shown(object sender, EventArgs e)
        {
            int i = 0;
            // Builds the template path under the startup folder, for example
            // <startup>\TaxManagement\BBBY\FP\SSSX_PFJX_MX.xml. The leading backslash in the first
            // Combine argument means the result is a plain string join.
            string path = Application.StartupPath + "\\TaxManagement" + System.IO.Path.Combine(@"\BBBY\FP", "SSSX_PFJX_MX.xml");
            // Loading the template replaces the sheet layout, so every cell index below refers to
            // the template rows. The header writes that follow need lst_fpjc_zb to hold at least
            // one element, and each field must be non-null, because ToString is called on it.
            this.fpSpread1.Open(path);
            //纳税人识别号
            this.fpSpread1.ActiveSheet.Cells[1, 3].Text = lst_fpjc_zb[0].nsrsbh.ToString();
            //纳税人名称
            this.fpSpread1.ActiveSheet.Cells[1, 9].Text = lst_fpjc_zb[0].nsrmc.ToString();
            //申请人
            this.fpSpread1.ActiveSheet.Cells[2, 3].Text = lst_fpjc_zb[0].sqr.ToString();
            //申请日期
            this.fpSpread1.ActiveSheet.Cells[2, 9].Text = lst_fpjc_zb[0].sqrq.ToString();
            //证件类型
            this.fpSpread1.ActiveSheet.Cells[3, 3].Text = lst_fpjc_zb[0].zjlx.ToString();
            //证件号码
            this.fpSpread1.ActiveSheet.Cells[3, 9].Text = lst_fpjc_zb[0].zjhm.ToString();
            //缴销原因
            this.fpSpread1.ActiveSheet.Cells[4, 3].Text = lst_fpjc_zb[0].jxyy.ToString();


            FarPoint.Win.Spread.SheetView fpjx1 = this.fpSpread1.ActiveSheet;
            //增加发票缴销行
            for (i = 0; i < lst_fpjc.Count; i++)
            {
                //增加打印样式行，判断最后几行

                if (lst_fpjc.Count > 1)
                {
                    // The template already has one item row, so a row is added only from the
                    // second item onward; three items cause two insertions.
                    if (i >= 1)
                    {
                        this.AddLinePTFPJCCX();
                    }
                }
                // Items fill fixed rows starting at 7, so item 0 goes to row 7 and item 2 to row
                // 9.
                this.fpSpread1.ActiveSheet.Cells[i + 7, 0].Text = lst_fpjc[i].xh.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 1].Text = lst_fpjc[i].fpzlDm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 3].Text = lst_fpjc[i].fpzlmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 4].Text = lst_fpjc[i].fpDm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 5].Text = lst_fpjc[i].fpdmmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 7, 7].Text = lst_fpjc[i].jldwDm.ToString(); //计量单位
                this.fpSpread1.ActiveSheet.Cells[i + 7, 8].Text = lst_fpjc[i].fs.ToString();  //份数
                this.fpSpread1.ActiveSheet.Cells[i + 7, 9].Text = lst_fpjc[i].fpqshm.ToString();     //发票起始号码
                this.fpSpread1.ActiveSheet.Cells[i + 7, 10].Text = lst_fpjc[i].fpzzhm.ToString();    //发票终止号码
            }
            // The detail section is found only after the item rows are inserted, because each
            // insertion moves its header row down.
            location();
            //发票缴销申请明细
            for (i = 0; i < lst_fpjc_mx.Count; i++)
            {
                //增加打印样式行，判断最后几行

                if (lst_fpjc_mx.Count > 1)
                {
                    // As with the first section, the template supplies one detail row, and extra
                    // rows are appended only from the second detail onward.
                    if (i >= 1)
                    {
                        this.AddLinePTFPJCCX1();
                    }
                }
                // Details start two rows below the 发票缴销申请明细 label; with the label at row 12,
                // detail 0 lands in row 14.
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 0].Text = lst_fpjc_mx[i].xh.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 1].Text = lst_fpjc_mx[i].xz.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 2].Text = lst_fpjc_mx[i].jxdx_mc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 3].Text = lst_fpjc_mx[i].fpzlmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 4].Text = lst_fpjc_mx[i].fpDm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 5].Text = lst_fpjc_mx[i].fpdmmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 6].Text = lst_fpjc_mx[i].jxzl_mc.ToString(); //发票缴销种类
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 7].Text = lst_fpjc_mx[i].jldwDm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 8].Text = lst_fpjc_mx[i].fs.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 9].Text = lst_fpjc_mx[i].fpqshm.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + cj_count + 2, 10].Text = lst_fpjc_mx[i].fpzzhm.ToString();

            }


        }

        //万能打印样式行     
        private void AddLinePTFPJCCX()
        {

            // Adds one formatted row four rows above the sheet end. Pending edits are committed
            // first so that inserting rows does not drop typed text.
            FarPoint.Win.Spread.SheetView objSheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // With N rows, this inserts a row at N-4. The old row N-4 moves to N-3, and the count
            // becomes N+1.
            objSheet.AddRows(objSheet.RowCount - 4, 1);
            // Copies the moved row N-3, including its formatting, into the new row N-4. The
            // clearing loop then blanks row N-3, so the sheet ends up with a styled empty row
            // above the last four rows.
            objSheet.CopyRange(objSheet.RowCount - 4, 0, objSheet.RowCount - 5, 0, 1, objSheet.ColumnCount, false);
            for (int i = 0; i <= objSheet.ColumnCount - 1; i++)
            {
                objSheet.Cells[objSheet.RowCount - 4, i].Text = "";
            }
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                // Resets rows 4 through the next-to-last to height 29, so copied rows match the
                // template spacing.
                objSheet.Cells[i, 0].Row.Height = (float)29;
            }
        }

        private void AddLinePTFPJCCX1()
        {

            // Same insertion as AddLinePTFPJCCX, but at the very end of the sheet. The new row
            // takes the old last row's content and format, and the last row is blanked.
            FarPoint.Win.Spread.SheetView objSheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            objSheet.AddRows(objSheet.RowCount - 1, 1);
            objSheet.CopyRange(objSheet.RowCount - 1, 0, objSheet.RowCount - 2, 0, 1, objSheet.ColumnCount, false);

            for (int i = 0; i <= objSheet.ColumnCount - 1; i++)
            {
                objSheet.Cells[objSheet.RowCount - 1, i].Text = "";
            }

            // Sets every row from 1 to the end to height 29.
            for (int i = 1; i <= fpSpread1.ActiveSheet.RowCount - 1; i++)
            {
                objSheet.Cells[i, 0].Row.Height = (float)29;
            }
        }

        private void AddLinePTFPJCCX2()
        {
            // Refreshes cj_count1 before inserting, because the row heights below are applied only
            // from two rows past that label.
            location1();
            FarPoint.Win.Spread.SheetView objSheet = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Appends a row at the end by copying the former last row into the inserted slot.
            objSheet.AddRows(objSheet.RowCount - 1, 1);
            objSheet.CopyRange(objSheet.RowCount - 1, 0, objSheet.RowCount - 2, 0, 1, objSheet.ColumnCount, false);
            for (int i = 0; i <= objSheet.ColumnCount - 1; i++)
            {
                if (i == 1)
                {
                    // Column 1 of the new last row is given the unit text 份, and every other
                    // column is cleared.
                    objSheet.Cells[objSheet.RowCount - 1, i].Text = "份";
                }
                else
                {
                    objSheet.Cells[objSheet.RowCount - 1, i].Text = "";
                }
            }
            for (int i = cj_count1 + 2; i <= objSheet.RowCount - 1; i++)
            {
                objSheet.Cells[i, 0].Row.Height = (float)29;
            }
        }
        //删除发票缴销第一部分
        private void DeleteLinePTFPJCCX()
        {
            // Refreshes all three section indexes first, because earlier inserts or deletes may
            // have moved the label rows.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView objSheet = fpSpread1.ActiveSheet;
            // Only a row strictly between the 应税劳务 label and the row before 发票缴销申请明细 may be
            // removed; with cj_count2 = 5 and cj_count = 12, rows 6 to 10 qualify.
            if ((objSheet.ActiveCell.Row.Index >= cj_count2 + 1) && (objSheet.ActiveCell.Row.Index < cj_count - 1))
            {
                if (objSheet.RowCount > cj_count - 1)
                {
                    objSheet.RemoveRows(objSheet.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // Renumbers column 0 so row 7 shows 1; with the bound taken from cj_count, row 9
                // shows 3. cj_count was read before the removal.
                for (int i = 7; i <= cj_count - 2; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - 6).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }
        //删除发票缴销第二部分
        private void DeleteLinePTFPJCCX1()
        {
            // Refreshes the section indexes before the bounds check, as in DeleteLinePTFPJCCX.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            FarPoint.Win.Spread.SheetView objSheet = fpSpread1.ActiveSheet;
            // Allows removal from the first detail row, two below the 发票缴销申请明细 label, up to four
            // rows above the sheet end.
            if ((objSheet.ActiveCell.Row.Index >= cj_count + 2) && (objSheet.ActiveCell.Row.Index < objSheet.RowCount - 3))
            {
                if (objSheet.RowCount > objSheet.RowCount - 3)
                {
                    objSheet.RemoveRows(objSheet.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // Renumbers the detail rows so the first detail row shows 1; with cj_count = 12,
                // row 14 shows 1 and row 15 shows 2.
                for (int i = cj_count + 2; i <= objSheet.RowCount - 3; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }

        //报表打印样式定位
        private void location()
        {
            FarPoint.Win.Spread.SheetView objSheet = fpSpread1.ActiveSheet;
            // Scans from the top and stops at the first match, so a repeated label only moves
            // cj_count to its first occurrence. When no label is found, cj_count keeps its
            // previous value.
            for (int i = 0; i <= objSheet.RowCount - 1; i++)
            {
                if (objSheet.Cells[i, 0].Text == "发票缴销申请明细")
                {
                    cj_count = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Same top-down first-match scan as location, on column 0 for 合同总金额, storing the result in
        /// cj_count1.
        /// </summary>
        private void location1()
        {
            FarPoint.Win.Spread.SheetView objSheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= objSheet.RowCount - 1; i++)
            {
                if (objSheet.Cells[i, 0].Text == "合同总金额")
                {
                    cj_count1 = i;
                    return;
                }
            }
        }

        /// <summary>
        /// First-match scan of column 1 for 应税劳务, storing the result in cj_count2.
        /// </summary>
        private void location2()
        {
            FarPoint.Win.Spread.SheetView objSheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= objSheet.RowCount - 1; i++)
            {
                if (objSheet.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    return;
                }
            }
        }

        /// <summary>
        /// First-match scan of column 1 for 货物名称, storing the result in cj_count3.
        /// </summary>
        private void location3()
        {
            FarPoint.Win.Spread.SheetView objSheet = fpSpread1.ActiveSheet;
            for (int i = 0; i <= objSheet.RowCount - 1; i++)
            {
                if (objSheet.Cells[i, 1].Text == "货物名称")
                {
                    cj_count3 = i;
                    return;
                }
            }
        }




        /// <summary>
        /// 保存服务器端
        /// </summary>        
        private void tsbJC_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 保存并上传
        /// </summary>  
        private void button1_Click(object sender, EventArgs e)
        {
            string returnMessage = "";
            FarPoint.Win.Spread.SheetView SheetData = this.fpSpread1.ActiveSheet;
            // The packet takes the same list instances the sheet was filled from, not the
            // spreadsheet cells, so edits made in the grid are not part of what is sent.
            PackData_FPJX objPackData = new PackData_FPJX();
            objPackData.lst_fpjx_zb = lst_fpjc_zb;
            objPackData.lst_fpjx_mx = lst_fpjc_mx;
            objPackData.lst_fpjx = lst_fpjc;

            // The serialized packet is compressed once here and sent only if the check step below
            // passes.
            String xmldata = SB_CompressStr.Compress(objPackData.GetBwData());

            string tranSeq = SxParm.GetTranSeq("0022");



            // When the flag is anything other than "Y", the click builds the payload but sends
            // nothing.
            if (ls_sfscbz == "Y")
            {
                // First request: a check call sent with an empty payload. Its XML reply decides
                // whether the save request is made.
                SxResult result = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");

                //取请求返回状态
                if (result.Flag)
                {
                    //成功需要解析返回的信息
                    string returnCode = "";

                    XmlDocument outXml = new XmlDocument();
                    XmlDocument reOutXml = new XmlDocument();
                    // Clearing the resolver stops LoadXml from fetching external DTDs or entities
                    // referenced by the reply.
                    reOutXml.XmlResolver = null;
                    reOutXml.LoadXml(result.Value);

                    XmlElement root = reOutXml.DocumentElement;
                    XmlNodeList nodeList;

                    XmlNodeList xnList;
                    XmlNodeList xnList1;
                    XmlNodeList xnList2;
                    try
                    {
                        nodeList = root.GetElementsByTagName("tiripPackage/returnState");
                        xnList = root.GetElementsByTagName("returnState");
                        // Each returnState element holding exactly one returnCode overwrites the
                        // previous values, so the last such element wins. Any exception during
                        // parsing is swallowed, which leaves returnCode empty and leads to the
                        // else branch.
                        foreach (XmlNode xn in xnList)
                        {
                            xnList1 = ((XmlElement)xn).GetElementsByTagName("returnCode");
                            xnList2 = ((XmlElement)xn).GetElementsByTagName("returnMessage");

                            if (xnList1.Count == 1)
                            {
                                returnCode = xnList1[0].InnerText;
                                returnMessage = xnList2[0].InnerText;

                            }
                        }


                    }
                    catch
                    {
                    }



                    // Only this exact return code counts as success; any other code, including an
                    // empty one, shows the raw reply and closes the form.
                    if (returnCode == "00000000")
                    {
                        //校验成功
                        SxResult resultPF = new SxSoapClient().Submit_Request("SJJZ.FP.BCFPJXXX.Commom", xmldata);
                        // On a successful save, this form closes before the summary dialog opens.
                        // The summary receives the same three lists and the type tag "Fpjx".
                        if (resultPF.Flag)
                        {
                            fpSpread1.StopCellEditing();
                            Pelbevio.eTax.TaxManagement.Forms.frmSX_Public_HZ Window = new Pelbevio.eTax.TaxManagement.Forms.frmSX_Public_HZ();

                            Window.InvoiceCancelHeaders = lst_fpjc_zb;
                            Window.InvoiceCancelItems = lst_fpjc;
                            Window.InvoiceCancelDetails = lst_fpjc_mx;
                            Window.ls_lx = "Fpjx";
                            this.Close();
                            Window.ShowDialog();

                        }
                        else
                        {
                            //失败
                            Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(resultPF.Value);
                            this.Close();

                        }


                    }
                    else
                    {
                        // Shows the whole check reply instead of the parsed returnMessage.
                        Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(result.Value);
                        this.Close();
                        return;
                    }


                }
                else
                {
                    //失败 
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowWarnMsg(returnMessage);
                    // Reached when the check request's Flag is false; the form closes after the
                    // warning.
                    this.Close();
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Maps five fixed unit codes to their unit names. Any other code, including null, returns
        /// an empty string.
        /// </summary>
        private static string CodeToTextinfo(string Text)
        {
            switch (Text)
            {
                case "0610":
                    return "份";
                case "0611":
                    return "组";
                case "0612":
                    return "本";
                case "0613":
                    return "箱";
                case "0614":
                    return "卷";
            }

            return string.Empty;
        }

        /// <summary>
        /// Standard designer dispose; components is released only on an explicit dispose, and the
        /// base form then disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
