/*
 * Backs the old-invoice verification form, which has an entry grid on the first tab and a result
 * query grid on the second. Grid rows come from three places: typed in, pulled from the online
 * service as unverified invoices, or imported from an Excel or XML file. Importing sets
 * IsInputOrImport to 1 and locks the grid, while extracting or clearing sets it back to 0.
 * tsbYJ_Click checks the rows with CheckData, builds one FP_YJInfo per invoice range and submits
 * them in two steps: it posts the request, then asks for the result using the value the first call
 * returned. The lookup lists loaded from XML at construction drive the invoice-kind matching and
 * the fixed-denomination checks.
 */
using NPOI.HSSF.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Fpyy.ClassLib;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.Fpyy.Model;
using Pelbevio.eTax.Common.Http4J;

namespace Pelbevio.eTax.Fpyy.Forms
{
    public partial class frmFP_YJ : Form
    {
        /// <summary>
        /// Special发票种类代码及名称，根据验交旧规则显示
        /// </summary>
        List<DM_FP_FP_DE> lstDESPecial = GetSelectEntityAccoudingType_DE("DM_FP_FP_SPECIAL").FindAll(o => o.XYBZ == "Y" && o.YXBZ == "Y");

        /// <summary>
        /// 发票种类代码及名称，根据验交旧规则显示
        /// </summary>
        List<DM_FP_FP_DE> lstDE = GetSelectEntityAccoudingType_DE("DM_FP_FP_DE").FindAll(o => o.XYBZ == "Y" && o.YXBZ == "Y");                 //绑定所有的发票种类 
       
        /// <summary>
        /// 发票种类，根据验交旧规则显示
        /// </summary>
        List<DM_FP_FP> lstFPZLs = GetSelectEntityAccoudingType("DM_FP_FP").FindAll(o => o.XYBZ == "Y" && o.YXBZ == "Y");

        /// <summary>
        /// Loaded once at construction. Its order is used as an index into the column-7 option list
        /// when importing XML.
        /// </summary>
        List<SelectEntity> lstse = GetSelectEntity.GetSelectEntityAccoudingType("FPKJQK");

        /// <summary>
        /// 0 means the rows were typed in or extracted and are submitted as they stand. 1 means
        /// they were imported, and tsbYJ_Click sends them through the temporary-table path instead.
        /// </summary>
        int IsInputOrImport = 0;
        /// <summary>
        /// Read only by InitTsbTab. When false, the verify button stays disabled on both tabs.
        /// </summary>
        bool bIsYJEnable = true;

        /// <summary>
        /// Every field initializer above runs before this constructor, so the lookup XML files are
        /// read and filtered when the form is created. If one of them is missing, doc.Load throws
        /// and the form cannot be built.
        /// </summary>
        public frmFP_YJ()
        {
            InitializeComponent();
        }

        #region 初始化数据
        //就加载事件
        private void frmFP_YJ_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The layout is loaded in Shown rather than in Load, which is empty, so both grids are
        /// filled from their XML templates once the window is visible.
        /// </summary>
        private void frmFP_YJ_Shown(object sender, EventArgs e)
        {


            //录入表
            string path = System.IO.Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "FPYJ_PTFPKPSJLR.xml");
            // Opening the template replaces the designer-built sheet. The sheet name, the column
            // layout and the data rows starting at row 2 therefore come from this file.
            fpSpread1.Open(path);

            // Hides the built-in column header, since rows 0 and 1 of the template already act as
            // a title row and a header row.
            fpSpread1.ActiveSheet.ColumnHeader.Visible = false;

            //验旧查询
            path = System.IO.Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "PFYJ_JGQuery.xml");
            fpSpread2.Open(path);

            fpSpread2.ActiveSheet.ColumnHeader.Visible = false;

            // Called directly with null arguments so the toolbar is enabled or disabled for the
            // starting tab, because the tab-change event has not fired yet.
            tabControl1_SelectedIndexChanged(null, null);
        }
        #endregion

        #region 录入界面的增行、删除行、清空整行单元格
        //增加行
        private void tsbAddLine_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited before the rows shift, so a half-typed value is
            // not lost or left in the wrong row.
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            if (fpSpread1.Sheets[0].SheetName == "普通发票开票数据录入")
            {
                AddLinePTFPKPSJLR();
            }

        }

        /// <summary>
        /// Appends one blank data row that keeps the cell types of the last row, such as its combo
        /// and date editors. Example with rows 0 to 2: AddRows(2,1) inserts an empty row 2 and
        /// pushes the old row down to 3. CopyRange copies row 3 back into row 2, and row 3 is then
        /// blanked.
        /// </summary>
        void AddLinePTFPKPSJLR()
        {


            if (fpSpread1.Sheets[0].SheetName == "普通发票开票数据录入")
            {
                SheetView sv = fpSpread1.Sheets[0];
                sv.AddRows(sv.RowCount - 1, 1);
                sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
                // The loop stops before the last column, so that column keeps the value copied
                // from the previous row.
                for (int i = 0; i < sv.ColumnCount - 1; i++)
                {
                    sv.Cells[sv.RowCount - 1, i].Text = "";
                }
                // Clears the fixed-denomination entry attached to the kind cell, so the new row
                // does not inherit the previous row's denomination.
                sv.Cells[sv.RowCount - 1, 0].Tag = null;
            }

        }

        /// <summary>
        /// Same append routine for the query grid. It blanks columns 1 through ColumnCount-2, so
        /// column 0 and the last column keep the copied values until they are overwritten.
        /// </summary>
        void AddLinePTFPKPSJLR2()
        {
            SheetView sv = fpSpread2.Sheets[0];
            sv.AddRows(sv.RowCount - 1, 1);
            sv.CopyRange(sv.RowCount - 1, 0, sv.RowCount - 2, 0, 1, sv.ColumnCount, false);
            for (int i = 1; i < sv.ColumnCount - 1; i++)
            {
                sv.Cells[sv.RowCount - 1, i].Text = "";
            }
        }
        //删除行
        private void tsbDeleteLine_Click(object sender, EventArgs e)
        {
            fpSpread1.StopCellEditing();
            if (fpSpread1.ActiveSheet == null)
            {
                return;
            }

            if (fpSpread1.Sheets[0].SheetName == "普通发票开票数据录入")
            {
                DeleteLinePTFPKPSJLR();
            }
        }
        /// <summary>
        /// Removes the active row only when it is a data row (index 2 or higher) and more than one
        /// data row exists. Taken together, the two branches mean header rows and the last
        /// remaining data row are never removed.
        /// </summary>
        void DeleteLinePTFPKPSJLR()
        {
            if (fpSpread1.Sheets[0].SheetName == "普通发票开票数据录入")
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;

                if (sv.RowCount > 3 && sv.ActiveRow.Index < sv.RowCount && sv.ActiveRow.Index > 2)
                {
                    sv.RemoveRows(sv.ActiveRow.Index, 1);
                }
                else if (sv.ActiveRow.Index == 2 && sv.RowCount > 3)
                {
                    sv.RemoveRows(sv.ActiveRow.Index, 1);
                }

                fpSpread1.StopCellEditing();
            }
        }

        #endregion

        #region 验旧

        /// <summary>
        /// Verification runs in three steps: validate the grid, build the request list according to
        /// IsInputOrImport, then submit in two calls and show the parsed reply. Any validation
        /// error stops the process before anything is sent.
        /// </summary>
        private void tsbYJ_Click(object sender, EventArgs e)
        {
            JResult res = CheckData();
            if (res.Flag == EnumJFlag.Err)
            {
                MessageEx.ShowInfoMsg(res.Value);
                return;
            }

            Sys_Comp c = PublicInfo.Sys_Comp;
            List<FP_YJInfo> listYJ = new List<FP_YJInfo>();
            // Manual or extracted rows: each grid row from index 2 to the end becomes one range
            // record.
            if (IsInputOrImport == 0)
            {
                for (int i = 0; i < fpSpread1.Sheets[0].RowCount - 2; i++)
                {
                    FP_YJInfo yj = new FP_YJInfo();
                    // The invoice count is the end number minus the start number plus one. For
                    // example, 101 to 200 gives 100.
                    yj.Fs = Convert.ToDecimal(fpSpread1.ActiveSheet.Cells[i + 2, 3].Text.Trim()) - Convert.ToDecimal(fpSpread1.ActiveSheet.Cells[i + 2, 2].Text.Trim()) + 1;
                    yj.Kpje = Convert.ToDouble(fpSpread1.ActiveSheet.Cells[i + 2, 4].Text.Trim());
                    yj.KpQsRq = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[i + 2, 5].Text.Trim());
                    yj.KpZzRq = Convert.ToDateTime(fpSpread1.ActiveSheet.Cells[i + 2, 6].Text.Trim());
                    yj.StrDjxh = c.FxDjxh;
                    yj.StrFpdm = fpSpread1.ActiveSheet.Cells[i + 2, 1].Text.Trim();
                    // The invoice-issue situation code is the first two characters of the column-7
                    // text, so that cell must hold at least two characters or Substring throws.
                    yj.StrFpkjqkdm = fpSpread1.ActiveSheet.Cells[i + 2, 7].Text.Trim().Substring(0, 2);
                    yj.StrFpQshm = fpSpread1.ActiveSheet.Cells[i + 2, 2].Text.Trim();
                    yj.StrFpzzhm = fpSpread1.ActiveSheet.Cells[i + 2, 3].Text.Trim();
                    yj.StrSh = c.NSRSBH;
                    yj.Zgswjgdm = c.FxZgswjDm;
                    // The invoice kind code is the text before the first space in the kind cell.
                    yj.StrFpzldm = fpSpread1.ActiveSheet.Cells[i + 2, 0].Text.Split(' ')[0];

                    string fpyjjgdm = "1";
                    string fpzfbz = "N";

                    string fpkjqkdm = fpSpread1.ActiveSheet.Cells[i + 2, 7].Text.Trim().Substring(0, 2);
                    // Maps the situation code to a verification result code and a void flag: 10
                    // gives 1/N, 21 gives 2/Y, 22 gives 3/Y, and any other code falls back to 1/N.
                    switch (fpkjqkdm)
                    {
                        case "10":
                            fpyjjgdm = "1";
                            fpzfbz = "N";
                            break;
                        case "21":
                            fpyjjgdm = "2";
                            fpzfbz = "Y";
                            break;
                        case "22":
                            fpyjjgdm = "3";
                            fpzfbz = "Y";
                            break;
                        default:
                            fpyjjgdm = "1";
                            fpzfbz = "N";
                            break;
                    }
                    yj.StrFpyjjgdm = fpyjjgdm;

                    yj.Zfbz = fpzfbz;

                    //按照发票开具情况的值来给验旧结果代码和作废标志赋值
                    listYJ.Add(yj);
                }
            }
            else
            {
                //验旧提示页面表可能明细行数过多，导致流量上限，因此需要另外处理验旧后的数据，以提示页面的一行数据为基础，按照数字增加生成n条明细
                //然后把生成的明细数据写入一个表fp_fpyjgdlsb然后根据165发票领购情况查询页面的数据，更新fp_fpyjgdlsb的明细数据，然后再读取出来进行验旧

                //录入表数据
                List<FP_FPYJGDLSB> lstLR = new List<FP_FPYJGDLSB>();
                // Imported rows hold one invoice number per row, which FP_HM stores, so start and
                // end are not kept separately at this point.
                for (int i = 0; i < fpSpread1.Sheets[0].RowCount - 2; i++)
                {
                    FP_FPYJGDLSB temp = new FP_FPYJGDLSB();
                    temp.FP_DM = fpSpread1.ActiveSheet.Cells[i + 2, 1].Text.Trim();
                    temp.FP_HM = fpSpread1.ActiveSheet.Cells[i + 2, 2].Text.Trim();
                    temp.FPKJQK_DM = fpSpread1.ActiveSheet.Cells[i + 2, 7].Text.Trim().Substring(0, 2);
                    temp.FPZL_DM = fpSpread1.ActiveSheet.Cells[i + 2, 0].Text.Split(' ')[0];
                    temp.ID = "000000000202";
                    temp.KPJE = Convert.ToDecimal(fpSpread1.ActiveSheet.Cells[i + 2, 4].Text.Trim());
                    temp.KPRQQ = fpSpread1.ActiveSheet.Cells[i + 2, 5].Text;
                    temp.KPRQZ = fpSpread1.ActiveSheet.Cells[i + 2, 6].Text;

                    String fpyjjgdm = "1";
                    //按照发票开具情况的值来给验旧结果代码和作废标志赋值
                    switch (fpSpread1.ActiveSheet.Cells[i + 2, 7].Text.Trim().Substring(0, 2))
                    {
                        case "10":
                            fpyjjgdm = "1";
                            break;
                        case "21":
                            fpyjjgdm = "2";
                            break;
                        case "22":
                            fpyjjgdm = "3";
                            break;
                        default:
                            fpyjjgdm = "1";
                            break;
                    }
                    temp.FPYJJG_DM = fpyjjgdm;
                    lstLR.Add(temp);
                }

                //将表更新数据到数据库
                Pelbevio.eTax.Fpyy.BLL.FP_FPYJGDLSB bll = new Pelbevio.eTax.Fpyy.BLL.FP_FPYJGDLSB();
                // The imported rows are written to the temporary table before the two lists below
                // are read back from it.
                bll.DeleteAddTrans(lstLR);
                //重新读取插入的数据和165发票领购情况查询页面读出的数据
                List<FP_FPYJGDLSB> _lstGDDataList1 = bll.GetGDDataList1();
                List<FP_FPYJGDLSB> _lstGDDataList2 = bll.GetGDDataList2();

                // The two lists are paired by index. The first supplies the end number and the
                // detail fields, and the second supplies the start number, so both must hold the
                // same number of entries in matching order.
                for (int i = 0; i < _lstGDDataList1.Count; i++)
                {
                    FP_YJInfo yj = new FP_YJInfo();
                    // Same count rule as manual entry, end minus start plus one, but here parsed
                    // as Int32.
                    yj.Fs = Convert.ToInt32(_lstGDDataList1[i].FP_HM) - Convert.ToInt32(_lstGDDataList2[i].FP_HM) + 1;
                    // The amount and the date range are not taken from the grid. They are computed
                    // for the whole range from the kind, the code and the start and end numbers.
                    GDCalculate calc = new Pelbevio.eTax.Fpyy.BLL.FP_FPYJGDLSB().Calculate(_lstGDDataList1[i].FPZL_DM, _lstGDDataList1[i].FP_DM, _lstGDDataList2[i].FP_HM, _lstGDDataList1[i].FP_HM);
                    yj.Kpje = Convert.ToDouble(calc.Fpje);
                    yj.KpQsRq = Convert.ToDateTime(calc.Kprqq);
                    yj.KpZzRq = Convert.ToDateTime(calc.Kprqz);
                    yj.StrDjxh = c.FxDjxh;
                    yj.StrFpdm = _lstGDDataList1[i].FP_DM;
                    yj.StrFpkjqkdm = _lstGDDataList1[i].FPKJQK_DM;
                    yj.StrFpQshm = _lstGDDataList2[i].FP_HM;
                    yj.StrFpzzhm = _lstGDDataList1[i].FP_HM;
                    yj.StrSh = c.NSRSBH;
                    yj.Zgswjgdm = c.FxZgswjDm;
                    yj.StrFpzldm = _lstGDDataList1[i].FPZL_DM;
                    yj.StrFpyjjgdm = _lstGDDataList1[i].FPYJJG_DM;
                    // The void flag follows the result code, "N" for 1 and "Y" otherwise, which
                    // matches the mapping used for manual rows.
                    yj.Zfbz = _lstGDDataList1[i].FPYJJG_DM == "1" ? "N" : "Y";

                    listYJ.Add(yj);

                }

            }


            // Both branches feed the same request builder, so the submission below does not depend
            // on how the rows were entered.
            string packXmlAuths = PutTogetherString.PutTogetherFPYJ(listYJ);
            // First call: the apply step posts the request. On an error the message is shown and
            // nothing else is sent.
            JResult _Result = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(packXmlAuths, "SJJZ.FP.FPYJ.Submit", "GetApply", "", "00231", "1"));
            if (_Result.Flag == EnumJFlag.Err)
            {
                MessageEx.ShowInfoMsg(_Result.Value);
                return;
            }

            // Second call: the first call's Value is passed on to fetch the acceptance result for
            // the submission.
            JResult _Result1 = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(packXmlAuths, "C00.TY.JGCX.fkjgcx", "GetSlJG", _Result.Value, "", "1"));
            if (_Result1.Flag == EnumJFlag.Err)
            {
                MessageEx.ShowInfoMsg(_Result1.Value);
                return;
            }

            try
            {
                // Any exception while parsing the reply is shown as its full text instead of
                // ending the click handler.
                MessageEx.ShowOkMsg(Pelbevio.eTax.Fpyy.ClassLib.DealWithResponse.DealWithFpYJResponse(_Result1.Value));
            }
            catch (Exception e1)
            {
                MessageEx.ShowInfoMsg(e1.ToString());
            }
        }

        /// <summary>
        /// Reads StartupPath\Fpyy\FpyyXml\{name}.xml and returns one DM_FP_FP for each descendant
        /// element named name + "Items". Each of the four attributes must be present, since reading
        /// .Value on a missing one throws.
        /// </summary>
        public static List<DM_FP_FP> GetSelectEntityAccoudingType(string name)
        {
            List<DM_FP_FP> lstse = new List<DM_FP_FP>();

            string xmlFile = System.IO.Path.Combine(Application.StartupPath, "Fpyy\\FpyyXml\\" + name + ".xml");
            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the file are not fetched
            // while it loads.
            doc.XmlResolver = null;
            doc.Load(xmlFile);
            // Re-parses the loaded text into an XElement so that LINQ to XML can query it.
            XElement xeSelectEntity = XElement.Parse(doc.OuterXml);
            var qxeSelectEntity = from p in xeSelectEntity.Descendants(name + "Items")
                    select new DM_FP_FP 
                    {
                        FP_DM = p.Attribute("FP_DM").Value,
                        FPZL_DM = p.Attribute("FPZL_DM").Value,
                        XYBZ = p.Attribute("XYBZ").Value,
                        YXBZ = p.Attribute("YXBZ").Value
                    };
            lstse = qxeSelectEntity.ToList(); //select entity
            return lstse;
        }

        #region Excel导入

        /// <summary>
        /// Imports the first sheet of a chosen .xls file into the entry grid, one grid row per
        /// Excel row that ReadExcelRow accepts. Cancelling the dialog leaves the grid as it is.
        /// </summary>
        void ExcelImport()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(*.xls)|*.xls";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                using (FileStream file = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read))
                {
                    HSSFWorkbook book = new HSSFWorkbook(file);
                    HSSFSheet sheet = (HSSFSheet)book.GetSheetAt(0);
                    //目前仅适用与普通发票开票数据录入
                    IEnumerator rows = sheet.GetRowEnumerator();
                    int successCount = 0;
                    int failCount = 0;
                    if (fpSpread1.Sheets[0].SheetName == "普通发票开票数据录入")
                    {

                        // Grid row 2 is the first data row of the template. i moves forward only
                        // on success, so rejected Excel rows leave no gap.
                        int i = 2;
                        while (rows.MoveNext())
                        {
                            HSSFRow row = (HSSFRow)rows.Current;
                            string[] CellsText = new string[8];
                            // Rejected rows are only counted. A row whose first cell matches no
                            // known invoice code, such as a heading row, ends up here.
                            if (ReadExcelRow(i, row, CellsText) == false)
                            {
                                failCount++;
                                continue;
                            }

                            fpSpread1.ActiveSheet.Cells[i, 0].Text = CellsText[0];
                            fpSpread1.ActiveSheet.Cells[i, 1].Text = CellsText[1];
                            fpSpread1.ActiveSheet.Cells[i, 2].Text = CellsText[2];
                            fpSpread1.ActiveSheet.Cells[i, 3].Text = CellsText[3];
                            fpSpread1.ActiveSheet.Cells[i, 4].Text = CellsText[4];
                            fpSpread1.ActiveSheet.Cells[i, 5].Text = CellsText[5];
                            fpSpread1.ActiveSheet.Cells[i, 6].Text = CellsText[6];
                            // CellsText[7] holds an index into the column-7 option list, so the
                            // stored text is the full option at that index.
                            fpSpread1.ActiveSheet.Cells[i, 7].Text = ((ComboBoxCellType)fpSpread1.ActiveSheet.Cells[i, 7].CellType).Items[Convert.ToInt32(CellsText[7])];

                            i++;
                            successCount++;
                            // A blank row is appended after every accepted row, so the grid always
                            // has one spare row at the end.
                            AddLinePTFPKPSJLR();
                        }
                        MessageEx.ShowInfoMsg(string.Format("电子税务局提示:数据共{0}条，其中导入成功{1}条，失败{2}条", successCount + failCount, successCount, failCount));
                        // Removes that trailing spare row, but only if at least one data row would
                        // remain.
                        if (fpSpread1.ActiveSheet.RowCount > 3)
                        {//去除excel无用行
                            fpSpread1.ActiveSheet.RemoveRows(fpSpread1.ActiveSheet.Rows.Count - 1, 1);
                        }
                        Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                        pi.AddOprLog("发票应用-普通发票开票数据录入-导入数据");
                    }


                }
            }


        }

        /// <summary>
        /// Fills CellsText for grid row i from an Excel row with the fixed layout: invoice code,
        /// invoice number, amount, date, situation code. It returns false if the code or situation
        /// cannot be matched, or if anything throws.
        /// </summary>
        bool ReadExcelRow(int i, HSSFRow row, string[] CellsText)
        {
            try
            {
                // Columns after the fifth are read by the loop but ignored. If the row ends early,
                // the later CellsText slots stay null. A null CellsText[7] then becomes index 0
                // through Convert.ToInt32.
                for (int j = 0; j < row.LastCellNum; j++)
                {
                    DM_FP_FP entity;
                    int n;
                    string[] items;
                    if (j == 0)
                    {
                        var strFpdm = HSSFOp.GetCellString(row.Cells[j]);
                        // The invoice code is looked up in lstFPZLs to find its kind, and the kind
                        // then selects the combo option. An empty or unknown code rejects the row.
                        entity = lstFPZLs.Find(o => o.FP_DM == strFpdm);

                        if (strFpdm.Length == 0 || entity == null)
                            return false;

                        n = -1;
                        items = ((ComboBoxCellType)this.fpSpread1.ActiveSheet.Cells[i, 0].CellType).Items;//带编号的发票种类
                        for (int k = 0; k < items.Length; k++)
                        {

                            // The first option whose text starts with the kind code is taken, so
                            // an option that is a prefix match for several codes resolves to the
                            // earliest one in the list.
                            if (items[k].StartsWith(entity.FPZL_DM))
                            {
                                n = k;
                                break;
                            }
                        }
                        if (n == -1)
                            return false;

                        CellsText[0] = ((ComboBoxCellType)this.fpSpread1.ActiveSheet.Cells[i, 0].CellType).Items[n];
                        CellsText[1] = strFpdm;
                    }
                    else if (j == 1)
                    {
                        // One Excel row describes a single invoice, so its number fills both the
                        // start and the end columns.
                        CellsText[2] = HSSFOp.GetCellString(row.Cells[j]);
                        CellsText[3] = HSSFOp.GetCellString(row.Cells[j]);

                    }
                    else if (j == 2)
                    {
                        CellsText[4] = HSSFOp.GetCellString(row.Cells[j]);
                    }
                    else if (j == 3)
                    {
                        // Likewise, the single date fills both the start date and the end date.
                        CellsText[5] = HSSFOp.GetCellString(row.Cells[j]);
                        CellsText[6] = HSSFOp.GetCellString(row.Cells[j]);
                    }
                    else if (j == 4)
                    {
                        // The situation cell must match the beginning of one of the column-7
                        // options. Its position is kept as text and turned back into an option in
                        // ExcelImport.
                        n = -1;
                        items = ((ComboBoxCellType)this.fpSpread1.ActiveSheet.Cells[i, 7].CellType).Items;
                        for (int k = 0; k < items.Length; k++)
                        {

                            if (items[k].StartsWith(HSSFOp.GetCellString(row.Cells[j])))
                            {
                                n = k;
                                break;
                            }
                        }
                        if (n == -1)
                            return false;

                        CellsText[7] = n.ToString();
                    }
                }
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// An alternative Excel layout: the first two Excel rows are skipped, and Excel columns 1,
        /// 2, 4 and 5 are copied as raw text into grid columns 0 to 3 with no lookup or validation.
        /// </summary>
        void ExcelImport1()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel 文件(xls,xlsx)|*.xls|,*.xlsx";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                using (FileStream file = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read))
                {
                    HSSFWorkbook book = new HSSFWorkbook(file);
                    HSSFSheet sheet = (HSSFSheet)book.GetSheetAt(0);
                    //目前仅适用与普通发票开票数据录入
                    IEnumerator rows = sheet.GetRowEnumerator();

                    if (fpSpread1.Sheets[0].SheetName == "普通发票开票数据录入")
                    {
                        int rowsindex = 0;
                        int fpspreadrowsindex = 2;
                        while (rows.MoveNext())
                        {
                            HSSFRow row = (HSSFRow)rows.Current;
                            rowsindex++;
                            // rowsindex counts rows from 1, so data starts at the third Excel row.
                            if (rowsindex > 2)
                            {
                                for (int i = 0; i < row.LastCellNum; i++)
                                {
                                    if (i == 1)//发票种类
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 0].Text = HSSFOp.GetCellString(row.Cells[i]);
                                    }
                                    else if (i == 2)//发票代码
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 1].Text = HSSFOp.GetCellString(row.Cells[i]);
                                    }
                                    else if (i == 4)//开票金额
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 2].Text = HSSFOp.GetCellString(row.Cells[i]);
                                    }
                                    else if (i == 5)//开票日期止
                                    {
                                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 3].Text = HSSFOp.GetCellString(row.Cells[i]);
                                    }
                                }
                                fpspreadrowsindex++;
                                // A spare row is appended after every imported row.
                                AddLinePTFPKPSJLR();
                            }
                        }
                        // Removes the last two rows once the grid has more than three rows.
                        if (fpSpread1.ActiveSheet.RowCount > 3)
                        {//去除excel无用行
                            fpSpread1.ActiveSheet.RemoveRows(fpSpread1.ActiveSheet.Rows.Count - 1, 1);
                            fpSpread1.ActiveSheet.RemoveRows(fpSpread1.ActiveSheet.Rows.Count - 1, 1);
                        }
                        Pelbevio.eTax.Common.Public.PublicInfo pi = new Pelbevio.eTax.Common.Public.PublicInfo();
                        pi.AddOprLog("发票应用-普通发票开票数据录入-导入数据");
                    }
                }

            }


        }

        #endregion

        #endregion

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {

        }

        #region 导出数据

        private void tsbExport_Click(object sender, EventArgs e)
        {
            FpSOperater.ExportToExcel(fpSpread1, this.Text);
        }

        #endregion

        #region 重新录入
        /// <summary>
        /// Blanks the data in the first eight cells of the active data row. Formatting is kept, and
        /// title and header rows (index 0 and 1) are never cleared.
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            if (fpSpread1.Sheets[0].SheetName == "普通发票开票数据录入")
            {
                fpSpread1.StopCellEditing();
                SheetView sv = fpSpread1.ActiveSheet;
                if (sv.ActiveRow.Index < sv.RowCount && sv.ActiveRow.Index >= 2)
                {
                    sv.ClearRange(sv.ActiveRow.Index, 0, 1, 8, true);
                }
                fpSpread1.StopCellEditing();
            }
        }

        #endregion

        #region 检验要验旧的发票
        /// <summary>
        /// Checks the data rows from row 2 onward and returns at the first row that fails, so only
        /// one error message is reported per run. Any exception, such as an unparsable date, is
        /// turned into the generic read-failure result.
        /// </summary>
        JResult CheckData()
        {
            try
            {
                JResult _JResult = new JResult()
                {
                    Flag = EnumJFlag.Ok,
                    Value = ""
                };

                StringBuilder sb = new StringBuilder();
                //检验数据是否正确

                SheetView sv = fpSpread1.Sheets[0];

                // The lambdas are built once and reused across rows. They read the loop variable
                // i, or sv, when called, so each row is matched against its own cells.
                Predicate<DM_FP_FP_DE> predicateSpecial = null;
                Predicate<DM_FP_FP_DE> predicateSpecial1 = null;
                Predicate<DM_FP_FP_DE> predicate = null;
                Func<DM_FP_FP_DE, bool> func = null;

                for (int i = 2; i < sv.Rows.Count; i++)
                {
                    //发票号码起/发票号码止
                    long fpqsdm = 0;
                    long fpzzdm = 0;
                    // A blank or non-numeric number leaves the value at 0, which the check below
                    // rejects.
                    if (!string.IsNullOrEmpty(sv.Cells[i, 2].Text))
                        if (Fpyy_FpStrCheck.IsOnlyNum(sv.Cells[i, 2].Text.Trim()))//数字检查
                            fpqsdm = Int64.Parse(sv.Cells[i, 2].Text);

                    if (!string.IsNullOrEmpty(sv.Cells[i, 3].Text))
                        if (Fpyy_FpStrCheck.IsOnlyNum(sv.Cells[i, 3].Text.Trim()))//数字检查
                            fpzzdm = Int64.Parse(sv.Cells[i, 3].Text);

                    // Order is checked before emptiness, so a filled start number with an empty
                    // end number is reported as start greater than end.
                    if (fpqsdm > fpzzdm)
                    {
                        sb.Append("发票号码起不能大于发票号码止");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }
                    // Either number being 0 means it was blank or not a usable number.
                    if (fpqsdm == 0 || fpzzdm == 0)
                    {
                        sb.Append("发票号码起和发票号码止都不能为空，只能为数字!");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }
                    //发票种类
                    if (string.IsNullOrEmpty(sv.Cells[i, 0].Text))
                    {
                        sb.Append("发票种类不能为空");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }
                    //发票代码
                    if (string.IsNullOrEmpty(sv.Cells[i, 1].Text))
                    {
                        sb.Append("发票代码不能为空");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }
                    if (!Fpyy_FpStrCheck.IsOnlyNum(sv.Cells[i, 1].Text.Trim()))
                    {
                        sb.Append("发票代码包含非法字符，只能为数字！");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }
                    //开票金额
                    if (string.IsNullOrEmpty(sv.Cells[i, 4].Text))
                    {
                        sb.Append("开票金额不能为空!");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }
                    //开票日期
                    if (string.IsNullOrEmpty(sv.Cells[i, 5].Text))
                    {
                        sb.Append("开票日期起不能为空!");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }

                    if (Convert.ToDateTime(sv.Cells[i, 5].Text) > DateTime.Now)
                    {
                        sb.Append("开票日期起不能大于当前日期!");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }
                    //开票日期
                    if (string.IsNullOrEmpty(sv.Cells[i, 6].Text))
                    {
                        sb.Append("开票截止时间不能为空!");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }
                    else if (Convert.ToDateTime(sv.Cells[i, 6].Text) < Convert.ToDateTime(sv.Cells[i, 5].Text) || Convert.ToDateTime(sv.Cells[i, 6].Text) > DateTime.Now)
                    {
                        sb.Append("开票日期止不能小于开票日期起!同时开票日期止不能大于当前日期");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }
                    //开票情况
                    if (string.IsNullOrEmpty(sv.Cells[i, 7].Text))
                    {
                        sb.Append("发票开具情况不能为空!");
                        _JResult.Flag = EnumJFlag.Err;
                        _JResult.Value = sb.ToString();
                        break;
                    }

                    // The special list matches on both kind and invoice code. If there is a match,
                    // that entry is attached to the kind cell's Tag.
                    if (lstDESPecial.Exists(predicateSpecial ?? (predicateSpecial = o => o.FPZL_DM == (this.fpSpread1.ActiveSheet.Cells[i, 0].Text.Split(' ')[0]) && o.FP_DM == fpSpread1.ActiveSheet.Cells[i, 1].Text.Trim())))//数据是否存在特殊发票
                    {
                        sv.Cells[i, 0].Tag = lstDESPecial.Find(predicateSpecial1 ?? (predicateSpecial1 = o => o.FPZL_DM == (this.fpSpread1.ActiveSheet.Cells[i, 0].Text.Split(' ')[0]) && o.FP_DM == fpSpread1.ActiveSheet.Cells[i, 1].Text.Trim()));
                    }
                    // The general list matches on kind alone and overwrites any special match.
                    // Single throws if the kind appears more than once, which ends in the catch
                    // below.
                    if (lstDE.Exists(predicate ?? (predicate = o => o.FPZL_DM == sv.Cells[i, 0].Text.Split(' ')[0])))
                    {
                        sv.Cells[i, 0].Tag = lstDE.Single(func ?? (func = o => o.FPZL_DM == sv.Cells[i, 0].Text.Split(' ')[0]));
                    }

                    //当为定额发票的时候需要定额验证
                    if (sv.Cells[i, 0].Tag != null && sv.Cells[i, 0].Tag.ToString() != string.Empty)
                    {
                        // A Tag marks a fixed-denomination kind. MBFS is the number of invoices
                        // per booklet and FPME is the face value of each one.
                        int fs = Convert.ToInt32(((DM_FP_FP_DE)sv.Cells[i, 0].Tag).MBFS);
                        int ed = Convert.ToInt32(((DM_FP_FP_DE)sv.Cells[i, 0].Tag).FPME);

                        // Whole booklets are required. With MBFS 50, the range 51 to 150 passes
                        // because 50 % 50, 150 % 50 and 100 % 50 are all zero, while 60 to 150
                        // fails.
                        if ((fpqsdm - 1) % fs != 0 || fpzzdm % fs != 0 || (fpzzdm - fpqsdm + 1) % fs != 0)
                        {
                            sb.Append("电子税务局提示：定额发票需要按本验旧，请检查您的发票起号和止号!");
                            _JResult.Flag = EnumJFlag.Err;
                            _JResult.Value = sb.ToString();
                            break;
                        }
                        // The amount must equal face value times count. For example, a face value
                        // of 10 over 100 invoices requires an amount of 1000.
                        if (ed * (fpzzdm - fpqsdm + 1) != Convert.ToDecimal(sv.Cells[i, 4].Text))
                        {
                            sb.Append("电子税务局提示：定额开票金额有误!");
                            _JResult.Flag = EnumJFlag.Err;
                            _JResult.Value = sb.ToString();
                            break;
                        }
                    }
                }
                // Returns Ok with an empty Value when every row passes, including when the grid
                // has no data rows.
                return _JResult;
            }
            catch (Exception)
            {
                JResult _JResult = new JResult()
                {
                    Flag = EnumJFlag.Err,
                    Value = "从窗体上读取数据失败!"
                };
                return _JResult;
            }
        }

        #endregion

        #region Special
        /// <summary>
        /// Same loader as GetSelectEntityAccoudingType, but it also reads the booklet size and face
        /// value. FP_DM is optional and becomes an empty string when the attribute is absent.
        /// </summary>
        public static List<DM_FP_FP_DE> GetSelectEntityAccoudingType_DE(string name)
        {
            List<DM_FP_FP_DE> lstse = new List<DM_FP_FP_DE>();

            string xmlFile = System.IO.Path.Combine(Application.StartupPath, "Fpyy\\FpyyXml\\" + name + ".xml");
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFile);
            XElement xeSelectEntity = XElement.Parse(doc.OuterXml);
            var qxeSelectEntity = from p in xeSelectEntity.Descendants(name + "Items")
                    select new DM_FP_FP_DE
                    {
                        MBFS = p.Attribute("MBFS").Value,
                        FPME = p.Attribute("FPME").Value,
                        FPZL_DM = p.Attribute("FPZL_DM").Value,
                        XYBZ = p.Attribute("XYBZ").Value,
                        YXBZ = p.Attribute("YXBZ").Value,
                        FP_DM = p.Attribute("FP_DM") == null ? "" : p.Attribute("FP_DM").Value,
                    };
            lstse = qxeSelectEntity.ToList(); //select entity
            return lstse;
        }
        #endregion

        private void tsbGetNoYJ_Click(object sender, EventArgs e)
        {
            try
            {
                IsInputOrImport = 0;  //处理本来是导入，然后再提取,切换到手动录入后，锁定块的解除

                tsbAddLine.Enabled = true;
                tsbDeleteLine.Enabled = true;
                tsbClear.Enabled = true;
                //录入表

                //验交旧提示页面的表格不显示列名称
                //其次这个页面显示比较特殊，需要锁定单元格等处理，这里从提示页面取值然后以几乎相同的方式显示在录入表中，达到验交旧提示的效果
                string path = System.IO.Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "FPYJ_PTFPKPSJLR.xml");
                // Reloading the template discards any rows entered so far before the extracted
                // ones are written.
                fpSpread1.Open(path);
                fpSpread1.ActiveSheet.ColumnHeader.Visible = false;

                Sys_Comp c = PublicInfo.Sys_Comp;
                // The request carries only the taxpayer registration number from the current
                // company. The reply goes through the same two-step apply and result exchange as
                // verification.
                string packXmlAuths = PutTogetherString.PutTogetherFpJC(c.FxDjxh);
                JResult _Result = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(packXmlAuths, "SJJZ.FP.CXNSRFPJC.Commom", "GetApply", "", "", "1"));
                if (_Result.Flag == EnumJFlag.Err)
                {
                    MessageEx.ShowInfoMsg(_Result.Value);
                    // On a service error the freshly reloaded grid is locked.
                    ComMethod.LockSpread(fpSpread1);
                    return;
                }

                JResult _Result1 = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(packXmlAuths, "C00.TY.JGCX.fkjgcx", "GetSlJG", _Result.Value, "", "1"));
                if (_Result1.Flag == EnumJFlag.Err)
                {
                    MessageEx.ShowInfoMsg(_Result1.Value);
                    ComMethod.LockSpread(fpSpread1);
                    return;
                }

                // An empty result keeps the blank template row and leaves the grid unlocked, so
                // the user can still enter rows by hand.
                List<FP_YJInfoExtend> list = DealWithResponse.DealWithFpJcResponse_FPZLMC(_Result1.Value);
                if (list.Count == 0)
                {
                    MessageEx.ShowInfoMsg("电子税务局提示:没有未验旧发票信息!");
                    return;
                }

                // The target row is sameline + spreadout + 1, which is 2 + spreadout, so the first
                // extracted record uses the template's existing data row.
                int spreadout = 0;
                int sameline = 1;
                // The kind options are read once from row 2 and reused for every record.
                string[] items = ((ComboBoxCellType)fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 0].CellType).Items;//待编号的发票种类的验旧提示值
                Predicate<DM_FP_FP_DE> predicate = null;
                Predicate<DM_FP_FP_DE> predicate1 = null;
                Predicate<DM_FP_FP_DE> predicate2 = null;
                Predicate<DM_FP_FP_DE> predicate3 = null;
                for (int i = 0; i < list.Count; i++)
                {
                    int n = -1;
                    // A record whose kind matches no option is skipped without using up a row.
                    for (int j = 0; j < items.Length; j++)
                    {
                        if (items[j].StartsWith(list[i].StrFpzldm))
                        {
                            n = j;

                            // A row is appended only from the second written record on, so no
                            // spare row is left at the end.
                            if (spreadout > 0)
                            {
                                fpSpread1.StopCellEditing();
                                AddLinePTFPKPSJLR();

                                if (lstDE.Exists(predicate ?? (predicate = o => o.FPZL_DM == list[i].StrFpzldm)) || lstDESPecial.Exists(predicate1 ?? (predicate1 = o => o.FPZL_DM == list[i].StrFpzldm)))
                                {
                                    // For fixed-denomination kinds, the Tag is built from the
                                    // reply's own face value and booklet size. CheckData later
                                    // replaces this Tag when its own lookup finds a match.
                                    fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 0].Tag = new DM_FP_FP_DE() { FPZL_DM = list[i].StrFpzldm, FPME = list[i].StrFPME, MBFS = list[i].Mbfs, XYBZ = "Y", YXBZ = "Y", FP_DM = list[i].StrFpdm };
                                }

                            }
                            break;
                        }
                    }

                    if (n == -1)
                    {
                        continue;
                    }

                    fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 0].Text = ((ComboBoxCellType)fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 0].CellType).Items[n];
                    fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 1].Text = list[i].StrFpdm;
                    fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 2].Text = list[i].StrFpQshm;
                    fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 3].Text = list[i].StrFpzzhm;
                    // The amount is filled in only for fixed-denomination kinds. For other kinds
                    // it is left for the user to type.
                    if (lstDE.Exists(predicate2 ?? (predicate2 = o => o.FPZL_DM == list[i].StrFpzldm)) || lstDESPecial.Exists(predicate3 ?? (predicate3 = o => o.FPZL_DM == list[i].StrFpzldm)))//定额发票种类填发票金额
                    {
                        fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 4].Text = list[i].Kpje.ToString();
                    }

                    DateTimeCellType dct;

                    // Each row gets its own date editor, limited to the range from the record's
                    // Grrq date to now, with Grrq as the starting value.
                    dct = new DateTimeCellType();
                    dct.MinimumDate = list[i].Grrq;
                    dct.MaximumDate = DateTime.Now;
                    fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 5].CellType = dct;
                    fpSpread1.ActiveSheet.Cells[sameline + spreadout + 1, 5].Value = list[i].Grrq;
                    // Advances only for written records, which keeps the row index in step with
                    // the rows actually filled.
                    spreadout++;
                }
            }
            catch (Exception)
            {
                // Any failure during extraction falls back to suggesting manual entry or import.
                // The grid keeps whatever had been written before the failure.
                MessageEx.ShowInfoMsg("电子税务局提示：提取未验旧信息出错，可手动录入,或者导入");
            }
        }
        #region 发票录入界面输入完128列出来后的tab问题

        /// <summary>
        /// After a kind is picked in a data row, the fixed-denomination entry is attached to the
        /// cell's Tag, or cleared when the kind is not in lstDE. The special list is not consulted
        /// here.
        /// </summary>
        private void fpSpread1_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            if (this.fpSpread1.ActiveSheet.SheetName == "普通发票开票数据录入")
            {
                Predicate<DM_FP_FP_DE> predicate = null;
                Func<DM_FP_FP_DE, bool> func = null;
                if (e.Column == 0 && e.Row >= 2) //种类下拉列时需要作出判断扩展种类，需要录入发票金额
                {
                    SheetView sv = this.fpSpread1.ActiveSheet;
                    if (lstDE.Exists(predicate ?? (predicate = o => o.FPZL_DM == sv.Cells[e.Row, 0].Text.Split(' ')[0])))
                    {
                        sv.Cells[e.Row, 0].Tag = lstDE.Single(func ?? (func = o => o.FPZL_DM == sv.Cells[e.Row, 0].Text.Split(' ')[0]));
                    }
                    else
                    {
                        sv.Cells[e.Row, 0].Tag = null;
                    }

                    // Moves focus to the next cell, as if the user had pressed Tab, after the
                    // dropdown closes.
                    SendKeys.Send("{TAB}");
                }
            }
        }
                
        #endregion

        /// <summary>
        /// Reloads the template and runs the alternative Excel layout. This does not change
        /// IsInputOrImport or lock the grid.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string path = System.IO.Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "FPYJ_PTFPKPSJLR.xml");
                fpSpread1.Open(path);
                ExcelImport1();
            }
            catch
            {
                MessageEx.ShowInfoMsg("电子税务局提示:导入Excel发生错误！请关闭要导入的excel文件");
            }
        }

        /// <summary>
        /// Switches to import mode, reloads the template and imports. The grid is then locked and
        /// the row buttons disabled, even if the file dialog was cancelled.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                IsInputOrImport = 1;

                string path = System.IO.Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "FPYJ_PTFPKPSJLR.xml");
                fpSpread1.Open(path);
                ExcelImport();
                ComMethod.LockSpread(fpSpread1);
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbClear.Enabled = false;
            }
            catch (Exception)
            {
                MessageEx.ShowErrorMsg("电子税务局提示:导入Excel发生错误！请关闭要导入的excel文件");
            }
        }

        /// <summary>
        /// Imports invoices from an XML file into the locked entry grid, one grid row per
        /// fpcglcjTyGridlb element, and switches to import mode.
        /// </summary>
        private void ToolStripMenuItemXml_Click(object sender, EventArgs e)
        {
            try
            {
                IsInputOrImport = 1;
                //按照xml导入
                string path = System.IO.Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "FPYJ_PTFPKPSJLR.xml");
                fpSpread1.Open(path);

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Xml 文件(*.xml)|*.xml";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(ofd.FileName);
                    string strBefore = doc.OuterXml;
                    // Removing the default namespace declaration lets Descendants and Element
                    // match on plain local names.
                    strBefore = strBefore.Replace("xmlns=\"http://www.chinatax.gov.cn/dataspec/\"", "");
                    XElement xeBefore = XElement.Parse(strBefore);


                    var varLstBefore = from p in xeBefore.Descendants("fpcglcjTyGridlb")
                                       select p;


                    var varLst = from p in varLstBefore
                                 select p;

                    // An empty file still leaves the grid locked and the row buttons disabled.
                    if (varLst.ToList().Count == 0)
                    {
                        MessageEx.ShowInfoMsg("电子税务局提示:Xml中没有需要验旧的发票信息!");
                        ComMethod.LockSpread(fpSpread1);
                        tsbAddLine.Enabled = false;
                        tsbDeleteLine.Enabled = false;
                        tsbClear.Enabled = false;
                        return;
                    }

                    // Rows are filled from grid row 2. A row is appended only between records, so
                    // no trailing blank row is left.
                    int fpspreadrowsindex = 2;
                    List<XElement> lst = varLst.ToList();
                    for (int i = 0; i < lst.Count; i++)
                    {
                        // The kind is found through the invoice code. If the code is unknown, the
                        // kind cell is left empty while the other cells are still filled.
                        DM_FP_FP f = lstFPZLs.Find(r => r.FP_DM == lst[i].Element("fpDm").Value);
                        if (f != null)
                        {
                            int n = -1;
                            string[] items = ((ComboBoxCellType)fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 0].CellType).Items;//待编号的发票种类的验旧提示值
                            for (int j = 0; j < items.Length; j++)
                            {
                                if (items[j].StartsWith(f.FPZL_DM))
                                {
                                    n = j;
                                    break;
                                }

                            }
                            fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 0].Text = ((ComboBoxCellType)fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 0].CellType).Items[n];

                        }

                        // As with Excel import, one record is one invoice: fphm fills both number
                        // columns and kprq fills both date columns.
                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 1].Text = lst[i].Element("fpDm").Value;
                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 2].Text = lst[i].Element("fphm").Value;
                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 3].Text = lst[i].Element("fphm").Value;
                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 4].Text = lst[i].Element("jehj").Value;
                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 5].Text = lst[i].Element("kprq").Value;
                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 6].Text = lst[i].Element("kprq").Value;

                        // The position of the situation code in lstse is used directly as the
                        // column-7 option index, so both lists must be in the same order.
                        int nse = lstse.FindIndex(r => r.StrCode == lst[i].Element("fpkjqkDm").Value);

                        fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 7].Text = ((ComboBoxCellType)fpSpread1.ActiveSheet.Cells[fpspreadrowsindex, 7].CellType).Items[nse];

                        if (i != lst.Count - 1)
                        {
                            fpspreadrowsindex++;
                            AddLinePTFPKPSJLR();
                        }


                    }

                }
                // Reached on success and also when the dialog was cancelled, in which case the
                // template is locked with no data.
                ComMethod.LockSpread(fpSpread1);
                tsbAddLine.Enabled = false;
                tsbDeleteLine.Enabled = false;
                tsbClear.Enabled = false;
            }
            catch
            {
                MessageEx.ShowErrorMsg("电子税务局提示:导入Xml发生错误！请关闭要导入的Xml文件!或者导入的Xml文件格式不对！");
            }
        }

        private void fpSpread1_Change(object sender, ChangeEventArgs e)
        {

        }

        /// <summary>
        /// Copies the bundled template.xls into the chosen folder, overwriting any file already
        /// there with the same name.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    System.IO.File.Copy(System.IO.Path.Combine(Application.StartupPath, "Fpyy\\template.xls"), fbd.SelectedPath + "\\template.xls", true);
                    MessageEx.ShowOkMsg("电子税务局提示:下载成功!");
                }

            }
            catch (Exception)
            {
                MessageEx.ShowInfoMsg("电子税务局提示:下载失败!");
            }
        }



        #region 已验旧查询

        /// <summary>
        /// Queries past verification results for the chosen acceptance number and date range. The
        /// results are shown in the reloaded query grid, which is then locked.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            tabControl1.SelectTab(1);

            string path = System.IO.Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "PFYJ_JGQuery.xml");
            fpSpread2.Open(path);

            // The date range is parsed from the pickers' yyyy-MM-dd text.
            FP_YJInfo yjinfo = new FP_YJInfo();
            yjinfo.StrSh = PublicInfo.Sys_Comp.NSRSBH;
            yjinfo.StrDjxh = PublicInfo.Sys_Comp.FxDjxh;
            yjinfo.Slh = cmbSLH.Text.Trim();
            yjinfo.Yjrqq = Convert.ToDateTime(dtQ.Text);
            yjinfo.Yjrqz = Convert.ToDateTime(dtZ.Text);
            string strReq1 = PutTogetherString.PutTogetherYJResult(yjinfo);
            // Same two-step exchange as verification: apply first, then fetch the result using the
            // returned value. On either error the query grid is locked.
            JResult resSubmit = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice(strReq1, "SJJZ.FP.SDFPYJJGCX.Commom", "GetApply", "", "", "1"));
            if (resSubmit.Flag == EnumJFlag.Err)
            {
                MessageEx.ShowInfoMsg(resSubmit.Value);
                ComMethod.LockSpread(fpSpread2);
                return;
            }
            JResult resQurey = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice(strReq1, "C00.TY.JGCX.fkjgcx", "GetSlJG", resSubmit.Value, "", "1"));

            if (resQurey.Flag == EnumJFlag.Err)
            {
                MessageEx.ShowInfoMsg(resQurey.Value);
                ComMethod.LockSpread(fpSpread2);
                return;
            }

            List<FP_YJInfo> lst = DealWithResponse.DealWithFpYJResult(resQurey.Value);
            if (lst.Count == 0)
            {
                MessageEx.ShowInfoMsg("电子税务局提示:没有发票信息!");
                ComMethod.LockSpread(fpSpread2);
                return;
            }

            // Results start at row 1 of the query template, directly under its header row.
            int count = 1;
            for (int i = 0; i < lst.Count; i++)
            {
                fpSpread2.ActiveSheet.Cells[count, 0].Text = lst[i].Slh;
                fpSpread2.ActiveSheet.Cells[count, 1].Text = lst[i].Yjrqq.ToString();
                fpSpread2.ActiveSheet.Cells[count, 2].Text = lst[i].StrFpyjjgdm;
                fpSpread2.ActiveSheet.Cells[count, 3].Text = lst[i].StrNote;

                // A row is added only between records, so the grid ends on the last result.
                if (i != lst.Count - 1)
                {
                    count++;
                    AddLinePTFPKPSJLR2();
                }
            }
            ComMethod.LockSpread(fpSpread2);
        }

        #endregion         

        /// <summary>
        /// Fetches the available acceptance numbers with an empty request body and replaces the
        /// combo's list. An empty reply leaves the previous list unchanged.
        /// </summary>
        void GetSlNumber()
        {

            // On an apply error this calls LockSpread on fpSpread1. A result-step error only shows
            // the message.
            JResult resSubmit = SoapRequestAndResponseNew.DealApplyReturn(SoapRequestAndResponseNew.PostApplyNotice("", "SJJZ.FP.SDFPYJJGSLHCX.Commom", "GetApply", "", "", "1"));
            if (resSubmit.Flag == EnumJFlag.Err)
            {
                MessageEx.ShowInfoMsg(resSubmit.Value);
                ComMethod.LockSpread(fpSpread1);
                return;
            }
            JResult resQurey = SoapRequestAndResponseNew.DealSlReturn(SoapRequestAndResponseNew.PostApplyNotice("", "C00.TY.JGCX.fkjgcx", "GetSlJG", resSubmit.Value, "", "1"));

            if (resQurey.Flag == EnumJFlag.Err)
            {
                MessageEx.ShowInfoMsg(resQurey.Value);
                return;
            }

            List<string> lst = DealWithResponse.DealWithSLHResponse(resQurey.Value);
            if (lst.Count == 0)
            {
                return;
            }
            cmbSLH.Items.Clear();
            foreach (string s in lst)
            {
                cmbSLH.Items.Add(s);
            }


        }

        /// <summary>
        /// Tab 0 is the entry tab, where the entry tools are on and the query button is off. Any
        /// other tab reverses this.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
                InitTsbTab(true);
            else
                InitTsbTab(false);
        }

        /// <summary>
        /// Sets every toolbar button for the active tab. The query button is always the opposite of
        /// BFlag, and the verify button is also gated by bIsYJEnable.
        /// </summary>
        void InitTsbTab(bool BFlag)
        {
            tsbYJ.Enabled = (bIsYJEnable == true ? BFlag : false);
            tsbAddLine.Enabled = BFlag;
            tsbDeleteLine.Enabled = BFlag;
            tsbClear.Enabled = BFlag;
            toolStripDropDownButton1.Enabled = BFlag;
            tsbSave.Enabled = BFlag;
            tsbPrint.Enabled = BFlag;
            tsbExport.Enabled = BFlag;
            toolStripButton1.Enabled = BFlag;
            toolStripButton2.Enabled = !BFlag;
            tsbGetNoYJ.Enabled = BFlag;
        }

        /// <summary>
        /// The acceptance number list is refreshed from the service every time the query page gains
        /// focus.
        /// </summary>
        private void tabPage2_Enter(object sender, EventArgs e)
        {
            //查询页面自动receive受理号
            GetSlNumber();
        }

        /// <summary>
        /// Leaves import mode by reloading an empty template, which also clears any lock from an
        /// import, and re-enabling the row buttons.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            IsInputOrImport = 0;

            //录入表
            string path = System.IO.Path.Combine(Application.StartupPath + "\\Fpyy\\FpyyBiaoYang", "FPYJ_PTFPKPSJLR.xml");
            fpSpread1.Open(path);
            tsbAddLine.Enabled = true;
            tsbDeleteLine.Enabled = true;
            tsbClear.Enabled = true;
        }


    }
}
