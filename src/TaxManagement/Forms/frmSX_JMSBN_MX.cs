/*
 * Shows relief-filing data in a FarPoint spreadsheet loaded from an XML template, and uploads it
 * through two SOAP requests. When the form is shown, it fills header and footer cells from the
 * first header record. Each detail record then gets its own row, and rows are inserted above the
 * footer as needed. The location scans store marker row indices in the cj_count fields, and the
 * row add and delete helpers read those fields to bound their work. On submit, the form sends a
 * first request and checks the code in its XML reply before sending the compressed filing. If that
 * succeeds, it opens a summary form.
 */
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_JMSBN_MX : Form
    {

        private IContainer components = null;

        private FpSpread fpSpread1;
        /// <summary>
        /// The caller must set this before the form is shown, because Shown reads lst_sq[0] and an
        /// empty list throws ArgumentOutOfRangeException. Only the first element is displayed, but
        /// the whole list is passed to the upload and to the follow-up form.
        /// </summary>
        public List<ReliefFilingHeader> lst_sq;
        /// <summary>
        /// Each element becomes one spreadsheet row, in list order, starting at row 6.
        /// </summary>
        public List<ReliefFilingDetail> lst_mx;
        public frmSX_JMSBN_MX()
        {
            this.InitializeComponent();
        }

        public string ls_xml = "";
        /// <summary>
        /// Row indices cached by the location scans. They hold 0 until a scan finds its marker, and
        /// they keep their old value when a later scan finds nothing, so each caller reruns the
        /// scans just before using them.
        /// </summary>
        private int cj_count = 0;
        private int cj_count1 = 0;
        private int cj_count2 = 0;
        private int cj_count3 = 0;
        #region 方法

        private void frmSX_JMSBN_MX_Shown(object sender, EventArgs e)
        {
            #region 减免申报
            string Path = Application.StartupPath + @"\TaxManagement\BBBY\JMSBN";
            string ls_file_name = System.IO.Path.Combine(Path, "SSSX_JMSBN_MX.xml");
            fpSpread1.Open(ls_file_name);
            // Header cells are addressed by fixed row and column positions in the template, so
            // changing the template layout means changing these coordinates.
            fpSpread1.ActiveSheet.Cells[1, 7].Text = lst_sq[0].nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = lst_sq[0].nsrsbh.ToString();

            fpSpread1.ActiveSheet.Cells[2, 1].Text = lst_sq[0].nd.ToString();
            fpSpread1.ActiveSheet.Cells[2, 12].Text = "正常备案";

            fpSpread1.ActiveSheet.Cells[3, 1].Text = lst_sq[0].jbxgspzgws.ToString();
            fpSpread1.ActiveSheet.Cells[3, 6].Text = lst_sq[0].wsyxqq.ToString();
            fpSpread1.ActiveSheet.Cells[3, 12].Text = lst_sq[0].wsyxqz.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = lst_sq[0].sbscrq.ToString();
            fpSpread1.ActiveSheet.Cells[4, 6].Text = lst_sq[0].schlnd.ToString();



            // The footer is written relative to RowCount before any detail rows are added. Later
            // inserts go above the last three rows, so these values stay in the final three rows.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 12].Text = lst_sq[0].jbr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 1].Text = lst_sq[0].cwfzr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 6].Text = lst_sq[0].fddbr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 1].Text = lst_sq[0].lxdh.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text = lst_sq[0].sqrq.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 12].Text = lst_sq[0].bnr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = lst_sq[0].bnrq.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 1].Text = lst_sq[0].bnswjg.ToString();

            SheetView data1 = fpSpread1.ActiveSheet;
            // The first detail uses the template's own row 6, and each later detail first inserts
            // a row so that row 6+i exists. With three details, i=0 writes row 6, i=1 inserts and
            // writes row 7, and i=2 inserts and writes row 8. An empty lst_mx leaves row 6 blank.
            for (int i = 0; i < lst_mx.Count; i++)
            {

                if (lst_mx.Count > 1 && i >= 1)
                {
                    this.AddLinePTFPJCCX();
                }
                // Columns 0 to 14 take the detail fields in a fixed order that matches the
                // template columns.
                fpSpread1.ActiveSheet.Cells[6 + i, 0].Text = lst_mx[i].jmbn_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 1].Text = lst_mx[i].zsxm_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 2].Text = lst_mx[i].yxqq.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 3].Text = lst_mx[i].yxqz.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 4].Text = lst_mx[i].zspm_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 5].Text = lst_mx[i].jmxz_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 6].Text = lst_mx[i].jmdl_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 7].Text = lst_mx[i].jmxl_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 8].Text = lst_mx[i].jmyhlx_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 9].Text = lst_mx[i].jmzlx_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 10].Text = lst_mx[i].jmlx_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 11].Text = lst_mx[i].jmfs_mc.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 12].Text = lst_mx[i].jzl.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 13].Text = lst_mx[i].jzfd.ToString();
                fpSpread1.ActiveSheet.Cells[6 + i, 14].Text = lst_mx[i].jzed.ToString();


            }

            #endregion
        }

        /// <summary>
        /// Grows the detail block by one row and keeps its last row directly above the three footer
        /// rows. Take 10 rows with details ending at row 6: AddRows puts a blank row at 6 and
        /// pushes the old row 6 to 7, and RowCount becomes 11. CopyRange then copies row 7,
        /// formatting and text alike since dataOnly is false, back into row 6. Finally row 7 is
        /// cleared for the caller to fill as 6+i.
        /// </summary>
        private void AddLinePTFPJCCX()
        {
            SheetView fpData1 = fpSpread1.ActiveSheet;
            // Commits any edit in progress, so a typed value is not lost when rows shift.
            this.fpSpread1.StopCellEditing();
            fpData1.AddRows(fpData1.RowCount - 4, 1);
            fpData1.CopyRange(fpData1.RowCount - 4, 0, fpData1.RowCount - 5, 0, 1, fpData1.ColumnCount, false);
            for (int i = 0; i <= fpData1.ColumnCount - 1; i++)
            {
                fpData1.Cells[fpData1.RowCount - 4, i].Text = "";

            }

            // Resets heights from row 4 through the second-to-last row, so the inserted row
            // matches its neighbours.
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                fpData1.Cells[i, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// Same insert, copy and clear pattern, but for a block whose last row has two rows after
        /// it. With N rows, the new row lands at N-3 and takes a copy of the pushed row, which is
        /// then cleared at the new RowCount-3.
        /// </summary>
        private void AddLinePTFPJCCX1()
        {
            this.location();
            this.location1();
            this.location2();
            SheetView fpData1 = fpSpread1.ActiveSheet;
            this.fpSpread1.StopCellEditing();
            fpData1.AddRows(fpData1.RowCount - 3, 1);
            fpData1.CopyRange(fpData1.RowCount - 3, 0, fpData1.RowCount - 4, 0, 1, fpData1.ColumnCount, false);
            for (int i = 0; i <= fpData1.ColumnCount - 1; i++)
            {
                fpData1.Cells[fpData1.RowCount - 3, i].Text = "";

            }

            // Heights are reset starting two rows below the row found by location().
            for (int i = cj_count + 2; i <= fpData1.RowCount - 3; i++)
            {
                fpData1.Cells[i, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// Appends at the very end. The old last row is pushed down and copied into the new row
        /// above it. The new last row is then cleared, except column 1, which is set to "份".
        /// </summary>
        private void AddLinePTFPJCCX2()
        {
            this.location1();
            SheetView fpData1 = fpSpread1.ActiveSheet;
            this.fpSpread1.StopCellEditing();
            fpData1.AddRows(fpData1.RowCount - 1, 1);
            fpData1.CopyRange(fpData1.RowCount - 1, 0, fpData1.RowCount - 2, 0, 1, fpData1.ColumnCount, false);
            for (int i = 0; i <= fpData1.ColumnCount - 1; i++)
            {
                if (i == 1)
                {
                    fpData1.Cells[fpData1.RowCount - 1, i].Text = "份";
                }
                else
                {
                    fpData1.Cells[fpData1.RowCount - 1, i].Text = "";
                }
               

            }

            // Heights are reset from two rows below the row found by location1() through the last
            // row.
            for (int i = cj_count1 + 2; i <= fpData1.RowCount - 1; i++)
            {
                fpData1.Cells[i, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// Deletes the active row only when it lies at or below cj_count2+1 and above cj_count-1.
        /// For example, with cj_count2 = 5 and cj_count = 12, only rows 6 to 10 can be removed; any
        /// other row shows the "cannot delete" message.
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            this.location();
            this.location2();
            this.location1();
            this.fpSpread1.StopCellEditing();
            SheetView fpData1 = fpSpread1.ActiveSheet;
            if (fpData1.ActiveCell.Row.Index >= (cj_count2 + 1) && fpData1.ActiveCell.Row.Index < (cj_count - 1))
            {
                if (fpData1.RowCount > (cj_count-1))
                {
                    fpData1.RemoveRows(fpData1.ActiveCell.Row.Index, 1);
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }

                // cj_count was found before the removal, so the marker now sits at cj_count-1, and
                // rows 7 to cj_count-2 are the rows left above it. With cj_count = 12, rows 7 to
                // 10 are renumbered 1 to 4.
                for (int i = 7; i <= cj_count - 2; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - 6).ToString();
                }

            }
            else
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                return;
            }
        }
        /// <summary>
        /// Deletes the active row only when it lies between two rows below the location() marker
        /// and the row before the last three rows.
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            this.location();
            this.location2();
            this.location1();
            this.fpSpread1.StopCellEditing();
            SheetView fpData1 = fpSpread1.ActiveSheet;
            if (fpData1.ActiveCell.Row.Index >= (cj_count + 2) && fpData1.ActiveCell.Row.Index < (fpData1.RowCount - 3))
            {
                if (fpData1.RowCount > (fpData1.RowCount -3))
                {
                    fpData1.RemoveRows(fpData1.ActiveCell.Row.Index, 1);
                }
                else
                {
                    Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // Renumbering uses the RowCount after removal. With cj_count = 10, row 12 gets 1,
                // row 13 gets 2, and so on up to the new RowCount-3.
                for(int i=cj_count+2;i<=fpData1.RowCount-3;i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text =(i-cj_count-1).ToString() ;               
                }

            }
            else
            {
                Pelbevio.eTax.Common.Utility.MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                return;
            }
        }
        /// <summary>
        /// Scans column 0 from the top for an exact text match and stores the first matching index.
        /// The later scans follow the same pattern.
        /// </summary>
        private void location()
        {
            SheetView data1 = fpSpread1.ActiveSheet;
            for (int i = 0; i <= (data1.RowCount - 1); i++)
            {
                if (data1.Cells[i, 0].Text == "外出经营活动情况(货物)")
                {
                    cj_count = i;
                    break;
                }

            }
        }
        /// <summary>
        /// Same scan on column 0 for a different marker, stored in cj_count1.
        /// </summary>
        private void location1()
        {
            SheetView data1 = fpSpread1.ActiveSheet;
            for (int i = 0; i <= (data1.RowCount - 1); i++)
            {
                if (data1.Cells[i, 0].Text == "合同总金额")
                {
                    cj_count1 = i;
                    break;
                }

            }
        }
        /// <summary>
        /// Scans column 1 rather than column 0, storing into cj_count2.
        /// </summary>
        private void location2()
        {
            SheetView data1 = fpSpread1.ActiveSheet;
            for (int i = 0; i <= (data1.RowCount - 1); i++)
            {
                if (data1.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    break;
                }

            }
        }
        /// <summary>
        /// Scans column 1 for its marker and stores the result in cj_count3.
        /// </summary>
        private void location3()
        {
            SheetView data1 = fpSpread1.ActiveSheet;
            for (int i = 0; i <= (data1.RowCount - 1); i++)
            {
                if (data1.Cells[i, 1].Text == "货物名称")
                {
                    cj_count3 = i;
                    break;
                }

            }
        }
        #endregion

        private void tsbJC_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both values are filled only from the first reply's XML and stay empty when parsing
            // finds nothing.
            string result_868 = "";
            string outcnt = "";
            SheetView fpData1 = fpSpread1.ActiveSheet;

            PackData_JMSBN outData = new PackData_JMSBN();

            outData.lst_main = lst_sq;
            outData.lst_mx = lst_mx;
          
            // The filing is packed and compressed here, but it is sent only with the second
            // request.
            string sRet = SB_CompressStr.Compress(outData.GetBwData());
            SxParm.GetTranSeq("0014");
            // This first request carries an empty payload, and the code in its reply decides
            // whether the filing is sent.
            SxResult sxResultTest = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
            if (sxResultTest.Flag)
            {
                #region
                XmlDocument doc = new XmlDocument();
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, no external DTDs or entities are fetched while the reply is
                // parsed.
                xmlDoc.XmlResolver = null;


                // LoadXml sits outside the try block, so a reply that is not well-formed XML
                // throws from this handler instead of reaching a warning.
                xmlDoc.LoadXml(sxResultTest.Value);
                XmlElement xmlRoot = xmlDoc.DocumentElement;
                XmlNodeList tempSaveNodeList = null;
                XmlNodeList rootNodeList = null;
                XmlNodeList child1NodeList = null;
                XmlNodeList child2NodeList = null;
                try
                {
                    tempSaveNodeList = xmlRoot.GetElementsByTagName("tiripPackage/returnState");
                    // GetElementsByTagName matches at any depth. Each returnState with exactly one
                    // returnCode overwrites the earlier values, so the last such element wins. The
                    // empty catch keeps whatever was assigned before an exception.
                    rootNodeList = xmlRoot.GetElementsByTagName("returnState");
                    foreach (XmlNode node in rootNodeList)
                    {
                        child1NodeList = ((XmlElement)node).GetElementsByTagName("returnCode");
                        child2NodeList = ((XmlElement)node).GetElementsByTagName("returnMessage");
                        if (child1NodeList.Count == 1)
                        {
                            result_868 = child1NodeList[0].InnerText;
                            outcnt = child2NodeList[0].InnerText;
                        }
                    }


                }
                catch { }
                #endregion
                // Only this exact code lets the filing be sent; any other code shows the first
                // reply's raw text and closes the form.
                if (result_868 == "00000000")
                {
                    // The second request carries the compressed filing from sRet.
                    SxResult sxResult = new SxSoapClient().Submit_Request("SJJZ.YH.BCNSRSSBA.SP", sRet);
                    doc = new XmlDocument();
                    if (sxResult.Flag)
                    {
                        location();
                        this.location1();
                        this.location2();
                        this.fpSpread1.StopCellEditing();

                        // The summary form receives the same lists and the "Jmsbn" type. This form
                        // closes before the summary opens as a modal dialog.
                        frmSX_Public_HZ frm = new frmSX_Public_HZ();
                        frm.reliefFilingHeaders = lst_sq;
                        frm.reliefFilingDetails = lst_mx;
                        frm.ls_lx = "Jmsbn";
                        this.Close();
                        frm.ShowDialog();

                    }
                    else
                    {
                        // The second request failed, so its reply text is shown and the form
                        // closes.
                        Common.Utility.MessageEx.ShowWarnMsg(sxResult.Value);
                        this.Close();
                    }
                }
                else
                {
                    Common.Utility.MessageEx.ShowWarnMsg(sxResultTest.Value);
                    this.Close();
                }

            }

            else
            {
                Common.Utility.MessageEx.ShowWarnMsg(outcnt);
                this.Close();
            }
        }



        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
