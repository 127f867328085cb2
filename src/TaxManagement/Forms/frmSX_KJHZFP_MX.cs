/*
 * Shows the header and item records held in lst_zb and lst_mxb on two spreadsheet layouts loaded
 * from XML files, and submits them as a compressed XML request. The caller fills both lists before
 * showing the form. The Shown handler reads only lst_zb[0], writes each item into its own sheet
 * row, and totals amount and tax. The first button builds the request from an XML template with
 * the same two lists and sends it through SxSoapClient. On a true Flag it closes this form and
 * opens frmSX_Public_HZ with the lists; otherwise it shows the returned message and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_KJHZFP_MX : Form
    {
        #region 公共变量
        public string ls_lcslid;
        /// <summary>
        /// Header records. Only the first element is read, so the list must hold at least one entry
        /// before the form is shown, or indexing [0] throws ArgumentOutOfRangeException.
        /// </summary>
        public List<SW_SX_KJHZFP> lst_zb = new List<SW_SX_KJHZFP>();
        /// <summary>
        /// Item records, one sheet row and one request row each. An empty list leaves the layout's
        /// item row blank and both totals at 0.00.
        /// </summary>
        public List<SW_SX_KJHZFP_MX> lst_mxb = new List<SW_SX_KJHZFP_MX>();
        #endregion
        #region 控件
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button button1;
        private Button button3;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView sheetView1;
        private IContainer components = null;
        #endregion
        #region 构造和关闭事件
        public frmSX_KJHZFP_MX()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs when the form is first displayed, so both lists must be set before Show or
        /// ShowDialog. Header text goes on fpSpread1, and flags and codes go on fpSpread2. Items go
        /// on fpSpread1 from row 5 down, and the totals go in the last row once every item row has
        /// been inserted.
        /// </summary>
        private void frmSX_KJHZFP_MX_Shown(object sender, EventArgs e)
        {
            #region 加载续表文件
            string ls_path = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\FP", "SSSX_KJHZFP_MX.xml");
            fpSpread1.Open(ls_path);
            string ls_path1 = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\FP", "SSSX_KJHZFP_1_MX.xml");
            fpSpread2.Open(ls_path1);
            #endregion
            FarPoint.Win.Spread.SheetView fpsv = fpSpread2.Sheets[0];
            Sys_Comp sc = PublicInfo.Sys_Comp;
            fpSpread1.ActiveSheet.Cells[1, 3].Text = lst_zb[0].nsrmc;
            fpSpread1.ActiveSheet.Cells[2, 3].Text = lst_zb[0].nsrsbh;
            fpSpread1.ActiveSheet.Cells[1, 7].Text = lst_zb[0].nsrmc1;
            fpSpread1.ActiveSheet.Cells[2, 7].Text = lst_zb[0].nsrsbh1;

            // Each flag is written as the text True or False. Only the exact string "1" gives
            // "True"; "0", an empty string or null all give "False".
            if ( lst_zb[0].gf_dk == "1")
            {
                fpSpread2.ActiveSheet.Cells[0, 2].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[0,2].Text = "False";
            }
            if ( lst_zb[0].gf_ydk == "1")
            {
                fpSpread2.ActiveSheet.Cells[2, 2].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[2, 2].Text = "False";
            }
            if ( lst_zb[0].gf_wdk == "1")
            {
                fpSpread2.ActiveSheet.Cells[3, 2].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[3,2].Text = "False";
            }
            if ( lst_zb[0].gf_wdk_1 == "1")
            {
                fpSpread2.ActiveSheet.Cells[3, 4].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[3,4].Text = "False";
            }
            if ( lst_zb[0].gf_wdk_2 == "1")
            {
                fpSpread2.ActiveSheet.Cells[3 ,6].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[3 ,6].Text = "False";
            }
            if ( lst_zb[0].gf_wdk_3 == "1")
            {
                fpSpread2.ActiveSheet.Cells[ 4, 4].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[ 4, 4].Text = "False";
            }
            if ( lst_zb[0].gf_wdk_4 == "1")
            {
                fpSpread2.ActiveSheet.Cells[ 4, 6].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[4, 6].Text = "False";
            }
            if ( lst_zb[0].xsf == "1")
            {
                fpSpread2.ActiveSheet.Cells[6,2].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[6, 2].Text = "False";
            }
            if ( lst_zb[0].xsf_1 == "1")
            {
                fpSpread2.ActiveSheet.Cells[6,4].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[6, 4].Text = "False";
            }
            if ( lst_zb[0].xsf_2 == "1")
            {
                fpSpread2.ActiveSheet.Cells[6, 6].Text = "True";
            }
            else
            {
                fpSpread2.ActiveSheet.Cells[6, 6].Text = "False";
            }
            fpSpread2.ActiveSheet.Cells[5, 3].Text = lst_zb[0].gf_wdk_fpdm;
            fpSpread2.ActiveSheet.Cells[5,5].Text = lst_zb[0].gf_wdk_hm;
            fpSpread2.ActiveSheet.Cells[7, 3].Text = lst_zb[0].xsf_fpdm;
            fpSpread2.ActiveSheet.Cells[7, 5].Text = lst_zb[0].xsf_hm;
            fpSpread2.ActiveSheet.Cells[8, 3].Text = lst_zb[0].bh;
            // The layout holds one item row at index 5, and each later item inserts a row first,
            // so item i lands on row i + 5. This lines up only when exactly two rows follow row 5,
            // because the insert goes before the last two rows. Example: in an 8-row sheet, item 1
            // gets a new row 6 and the last row moves from 7 to 8.
            for (int i = 0; i < lst_mxb.Count; i++)
            {
                if (lst_mxb.Count > 1 && i >= 1)
                {
                    AddLinePTFPJCCX();
                }
                fpSpread1.ActiveSheet.Cells[i + 5, 0].Text = lst_mxb[i].mc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = lst_mxb[i].sl.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = lst_mxb[i].dj.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = lst_mxb[i].je.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = lst_mxb[i].sll.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 7].Text = lst_mxb[i].se.ToString();
            }
            // Called after the loop, because each insert shifts the last row and the totals are
            // written to whichever row is last at that moment.
            FillTotalRow(fpSpread1.ActiveSheet, lst_mxb);
        }

        /// <summary>
        /// 合计 (金额, 税额) over the items, as the entry form (InvoiceSurrenderForm) totals them; the receipt (frmSX_Public_HZ)
        /// fills its copy of the layout the same way
        /// </summary>
        internal static void FillTotalRow(FarPoint.Win.Spread.SheetView sheet, List<SW_SX_KJHZFP_MX> items)
        {
            decimal je = 0.00M, se = 0.00M;
            foreach (SW_SX_KJHZFP_MX mx in items) { je += TS_DataConvert.GetDecimalFromCellText(mx.je); se += TS_DataConvert.GetDecimalFromCellText(mx.se); }
            // Writes to the last row, in columns 5 and 7, the same columns that hold je and se in
            // the item rows. Example: je values 100.5 and 20 give "120.50"; an empty list gives
            // "0.00".
            sheet.Cells[sheet.RowCount - 1, 5].Text = je.ToString("0.00");
            sheet.Cells[sheet.RowCount - 1, 7].Text = se.ToString("0.00");
        }

        private void frmSX_KJHZFP_MX_Load(object sender, EventArgs e)
        {

        }
        private void AddLine()
        {
            // Adds a row just before the last row. After AddRows the new row sits at RowCount - 2.
            // The last row's contents and formatting are copied into it, then the last row's text
            // and tags are blanked, so the old last row moves up one and an empty row stays at the
            // bottom. Rows from index 8 down are set to height 30.
            FarPoint.Win.Spread.SheetView fpsv = this.fpSpread1.ActiveSheet;
            fpsv.AddRows(fpsv.RowCount - 1, 1);
            fpsv.CopyRange(fpsv.RowCount - 1, 0, fpsv.RowCount - 2, 0, 1, fpsv.ColumnCount, false);
            for (int i = 0; i < fpsv.ColumnCount; i++)
            {
                fpsv.Cells[fpsv.RowCount - 1, i].Text = "";
                fpsv.Cells[fpsv.RowCount - 1, i].Tag = "";
            }

            //设置行高
            for (int i = 8; i <= fpsv.RowCount - 1; i++)
            {
                fpsv.Cells[i, 0].Row.Height = 30f;
            }
        }
        //增加一行
        private void AddLinePTFPJCCX()
        {
            // Inserts a row before the last two rows. With 8 rows, the insert goes at index 6. The
            // row now at 7 (the old row 6) is copied into row 6 with its formatting, then its text
            // is blanked, and the old last row becomes row 8. The Shown loop then overwrites row 6
            // with item data.
            FarPoint.Win.Spread.SheetView fpsv = this.fpSpread1.ActiveSheet;
            // Ends any open cell edit before the rows shift.
            this.fpSpread1.StopCellEditing();
            fpsv.AddRows(fpsv.RowCount - 2, 1);
            fpsv.CopyRange(fpsv.RowCount - 2, 0, fpsv.RowCount - 3, 0, 1, fpsv.ColumnCount, false);
            for (int i = 0; i <= fpsv.ColumnCount - 1; i++)
            {
                fpsv.Cells[fpsv.RowCount - 2, i].Text = "";
            }

            //设置行高
            for (int i = 5; i <= this.fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                // Sets the height of every row from the first item row (5) to the row above the
                // last, including the newly inserted row.
                fpsv.Cells[i, 0].Row.Height = 29f;
            }
        }
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string ResultStr = "";
            string ResultXml = "";
            // The request is built and compressed before the try block, so the handler below
            // covers only the transaction and submit steps.
            string ls_tranxml = this.Get_Ywbw();

            ResultXml = SB_CompressStr.Compress(ls_tranxml);


            try
            {
                SxParm.GetTranSeq("0174");

                // Sends the compressed XML under the named service. Flag decides the branch, and
                // Value carries the message shown on failure.
                SxResult sxResult = new SxSoapClient().Submit_Request("SJJZ.FP.HZZZSZYFPKJSQ.Commom", ResultXml);
                ResultStr = sxResult.Value;
                if (sxResult.Flag)
                {
                    this.fpSpread1.StopCellEditing();
                    frmSX_Public_HZ fm_dz = new frmSX_Public_HZ();
                    fm_dz.RedInvoiceHeaders = this.lst_zb;
                    fm_dz.RedInvoiceItems = this.lst_mxb;
                    fm_dz.ls_lx = "Kjhzfp";
                    // This form closes before the receipt opens as a modal dialog, and the receipt
                    // receives the same header and item lists. Every path through the try ends by
                    // closing this form.
                    this.Close();
                    fm_dz.ShowDialog();
                }
                else
                {
                    MessageEx.ShowWarnMsg(sxResult.Value);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageEx.ShowWarnMsg(ex.Message);
                this.Close();
            }
        }

        /// <summary>
        /// Fills the request template loaded from the startup directory and returns it as a string.
        /// Header values go into Grid_Jbxx by child position 0 to 16, so the template must keep
        /// that element order.
        /// </summary>
        public string Get_Ywbw()
        {
            XmlDocument xmlDrt = new XmlDocument();
            Sys_Comp sc = PublicInfo.Sys_Comp;

            string ls_path = Path.Combine(Application.StartupPath, @"TaxManagement\SBMB\SSSX_KJHZFP_Request.xml");
            xmlDrt.Load(ls_path);
            XmlNode node = SBBW_XmlOpr.GetNodeByPath(xmlDrt, "taxML/Grid_Jbxx");
            node.ChildNodes.Item(0).InnerText = lst_zb[0].nsrmc;
            node.ChildNodes.Item(1).InnerText = lst_zb[0].nsrsbh;
            node.ChildNodes.Item(2).InnerText = lst_zb[0].nsrmc1;
            node.ChildNodes.Item(3).InnerText = lst_zb[0].nsrsbh1;
            node.ChildNodes.Item(4).InnerText = lst_zb[0].gf_dk;
            node.ChildNodes.Item(5).InnerText = lst_zb[0].gf_ydk;
            node.ChildNodes.Item(6).InnerText = lst_zb[0].gf_wdk_1;
            node.ChildNodes.Item(7).InnerText = lst_zb[0].gf_wdk_2;
            node.ChildNodes.Item(8).InnerText = lst_zb[0].gf_wdk_3;
            node.ChildNodes.Item(9).InnerText = lst_zb[0].gf_wdk_4;
            node.ChildNodes.Item(10).InnerText = lst_zb[0].gf_wdk_fpdm;
            node.ChildNodes.Item(11).InnerText = lst_zb[0].gf_wdk_hm;
            node.ChildNodes.Item(12).InnerText = lst_zb[0].xsf_1;
            node.ChildNodes.Item(13).InnerText = lst_zb[0].xsf_2;
            node.ChildNodes.Item(14).InnerText = lst_zb[0].xsf_fpdm;
            node.ChildNodes.Item(15).InnerText = lst_zb[0].xsf_hm;
            node.ChildNodes.Item(16).InnerText = lst_zb[0].bh;
            node = SBBW_XmlOpr.GetNodeByPath(xmlDrt, "taxML/Grid_Kjhzzyfpnr");
            // The item grid in the template must start with exactly one row element. Each item
            // after the first appends a clone of row 0, which already carries item 0's values, and
            // then fields 1 to 6 are overwritten. Field 0 of every row keeps what row 0 held.
            // Example: three items give rows 0, 1 and 2.
            for (int i = 0; i < lst_mxb.Count; i++)
            {
                if (i > 0)
                {
                    node.AppendChild(node.ChildNodes.Item(0).Clone());
                }
                node.ChildNodes[i].ChildNodes.Item(1).InnerText = lst_mxb[i].mc.ToString();
                node.ChildNodes[i].ChildNodes.Item(2).InnerText = lst_mxb[i].sl.ToString();
                node.ChildNodes[i].ChildNodes.Item(3).InnerText = lst_mxb[i].dj.ToString();
                node.ChildNodes[i].ChildNodes.Item(4).InnerText = lst_mxb[i].je.ToString();
                node.ChildNodes[i].ChildNodes.Item(5).InnerText = lst_mxb[i].sll.ToString();
                node.ChildNodes[i].ChildNodes.Item(6).InnerText = lst_mxb[i].se.ToString();
            }

            // Returns the whole filled document as one string, ready for compression.
            return xmlDrt.InnerXml;
        }
        #endregion
    }
}
