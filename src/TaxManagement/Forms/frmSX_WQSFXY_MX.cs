/*
 * Shows a list of deposit account records in a spreadsheet loaded from an XML template, then sends
 * them on to a remote service. The caller must set lst, with at least one record, and ls_lcslid
 * before the form is shown. On Shown, each record is written to one row starting at row 5, with
 * AddLine inserting extra rows, and the data area is locked and greyed out. On submit, the rows
 * are read back into new records, which are packed and compressed. A check request is sent first,
 * and the data goes out only if its returnCode is 00000000. On success, a summary form opens with
 * the rows re-read from the sheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.Common.Utility;
using FarPoint.Win.Spread;
using System.Xml;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.TaxManagement.Model;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_WQSFXY_MX : Form
    {
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button button1;
        private Button button3;
        private IContainer components = null;

        public frmSX_WQSFXY_MX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Records to display; the Shown handler reads lst[0] for the header and footer cells, so
        /// an empty or null list throws before any row is filled.
        /// </summary>
        public List<DepositAccountRecord> lst;
        public List<DepositAccountInitialRecord> lst_cshxx ;
        /// <summary>
        /// Passed unchanged to the packer on submit; it is not shown in the sheet.
        /// </summary>
        public string ls_lcslid;

        #region 关闭按钮
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 窗口事件
        /// <summary>
        /// Runs on Shown, not Load, so the sheet is filled after the form is visible; the Load
        /// handler is empty.
        /// </summary>
        private void frmSX_WQSFXY_MX_Shown(object sender, EventArgs e)
        {
            // The template sits under the startup folder in TaxManagement\BBBY\CKZHB; opening it
            // replaces the sheets, so sv is taken only after Open.
            string filename = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + "\\TaxManagement\\BBBY\\CKZHB", "SSSX_CKZHB.xml");
            fpSpread1.Open(filename);
            SheetView sv = fpSpread1.Sheets[0];
            // Taxpayer name and id go to rows 1 and 2 of column 4; they come only from the first
            // record.
            fpSpread1.ActiveSheet.Cells[1, 4].Text = lst[0].nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[2, 4].Text = lst[0].nsrsbh.ToString();
            // The last row is the footer, holding jbr in column 4 and baogrq in column 14;
            // RowCount is read here, before any rows are added, and AddLine keeps that row last.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 4].Text = lst[0].jbr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 14].Text = lst[0].baogrq.ToString();
            // The template holds one data row, so the first record uses it and each later record
            // first calls AddLine; for 3 records, rows 5, 6 and 7 are filled.
            for (int i = 0; i < lst.Count; i++)
            {
                if (lst.Count > 1)
                {
                    if (i >= 1)
                    {
                        AddLine();
                    }
                }
                // Column order here must match the read-back in button1_Click, which uses the same
                // indices.
                fpSpread1.ActiveSheet.Cells[i + 5, 0].Text = lst[i].czlx.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 1].Text = lst[i].zhxz.ToString();
                // Coded values go in each cell's Tag beside the display text; the submit code
                // calls Tag.ToString() on columns 1, 3 to 7 and 10, so those Tags must be set.
                fpSpread1.ActiveSheet.Cells[i + 5, 1].Tag = lst[i].zhxz_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 2].Text = lst[i].yhkhdjh.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 3].Text = lst[i].xzqh_s.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 3].Tag = lst[i].xzqh_s_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 4].Text = lst[i].xzqh_shi.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 4].Tag = lst[i].xzqh_shi_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 5].Text = lst[i].xzqh_q.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 5].Tag = lst[i].xzqh_q_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 6].Text = lst[i].yhhb.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 6].Tag = lst[i].yhhb_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 7].Text = lst[i].khyh.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 7].Tag = lst[i].khyh_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 8].Text = lst[i].zhmc.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 9].Text = lst[i].zh.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 10].Text = lst[i].biz.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 10].Tag = lst[i].biz_dm.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 11].Text = lst[i].sfsxjskh.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 12].Text = lst[i].sfybtszh.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 13].Text = lst[i].sfcktszh.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 14].Text = lst[i].khrq.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 15].Text = lst[i].bgrq.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 16].Text = lst[i].zxrq.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 17].Text = lst[i].ffrq.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 18].Text = lst[i].bz.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 19].Text = lst[i].ckzhuuid.ToString();
                fpSpread1.ActiveSheet.Cells[i + 5, 20].Text = lst[i].lcslid.ToString();
           }

            // Covers rows 5 to RowCount-1, so the footer row is locked and greyed as well as the
            // data rows; with RowCount 8, rows 5, 6 and 7.
            for (int i = 0; i <= fpSpread1.ActiveSheet.RowCount - 6; i++)
            {
                for (int j = 0; j < fpSpread1.ActiveSheet.ColumnCount; j++)
                {
                    sv.Cells[i + 5, j].Locked = true;
                    sv.Cells[i + 5, j].BackColor = Color.FromArgb(239,239,239);
                                
                }
            }

                        
            // Cell (0,0) and the footer cell for jbr are also made read-only with the same grey.
            fpSpread1.ActiveSheet.Cells[0 ,0].Locked = true;
            fpSpread1.ActiveSheet.Cells[0, 0].BackColor = Color.FromArgb(239, 239, 239);
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 4].Locked = true;
            fpSpread1.ActiveSheet.Cells[sv.RowCount - 1, 4].BackColor = Color.FromArgb(239, 239, 239);
            
          
        }
        #endregion
              
        #region 窗口事件
        private void frmSX_WQSFXY_MX_Load(object sender, EventArgs e)
        {
                                   
        }
        #endregion

        #region 新增行
        /// <summary>
        /// Inserts one row just above the last data row, then moves content so that the empty row
        /// ends up as the new last data row and the footer stays last.
        /// </summary>
        private void AddLine()
        {
            SheetView sv = fpSpread1.Sheets[0];

            //增加
            sv.AddRows(sv.RowCount - 2, 1);

            // After the insert, the old last data row sits at RowCount-2 and the new row at
            // RowCount-3. With 7 rows before the insert, the new row is row 5 and the old one row
            // 6. Row 6 is copied into row 5 with formatting, since dataOnly is false.
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
            for (int i = 0; i < sv.ColumnCount; i++)
            {
                // Only Text is cleared, so the row moved down keeps its Tags until the caller
                // overwrites them.
                sv.Cells[sv.RowCount - 2, i].Text ="";
            }
            // Sets height 30 on every row from 5 to the last, the footer included.
            for (int i = 0; i <= sv.RowCount - 6; i++)
            {
                sv.Cells[i + 5, 0].Row.Height = 30;
            }
        }
        #endregion

        /// <summary>
        /// Opens the TaxInfoDialog modally; nothing is read back from it.
        /// </summary>
        private void tsbJC_Click(object sender, EventArgs e)
        {
          
            TaxInfoDialog f = new TaxInfoDialog();
            f.ShowDialog();
         

        }

        #region 申报
        /// <summary>
        /// Builds records from rows 5 to RowCount-2, skipping the footer row. A null Tag in a coded
        /// column throws here, before anything is sent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        { 
          
            SheetView sheetview = fpSpread1.ActiveSheet;
            List<DepositAccountRecord> lst = new List<DepositAccountRecord>();
            //读取表中的数据
            for (int i = 5; i <= sheetview.RowCount - 2; i++)
            {
                DepositAccountRecord ls = new DepositAccountRecord();
                // Header fields come from rows 1 and 2 and footer fields from the last row, so
                // every record repeats them.
                ls = new DepositAccountRecord()
                {
                    nsrmc = sheetview.Cells[1, 4].Text,
                    nsrsbh = sheetview.Cells[2, 4].Text,

                    czlx = sheetview.Cells[i, 0].Text,
                    zhxz = sheetview.Cells[i, 1].Text,
                    zhxz_dm = sheetview.Cells[i, 1].Tag.ToString(),
                    yhkhdjh = sheetview.Cells[i, 2].Text,
                    xzqh_s = sheetview.Cells[i, 3].Text,
                    xzqh_s_dm = sheetview.Cells[i, 3].Tag.ToString(),
                    xzqh_shi = sheetview.Cells[i, 4].Text,
                    xzqh_shi_dm = sheetview.Cells[i, 4].Tag.ToString(),
                    xzqh_q = sheetview.Cells[i, 5].Text,
                    xzqh_q_dm = sheetview.Cells[i, 5].Tag.ToString(),
                    yhhb = sheetview.Cells[i, 6].Text,
                    yhhb_dm = sheetview.Cells[i, 6].Tag.ToString(),
                    khyh = sheetview.Cells[i, 7].Text,
                    khyh_dm = sheetview.Cells[i, 7].Tag.ToString(),
                    zhmc = sheetview.Cells[i, 8].Text,
                    zh = sheetview.Cells[i, 9].Text,
                    biz = sheetview.Cells[i, 10].Text,
                    biz_dm = sheetview.Cells[i, 10].Tag.ToString(),
                    sfsxjskh = sheetview.Cells[i, 11].Text,
                    sfybtszh = sheetview.Cells[i, 12].Text,
                    sfcktszh = sheetview.Cells[i, 13].Text,
                    khrq = sheetview.Cells[i, 14].Text,
                    bgrq = sheetview.Cells[i, 15].Text,
                    zxrq = sheetview.Cells[i, 16].Text,
                    ffrq = sheetview.Cells[i, 17].Text,
                    bz = sheetview.Cells[i, 18].Text,
                    ckzhuuid = sheetview.Cells[i, 19].Text,
                    lcslid = sheetview.Cells[i, 20].Text,
                    jbr = sheetview.Cells[sheetview.RowCount-1, 4].Text,
                    baogrq = sheetview.Cells[sheetview.RowCount-1, 14].Text


                };



                this.fpSpread1.StopCellEditing();//退出单元格编辑
                lst.Add(ls);
            }

            // The packer gets the read-back list and ls_lcslid; its serialized output is
            // compressed before any request is made.
            PackData_CKZHB pd = new PackData_CKZHB();
            pd.lst = lst;
            pd.ls_lcslid = this.ls_lcslid;
            string result_msg = "";
            string jytResult = "";
            
            string wsResult = "";
            string data_out = SB_CompressStr.Compress(pd.GetBwData());
            // The check request goes out with an empty payload; only its Flag and the XML in Value
            // decide whether the data is sent.
            SxResult sr = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");//先校验


            if (sr.Flag)
            {
                XmlDocument doc = new XmlDocument();
                XmlDocument xml = new XmlDocument();
                xml.LoadXml(sr.Value);
                XmlElement root = xml.DocumentElement;

                try
                {
                    XmlNodeList xnl = root.GetElementsByTagName("tiripPackage/returnState");
                    XmlNodeList xnl2 = root.GetElementsByTagName("returnState");
                    // Every returnState element is scanned. The code and message are taken only
                    // when exactly one returnCode sits under it, so with several, the last match
                    // wins. Parse errors are swallowed, which leaves jytResult empty and skips the
                    // upload.
                    foreach (XmlNode xn in xnl2)
                    {
                        XmlElement xml2 = (XmlElement)xn;
                        XmlNodeList xnl3 = xml2.GetElementsByTagName("returnCode");
                        XmlNodeList xnl4 = xml2.GetElementsByTagName("returnMessage");
                        if (xnl3.Count == 1)
                        {
                            jytResult = xnl3[0].InnerText;
                            wsResult = xnl4[0].InnerText;
                        }
                    }
                }
                catch
                {



                }

              //如果校验通过，则保存
                
               
                if (jytResult == "00000000")
                {
                    try
                    {
                        // The upload call carries the compressed payload; result_msg keeps its
                        // Value so the catch below can show it.
                        SxResult sr1 = new SxSoapClient().Submit_Request("SJJZ.DJ.CKZHZHBG.SP", data_out);
                        result_msg = sr1.Value;
                        doc = new XmlDocument();
                        if (sr1.Flag)
                        {
                            frmSX_Public_HZ fpr = new frmSX_Public_HZ();
                            List<DepositAccountRecord> lst_new = new List<DepositAccountRecord>();
                            // Re-reads the same rows for the summary form; these records carry no
                            // ckzhuuid or lcslid.
                            for (int i = 5; i <= sheetview.RowCount - 2; i++)
                            {
                                DepositAccountRecord ls = new DepositAccountRecord();
                                ls = new DepositAccountRecord()
                                {
                                    nsrmc = sheetview.Cells[1, 4].Text,
                                    nsrsbh = sheetview.Cells[2, 4].Text,
                                  
                                    czlx = sheetview.Cells[i, 0].Text,
                                    zhxz = sheetview.Cells[i, 1].Text,
                                    zhxz_dm = sheetview.Cells[i, 1].Tag.ToString(),
                                    yhkhdjh = sheetview.Cells[i, 2].Text,
                                    xzqh_s = sheetview.Cells[i, 3].Text,
                                    xzqh_s_dm = sheetview.Cells[i, 3].Tag.ToString(),
                                    xzqh_shi = sheetview.Cells[i, 4].Text,
                                    xzqh_shi_dm = sheetview.Cells[i, 4].Tag.ToString(),
                                    xzqh_q = sheetview.Cells[i, 5].Text,
                                    xzqh_q_dm = sheetview.Cells[i, 5].Tag.ToString(),
                                    yhhb = sheetview.Cells[i, 6].Text,
                                    yhhb_dm = sheetview.Cells[i, 6].Tag.ToString(),
                                    khyh = sheetview.Cells[i, 7].Text,
                                    khyh_dm = sheetview.Cells[i, 7].Tag.ToString(),
                                    zhmc = sheetview.Cells[i, 8].Text,
                                    zh = sheetview.Cells[i, 9].Text,
                                    biz = sheetview.Cells[i, 10].Text,
                                    biz_dm = sheetview.Cells[i, 10].Tag.ToString(),
                                    sfsxjskh = sheetview.Cells[i, 11].Text,
                                    sfybtszh = sheetview.Cells[i, 12].Text,
                                    sfcktszh = sheetview.Cells[i, 13].Text,
                                    khrq = sheetview.Cells[i, 14].Text,
                                    bgrq = sheetview.Cells[i, 15].Text,
                                    zxrq = sheetview.Cells[i, 16].Text,
                                    ffrq = sheetview.Cells[i, 17].Text,
                                    bz = sheetview.Cells[i, 18].Text,
                                    jbr = sheetview.Cells[sheetview.RowCount - 1, 4].Text,
                                    baogrq = sheetview.Cells[sheetview.RowCount - 1, 14].Text


                                };



                                this.fpSpread1.StopCellEditing();//退出单元格编辑
                                lst_new.Add(ls);
                            }

                            // ls_lx set to "Ckzhb" goes with the list to the summary form. That
                            // form is modal, so this form closes only after it is dismissed.
                            fpr.lst_ckzhb = lst_new;
                            fpr.ls_lx = "Ckzhb";
                            fpr.ShowDialog();
                            this.Close();
                        }
                        else
                        {
                            // A failed upload shows the returned text and still closes the form,
                            // unlike a failed check, which leaves it open.
                            MessageEx.ShowWarnMsg(sr1.Value);
                            this.Close();
                        }

                    }
                    catch
                    {
                        // If the exception came before sr1 was assigned, result_msg is still empty
                        // and an empty warning is shown.
                        MessageEx.ShowWarnMsg(result_msg);
                    }

                }
                else
                {
                    // The check passed transport but returned another code, so the raw response
                    // XML is shown and the form stays open for another try.
                    MessageEx.ShowWarnMsg(sr.Value);
                }
            }
            else
            {
                MessageEx.ShowWarnMsg(wsResult);
            }
            
        }
        #endregion

        /// <summary>
        /// Disposes the designer container and its components before the base form is disposed.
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
