/*
 * Shows a spreadsheet of cross-region tax change details and submits it. When the form is shown,
 * it loads an XML sheet template and fills the header and footer cells from the first entry of
 * ApplicationList. It then writes one row per ContractList entry starting at row 10, inserting a
 * row for each contract after the first. The row-adding and row-deleting helpers depend on the
 * locator methods, which scan for marker text and record row indexes in the cj_count fields, so
 * each helper runs the locators before it reads those fields. The confirm button packs and
 * compresses both lists, optionally sends an upload request first and checks its return code, then
 * submits and opens a summary dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.TaxManagement.Model;
using System.Xml;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using FarPoint.Win.Spread;

namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 跨区域涉税事项变更明细
    /// </summary>
    public partial class CrossRegionTaxChangeForm : Form
    {
        /// <summary>
        /// OnFormShown reads only index 0, so this must be set and non-empty before the form is
        /// shown.
        /// </summary>
        public List<TS_KQY> ApplicationList;//全局数据集
        /// <summary>
        /// Each entry fills one contract row, with its first entry at sheet row 10.
        /// </summary>
        public List<TS_KQY_HT> ContractList;//完善金额列表
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        public string ls_xml = "";
        /// <summary>
        /// Row indexes of marker rows, written by the locator methods. Each stays at its last
        /// value, initially 0, when its marker text is not found.
        /// </summary>
        private int cj_count = 0;
        private int cj_count1 = 0;
        private int cj_count2 = 0;
        private int cj_count3 = 0;
        /// <summary>
        /// "Y" makes the confirm button send an upload request before the submission.
        /// </summary>
        public string UploadFlag = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CrossRegionTaxChangeForm()
        {
            InitializeComponent();
        }        


        /// <summary>
        /// 窗体Shown事件
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            // The folder is built by string concatenation with a backslash, and Path.Combine then
            // appends the template file name.
            string str = System.IO.Path.Combine(Application.StartupPath + @"\TaxManagement\BBBY\KQY", "SSSX_KQY_MX.xml");
            this.fpSpread1.Open(str);
            // Every field is converted with ToString, so a null value in any of these fields
            // throws a NullReferenceException here.
            this.fpSpread1.ActiveSheet.Cells[1, 6].Text = ApplicationList[0].nsrsbh.ToString();
            this.fpSpread1.ActiveSheet.Cells[1, 1].Text = ApplicationList[0].nsrmc.ToString();
            this.fpSpread1.ActiveSheet.Cells[2, 1].Text = ApplicationList[0].kqysssxbh.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 1].Text = ApplicationList[0].jbr.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 3].Text = ApplicationList[0].jbr_sj.ToString();
            this.fpSpread1.ActiveSheet.Cells[3, 6].Text = ApplicationList[0].jbr_zj.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 1].Text = ApplicationList[0].lxr.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 3].Text = ApplicationList[0].lxdh_sj.ToString();
            this.fpSpread1.ActiveSheet.Cells[4, 6].Text = ApplicationList[0].lxdh.ToString();
            this.fpSpread1.ActiveSheet.Cells[5, 1].Text = ApplicationList[0].wcjydz.ToString();
            this.fpSpread1.ActiveSheet.Cells[5, 6].Text = ApplicationList[0].jdxz.ToString();
            this.fpSpread1.ActiveSheet.Cells[7, 1].Text = ApplicationList[0].jyfs_name.ToString();
            // The last three rows form the footer and are addressed from RowCount. They are filled
            // before contract rows are inserted; because insertions land above them, they keep
            // their values as they move down.
            this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text = ApplicationList[0].htje.ToString();
            this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text = ApplicationList[0].htfqymc.ToString();
            this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 6].Text = ApplicationList[0].htfnsrsbh.ToString();
            this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Text = ApplicationList[0].sqr.ToString();
            this.fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 6].Text = ApplicationList[0].sqrq.ToString();


            // The template already has one contract row, so only the second and later contracts
            // add a row. For example, 3 contracts cause 2 insertions and fill rows 10, 11 and 12.
            for (int i = 0; i < ContractList.Count; i++)
            {
                if (ContractList.Count > 1 && i >= 1)
                {
                    AddContractRow();
                }
                this.fpSpread1.ActiveSheet.Cells[i + 10, 0].Text = ContractList[i].htmc.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 10, 2].Text = ContractList[i].htbh.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 10, 4].Text = ContractList[i].yxqq.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 10, 6].Text = ContractList[i].yxqz.ToString();
                this.fpSpread1.ActiveSheet.Cells[i + 10, 7].Text = ContractList[i].htje.ToString();
                
            }
        }
        /// <summary>
        /// 增加外出经营合同row
        /// </summary>
        private void AddContractRow()
        {
            SheetView view = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // Trace with 14 rows: the row is inserted at index 10 and RowCount becomes 15. The
            // CopyRange on the next line copies the pushed-down row 11 into new row 10, including
            // formatting, and the clearing loop then blanks row 11, which is RowCount - 4.
            view.AddRows(view.RowCount - 4, 1);

            view.CopyRange(view.RowCount - 4, 0, view.RowCount - 5, 0, 1, view.ColumnCount, false);
            for (int i = 0; i <= view.ColumnCount - 1; i++)
            {
                    view.Cells[view.RowCount - 4, i].Text = "";
            }
            // Row heights from row 4 through the second-last row are reset to 29, so rows added by
            // the copy match the rest.
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            {
                view.Cells[i, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// 增加外出经营活动情况（货物）row
        /// </summary>
        private void AddGoodsRow()
        {
            // Only cj_count, set by location, is read below; it bounds the height reset.
            location();
            location1();
            location2();
            SheetView view = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // This uses the same insert, copy up and clear pattern as AddContractRow, but three
            // rows from the bottom, so the blank row ends at RowCount - 3.
            view.AddRows(view.RowCount - 3, 1);
            view.CopyRange(view.RowCount - 3, 0, view.RowCount - 4, 0, 1, view.ColumnCount, false);
            for (int i = 0; i <= view.ColumnCount - 1; i++)
            {
                view.Cells[view.RowCount - 3, i].Text = "";
            }
            for (int i = cj_count+2; i <= view.RowCount - 3; i++)
            {
                view.Cells[i, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// 增加末尾行
        /// </summary>
        private void AddServiceRow()
        {
            location1();
            SheetView view = fpSpread1.ActiveSheet;
            fpSpread1.StopCellEditing();
            // A row is inserted before the last row and the last row's content is copied into it.
            // The last row is then cleared, except column 1, which gets the unit text "份".
            view.AddRows(view.RowCount - 1, 1);
            view.CopyRange(view.RowCount - 1, 0, view.RowCount - 2, 0, 1, view.ColumnCount, false);
            for (int i = 0; i <= view.ColumnCount - 1; i++)
            {
                if (i == 1)
                {
                    view.Cells[view.RowCount - 1, i].Text = "份";
                }
                else
                {
                    view.Cells[view.RowCount - 1, i].Text = "";
                }
            }
            // Heights are reset from two rows below the 合同总金额 marker row through the final row.
            for (int i = cj_count1 + 2; i <= view.RowCount - 1; i++)
            {
                view.Cells[i, 0].Row.Height = 29;
            }
        }
        /// <summary>
        /// 删除行
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView view = fpSpread1.ActiveSheet;
            // Deletion is allowed only when the active row is at least one row below the 应税劳务
            // marker row and more than one row above the 外出经营活动情况(货物) marker row.
            if (view.ActiveCell.Row.Index >= cj_count2 + 1 && view.ActiveCell.Row.Index < cj_count -1)
            {
                if (view.RowCount > cj_count - 1)
                {
                    view.RemoveRows(view.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // cj_count was measured before the removal, so this loop stops at the row just
                // above the marker row's new position. It renumbers column 0 from row 7 as 1, 2,
                // and so on.
                for (int i = 7; i <= cj_count - 2; i++)
                {
                    this.fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - 6).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }

        }
        /// <summary>
        /// 删除行
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            SheetView view = fpSpread1.ActiveSheet;
            // Deletion is allowed only from two rows below the goods marker row up to, but not
            // including, the fourth-last row.
            if (view.ActiveCell.Row.Index >= cj_count + 2 && view.ActiveCell.Row.Index < view.RowCount - 3)
            {
                if (view.RowCount > view.RowCount - 3)
                {
                    view.RemoveRows(view.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // Column 0 is renumbered from 1, starting two rows below the goods marker. For
                // example, with cj_count 15, row 17 gets "2".
                for (int i = cj_count + 2; i <= view.RowCount - 3; i++)
                {
                    this.fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count - 1).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }

        }
         /// <summary>
        /// 定位
        /// </summary>
        private void location()
        {
            FarPoint.Win.Spread.SheetView view = fpSpread1.ActiveSheet;
            // The scan goes top down in column 0 and keeps the first match only.
            for (int row = 0; row <= view.RowCount - 1; row++)
            {
                if (view.Cells[row, 0].Text == "外出经营活动情况(货物)")
                {
                    cj_count = row;
                    break;
                }
            }
        }
        /// <summary>
        /// 定位
        /// </summary>
        private void location1()
        {
            FarPoint.Win.Spread.SheetView view = fpSpread1.ActiveSheet;
            // This finds the first row whose column 0 reads 合同总金额.
            for (int row = 0; row <= view.RowCount - 1; row++)
            {
                if (view.Cells[row, 0].Text == "合同总金额")
                {
                    cj_count1 = row;
                    break;
                }
            }
        }
        /// <summary>
        /// 定位
        /// </summary>
        private void location2()
        {
            FarPoint.Win.Spread.SheetView view = fpSpread1.ActiveSheet;
            // Unlike location and location1, this scan checks column 1.
            for (int row = 0; row <= view.RowCount - 1; row++)
            {
                if (view.Cells[row, 1].Text == "应税劳务")
                {
                    cj_count2 = row;
                    break;
                }
            }
        }
        /// <summary>
        /// 定位
        /// </summary>
        private void location3()
        {
            FarPoint.Win.Spread.SheetView view = fpSpread1.ActiveSheet;
            // This scan also checks column 1, and its result goes into cj_count3.
            for (int row = 0; row <= view.RowCount - 1; row++)
            {
                if (view.Cells[row, 1].Text == "货物名称")
                {
                    cj_count3 = row;
                    break;
                }
            }
        }
        private void tsbJC_Click(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string str = "";
            string str1 = "";

            // The payload is built from the two lists, not from the sheet cells, and is compressed
            // once here; the same string is sent by either branch below.
            string strfullymsg = SB_CompressStr.Compress(new PackData_KQY_SQ { lst = ApplicationList, lst1 = ContractList }.GetBwData());
            SxParm.GetTranSeq("0093");
            SxResult rst;

            if (UploadFlag == "Y")
            {
                // The upload request has an empty body, and its result decides whether the
                // submission is sent at all.
                rst = new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
                if (rst.Flag)
                {
                    XmlDocument rootDoc = new XmlDocument();//创建对象
                    // Setting the resolver to null stops the XML parser from resolving external
                    // resources while it loads the response.
                    rootDoc.XmlResolver = null;
                    rootDoc.LoadXml(rst.Value);
                    XmlElement rootElem = rootDoc.DocumentElement;//设置为文档的根元素

                    try
                    {
                        // If several returnState elements exist, str and str1 end up holding the
                        // values from the last one that has exactly one returnCode. Parse errors
                        // are swallowed, which leaves str empty and so counts as a failed upload.
                        XmlNodeList nlist = rootElem.GetElementsByTagName("returnState");
                        foreach (XmlNode node in nlist)
                        {
                            XmlNodeList nlist1 = ((XmlElement)node).GetElementsByTagName("returnCode");
                            XmlNodeList nlist2 = ((XmlElement)node).GetElementsByTagName("returnMessage");
                            if (nlist1.Count == 1)
                            {
                                str = nlist1[0].InnerText;
                                str1 = nlist2[0].InnerText;
                            }
                        }                   
                    }
                    catch
                    {
                    }
                    /*判断是否保存成功*/
                    if (str == ("00000000"))
                    {
                        // This is the same submission as in the branch without upload.
                        SxResult result = new SxSoapClient().Submit_Request("SJJZ.ZM.KQYSSSXBG.SP", strfullymsg);
                        if (result.Flag)
                        {
                            location();
                            location1();
                            location2();
                            fpSpread1.StopCellEditing();
                            frmSX_Public_HZ fSH = new frmSX_Public_HZ();
                            // The dialog receives the same list references, not copies.
                            fSH.CrossRegionNotices = ApplicationList;
                            fSH.CrossRegionContracts = ContractList;
                            fSH.ls_lx = "Kqysq";
                            // The form is closed before the summary dialog opens modally, so it
                            // does not stay on screen behind the dialog.
                            Close();
                            fSH.ShowDialog();
                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(result.Value);
                            Close();
                        }                    
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(rst.Value);
                        Close();
                    }
                }
                else
                {
                    // If no returnMessage text was read, the raw response value is shown instead.
                    MessageEx.ShowWarnMsg(string.IsNullOrEmpty(str1) ? rst.Value : str1);
                    Close();
                }
            }
            else
            {
                // Without the upload flag, the compressed data is submitted directly. Success
                // opens the summary dialog, and failure shows the returned value; both paths close
                // this form.
                SxResult result = new SxSoapClient().Submit_Request("SJJZ.ZM.KQYSSSXBG.SP", strfullymsg);
                if (result.Flag)
                {
                    location();
                    location1();
                    location2();
                    fpSpread1.StopCellEditing();
                    frmSX_Public_HZ fSH = new frmSX_Public_HZ();
                    fSH.CrossRegionNotices = ApplicationList;
                    fSH.CrossRegionContracts = ContractList;
                    fSH.ls_lx = "Kqysq";
                    Close();
                    fSH.ShowDialog();
                }
                else
                {
                    MessageEx.ShowWarnMsg(result.Value);
                    Close();
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form releases its own
            // resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
