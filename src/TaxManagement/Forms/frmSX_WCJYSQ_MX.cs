/*
 * Shows an outside-business application in a spreadsheet grid and submits it. When the form is
 * shown, it loads a layout from an XML file under the application's startup folder. It then fills
 * the header and footer cells from the first application record and writes one row per service
 * line. On confirm, it compresses the application and service-line lists and sends them through
 * the SOAP client. When uploadFlag is "Y", an upload request must succeed first; on success the
 * form closes and a preview form receives the same lists. The row helpers find section boundaries
 * by searching for label text and cache the row indexes in the cj_count fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win;


using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxManagement.BLL;
using Pelbevio.eTax.TaxManagement.Model;
using Pelbevio.eTax.TaxManagement.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using System.IO;
using System.Xml;
namespace Pelbevio.eTax.TaxManagement.Forms
{
    public partial class frmSX_WCJYSQ_MX : Form
    {
        /// <summary>
        /// Only element 0 is read, so this list must be set and non-empty before the form is shown,
        /// or indexing throws; it is also handed unchanged to the preview form.
        /// </summary>
        public List<TS_WCJYSQ> lst_sq;
        /// <summary>
        /// Each element becomes one grid row, starting at row 9 in the order of the list.
        /// </summary>
        public List<TS_WCJYSQ_LW> lst_lw;
        public List<TS_WCJYSQ_HW> lst_hw;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        public string ls_xml = "";
        /// <summary>
        /// Row indexes written by location, location1, location2 and location3; a search that finds
        /// no label leaves the field at its previous value, which starts at 0.
        /// </summary>
        int cj_count = 0, cj_count1 = 0, cj_count2 = 0, cj_count3 = 0;
      
       
        /// <summary>
        /// Only the exact value "Y" selects the two-step path with the preliminary upload request
        /// in button1_Click.
        /// </summary>
        public string uploadFlag="";
        private System.ComponentModel.IContainer components = null;
       
        public frmSX_WCJYSQ_MX()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opening the layout replaces the sheet, so every cell write here must come after Open;
        /// any null field among those read makes its ToString call throw.
        /// </summary>
        private void frmSX_WCJYSQ_MX_Shown(object sender, EventArgs e)
        {
            string infile1 = Path.Combine(Application.StartupPath + "\\TaxManagement\\BBBY\\WCJY", "SSSX_WCJYSQ_MX.xml");
            fpSpread1.Open(infile1);
            fpSpread1.ActiveSheet.Cells[1, 5].Text = lst_sq[0].nsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[1, 1].Text = lst_sq[0].nsrmc.ToString();
            fpSpread1.ActiveSheet.Cells[2, 1].Text = lst_sq[0].fr.ToString();
            fpSpread1.ActiveSheet.Cells[2, 3].Text = lst_sq[0].zjlx.ToString();
            fpSpread1.ActiveSheet.Cells[2, 5].Text = lst_sq[0].zjhm.ToString();
            fpSpread1.ActiveSheet.Cells[3, 1].Text =lst_sq[0].lxr.ToString(); 
            fpSpread1.ActiveSheet.Cells[3, 3].Text = lst_sq[0].lxdh.ToString();
            fpSpread1.ActiveSheet.Cells[3, 5].Text = lst_sq[0].djzclx.ToString();
            fpSpread1.ActiveSheet.Cells[4, 1].Text = lst_sq[0].wcjydz.ToString();
            fpSpread1.ActiveSheet.Cells[4, 5].Text = lst_sq[0].jdxz.ToString();
            fpSpread1.ActiveSheet.Cells[6, 1].Text = lst_sq[0].jyfs_name.ToString();
            fpSpread1.ActiveSheet.Cells[6, 5].Text =lst_sq[0].hy.ToString();
            // Footer cells are addressed from the bottom of the sheet and written before service
            // rows are added; the inserts happen above the last four rows, so these three footer
            // rows shift down with their text.
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 3, 2].Text =lst_sq[0].htje.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 2].Text =lst_sq[0].htfqymc.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 2, 5].Text = lst_sq[0].htfnsrsbh.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 2].Text =lst_sq[0].sqr.ToString();
            fpSpread1.ActiveSheet.Cells[fpSpread1.ActiveSheet.RowCount - 1, 5].Text = lst_sq[0].sqrq.ToString();

            // The first line uses row 9, which the layout already has; each later line first adds
            // a row, so line i lands in row i+9, e.g. three lines use rows 9, 10 and 11 after two
            // AddGoodsLine calls.
            for (int i = 0; i < lst_lw.Count; i++)
            {
                if (lst_lw.Count > 1&&i>=1)
                {
                    AddGoodsLine();
                }
                fpSpread1.ActiveSheet.Cells[i + 9, 0].Text = lst_lw[i].yslw.ToString();
                fpSpread1.ActiveSheet.Cells[i + 9, 2].Text = lst_lw[i].lwdd.ToString();
                // Start and end of the validity period share one cell, joined by "至".
                fpSpread1.ActiveSheet.Cells[i + 9, 4].Text =lst_lw[i].yxqq.ToString() + "至" + lst_lw[i].yxqz.ToString();
                fpSpread1.ActiveSheet.Cells[i + 9, 6].Text = lst_lw[i].htje.ToString();
            }
        }

        /// <summary>
        /// Inserts a row at index RowCount-4, copies the row now below it (RowCount-4 after the
        /// insert) up into the new row (RowCount-5), then blanks that lower row. For example, 13
        /// rows with data in row 9: the insert puts a new row at 9 and pushes the old data to row
        /// 10. The copy fills row 9 from row 10, and row 10 is cleared for the next line.
        /// </summary>
        private void AddGoodsLine()
        {
            SheetView m_SheetView1 = fpSpread1.ActiveSheet;
            //指定指针当前所在工作表
            fpSpread1.StopCellEditing();
            //结束在单元格编辑模式下的所有编辑
            //FpSpread1方法，ActiveSheet获活动工作表

            m_SheetView1.AddRows(m_SheetView1.RowCount - 4, 1);
            //m_SheetView1.RowCount活动工作表的函数，指定表格最大行数
            //增加一行

            //用模板
            m_SheetView1.CopyRange(m_SheetView1.RowCount - 4, 0, m_SheetView1.RowCount - 5, 0, 1, m_SheetView1.ColumnCount, false);
            //CopyRange方法，复制整行
            //循环 对新增的一行进行初始化
            for (int i = 0; i <= m_SheetView1.ColumnCount - 1; i++)
            {
                m_SheetView1.Cells[m_SheetView1.RowCount - 4, i].Text = "";
            }
            // Row heights are set from row 4 through the second-to-last row; the last row keeps
            // its height.
            for (int i = 4; i <= fpSpread1.ActiveSheet.RowCount - 2; i++)
            { m_SheetView1.Cells[i, 0].Row.Height = 29; }

        }
        /// <summary>
        /// Same copy-then-blank pattern as AddGoodsLine, but the insert goes at RowCount-3, so the
        /// blank row is RowCount-3; heights are reset from two rows below the goods-section label
        /// (cj_count+2).
        /// </summary>
        private void AddServiceLine()
        {
            location();
            location1();
            location2();
            SheetView m_SheetView1 = fpSpread1.ActiveSheet;
            //指定指针当前所在工作表
            fpSpread1.StopCellEditing();
            //结束在单元格编辑模式下的所有编辑
            //FpSpread1方法，ActiveSheet获活动工作表

            m_SheetView1.AddRows(m_SheetView1.RowCount - 3, 1);
            //m_SheetView1.RowCount活动工作表的函数，指定表格最大行数
            //增加一行

            //用模板
            m_SheetView1.CopyRange(m_SheetView1.RowCount - 3, 0, m_SheetView1.RowCount - 4, 0, 1, m_SheetView1.ColumnCount, false);
            //CopyRange方法，复制整行
            //循环 对新增的一行进行初始化
            for (int i = 0; i <= m_SheetView1.ColumnCount - 1; i++)
            {
                m_SheetView1.Cells[m_SheetView1.RowCount - 3, i].Text = "";
            }
            for (int i = cj_count + 2; i <= m_SheetView1.RowCount - 3; i++)
            { m_SheetView1.Cells[i, 0].Row.Height = 29; }

        }
        /// <summary>
        /// Inserts above the last row, copies the last row into the new row, then blanks the last
        /// row except column 1, which gets the unit text "份". Heights are reset from cj_count1+2 to
        /// the end.
        /// </summary>
        private void AddQuantityRow()
        {
            location1();
            SheetView m_SheetView1 = fpSpread1.ActiveSheet;
            //指定指针当前所在工作表
            fpSpread1.StopCellEditing();
            //结束在单元格编辑模式下的所有编辑
            //FpSpread1方法，ActiveSheet获活动工作表

            m_SheetView1.AddRows(m_SheetView1.RowCount - 1, 1);
            //m_SheetView1.RowCount活动工作表的函数，指定表格最大行数
            //增加一行

            //用模板
            m_SheetView1.CopyRange(m_SheetView1.RowCount - 1, 0, m_SheetView1.RowCount - 2, 0, 1, m_SheetView1.ColumnCount, false);
            //CopyRange方法，复制整行
            //循环 对新增的一行进行初始化
            for (int i = 0; i <= m_SheetView1.ColumnCount - 1; i++)
            {
                if (i == 1)
                {
                    m_SheetView1.Cells[m_SheetView1.RowCount - 1, i].Text = "份";
                }
                else
                {
                    m_SheetView1.Cells[m_SheetView1.RowCount - 1, i].Text = "";
                }
            }
            for (int i = cj_count1 + 2; i <= m_SheetView1.RowCount - 1; i++)
            { m_SheetView1.Cells[i, 0].Row.Height = 29; }

        }

        /// <summary>
        /// Refreshes all three cached indexes first, because the checks below depend on where the
        /// labels sit now.
        /// </summary>
        private void DeleteLinePTFPJCCX()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            //结束在单元格编辑模式下的所有编辑
            //FpSpread1方法，ActiveSheet获活动工作表
            SheetView m_SheetView1 = fpSpread1.ActiveSheet;
            // Only rows strictly below the service label and at least two above the goods label
            // can be removed, e.g. cj_count2 = 8 and cj_count = 14 allow rows 9 to 12.
            if (m_SheetView1.ActiveCell.Row.Index >= cj_count2+1
                    && m_SheetView1.ActiveCell.Row.Index < cj_count-1)
            {
                if (m_SheetView1.RowCount > cj_count-1)
                {
                    m_SheetView1.RemoveRows(m_SheetView1.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // Renumbers column 0 from the first service row downward so the sequence starts at 1
                // again after a removal.
                for (int i = cj_count2 + 1; i <= cj_count - 3; i++)
                {
                    // cj_count still holds the index from before the removal, so the loop stops
                    // one row earlier; with the example above, rows 9, 10 and 11 become 1, 2 and
                    // 3.
                    fpSpread1.ActiveSheet.Cells[i, 0].Text =(i - cj_count2).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }

        }
        /// <summary>
        /// Deletes a row from the block that starts two rows below the goods label and ends before
        /// the last three rows, then renumbers that block.
        /// </summary>
        private void DeleteLinePTFPJCCX1()
        {
            location();
            location2();
            location1();
            fpSpread1.StopCellEditing();
            //结束在单元格编辑模式下的所有编辑
            //FpSpread1方法，ActiveSheet获活动工作表
            SheetView m_SheetView1 = fpSpread1.ActiveSheet;
            // With cj_count = 14 and RowCount = 25, rows 16 to 21 qualify.
            if (m_SheetView1.ActiveCell.Row.Index >= cj_count + 2
                    && m_SheetView1.ActiveCell.Row.Index < m_SheetView1.RowCount - 3)
            {
                if (m_SheetView1.RowCount > m_SheetView1.RowCount - 3)
                {
                    m_SheetView1.RemoveRows(m_SheetView1.ActiveCell.Row.Index, 1);
                }
                else
                {
                    MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
                    return;
                }
                // RowCount is read after the removal, so the bound reflects the shorter sheet; row
                // cj_count+2 gets number 1.
                for (int i = cj_count + 2; i < m_SheetView1.RowCount - 3; i++)
                {
                    fpSpread1.ActiveSheet.Cells[i, 0].Text = (i - cj_count-1).ToString();
                }
            }
            else
            {
                MessageEx.ShowOkMsg("系统提示", "这一行不能删除！");
            }

        }

        /// <summary>
        /// Scans column 0 from the top and keeps the first row whose text matches exactly, so a
        /// repeated label later in the sheet is ignored.
        /// </summary>
        private void location()
        {
            SheetView m_SheetView1 = fpSpread1.ActiveSheet;
            for (int i = 0; i <= m_SheetView1.RowCount - 1; i++)
            {
                //通过循环先査找外出经营活动情况(货物)所在行，以便对表内的数据对号入座
                if (m_SheetView1.Cells[i, 0].Text == "外出经营活动情况(货物)")
                {
                    cj_count=i;
                    return;
                }
            }
        }
        /// <summary>
        /// Same first-match scan of column 0, for the contract-total label.
        /// </summary>
        private void location1()
        {
            SheetView m_SheetView1 = fpSpread1.ActiveSheet;
            for (int i = 0; i <= m_SheetView1.RowCount - 1; i++)
            {
                //通过循环先査找合同总金额所在行，以便对表内的数据对号入座
                if (m_SheetView1.Cells[i, 0].Text == "合同总金额")
                {
                    cj_count1 = i;
                    return;
                }
            }
        }
        /// <summary>
        /// Unlike location and location1, this scans column 1, for the service label.
        /// </summary>
        private void location2()
        {
            SheetView m_SheetView1 = fpSpread1.ActiveSheet;
            for (int i = 0; i <= m_SheetView1.RowCount - 1; i++)
            {
                //通过循环先査找应税劳务所在行，以便对表内的数据对号入座
                if (m_SheetView1.Cells[i, 1].Text == "应税劳务")
                {
                    cj_count2 = i;
                    return;
                }
            }
        }
        /// <summary>
        /// First-match scan of column 1 for the goods-name label, storing into cj_count3.
        /// </summary>
        private void location3()
        {
            SheetView m_SheetView1 = fpSpread1.ActiveSheet;
            for (int i = 0; i <= m_SheetView1.RowCount - 1; i++)
            {
                //通过循环先査找货物名称所在行，以便对表内的数据对号入座
                if (m_SheetView1.Cells[i, 1].Text == "货物名称")
                {
                    cj_count3 = i;
                    return;
                }
            }
        }

        private void tsbJC_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The payload is built and compressed from the two lists, not from the grid cells, so
        /// edits made in the grid are not part of what is sent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string ret = "";
            string retmsg = "";
            //调用数据处理方法
            string strqbsb = SB_CompressStr.Compress(new PackData_WCJYSQ_SQ { ApplicationHeaders = this.lst_sq, ServiceLines = this.lst_lw }.GetBwData()); 
            // Called before either request, on both the upload path and the direct path.
            SxParm.GetTranSeq("0013");
            if (uploadFlag == "Y")
            {
                // The upload request carries an empty body; its Flag only says the call returned,
                // and the reply XML is checked below for the business result.
                SxResult retresultzl =new SxSoapClient().Submit_Request("C00.TY.ZLBS.Upload", "");
                if (retresultzl.Flag)
                {
                    //返回信息【压缩数据】段处理
                    XmlDocument doc1 = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities named in
                    // the reply.
                    doc1.XmlResolver = null;
                    doc1.LoadXml(retresultzl.Value);
                    System.Xml.XmlElement root = doc1.DocumentElement;

                    try
                    {
                        System.Xml.XmlNodeList nodes1 = root.GetElementsByTagName("returnState");
                        // Reads the code and message from every returnState element that has
                        // exactly one returnCode, so a later match overwrites an earlier one.
                        foreach (XmlNode xn in nodes1)
                        {
                            System.Xml.XmlNodeList nodes11 = ((System.Xml.XmlElement)(xn)).GetElementsByTagName("returnCode");
                            System.Xml.XmlNodeList nodes21 = ((System.Xml.XmlElement)(xn)).GetElementsByTagName("returnMessage");
                            if (nodes11.Count == 1)
                            {
                                ret = nodes11[0].InnerText;
                                // Any exception inside the try is swallowed, leaving ret as last
                                // set; if nothing was set, it stays empty and the failure branch
                                // below runs.
                                retmsg = nodes21[0].InnerText;
                            }
                        }


                    }
                    catch { }
                    // Only this exact code leads to the real submission; any other code shows the
                    // whole upload reply and closes the form.
                    if (ret == "00000000")//返回成功
                    {
                        SxResult retresult = new SxSoapClient().Submit_Request("SJJZ.ZM.BCWCJYBY.SP",strqbsb);
                        //返回成功
                        if (retresult.Flag)
                        {

                            location();
                            location1();
                            location2();
                            fpSpread1.StopCellEditing();
                            
                            //调用预览方法                             
                            frmSX_Public_HZ frm=new frmSX_Public_HZ();
                            // The preview gets the same list objects that were submitted, with
                            // "Wcjyhdsq" as its type tag.
                            frm.lst_sq=lst_sq;
                            frm.lst_lw=lst_lw;
                            frm.ls_lx="Wcjyhdsq";
                            // This form closes before the modal preview opens, and the handler
                            // does not return until the preview is closed.
                            this.Close();
                            frm.ShowDialog();
                          

                        }
                        else
                        {
                            MessageEx.ShowWarnMsg(retresult.Value);
                            this.Close();
                        }
                        
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(retresultzl.Value);
                        this.Close();
                    }

                }
                else
                {
                    MessageEx.ShowWarnMsg(retresultzl.Value);
                    this.Close();
                }
            }
            else
            {

                // Without the upload flag, the data goes straight to the submit request, with the
                // same success and failure handling as the upload path.
                SxResult retresult = new SxSoapClient().Submit_Request("SJJZ.ZM.BCWCJYBY.SP",strqbsb);
                //返回成功
                if (retresult.Flag)
                {

                    location();
                    location1();
                    location2();
                    fpSpread1.StopCellEditing();
                 

                    //调用预览方法                             
                    frmSX_Public_HZ frm = new frmSX_Public_HZ();
                    frm.lst_sq = lst_sq;
                    frm.lst_lw = lst_lw;
                    frm.ls_lx = "Wcjyhdsq";
                    this.Close();
                    frm.ShowDialog();

                }
                else
                {
                    MessageEx.ShowWarnMsg(retresult.Value);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Closes without submitting anything.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
           
            this.Close();
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose; the base Form handles the
        /// rest.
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
