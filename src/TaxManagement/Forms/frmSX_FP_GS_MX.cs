/*
 * Shows a spreadsheet of invoice report data and sends it on when the user confirms. When the form
 * is shown, it loads a layout from an XML file and writes the header and footer cells from the
 * first summary record. It then writes one detail row for each detail record. The row helpers
 * insert or remove rows by copying a neighbouring row's cells. They rely on location methods that
 * find marker texts and store those row indexes in the shared cj_count fields, so each helper
 * refreshes the markers it needs first. Callers must fill lst_fpjc_zb and lst_fpjc before the form
 * is shown. The send button acts only when ls_sfscbz is "Y".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.Common.Utility;
using System.IO;
using Pelbevio.eTax.Common.Model;
using System.Xml;
using FarPoint.Win.Spread;



namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_FP_GS_MX : Form
    {
        public frmSX_FP_GS_MX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 发票综合属性
        /// </summary>
        public List<SW_SX_FP_GS_ZB> lst_fpjc_zb;

        /// <summary>
        /// 发票明细属性
        /// </summary>
        public List<SW_SX_FP_GS> lst_fpjc;
        /// <summary>
        /// The grid control and its active sheet, replaced with the template's contents when the
        /// form is shown.
        /// </summary>
        private SheetView fpSpread1_Sheet1;
        private FpSpread fpSpread1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        public string ls_xml = "";
        /// <summary>
        /// Row indexes of marker texts, set by location, location1, location2 and location3. Each
        /// keeps its previous value, initially 0, when its marker is not on the sheet.
        /// </summary>
        int cj_count = 0;
        int cj_count1 = 0;
        int cj_count2 = 0;
        int cj_count3 = 0;
        /// <summary>
        /// button1_Click does nothing visible unless this is exactly "Y".
        /// </summary>
        public string ls_sfscbz = "";

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 载入xml
        /// </summary>
        private void frmSX_FP_GS_MX_Shown(object sender, EventArgs e)
        {
            // Only element 0 of lst_fpjc_zb is read, so an empty list throws on the first header
            // write, and any null field throws at its ToString call.
            int i = 0;
            // StartupPath is concatenated with the subfolder before Combine, so the template must
            // sit in that folder under the executable's directory.
            string path = Path.Combine(System.Windows.Forms.Application.StartupPath + @"\TaxManagement\BBBY\FP", "SSSX_FPGS_MX.xml");
            // Opening the file replaces the sheet, so every cell write below must come after it.
            fpSpread1.Open(path);
            FpSOperater.SetComLstCodeNameTSDATA(fpSpread1.ActiveSheet, fpSpread1.ActiveSheet.RowCount - 1, 2, "sfzjlx");
            fpSpread1.ActiveSheet.Cells[1, 1].Text = lst_fpjc_zb[0].nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[1, 5].Text = lst_fpjc_zb[0].nsrmc.ToString();
            // Footer cells are addressed from the end of the sheet. Rows added later by
            // AddDetailRow are inserted seven rows from the end, so these footer cells move down
            // with the sheet and keep their values.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 5, 2].Text = lst_fpjc_zb[0].gsshsm.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 4, 2].Text = lst_fpjc_zb[0].gssm.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text = lst_fpjc_zb[0].jbr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 7].Text = lst_fpjc_zb[0].bgrq.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Text = lst_fpjc_zb[0].zjlx.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 7].Text = lst_fpjc_zb[0].zjhm.ToString();
            // The first record uses the template's own row 4, and each later record inserts a row
            // before writing. For example, three records give two inserts and fill rows 4, 5 and
            // 6.
            for (i = 0; i < lst_fpjc.Count; i++)
            {
                if (lst_fpjc.Count > 1 && i >= 1)
                {
                    AddDetailRow();
                }
                fpSpread1.ActiveSheet.Cells[i+4, 0].Text = lst_fpjc[i].bglxmc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 1].Text = lst_fpjc[i].jxlxmc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 2].Text = lst_fpjc[i].fplxmc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 3].Text = lst_fpjc[i].fpDmmc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 4].Text = lst_fpjc[i].dsrq.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 5].Text = lst_fpjc[i].dwDmmc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 6].Text = lst_fpjc[i].fs.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 7].Text = lst_fpjc[i].fpqshm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 4, 8].Text = lst_fpjc[i].fpzzhm.ToString();
            }
        }

        //增加EXCEL中行
        private void AddDetailRow()
        {
            SheetView fp_view = fpSpread1.ActiveSheet;
            // Ends any cell edit in progress so that the edit is not lost or misplaced when rows
            // shift.
            fpSpread1.StopCellEditing();
            // With N rows before the call, this inserts at N - 7. RowCount is then N + 1, so
            // RowCount - 7 is the row that was pushed down and RowCount - 8 is the new row. For
            // example, with N = 12 the insert is at row 5, the copy runs from row 6 into row 5,
            // and row 6 is then blanked.
            fp_view.AddRows(fp_view.RowCount - 7, 1);
            fp_view.CopyRange(fp_view.RowCount - 7, 0, fp_view.RowCount - 8, 0, 1, fp_view.ColumnCount, false);
            for (int j = 0; j <= fp_view.ColumnCount - 1; j++)
            {
                fp_view.Cells[fp_view.RowCount - 7, j].Text = "";
            }
            // Sets a height of 29 on every row from the first detail row to the second-to-last
            // row, including the inserted one.
            for (int j = 4; j <= fpSpread1.ActiveSheet.RowCount - 2; j++)
            {
                fp_view.Cells[j, 0].Row.Height = 29;
            }
        }
        private void AddTrailingRow()
        {
            // Works like AddDetailRow at the very end of the sheet: the old last row's cells move
            // into the inserted row and the new last row is blanked.
            SheetView fp_view = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            fp_view.AddRows(fp_view.RowCount - 1, 1);
            fp_view.CopyRange(fp_view.RowCount - 1, 0, fp_view.RowCount - 2, 0, 1, fp_view.ColumnCount, false);
            for (int j = 0; j <= fp_view.ColumnCount - 1; j++)
            {
                fp_view.Cells[fp_view.RowCount - 1, j].Text = "";
            }
            // Starts at row 1, so every row except the first gets a height of 29.
            for (int j = 1; j <= fpSpread1.ActiveSheet.RowCount - 1; j++)
            {
                fp_view.Cells[j, 0].Row.Height = 29;
            }
        }
        private void AddQuantityRow()
        {
            // Refreshes cj_count1, which sets where the row-height loop below starts.
            location1();
            SheetView fp_view = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            fp_view.AddRows(fp_view.RowCount - 1, 1);
            fp_view.CopyRange(fp_view.RowCount - 1, 0, fp_view.RowCount - 2, 0, 1, fp_view.ColumnCount, false);
            for (int j = 0; j <= fp_view.ColumnCount - 1; j++)
            {
                // The new last row is blank except column 1, which gets the unit text.
                if (j == 1)
                {
                    fp_view.Cells[fp_view.RowCount - 1, j].Text = "份";
                }
                else
                {

                    fp_view.Cells[fp_view.RowCount - 1, j].Text = "";
                }
            }

            for (int j = cj_count1 + 2; j <= fp_view.RowCount - 1; j++)
            {
                fp_view.Cells[j, 0].Row.Height = 29;
            }
        }
        //删除EXCEL中行
        private void DeleteLinePTFPJCCX()
        {
            // Refreshes all three markers first, because earlier inserts or removals may have
            // moved them.
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView fp_view = fpSpread1.ActiveSheet;


            // Only rows strictly between the row after the location2 marker and the row two above
            // the location marker may be deleted. Any other active row gets a warning.
            if (fp_view.ActiveCell.Row.Index >= cj_count2 + 1 && fp_view.ActiveCell.Row.Index < cj_count - 1)
            {
                if (fp_view.RowCount > cj_count - 1)
                {
                    fp_view.RemoveRows(fp_view.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }


                //重新排序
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
        //删除EXCEL中行
        private void DeleteLinePTFPJCCX1()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView fp_view = fpSpread1.ActiveSheet;


            // The deletable range runs from two rows below the location marker to four rows above
            // the end, so the last three rows can never be removed.
            if (fp_view.ActiveCell.Row.Index >= cj_count + 2 && fp_view.ActiveCell.Row.Index < fp_view.RowCount - 3)
            {
                if (fp_view.RowCount > fp_view.RowCount - 3)
                {
                    fp_view.RemoveRows(fp_view.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }


                //重新排序
                for (int i = cj_count + 2; i <= fp_view.RowCount - 4; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
                }
            }

            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }
        }
        /// <summary>
        /// A linear scan of column 0 that stops at the first match. location1 to location3 follow
        /// the same pattern with their own marker and column.
        /// </summary>
        private void location()
        {
            SheetView fp_view = fpSpread1.ActiveSheet;
            for (int i = 0; i <= fp_view.RowCount - 1; i++)
            {
                if (fp_view.Cells[i, 0].Text == "发票缴销申请明细")
                {
                    cj_count = i;
                    return;
                }
            }
        }

        private void location1()
        {
            SheetView fp_view = fpSpread1.ActiveSheet;
            for (int i = 0; i <= fp_view.RowCount - 1; i++)
            {
                if (fp_view.Cells[i, 0].Text == "合同总金额")
                {
                    cj_count1 = i;
                    return;
                }
            }
        }
        private void location2()
        {
            SheetView fp_view = fpSpread1.ActiveSheet;
            for (int i = 0; i <= fp_view.RowCount - 1; i++)
            {
                if (fp_view.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    return;
                }
            }
        }
        private void location3()
        {
            SheetView fp_view = fpSpread1.ActiveSheet;
            for (int i = 0; i <= fp_view.RowCount - 1; i++)
            {
                if (fp_view.Cells[i, 1].Text == "货物名称")
                {
                    cj_count3 = i;
                    return;
                }
            }
        }

        private void tsbJC_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            string ls_code = "";
            string ls_msg = "";
            // Packs both lists and compresses them into ls_bw before the ls_sfscbz check, so this
            // work runs even when nothing is sent.
            PackData_FPGS pack = new PackData_FPGS();
            pack.lst_fpjx_zb = lst_fpjc_zb;
            pack.lst_fpjx = lst_fpjc;
            string ls_bw = SB_CompressStr.Compress(pack.GetBwData());
            SxParm.GetTranSeq("0023");
            if (ls_sfscbz == "Y")
            {
                // The upload request is sent with an empty payload. The compressed data goes out
                // only in the second request.
                SxResult result_upload = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
                if (result_upload.Flag)
                {
                    XmlDocument doc = new XmlDocument();
                    // LoadXml is outside the try block, so a malformed reply throws out of the
                    // handler.
                    doc.LoadXml(result_upload.Value);
                    XmlElement root = doc.DocumentElement;
                    try
                    {
                        // Each returnState with exactly one returnCode overwrites the code and
                        // message, so the last such element wins. If parsing fails, the values
                        // read so far are kept. An empty ls_code leads to the warning branch.
                        XmlNodeList states = root.GetElementsByTagName("returnState");
                        foreach (XmlNode state in states)
                        {
                            XmlNodeList codes = ((XmlElement)state).GetElementsByTagName("returnCode");
                            XmlNodeList messages = ((XmlElement)state).GetElementsByTagName("returnMessage");
                            if (codes.Count == 1)
                            {
                                ls_code = codes[0].InnerText;
                                ls_msg = messages[0].InnerText;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Only this exact code allows the compressed data to be submitted. Any other
                    // value shows the raw upload reply.
                    if (ls_code == "00000000")
                    {
                        SxResult result_submit = new SxSoapClient().Submit_Request("SJJZ.FP.BCFPGSHSNSRSQ.SP", ls_bw);
                        if (result_submit.Flag)
                        {
                            fpSpread1.StopCellEditing();
                            // The summary form gets the same lists this form was opened with, not
                            // values read back from the grid.
                            frmSX_Public_HZ frm_hz = new frmSX_Public_HZ();
                            frm_hz.LostInvoiceHeaders = lst_fpjc_zb;
                            frm_hz.LostInvoiceItems = lst_fpjc;
                            frm_hz.ls_lx = "Fpgs";
                            // This form closes before the summary dialog opens, so the summary is
                            // not owned by it.
                            this.Close();
                            frm_hz.ShowDialog();
                        }
                        else
                        {
                            // Every failure path shows the raw reply text and closes the form, so
                            // the user has to reopen it to try again.
                            MessageEx.ShowWarnMsg(result_submit.Value);
                            this.Close();
                        }
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(result_upload.Value);
                        this.Close();
                    }
                }
                else
                {
                    MessageEx.ShowWarnMsg(result_upload.Value);
                    this.Close();
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            
            // Closes without sending anything.
            this.Close();
        }
        /// <summary>
        /// Maps unit codes and reason codes to display text, and returns an empty string for
        /// anything else. Matching is exact, so "01" returns empty while "1" returns the first
        /// reason.
        /// </summary>
        private static string CodeToTextinfo(string Text)
        {
            //当前基础代码
            switch (Text)
            {
                //份数(代码6)
                case "0610":
                    return "份";
                //组数(代码6)
                case "0611":
                    return "组";
                //本数(代码6)
                case "0612":
                    return "本";
                //箱数(代码6)
                case "0613":
                    return "箱";
                //卷数(代码6)
                case "0614":
                    return "卷";
                //内容01(代码1)
                case "1":
                    return "丢失";
                //内容02(代码1)
                case "2":
                    return "被盗";
                //内容03(代码1)
                case "3":
                    return "损毁";
                //内容04(代码02)
                case "04":
                    return "空白发票丢失、被盗";
                //内容05(代码02)
                case "13":
                    return "已验旧发票存根联丢失被盗";
                //内容06(代码02)
                case "14":
                    return "未验旧发票存根联丢失被盗";
                //默认
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
