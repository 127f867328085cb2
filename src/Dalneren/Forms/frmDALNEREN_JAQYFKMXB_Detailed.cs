/*
 * Shows a company's payment detail rows for one period in a spreadsheet grid and lets the user
 * update or delete a single row through the buttons at the start of each row. When the form is
 * shown, it loads the grid layout from a file, asks for the period through a modal dialog, and
 * fills the header cells. It then queries the server into lst_qyfkmx (Obtain_QYFKMX) and draws
 * that list into the grid (Data_Loading). The grid layout is fixed: rows 0–2 are headings, data
 * starts at row 3, and the last row holds the total. Add_line, Delete_line, Cumulative and the
 * button handler all index cells on that assumption. After each successful update or delete, the
 * form queries again, shrinks the grid back to one data row and redraws it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Pelbevio.eTax.Common.Utility;
using System.Xml;
using System.IO;

using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Dalneren.Model;
using Pelbevio.eTax.Dalneren.ClassLib;
using SxSoap = Pelbevio.eTax.TaxManagement.ClassLib.SxSoap;
using SxResult = Pelbevio.eTax.TaxManagement.ClassLib.SxResult;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace Pelbevio.eTax.Dalneren.Forms
{
    public partial class frmDALNEREN_JAQYFKMXB_Detailed : Form
    {
        /// <summary>
        /// Released by the designer's Dispose override when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only by Obtain_QYFKMX: true when the server reply has at least one qyfkmxGridlb
        /// element, false otherwise. The Shown handler reads it to decide whether to draw the grid.
        /// </summary>
        public bool Receipt = false;
        /// <summary>
        /// Rows returned by the last query, in LC order. It is null until the first query assigns
        /// it, and the button handler searches it using the keys Data_Loading stores in cell tags.
        /// </summary>
        public List<Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX> lst_qyfkmx;
        /// <summary>
        /// Always a one-element list holding the row being sent for update or deletion.
        /// </summary>
        public List<Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX> lst_qyfkmx_Selected;

        public frmDALNEREN_JAQYFKMXB_Detailed()
        {
            InitializeComponent();
        }
        
        private void frmDALNEREN_JAQYFKMXB_Detailed_Shown(object sender, EventArgs e)//界面显示时
        {
            // The layout file is opened before any cell is written. Loading it replaces the sheet
            // contents, so header values written earlier would be lost.
            string strExcelPath = Path.Combine(Application.StartupPath + "\\DALNEREN\\BBBY\\BSZLGL\\JAQYFKMXB", "DALNEREN_QYFKMX_CX.xml");
            fpSpread1.Open(strExcelPath);
            Sys_Comp sys_info_br = PublicInfo.Sys_Comp;

            ProjectListForm xmmx_csh = new ProjectListForm();
            // The dialog is modal, so execution waits here. If it reports no selection, the grid
            // keeps only the loaded layout and no query is made.
            xmmx_csh.ShowDialog();
            if (xmmx_csh.Receipt == false)
            {
                return;
            }
            else
            {
                //申请年月
                fpSpread1.ActiveSheet.Cells[1, 7].Text = xmmx_csh.ls_sq;

                //申报单位
                fpSpread1.ActiveSheet.Cells[1, 3].Text = sys_info_br.NSRMC;

                //纳税人识别号
                fpSpread1.ActiveSheet.Cells[1, 5].Text = sys_info_br.NSRSBH;

                // Data_Loading runs only when the query returned at least one row, so lst_qyfkmx
                // is never null when it is read there.
                Obtain_QYFKMX();
                if (Receipt == false)
                {
                    return;
                }
                Data_Loading();
            }
        }

        private void frmDALNEREN_JAQYFKMXB_Detailed_Load(object sender, EventArgs e)
        {

        }

        #region 显示界面
        /// <summary>
        /// Writes item i to sheet row i + 3. The layout already contains one data row, so Add_line
        /// is called only from the second item on. For example, three items fill rows 3, 4 and 5,
        /// and the total row moves to 6.
        /// </summary>
        private void Data_Loading()
        {
            for (int i = 0; i < lst_qyfkmx.Count; i++)
            {
                if (i > 0) { Add_line(); }
                fpSpread1.ActiveSheet.Cells[i + 3, 3].Text = lst_qyfkmx[i].xmmc;
                // Project code, LC and bxh are stored as tags in columns 3, 2 and 1. Together they
                // are the key the button handler uses to find this row in lst_qyfkmx.
                fpSpread1.ActiveSheet.Cells[i + 3, 3].Tag = lst_qyfkmx[i].xmdm;
                fpSpread1.ActiveSheet.Cells[i + 3, 4].Text = lst_qyfkmx[i].fkje;
                // Payment method codes "01" and "02" map to the two combo box entries. Any other
                // code leaves the cell as it was, which is empty after Delete_line or on a freshly
                // added row.
                if (lst_qyfkmx[i].fkfs.ToString() == "01")
                {
                    fpSpread1.ActiveSheet.Cells[i + 3, 5].Text = "预收款";
                }
                else if (lst_qyfkmx[i].fkfs.ToString() == "02")
                {
                    fpSpread1.ActiveSheet.Cells[i + 3, 5].Text = "结算款";
                }
                
                fpSpread1.ActiveSheet.Cells[i + 3, 6].Text = lst_qyfkmx[i].skfnsrsbh;
                fpSpread1.ActiveSheet.Cells[i + 3, 7].Text = lst_qyfkmx[i].skfnsrmc;
                fpSpread1.ActiveSheet.Cells[i + 3, 2].Tag = lst_qyfkmx[i].lc;
                fpSpread1.ActiveSheet.Cells[i + 3, 1].Tag = lst_qyfkmx[i].bxh;
            }
            // Resets the total formula so its range covers every row just written.
            Cumulative();
        }
        #endregion

        //更改文本触发累计
        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {
            // Every cell change rewrites the total formula, so the total row always sums the
            // current data rows.
            Cumulative();
        }

        //新增行
        private void Add_line()//（增加一行）
        {
            // Inserts a blank row just above the total row. It gets its cell types, borders and
            // buttons from the row above it.
            SheetView sv = fpSpread1.ActiveSheet;
            // Worked example with 5 rows (total at row 4): a new row is inserted at index 3, the
            // old data row shifts to 4 and the total moves to 5.
            sv.AddRows(sv.RowCount - 2, 1);
            // Continuing the example, this copies shifted row 4 (formatting and data) into new row
            // 3. The data therefore ends up in the upper row, and the lower row is the one that
            // gets blanked.
            sv.CopyRange(sv.RowCount - 2, 0, sv.RowCount - 3, 0, 1, sv.ColumnCount, false);
            for (int i = 2; i < sv.ColumnCount; i++)
            {
                // Text and tag are cleared from the serial column onward. The button columns 0 and
                // 1 keep their copied cell types, which leaves a blank row directly above the
                // total.
                sv.Cells[sv.RowCount - 2, i].Text = "";
                sv.Cells[sv.RowCount - 2, i].Tag = "";
            }
            // Renumbers the serial column of every data row from 1 and resets each row height to
            // 30.
            for (int i = 3; i <= sv.RowCount - 2; i++)
            {
                sv.Cells[i, 0].Row.Height = 30;
                sv.Cells[i, 2].Text = Convert.ToString(i - 2);
            }
        }

        //刪除行
        private void Delete_line()//（刪除行）
        {
            // Brings the grid back to the layout's single data row, so Data_Loading can rebuild it
            // from scratch.
            SheetView sv = fpSpread1.Sheets[0];
            if (sv.RowCount > 5)//判断表格是否有3-1/2行数据，有的话替换，没有的话后面重新加上了
            {
                // Rows are removed bottom-up so the indices still to be removed do not shift. For
                // example, 7 rows (data 3–5, total 6) lose row 5, then row 4.
                for (int i = sv.RowCount - 2; i >= 4; i--)
                {
                    sv.RemoveRows(i, 1);
                }
            }
            // Only the remaining row's text is cleared; its tags stay until Data_Loading
            // overwrites them.
            fpSpread1.ActiveSheet.Cells[3, 2].Text = "1";
            fpSpread1.ActiveSheet.Cells[3, 3].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 4].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 5].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 6].Text = "";
            fpSpread1.ActiveSheet.Cells[3, 7].Text = "";
        }

        #region 累计
        private void Cumulative()
        {
            SheetView sv = fpSpread1.ActiveSheet;
            // The sheet uses A1 references, so column index 4 is "E" and 1-based row RowCount-1 is
            // the last data row. With 5 rows this gives SUM(E4:E4), which covers only row index 3.
            // With 7 rows it gives SUM(E4:E6), covering indices 3–5.
            sv.Cells[sv.RowCount - 1, 4].Formula = "SUM(E4:E" + (sv.RowCount - 1).ToString() + ")";
        }
        #endregion
   
        #region 查询
        /// <summary>
        /// Builds a query for the current registration number (null treated as empty) and for the
        /// period in cell [1,7]. Single quotes in both values are doubled. The query text is
        /// compressed, sent to the query service, and the XML reply is parsed into lst_qyfkmx.
        /// </summary>
        public void Obtain_QYFKMX()
        {
            Sys_Comp sys_info_br = PublicInfo.Sys_Comp;

            StringBuilder strSBFullXml = new StringBuilder();
            strSBFullXml.Append("select A.BXH,A.XMDM,A.XMMC,A.NSRSBH,A.NSRMC,A.SQ,A.FKJE,A.FKFS,A.LC,A.SKFNSRSBH,A.SKFNSRMC,A.SKFXMDM,A.SKFXMMC,A.DSDM,A.QXDM,A.LRRQ,A.DJXH,A.XGRQ from DALNEREN_QYFKMX A");

            strSBFullXml.Append(" where A.DJXH='" + (sys_info_br.G3_djxh ?? "").Replace("'", "''") +
                "' and SQ = '" + fpSpread1.ActiveSheet.Cells[1, 7].Text.ToString().Replace("'", "''") + "'  order by LC ");
            SxResult sxResult = new SxSoap().Submit_Request("SJJZ.DALNEREN.QYFKMXCX.Commom", SB_CompressStr.Compress(strSBFullXml.ToString()));

            // On a failed call, Receipt becomes false and any previous list is emptied in place.
            if (sxResult.Flag == true)
            {
                XmlDocument hbxml = new XmlDocument();
                hbxml.LoadXml(sxResult.Value);
                XmlDocument hb_xml = new XmlDocument();
                hb_xml.InnerXml = hbxml.InnerXml;
                XmlNode nodeRtnMsgXML = SBBW_XmlOpr.GetNodeByPath(hb_xml, "tiripPackage/returnState/returnMessage");
                List<Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX> data_details_Contrast = new List<Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX>();
                XmlElement root = hbxml.DocumentElement;
                // Each qyfkmxGridlb element becomes one list entry. Its fields are read from
                // descendant elements by tag name, and the first match in document order is used.
                XmlNodeList nodelist1 = root.GetElementsByTagName("qyfkmxGridlb");
                if (nodelist1.Count > 0)
                {
                    // These variables are shared across iterations, but each one is reassigned in
                    // every pass, so no value carries over from the previous row.
                    string bxh = "";
                    string xmdm = "";
                    string xmmc = "";
                    string nsrsbh = "";
                    string nsrmc = "";
                    string sq = "";
                    string fkje = "";
                    string fkfs = "";
                    string lc = "";
                    string skfnsrsbh = "";
                    string skfnsrmc = "";
                    string skfxmdm = "";
                    string skfxmmc = "";
                    string dsdm = "";
                    string qxdm = "";
                    string lrrq = "";
                    string djxh = "";

                    foreach (XmlNode nodeChild in nodelist1)
                    {
                        XmlNodeList bxhNum = ((XmlElement)nodeChild).GetElementsByTagName("bxh");
                        XmlNodeList nsrsbhNum = ((XmlElement)nodeChild).GetElementsByTagName("nsrsbh");
                        XmlNodeList nsrmcNum = ((XmlElement)nodeChild).GetElementsByTagName("nsrmc");
                        XmlNodeList xmdmNum = ((XmlElement)nodeChild).GetElementsByTagName("xmdm");
                        XmlNodeList xmmcNum = ((XmlElement)nodeChild).GetElementsByTagName("xmmc");
                        XmlNodeList sqNum = ((XmlElement)nodeChild).GetElementsByTagName("sq");
                        XmlNodeList fkjeNum = ((XmlElement)nodeChild).GetElementsByTagName("fkje");
                        XmlNodeList fkfsNum = ((XmlElement)nodeChild).GetElementsByTagName("fkfs");
                        XmlNodeList lcNum = ((XmlElement)nodeChild).GetElementsByTagName("lc");
                        XmlNodeList skfnsrsbhNum = ((XmlElement)nodeChild).GetElementsByTagName("skfnsrsbh");
                        XmlNodeList skfnsrmcNum = ((XmlElement)nodeChild).GetElementsByTagName("skfnsrmc");
                        XmlNodeList skfxmdmNum = ((XmlElement)nodeChild).GetElementsByTagName("skfxmdm");
                        XmlNodeList skfxmmcNum = ((XmlElement)nodeChild).GetElementsByTagName("skfxmmc");
                        XmlNodeList dsdmNum = ((XmlElement)nodeChild).GetElementsByTagName("dsdm");
                        XmlNodeList qxdmNum = ((XmlElement)nodeChild).GetElementsByTagName("qxdm");
                        XmlNodeList lrrqNum = ((XmlElement)nodeChild).GetElementsByTagName("lrrq");
                        XmlNodeList djxhNum = ((XmlElement)nodeChild).GetElementsByTagName("djxh");

                        try
                        {
                            // When the element is absent, reading its text fails and is caught, so
                            // the field becomes an empty string. The same pattern repeats for
                            // every field below.
                            bxh = bxhNum[0].InnerText;
                        }
                        catch
                        {
                            bxh = "";
                        }

                        try
                        {
                            xmdm = xmdmNum[0].InnerText;
                        }
                        catch
                        {
                            xmdm = "";
                        }

                        try
                        {
                            xmmc = xmmcNum[0].InnerText;
                        }
                        catch
                        {
                            xmmc = "";
                        }

                        try
                        {
                            nsrsbh = nsrsbhNum[0].InnerText;
                        }
                        catch
                        {
                            nsrsbh = "";
                        }

                        try
                        {
                            nsrmc = nsrmcNum[0].InnerText;
                        }
                        catch
                        {
                            nsrmc = "";
                        }

                        try
                        {
                            sq = sqNum[0].InnerText;
                        }
                        catch
                        {
                            sq = "";
                        }

                        try
                        {
                            fkje = fkjeNum[0].InnerText;
                        }
                        catch
                        {
                            fkje = "";
                        }

                        try
                        {
                            fkfs = fkfsNum[0].InnerText;
                        }
                        catch
                        {
                            fkfs = "";
                        }

                        try
                        {
                            lc = lcNum[0].InnerText;
                        }
                        catch
                        {
                            lc = "";
                        }

                        try
                        {
                            skfnsrsbh = skfnsrsbhNum[0].InnerText;
                        }
                        catch
                        {
                            skfnsrsbh = "";
                        }

                        try
                        {
                            skfnsrmc = skfnsrmcNum[0].InnerText;
                        }
                        catch
                        {
                            skfnsrmc = "";
                        }

                        try
                        {
                            skfxmdm = skfxmdmNum[0].InnerText;
                        }
                        catch
                        {
                            skfxmdm = "";
                        }

                        try
                        {
                            skfxmmc = skfxmmcNum[0].InnerText;
                        }
                        catch
                        {
                            skfxmmc = "";
                        }

                        try
                        {
                            dsdm = dsdmNum[0].InnerText;
                        }
                        catch
                        {
                            dsdm = "";
                        }

                        try
                        {
                            qxdm = qxdmNum[0].InnerText;
                        }
                        catch
                        {
                            qxdm = "";
                        }

                        try
                        {
                            lrrq = lrrqNum[0].InnerText;
                        }
                        catch
                        {
                            lrrq = "";
                        }

                        try
                        {
                            djxh = djxhNum[0].InnerText;
                        }
                        catch
                        {
                            djxh = "";
                        }


                        Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX lst = new Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX();
                        lst = new Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX
                        {
                            bxh = bxh,
                            xmdm = xmdm,
                            xmmc = xmmc,
                            nsrsbh = nsrsbh,
                            nsrmc = nsrmc,
                            sq = sq,
                            fkje = fkje,
                            fkfs = fkfs,
                            lc = lc,
                            skfnsrsbh = skfnsrsbh,
                            skfnsrmc = skfnsrmc,
                            skfxmdm = skfxmdm,
                            skfxmmc = skfxmmc,
                            dsdm = dsdm,
                            qxdm = qxdm,
                            lrrq = lrrq,
                            djxh = djxh
                        };
                        data_details_Contrast.Add(lst);
                    }
                    // The list is replaced, not appended to, so it holds exactly the rows of this
                    // reply.
                    lst_qyfkmx = data_details_Contrast;
                    Receipt = true;
                }
                else
                {
                    // A successful reply with no row elements still leaves an empty list, so later
                    // code that reads the list sees it empty rather than null.
                    lst_qyfkmx = data_details_Contrast;
                    Receipt = false;
                }
            }
            else
            {
                Receipt = false;
                if (lst_qyfkmx != null)
                {
                    lst_qyfkmx.Clear();
                }
            }
        }
        #endregion

        #region 修改、删除按钮
        /// <summary>
        /// Column 0 is the update button and column 1 the delete button. Either action applies only
        /// to data rows between row 3 and the row above the total.
        /// </summary>
        private void fpSpread1_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            //Filtering（关联保险号 项目代码 申请序号用来唯一确定一行数据）
            SheetView sv = fpSpread1.ActiveSheet;
            Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX lst;
            // Rows with an empty project name are ignored. This skips the blank template row left
            // when nothing is loaded.
            if (sv.Cells[e.Row, 3].Text == "" || sv.Cells[e.Row, 3].Text == string.Empty)
            {
                return;
            }

            if (e.Column == 0 && (e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {
                if (MessageEx.ShowAskMsg("确定要修改吗？") == System.Windows.Forms.DialogResult.OK)
                {
                    List<Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX> data_details_Selected = new List<Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX>();
                    // The entry is found by the three keys Data_Loading stored in the tags of
                    // columns 3, 2 and 1.
                    lst = lst_qyfkmx[lst_qyfkmx.FindIndex(o => o.xmdm == sv.Cells[e.Row, 3].Tag.ToString()&& o.lc == sv.Cells[e.Row,2].Tag.ToString()&& o.bxh == sv.Cells[e.Row,1].Tag.ToString())];
                    data_details_Selected.Add(lst);
                    lst_qyfkmx_Selected = data_details_Selected;

                    //Modify
                    lst_qyfkmx_Selected[0].fkje = sv.Cells[e.Row, 4].Text.ToString();
                    // The payment method sent is the displayed combo text, not the "01"/"02" code
                    // that Data_Loading mapped from.
                    lst_qyfkmx_Selected[0].fkfs = sv.Cells[e.Row, 5].Text.ToString();
                    // The length check runs after amount and method are already assigned to the
                    // entry. When it fails, nothing is sent.
                    if (sv.Cells[e.Row, 6].Text.Length > 20)
                    {
                        MessageEx.ShowWarnMsg("系统提示：\r\n\r\n收款方纳税人识别号最大长度为20，请重新输入！");
                        return;
                    }
                    lst_qyfkmx_Selected[0].skfnsrsbh = sv.Cells[e.Row, 6].Text.ToString();
                    lst_qyfkmx_Selected[0].skfnsrmc = sv.Cells[e.Row, 7].Text.ToString();
                    
                    // Only the single selected entry is packed into the request body, which is
                    // compressed and sent to the update service.
                    PackData_QYFKMX_Detailed packData = new PackData_QYFKMX_Detailed();
                    packData.list_qykfmx = lst_qyfkmx_Selected;
                   
                    string strSBFullXml = SB_CompressStr.Compress(packData.GetBwData());
                    SxResult sxResult = new SxSoap().Submit_Request("SJJZ.DALNEREN.QYFKMXXG.Commom", strSBFullXml);
                    if (sxResult.Flag == true)
                    {
                        MessageEx.ShowOkMsg("企业付款明细修改成功！");
                        // A successful update is followed by a fresh query, a reset to one data
                        // row and a redraw. The grid therefore shows the server's state rather
                        // than the user's edits.
                        Obtain_QYFKMX();
                        Delete_line();
                        Data_Loading();
                        Cumulative();
                        return;
                    }
                    else
                    {
                        // On failure, the server's message is shown and the grid keeps what the
                        // user typed.
                        MessageEx.ShowWarnMsg(sxResult.Value);
                        return;
                    }
                }
            }

            if (e.Column == 1 && (e.Row >= 3 && e.Row <= fpSpread1.ActiveSheet.RowCount - 2))
            {
                if (MessageEx.ShowAskMsg("确定要删除吗？") == System.Windows.Forms.DialogResult.OK)
                {
                    List<Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX> data_details_Selected = new List<Pelbevio.eTax.Dalneren.Model.SW_SX_QYFKMX>();
                    // The entry is found by the same three-key lookup as in the update branch and
                    // is sent unchanged to the delete service.
                    lst = lst_qyfkmx[lst_qyfkmx.FindIndex(o => o.xmdm == sv.Cells[e.Row, 3].Tag.ToString() && o.lc == sv.Cells[e.Row, 2].Tag.ToString() && o.bxh == sv.Cells[e.Row, 1].Tag.ToString())];
                    data_details_Selected.Add(lst);
                    lst_qyfkmx_Selected = data_details_Selected;

                    //Delete
                    PackData_QYFKMX_Detailed packData = new PackData_QYFKMX_Detailed();
                    packData.list_qykfmx = lst_qyfkmx_Selected;
                    
                    string strSBFullXml = SB_CompressStr.Compress(packData.GetBwData());
                    SxResult sxResult = new SxSoap().Submit_Request("SJJZ.DALNEREN.QYFKMXSC.Commom", strSBFullXml);
                    if (sxResult.Flag == true)
                    {
                        MessageEx.ShowOkMsg("企业付款明细删除成功！");
                        // If the deleted row was the last one, the query yields an empty list.
                        // Data_Loading then draws nothing, and the cleared template row remains.
                        Obtain_QYFKMX();
                        Delete_line();
                        Data_Loading();
                        Cumulative();
                        return;
                    }
                    else
                    {
                        MessageEx.ShowWarnMsg(sxResult.Value);
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
