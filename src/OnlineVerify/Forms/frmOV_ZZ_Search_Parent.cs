/*
 * Provides the search and statistics window for VAT invoices. The query handler turns the filter
 * controls into one condition string, loads matching rows into livSearch and fills the total and
 * passed-count labels. Later actions read the checked or listed rows back by fixed sub-item
 * positions: Excel or XML export, printing, deletion, backing up and deleting images, resetting
 * results and opening the edit form. That layout is the one ShowData writes, so a query or
 * ShowReceiveData must fill the list before those actions run. comReportType decides the list
 * columns, which toolbar buttons are visible, and which branch each action takes. Paging keeps its
 * state in n, page, clickNext and strSearch.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.Model;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using System.Linq;
using AxZSSLLib;

namespace Pelbevio.eTax.OnlineVerify.Forms
{
    public partial class frmOV_ZZ_Search_Parent : Form
    {
        public frmOV_ZZ_Search_Parent()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Folder that exported invoice images are copied into. The export handler reloads it from
        /// the dclj node of OnlineVerify\wlpz.xml on every run, and NeedUpPicNew reads it.
        /// </summary>
        public string strUpPath = string.Empty;
        /// <summary>
        /// Row offset passed to LoadDataFromFilter when paging. The page buttons move it in steps
        /// of 30, so an offset of 60 means the third page.
        /// </summary>
        int n = 0;
        /// <summary>
        /// Page count set by PageChaged as the ceiling of record count / 30. The next-page handler
        /// compares clickNext against it to disable itself on the last page.
        /// </summary>
        int page = 0;
        /// <summary>
        /// Condition of the most recent query. The page buttons reload with it, so paging keeps the
        /// same filter without reading the controls again.
        /// </summary>
        string strSearch = string.Empty;
        /// <summary>
        /// 1-based number of the page now shown; it is mirrored into textBox1 by both page buttons.
        /// </summary>
        int clickNext = 1;
        int clickLast = 1;
        

        /// <summary>
        /// 认证结果查询按钮(窗体中的查询按钮，封装后方法查询按钮对应为工具栏的查询按钮)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Everything after this point runs inside the try, so any failure while building the
            // condition, loading rows or summing totals restores the cursor, is logged and is
            // reported as a failed query.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                OV_QueryMethod queryCondition = new OV_QueryMethod();

                string strCondition = string.Empty;
                // These combo boxes and the two ComboBoxEx controls go to CreateComboBoxQuery,
                // which appends their clauses to strCondition through the ref parameter. The XF,
                // PZH, NSR and date clauses are then appended to that same string in this order.
                ComboBoxSet set = new ComboBoxSet();
                set.CmbResult = cmbResult;
                set.CmbTaxRate = cmbTaxRate;
                set.CmbType = cmbType;
                set.CmbCZY = cmbCZY;


                ComboBoxExSet set2 = new ComboBoxExSet();
                set2.CmbDM = cmbDM;
                set2.CmbHM = cmbHM;

                //查询 发票状态 发票种类 通用代码 操作员
                CreateComboBoxQuery comBoxQuery = new CreateComboBoxQuery();
                comBoxQuery.QueryInformation(OV_Enum_Invoice.ZZengZhiShui, ref strCondition, PublicInfo.Sys_Comp.NSRSBH, set, set2);

                // Each QueryCondition call appends one clause to strCondition through the ref
                // parameter; the last argument names which field the value filters on.
                queryCondition.QueryCondition(cmbXF.Text, ref strCondition, "XF");

                // The voucher-number filter is used only when its checkbox is ticked, which is
                // also the only time checkPZH_Click leaves textPZH editable.
                if (checkPZH.Checked)
                {
                    queryCondition.QueryCondition(textPZH.Text, ref strCondition, "PZH");
                }

                queryCondition.QueryCondition(PublicInfo.Sys_Comp.NSRSBH, ref strCondition, "NSR");

                string strDq1 = string.Empty;
                string strDq2 = string.Empty;
                //查询 时间
                if (checkKPRQ.Checked)
                {
                    strDq1 = dtKPRQ1.Text;
                    strDq2 = dtKPRQ2.Text;
                    queryCondition.QueryThroughDate(strDq1, strDq2, true, ref strCondition);

                }
                else
                {
                    strDq1 = dtLRRQ1.Text;
                    strDq2 = dtLRRQ2.Text;
                    queryCondition.QueryThroughDate(strDq1, strDq2, false, ref strCondition);
                }

                //设置全局变量strSearch
                strSearch = strCondition;

                // strSearch was captured just above with the full filter, before the NormalTable
                // override below can replace strCondition, so paging always reloads with every
                // filter.
                OV_CommonWordInDBQuery dataLoad = new OV_CommonWordInDBQuery();
                OV_DataBaseTable dataBaseTable = OV_DataBaseTable.InvoiceGoodsTable_InitData;
                int selectedIndex = comReportType.SelectedIndex;
                // The cast assumes the enum's numeric values follow the item order that the Load
                // handler puts into comReportType (statistics, detail, problem invoices).
                OV_Enum_TableType selectedTableType = (OV_Enum_TableType)selectedIndex;

                // For this report type every other filter is dropped. Only the entry-time range
                // remains, even when the invoice-date box is ticked.
                if (selectedTableType == OV_Enum_TableType.NormalTable_Info )
                {
                    strCondition = string.Empty;
                    strDq1 = dtLRRQ1.Text;
                    strDq2 = dtLRRQ2.Text;
                    queryCondition.QueryThroughDate(strDq1, strDq2, false, ref strCondition);
                }


                // The final argument is the row offset; the page handlers pass n in this position,
                // and a new query always starts at 0.
                dataLoad.LoadDataFromFilter(this.livSearch, dataBaseTable, selectedTableType, strCondition, cmbCZY.Text, 0);

                //查询全局统计值
                List<OV_TaxDataZZ> allInvoices = BLLInstance.CreateOV_TaxDataZZ().GetModelList(strCondition);
                // The totals come from a separate GetModelList call with the same condition, so
                // they cover every matching record, not only the rows the list view shows.
                // Example: JE values 100.5 and 200 give a total of 300.5.
                double totalCostAll = allInvoices.Sum(r => Convert.ToDouble(r.JE));
                double totalTaxAll = allInvoices.Sum(r => Convert.ToDouble(r.SE));
                int numAll = allInvoices.Count;
                //查询认证相符的统计值
                List<OV_TaxDataZZ> passedInvoices = allInvoices.Where(r => (r.JG == "01" || r.JG == "00" || r.JG == "03")).ToList();
                // The passed subset keeps records whose JG code is 01, 00 or 03. If only the 100.5
                // record above has one of these codes, the passed count is 1 and the passed amount
                // is 100.5.
                double totalCostPass = passedInvoices.Sum(r => Convert.ToDouble(r.JE));
                double totalTaxPass = passedInvoices.Sum(r => Convert.ToDouble(r.SE));
                int numPass = passedInvoices.Count;

                // "f2" formats with two decimals, so 300.5 is shown as "300.50".
                this.lbSEST.Text = totalTaxAll.ToString("f2");
                this.lbJEST.Text = totalCostAll.ToString("f2");
                this.lbNumT.Text = numAll.ToString();
                this.lbPNum.Text = numPass.ToString();
                this.lbSEP.Text = totalTaxPass.ToString("f2");
                this.lbJESP.Text = totalCostPass.ToString("f2");


                // The operation log is written only when the whole query succeeded; the catch
                // below skips it.
                Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                pub.AddOprLog("用户使用了增值税查询统计界面的查询功能");
                Cursor.Current = Cursors.Default;

            }
            catch (Exception p)
            {
                // The wait cursor set at the start is restored here on the failure path too.
                Cursor.Current = Cursors.Default;
                Log.Error("查询窗体的查询事件异常!", p);
                MessageEx.ShowErrorMsg("查询失败！", p.Message);
            }
        }

        /// <summary>
        /// 检查Checkbox 是否选中，选中TextBox才可输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkPZH_Click(object sender, EventArgs e)
        {
            // Keeps the voucher-number box editable exactly while its filter checkbox is ticked.
            if (checkPZH.Checked)
            {
                this.textPZH.Enabled = true;
            }
            else
            {
                this.textPZH.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化操作
        /// 添加 报表类型 统计表 明细表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmOV_Search_FpInfo_Load(object sender, EventArgs e)
        {
            // Clearing first means a second Load does not duplicate the three report types.
            comReportType.Items.Clear();
            comReportType.Items.Add("统计表");
            comReportType.Items.Add("明细表");
            comReportType.Items.Add("问题票");
            // Selecting index 1 raises SelectedIndexChanged. That builds the detail-table columns
            // and toolbar visibility before any query runs.
            comReportType.SelectedIndex = 1;
        }
        /// <summary>
        /// 检查checkbox 开票日期 是否选中，选中datetimepicker才可更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkKPRQ_Click(object sender, EventArgs e)
        {
            // Exactly one date pair is enabled at a time. This matches the choice the query and
            // the combo-reload handlers make from the same checkbox.
            if (checkKPRQ.Checked)
            {
                this.dtKPRQ1.Enabled = true;
                this.dtKPRQ2.Enabled = true;

                this.dtLRRQ1.Enabled = false;
                this.dtLRRQ2.Enabled = false;
            }
            else
            {
                this.dtKPRQ1.Enabled = false;
                this.dtKPRQ2.Enabled = false;

                this.dtLRRQ1.Enabled = true;
                this.dtLRRQ2.Enabled = true;
            }

           

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ListView.Clear removes columns as well as items, so InitListView below must rebuild
            // the columns for the new report type.
            livSearch.Clear();

            int selectedIndex = comReportType.SelectedIndex;
            OV_Enum_TableType selectedTableType = (OV_Enum_TableType)selectedIndex;
            OV_Enum_Invoice flag = OV_Enum_Invoice.ZZengZhiShui;
            CreatListView creatListView = new CreatListView();
            creatListView.InitListView(livSearch, flag, selectedTableType);
            SearchToolStripSet set = new SearchToolStripSet();
            set.TSBPrint1 = this.TSBPrint;
            set.TSBExpire1 = this.TSBExpire;
            set.TSBExport1 = this.TSBExport;
            set.TSBDelete1 = this.TSBDelete;
            set.TSBDImage1 = this.TSBDImage;
            set.TSBCopy1 = this.TSBCopy;
            // Shows or hides the print, expiry, export, delete, delete-image and copy buttons
            // according to the chosen report type.
            creatListView.IsVisiableToolStripButton(set,selectedTableType);

        }

        /// <summary>
        /// Sets up the page buttons and the page label for the chosen report type. Only the basic
        /// table pages; the other two types disable both buttons.
        /// </summary>
        private void PageChaged(string strWhere)
        {
            int selectedIndex = comReportType.SelectedIndex;
            switch ((OV_Enum_TableType)selectedIndex)
            {
                case OV_Enum_TableType.ClassCountTable_Info:
                    button1.Enabled = false;
                    button2.Enabled = false;
                    break;

                case OV_Enum_TableType.BasicTable_Info:
                    // Resets to the first page: offset 0, previous disabled and next enabled until
                    // the page count is known.
                    n = 0;
                    this.button1.Enabled = false;
                    this.button2.Enabled = true;
                    int recordCount = 0;
                    recordCount = BLLInstance.CreateOV_TaxDataZZ().GetRecordCount(strWhere);
                    // Integer division plus a remainder check gives the ceiling. Example: 65
                    // records give 65 / 30 = 2 with remainder 5, so page becomes 3.
                    page = recordCount / 30;
                    int rem = recordCount % 30;
                    if (rem != 0)
                    {
                        page++;
                    }
                    // With exactly one page there is nowhere to go forward, so next is disabled as
                    // well.
                    if (page==1)
                    {
                       this. button2.Enabled = false;
                    }
                    this.label10.Text = string.Format("共{0}条数据，每页 30 条，共{1}页",recordCount.ToString(),page.ToString());
                    this.textBox1.Text = "1";
                    break;

                case OV_Enum_TableType.NormalTable_Info:
                    button1.Enabled = false;
                    button2.Enabled = false;
                    break;
            }


        }


        /// <summary>
        /// Delete button; the work happens in DeletePictureAndData.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            DeletePictureAndData();
        }
        /// <summary>
        /// 先删除图片,然后删除数据
        /// </summary>
        private void DeletePictureAndData()
        {
            // Code/number pairs of the deleted invoices; they are used only to build the deletion
            // record written to the log.
            List<KeyValuePair<string, string>> lstDel = new List<KeyValuePair<string, string>>();
            string strDelDataFile = "";
            
            try
            {
                List<int> indexs = new List<int>();
                // Index 1 is the detail table and index 2 the problem-invoice table; with the
                // statistics table selected neither branch runs and only the operation log is
                // written.
                if (comReportType.SelectedIndex == 1)
                {
                    List<OV_Delete_Element> listTable = new List<OV_Delete_Element>();
                    List<string> listResult = new List<string>();

                    if (this.livSearch.CheckedItems.Count > 0)
                    {
                        foreach (var item in this.livSearch.CheckedItems)
                        {
                            var listitem = item as ListViewItem;
                            // Sub-item 9 holds the result as display text, converted from the code
                            // by NumToCH in ShowData, so the comparison is against these texts and
                            // not the stored codes.
                            string jg = listitem.SubItems[9].Text;
                            // Only rows whose result is one of these three texts enter the delete
                            // lists; checked rows with any other result are left out of the
                            // database delete.
                            if (jg == "尚未认证" || jg == "认证未通过" || jg == "一般资格前")
                            {
                                OV_Delete_Element table = new OV_Delete_Element();
                                table.StrType = listitem.SubItems[16].Text;
                                table.StrLRRQ = Convert.ToDateTime(listitem.SubItems[12].Text);
                                table.StrSY = listitem.SubItems[10].Text;
                                table.StrDM = listitem.SubItems[3].Text;
                                table.StrHM = listitem.SubItems[4].Text;
                                listTable.Add(table);
                                // listResult collects the identifiers from sub-item 10; DeleTran
                                // and DeleteTran use them to remove the tax and goods records.
                                listResult.Add(listitem.SubItems[10].Text);
                                KeyValuePair<string, string> para = new KeyValuePair<string, string>(table.StrDM, table.StrHM);
                                lstDel.Add(para);
                            }


                            indexs.Add(listitem.Index);

                        }
                    }


                    int selCount = listResult.Count;
                    // When no checked row is eligible, the user is told and nothing is prompted,
                    // deleted or logged.
                    if (selCount <= 0)
                    {
                        MessageEx.ShowInfoMsg("选择的数据不能删除!");
                        return;
                    }
                    
                    string str = string.Format("确定要删除吗？（共{0}条记录）", selCount);
                    // Nothing on disk or in the database changes unless the user confirms with OK.
                    if (MessageEx.ShowAskMsg(str) == DialogResult.OK)
                    {
                        foreach (var item in listTable)
                        {
                            string fileName = string.Empty;
                            string strPath = string.Empty;
                            // Type "N" images live under YBZZImage and every other type under
                            // HZFWImage. StrYear and StrMonth are read from the element after only
                            // type, entry time, identifier, code and number have been set.
                            if (item.StrType == "N")//一般纳税人专票
                            {
                                string imagePath = string.Format(@"OnlineVerify\ZZImage\YBZZImage\{0}\{1}\{2}", item.StrYear, item.StrMonth, item.StrSY);
                                fileName = Path.Combine(Application.StartupPath, imagePath + ".tif");
                            }
                            else//货运发票
                            {
                                string imagePath = string.Format(@"OnlineVerify\ZZImage\HZFWImage\{0}\{1}\{2}", item.StrYear, item.StrMonth, item.StrSY);
                                fileName = Path.Combine(Application.StartupPath, imagePath + ".tif");
                            }


                            // A missing image file is skipped, so rows without pictures can still
                            // be deleted.
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                        }

                        // Images are removed before the database rows. If either delete call
                        // throws, files already deleted stay deleted and the catch reports a
                        // failed delete.
                        BLLInstance.CreateOV_TaxDataZZ().DeleTran(listResult);
                        BLLInstance.CreateOV_GoodsDataZZ().DeleteTran(listResult);

                        // Rows are removed starting from the last collected index, so removing one
                        // row does not shift the indexes still to be removed, as long as they were
                        // collected in ascending order.
                        for (int i = indexs.Count - 1; i >= 0; i--)
                        {
                            this.livSearch.Items[indexs[i]].Remove();
                        }
                        MessageEx.ShowInfoMsg(string.Format("成功删除数据{0}条", selCount));

                        // The deletion record holds the time, the count and the code/number pairs.
                        // It goes to the error log under "OVZZ" wrapped in an exception object.
                        string strDelData1 = string.Format("删除时间{0}，数据共{1}条;", System.DateTime.Now, selCount);
                        strDelDataFile = strDelData1 + OV_DeleteData.ListToString(lstDel);
                        Log.Error("OVZZ", new Exception(strDelDataFile));
                    }
                    else
                    {
                        return;
                    }

                   
                }
                else if (comReportType.SelectedIndex == 2)
                {
                    // In the problem-invoice table, sub-item 4 holds the image file name. That
                    // name serves both as the file under tempFailPicture and as the key passed to
                    // DeleteTran.
                    if (this.livSearch.CheckedItems.Count > 0)
                    {
                        List<string> files = new List<string>();
                        foreach (var item in this.livSearch.CheckedItems)
                        {
                            var listitem = item as ListViewItem;
                            files.Add(listitem.SubItems[4].Text);

                            indexs.Add(listitem.Index);
                        }
                        string str = string.Format("确定要删除吗？（共{0}条记录）", files.Count);
                        if (MessageEx.ShowAskMsg(str) == DialogResult.OK)
                        {
                            string strPath = string.Empty;
                            foreach (var file in files)
                            {
                                // Null names are skipped, so only real file names are turned into
                                // paths.
                                if (file != null)
                                {
                                    strPath = Application.StartupPath + "\\OnlineVerify\\tempFailPicture\\" + file;
                                    if (File.Exists(strPath))
                                    {
                                        File.Delete(strPath);
                                    }
                                }
                            }

                            // Database rows are deleted after the files; every checked row is
                            // included here, with no check on its result.
                            BLLInstance.CreateOV_Question().DeleteTran(files);
                            for (int i = indexs.Count - 1; i >= 0; i--)
                            {
                                this.livSearch.Items[indexs[i]].Remove();
                            }
                            MessageEx.ShowInfoMsg(string.Format("成功删除{0}条", files.Count));
                        }
                        else
                        {
                            return;
                        }
                       
                    }
                    else
                    {
                        // Nothing is checked, so the method returns without logging.
                        MessageEx.ShowInfoMsg("请选择要删除的数据!");
                        return;
                    }
                }

                // Reached only when neither branch returned early; a cancelled or empty delete
                // writes no operation log.
                Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                pub.AddOprLog("用户使用了增值税查询统计界面的删除功能");
            }
            catch (Exception ex)
            {
                // Any exception in either branch ends here. Steps already done, such as deleted
                // files, are not undone.
                Log.Error("查询窗体的删除事件异常!", ex);
                MessageEx.ShowInfoMsg("删除失败!");
            }


        }

        /// <summary>
        /// Export button: reads the image target folder, asks for a file and writes either XML or
        /// Excel from the checked rows.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            try
            {
                //取得路径
                XmlDocument doc = new XmlDocument();
                // With no resolver, no external resources are fetched while the configuration file
                // loads.
                doc.XmlResolver = null;
                // Resets the working directory to the application base; NeedUpPicNew changes it
                // later, so this undoes that effect before the next load.
                System.IO.Directory.SetCurrentDirectory(System.AppDomain.CurrentDomain.BaseDirectory);
                string strIsFirtFile = Application.StartupPath + @"\OnlineVerify\wlpz.xml";
                doc.Load(strIsFirtFile);
                // If the dclj node is missing, SelectSingleNode returns null and reading InnerText
                // throws. The catch then reports a failed export before any dialog opens.
                XmlNode urlnode = doc.SelectSingleNode(@"SB_wlpzxx/dclj");
                strUpPath = urlnode.InnerText;

                // Export works only on checked rows; with none checked it reports that and returns
                // without logging.
                if (livSearch.CheckedItems.Count > 0)
                {
                    // The progress bar is reset here because NeedUpPicNew only steps it forward.
                    this.PgsPic.Value = 0;//进度条 0
                    saveFileDialog1.Title = "输出认证相符的分类汇总数据！";
                    saveFileDialog1.Filter = "源文件Excel Files(*.xls)|*.xls|源文件XML Files(*.xml)|*.xml*";
                    saveFileDialog1.InitialDirectory = Application.StartupPath;
                    //写入文件之前检测文件是否已存在，如果存在就覆盖
                    saveFileDialog1.OverwritePrompt = true;
                    // The suggested file name is a local timestamp (year to seconds), so repeated
                    // exports get different default names.
                    saveFileDialog1.FileName = System.DateTime.Now.ToLocalTime().ToString("yyyyMMddHHmmss");
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // FilterIndex is 1-based: 2 is the XML entry of the filter list and 1 is
                        // the Excel entry.
                        if (saveFileDialog1.FilterIndex==2)
                        {
                            OV_ZZ_BWInterface export = new OV_ZZ_BWInterface();
                            export.m_arData = new List<TaxDataZZ>();
                            // GetData appends the checked rows to m_arData; its DataTable result
                            // is not needed for XML.
                            GetData(ref export.m_arData);

                            // Header fields of the XML file: a fixed code and title, the company's
                            // taxpayer ID and name, a creation timestamp and the row count.
                            export.m_head.strCode = "RZ001FL";
                            export.m_head.strTitle = "输出认证相符的分类汇总数据！";
                            export.m_head.strNSR = PublicInfo.Sys_Comp.NSRSBH;
                            export.m_head.strQYMC = PublicInfo.Sys_Comp.NSRMC;
                            export.m_head.strSCRQ = System.DateTime.Now.ToLocalTime().ToString("yyyyMMddHHmmss");
                            export.m_head.strRows = Convert.ToString(export.m_arData.Count);

                            string strTitle = string.Format("导出{0}条数据", export.m_arData.Count);
                            // The XML branch appends ".xml" to the chosen name itself.
                            export.ExportXmlQuery(saveFileDialog1.FileName + ".xml");
                            // Images are copied only when chkTransPic is ticked. With the box
                            // ticked but no target folder configured, the method returns without a
                            // message and without the operation log.
                            if (chkTransPic.Checked == false)
                            {
                                MessageEx.ShowInfoMsg(strTitle);
                            }
                            else
                            {
                                if (strUpPath == "")
                                {
                                    return;
                                }
                                else
                                {
                                    NeedUpPicNew(export.m_arData);
                                }
                            }
                           
                        }
                        else if (saveFileDialog1.FilterIndex == 1)
                        {
                            // CreateExcelTable collects the checked rows itself and handles the
                            // image copy and the final message.
                            CreateExcelTable(saveFileDialog1.FileName, 1);
                        }
                        
                        
                    }
                }
                else
                {
                    MessageEx.ShowInfoMsg("请选择要导出的数据!");
                    return;
                }
                // The operation log is written after either format, unless an early return skipped
                // it.
                Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
                pub.AddOprLog("用户使用了增值税查询统计界面的导出功能");
            }
            catch (Exception ex)
            {
                Log.Error("查询窗体的部分导出事件异常!", ex);
                MessageEx.ShowInfoMsg("导出失败!");
            }

        }

        /// <summary>
        /// 从ListView控件中获取数据
        /// </summary>
        /// <param name="lst">存储数据集</param>
        private DataTable GetData(ref List<TaxDataZZ>  lst)
        {
            // Converts the checked list rows into TaxDataZZ objects appended to lst, and returns
            // them as a string-only DataTable in the Excel column order. lst is appended to, not
            // cleared.
            DataTable DT = new DataTable();
            try
            {
                // With no checked rows, lst is left as it was and the returned table has its
                // columns but no rows.
                if (livSearch.CheckedItems.Count > 0)
                {
                    foreach (ListViewItem item in livSearch.CheckedItems)
                    {
                        TaxDataZZ tax = new TaxDataZZ();
                        // These positions follow the layout ShowData writes: 3 code, 4 number, 5
                        // invoice date, 6 seller, 7 amount, 8 tax, 9 result text, 10 identifier,
                        // 11 buyer, 12 entry time.
                        tax.strDM = item.SubItems[3].Text;
                        tax.strHM = item.SubItems[4].Text;
                        tax.strKR = item.SubItems[5].Text;
                        tax.strXF = item.SubItems[6].Text;
                        tax.strJE = item.SubItems[7].Text;
                        tax.strSE = item.SubItems[8].Text;
                        tax.strJG = item.SubItems[9].Text;
                        tax.strGF = item.SubItems[11].Text;
                        tax.strLRRQ = item.SubItems[12].Text;
                        tax.StrHZFW = item.SubItems[16].Text;
                        tax.strSY = item.SubItems[10].Text;
                        tax.StrPC = item.SubItems[1].Text;
                        // Every row gets the current text of textPZH, whether or not the
                        // voucher-number filter is ticked.
                        tax.StrPZH = textPZH.Text;
                        tax.strRQ = item.SubItems[13].Text;
                        tax.strMW1 = item.SubItems[14].Text;
                        tax.strTXWJ = item.SubItems[15].Text;
                        // The rate comes from sub-item 20; in rows added by ShowData that position
                        // holds an empty string.
                        tax.StrSL = item.SubItems[20].Text;
                        lst.Add(tax);
                    }
                }
                else
                {
                    MessageEx.ShowInfoMsg("请选择要导出的数据!");
                }

                // The column order here is the order CreateExcelTable writes under its header row.
                DT.Columns.Add("FXuHao", typeof(System.String));
                DT.Columns.Add("FPzh", typeof(System.String));
                DT.Columns.Add("FGF", typeof(System.String));
                DT.Columns.Add("FXF", typeof(System.String));
                DT.Columns.Add("FPDM", typeof(System.String));
                DT.Columns.Add("FPHM", typeof(System.String));
                DT.Columns.Add("FKPRQ", typeof(System.String));
                DT.Columns.Add("FJE", typeof(System.String));
                DT.Columns.Add("FSE", typeof(System.String));
                DT.Columns.Add("FJG", typeof(System.String));
                DT.Columns.Add("FRZRQ", typeof(System.String));
                DT.Columns.Add("SL", typeof(System.String));

                // FXuHao takes StrPC, which is sub-item 1, the running row number in rows built by
                // ShowData.
                for (int i = 0; i < lst.Count; i++)
                {
                    DT.Rows.Add(new object[] {lst[i].StrPC,lst[i].StrPZH,lst[i].strGF,lst[i].strXF,
                        lst[i].strDM,lst[i].strHM,lst[i].strKR,lst[i].strJE,lst[i].strSE,lst[i].strJG,lst[i].strRQ,lst[i].StrSL});
                }
                return DT;
            }
            catch (Exception ex)
            {
                // On failure the table is returned as built so far, so callers still get a table
                // with zero or partial rows.
                Log.Error("查询窗体中从listView中获取数据导出excel表格", ex);
                MessageEx.ShowInfoMsg("从list中读取数据到excel失败！");
                return DT;
            }
        }

        /// <summary>
        /// NPOI导出excel表格
        /// </summary>
        /// <param name="strPath">导出的数据保存路径</param>
        /// <param name="flag"></param>
        private void CreateExcelTable(string strPath, int flag)
        {


            // Builds an .xls workbook with one sheet: a title, a header row and one row per
            // checked list row. It writes the file to strPath, then either reports the count or
            // copies images.
            try
            {
                // 第一步，创建一个webbook，对应一个Excel文件       
                HSSFWorkbook webbook = new HSSFWorkbook();


                // 第二步，创建一个SummaryInformation       
                NPOI.HPSF.DocumentSummaryInformation dsi = NPOI.HPSF.PropertySetFactory.CreateDocumentSummaryInformation();
                // Document properties: company name and taxpayer ID go into the file's summary
                // information.
                dsi.Company = PublicInfo.Sys_Comp.NSRMC;//在&quot;公司&quot;域写入的信息       
                webbook.DocumentSummaryInformation = dsi;
                NPOI.HPSF.SummaryInformation si = NPOI.HPSF.PropertySetFactory.CreateSummaryInformation();
                si.Author = PublicInfo.Sys_Comp.NSRSBH;//填加xls文件作者信息       
                si.ApplicationName = "e税小助手";//填加xls文件创建程序信息       
                si.Title = "增值税报表";//填加xls文件标题信息       
                si.Subject = "报表导出";//填加文件主题信息       
                si.CreateDateTime = DateTime.Now;
                webbook.SummaryInformation = si;

                //填加一个sheet       
                NPOI.SS.UserModel.ISheet sheet1 = webbook.CreateSheet("增值税导出表");


                NPOI.SS.UserModel.ICellStyle dateStyle1 = webbook.CreateCellStyle();
                //风格2
                dateStyle1.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                NPOI.SS.UserModel.IFont font1 = webbook.CreateFont();
                // FontHeight is in twentieths of a point, so 400 gives a 20 pt title and 225 below
                // gives 11.25 pt body text.
                font1.FontHeight = 400;
                dateStyle1.SetFont(font1);
                NPOI.SS.UserModel.ICell row1cell1 = sheet1.CreateRow(0).CreateCell(0);
                row1cell1.SetCellValue("增值税专用发票导出表");
                row1cell1.CellStyle = dateStyle1;


                NPOI.SS.UserModel.ICellStyle dateStyle = webbook.CreateCellStyle();
                //风格2
                dateStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                NPOI.SS.UserModel.IFont font5 = webbook.CreateFont();
                font5.FontHeight = 225;
                dateStyle.SetFont(font5);
                //单元格合并(行，行，列，列)
                CellRangeAddress region = new CellRangeAddress(0, 1, 0, 10);
                // Merges rows 0–1 across columns 0–10, so the title written into cell A1 spans the
                // table width.
                sheet1.AddMergedRegion(region);


                dateStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                dateStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                dateStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                dateStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                // Widths are in 1/256 of a character: 1280 * 2 = 2560 is about 10 characters and
                // 1280 * 6 = 7680 about 30.
                sheet1.SetColumnWidth(0, 1280 * 2);
                sheet1.SetColumnWidth(1, 1280 * 6);
                sheet1.SetColumnWidth(2, 1280 * 6);
                sheet1.SetColumnWidth(3, 1280 * 6);
                sheet1.SetColumnWidth(4, 1280 * 6);
                sheet1.SetColumnWidth(5, 1280 * 6);
                sheet1.SetColumnWidth(6, 1280 * 6);
                sheet1.SetColumnWidth(7, 1280 * 6);
                sheet1.SetColumnWidth(8, 1280 * 6);
                sheet1.SetColumnWidth(9, 1280 * 6);
                sheet1.SetColumnWidth(10, 1280 * 6);
                sheet1.SetColumnWidth(11, 1280 * 2);

                IRow ro = null;                //创建行
                ICell cel = null;              //创建单元格

                IDrawing patriarch = sheet1.CreateDrawingPatriarch();     //图片


                List<TaxDataZZ> lst = new List<TaxDataZZ>();
                lst.Clear();

                // GetData fills lst, which is used for the image copy, and returns the table used
                // for the cell values.
                DataTable DT = GetData(ref lst);


                // The header goes on row 3, leaving row 2 empty below the merged title.
                ro = sheet1.CreateRow(3);
                cel = ro.CreateCell(0);
                cel.SetCellValue("序号");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(1);
                cel.SetCellValue("凭证号");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(2);
                cel.SetCellValue("购方税号");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(3);
                cel.SetCellValue("销方税号");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(4);
                cel.SetCellValue("发票代码");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(5);
                cel.SetCellValue("发票号码");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(6);
                cel.SetCellValue("开票日期");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(7);
                cel.SetCellValue("发票金额");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(8);
                cel.SetCellValue("发票税额");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(9);
                cel.SetCellValue("认证结果");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(10);
                cel.SetCellValue("认证日期");
                cel.CellStyle = dateStyle;
                cel = ro.CreateCell(11);
                cel.SetCellValue("税率");
                cel.CellStyle = dateStyle;

                // Data rows start directly below the header, at row 4.
                int excelrowcount = 4;
                for (int h = 0; h < DT.Rows.Count; h++)
                {
                    DataRow row = DT.Rows[h];
                    ro = sheet1.CreateRow(excelrowcount);

                    cel = ro.CreateCell(0);
                    cel.SetCellValue(row["FXuHao"].ToString());
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(1);
                    cel.SetCellValue(row["FPzh"].ToString());
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(2);
                    cel.SetCellValue(row["FGF"].ToString());
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(3);
                    cel.SetCellValue(row["FXF"].ToString());
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(4);
                    cel.SetCellValue(row["FPDM"].ToString());
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(5);
                    cel.SetCellValue(row["FPHM"].ToString());
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(6);
                    cel.SetCellValue(row["FKPRQ"].ToString());
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(7);
                    cel.SetCellValue(Convert.ToDouble(row["FJE"].ToString()));
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(8);
                    cel.SetCellValue(Convert.ToDouble(row["FSE"].ToString()));
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(9);
                    cel.SetCellValue(row["FJG"].ToString());
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(10);
                    cel.SetCellValue(row["FRZRQ"].ToString());
                    cel.CellStyle = dateStyle;
                    cel = ro.CreateCell(11);
                    cel.SetCellValue(row["SL"].ToString());
                    cel.CellStyle = dateStyle;

                    excelrowcount++;
                }

                // 创建文件固定 
                FileStream fs = new FileStream(strPath, FileMode.Create);
                // The stream above is opened with FileMode.Create, so an existing file of that
                // name is overwritten.
                webbook.Write(fs);
                fs.Close();

                string strTitle = string.Format("您共导出{0}条数据", DT.Rows.Count);

                // With image transfer ticked, the count message is left to NeedUpPicNew, which
                // reports rows and images together.
                if (chkTransPic.Checked == false)
                {
                    MessageEx.ShowInfoMsg(strTitle);
                }
                else
                {
                    //提取并复制图
                    NeedUpPicNew(lst);
                }
                  
                
            }
            catch (Exception ex)
            {
                Log.Error("查询窗体中NPOI导出excel函数异常!", ex);
                MessageEx.ShowInfoMsg("导出excel表格失败！");
            }


        }

        /// <summary>
        /// 复制图片
        /// </summary>
        /// <param name="tlist"></param>
        private void NeedUpPicNew(List<TaxDataZZ> tlist)
        {

            // Copies each invoice's stored TIFF into strUpPath, renamed from its code and number,
            // and advances PgsPic for every row. It ends with one message giving the row and image
            // counts.
            DirectoryInfo strSearchImg = new DirectoryInfo(strUpPath);
            bool isExit = false;
            if (strSearchImg.Exists)
            {
                isExit = true;
            }
            else
            {
                isExit = false;
                // When the target folder is missing, no files are copied, but the summary message
                // below still appears with 0 images.
                MessageEx.ShowInfoMsg("图片路径不存在，不能上传图片!");
            }

            int count = 0;
            if (isExit)
            {

                for (int i = 0; i < tlist.Count; i++)
                {
                    //取时间开头数据为int型
                    string Apply_time = tlist[i].strLRRQ;
                    // The entry time must have at least 7 characters, with digits at positions 0–3
                    // and 5–6; otherwise Substring or Convert.ToInt32 throws, and the exception
                    // passes out to the caller.
                    int m_DateY = Convert.ToInt32(Apply_time.Substring(0, 4));
                    int m_DateD = Convert.ToInt32(Apply_time.Substring(5, 2));

                    string mw = tlist[i].strMW1;
                    string strPath = string.Empty;
                    string filestr = "";
                    

                    // The source image is named after the identifier and sits directly under
                    // OnlineVerify\ZZImage.
                    filestr = string.Format(@"OnlineVerify\ZZImage\{0}.tif", tlist[i].strSY);
                
                    // Changes the process working directory on every row. A missing ZZImage folder
                    // throws here, even though the source path itself is absolute.
                    Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory + @"OnlineVerify\ZZImage");

                    strPath = Path.Combine(Application.StartupPath, filestr);

                    if (File.Exists(strPath))
                    {
                        // The copy is named code + number + ".tif" and overwrites any existing
                        // file of that name in the target folder.
                        string serverFileName = strUpPath + "\\" + tlist[i].strDM + tlist[i].strHM+ ".tif";

                        File.Copy(strPath, serverFileName, true);//复制
                        count++;
                    }

                    //循环增加进度条
                    this.PgsPic.Step = Convert.ToInt32(100.0 / tlist.Count);
                    this.PgsPic.Maximum = PgsPic.Step * tlist.Count;
                    PgsPic.PerformStep();
                   
                }
                    
            }

            MessageEx.ShowInfoMsg(string.Format("共导出数据{0}条，图片{1}张",tlist.Count, count));

        }

        /// <summary>
        /// 快到期未算出来
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Lists invoices whose invoice date falls in a 20-day window starting 180 days ago (so
            // 180 to 160 days back), limited to JG codes 10 and 02 and the current combo filters.
            // The rows are painted red.
            string strCondition = string.Empty;
            System.DateTime now = System.DateTime.Now.ToLocalTime();

            TimeSpan aday = new TimeSpan(180, 0, 0, 0);//180天的时间间隔
            DateTime sub = now - aday;
            string d1 = sub.ToString("yyyy-MM-dd");

            TimeSpan day19 = new TimeSpan(20, 0, 0, 0);
            DateTime resultAdd = sub + day19;

            string dq2 = resultAdd.ToString("yyyy-MM-dd");

            //筛选数据
            ComboBoxSet set = new ComboBoxSet();
            set.CmbResult = cmbResult;
            set.CmbTaxRate = cmbTaxRate;
            set.CmbType = cmbType;
            set.CmbCZY = cmbCZY;


            ComboBoxExSet set2 = new ComboBoxExSet();
            set2.CmbDM = cmbDM;
            set2.CmbHM = cmbHM;

            //查询 发票状态 发票种类 通用代码 操作员
            CreateComboBoxQuery comBoxQuery = new CreateComboBoxQuery();
            // The combo-box clauses are built exactly as in the main query; the XF, PZH and NSR
            // filters are not added here.
            comBoxQuery.QueryInformation(OV_Enum_Invoice.ZZengZhiShui, ref strCondition, PublicInfo.Sys_Comp.NSRSBH, set, set2);

            // The JG clause stands alone when the combos added nothing, and is appended to their
            // clauses otherwise.
            if (strCondition == string.Empty)
            {
                strCondition = "JG in ('10','02')";
            }
            else
            {
                strCondition = strCondition + "and JG in ('10','02')";
            }


            OV_QueryMethod queryCondition = new OV_QueryMethod();
            // true applies the range to invoice dates, whatever the date checkbox shows.
            queryCondition.QueryThroughDate(d1, dq2, true, ref strCondition);

            // Items.Clear keeps the columns, unlike the Clear used when the report type changes.
            this.livSearch.Items.Clear();

            OV_CommonWordInDBQuery dataLoad = new OV_CommonWordInDBQuery();
            OV_DataBaseTable dataBaseTable = OV_DataBaseTable.InvoiceGoodsTable_InitData;

            int selectedIndex = comReportType.SelectedIndex;
            OV_Enum_TableType selectedTableType = (OV_Enum_TableType)selectedIndex;

            dataLoad.LoadDataFromFilter(this.livSearch, dataBaseTable, selectedTableType, strCondition, cmbCZY.Text, 0);
            // Every loaded row is coloured red.
            foreach (ListViewItem item in this.livSearch.Items)
            {
                item.BackColor = Color.Red;
            }


            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("用户使用了增值税查询统计界面的快到期发票查询功能");
        }


        /// <summary>
        /// 显示查询结果
        /// </summary>
        /// <param name="data"></param>
        public void ShowReceiveData(List<TaxDataZZ> data)
        {

            // Displays result data handed in by another part of the program. It refreshes the six
            // total labels and then fills the list on a background thread via ShowData.
            List<TaxDataZZ> list = new List<TaxDataZZ>();

            for (int i = 0; i < data.Count; i++)
            {
                list.Add(data[i]);
            }

            //查询全局统计值
            double totalCostAll = list.Sum(e => Convert.ToDouble(e.strJE));
            double totalTaxAll = list.Sum(e => Convert.ToDouble(e.strSE));
            int numAll = list.Count;
            //查询认证相符的统计值
            List<TaxDataZZ> passedInvoices = list.Where(e => (e.strJG == "01" || e.strJG == "00" || e.strJG == "03")).ToList();
            double totalCostPass = passedInvoices.Sum(e => Convert.ToDouble(e.strJE));
            double totalTaxPass = passedInvoices.Sum(e => Convert.ToDouble(e.strSE));
            int numPass = passedInvoices.Count;

            this.lbSEST.Text = totalTaxAll.ToString("f2");
            this.lbJEST.Text = totalCostAll.ToString("f2");
            this.lbNumT.Text = numAll.ToString();
            this.lbPNum.Text = numPass.ToString();
            this.lbSEP.Text = totalTaxPass.ToString("f2");
            this.lbJESP.Text = totalCostPass.ToString("f2");

            // The list is not cleared first; ShowData appends below any rows already present.
            ShowData(list);

        }
        /// <summary>
        /// 对查询结果进行显示
        /// </summary>
        /// <param name="data"></param>
        private void ShowData(List<TaxDataZZ> data)
        {
            // Builds one 27-column row per invoice on a worker thread. Database lookups run off
            // the UI thread; each row is added through Invoke.
            Thread receiveListThread = new Thread(() =>
            {
                int index = 1;
                foreach (var ovz in data)
                {
                    string str_HzfwType = string.Empty;
                    // NumToCH turns the result code into the display text stored in sub-item 9; an
                    // empty code stays empty.
                    NumToCH numToChaina = new NumToCH();
                    string strJG = ovz.strJG;
                    string strjg = string.Empty;
                    OV_Enum_Invoice flag = OV_Enum_Invoice.ZZengZhiShui;
                    if (strJG != "")
                    {
                        strjg = numToChaina.ResultStr(strJG, flag);
                    }
                    else
                    {
                        strjg = "";
                    }
                    string hzfw = string.Empty;
                    // The type column is normalised: "Y" and "02" are kept, and any other value,
                    // including empty, becomes "N". Delete and backup later treat "N" as the
                    // ordinary-invoice image folder.
                    if (ovz.StrHZFWType == "Y")
                    {
                        hzfw = "Y";
                    }
                    else if (ovz.StrHZFWType == "02")
                    {
                        hzfw = "02";
                    }
                    else
                    {
                        hzfw = "N";
                    }
                    //加载认证信息
                    OV_TaxDataZZ modelZZ = BLLInstance.CreateOV_TaxDataZZ().GetModel(ovz.strSY);
                    // One GetModel call per invoice, by identifier. When a stored record exists
                    // its MW and CZY values replace the packet's.
                    string strMW1 = string.Empty;
                    if (modelZZ != null)
                    {
                        strMW1 = modelZZ.MW;
                    }
                    else
                    {
                        strMW1 = ovz.strMW1;
                    }

                    try
                    {
                    // Invoke runs the delegate on the UI thread and waits for it, so index
                    // increments happen one row at a time in data order.
                    this.livSearch.Invoke(new MethodInvoker(delegate
                            {
                                ListView.ListViewItemCollection items = this.livSearch.Items;
                                //向ListView中添加显示的数据
                                string[] strlist = new string[27];
                                // Sub-item positions set here are the ones GetData, the delete and
                                // backup methods and DoubleEventFpReport read back, so changing
                                // any index means changing those readers too.
                                strlist[0] = "";
                                //序号
                                strlist[1] = (index++).ToString();
                                // 操作员: the result packet names none; the invoice's stored record does
                                strlist[2] = modelZZ != null ? modelZZ.CZY : ovz.StrCZY;
                                //发票代码
                                strlist[3] = ovz.strDM;
                                //发票号码
                                strlist[4] = ovz.strHM;
                                //开具日期
                                strlist[5] = DateFormat(ovz.strKR);
                                //销方税号
                                strlist[6] = ovz.strXF;
                                //金额
                                strlist[7] = ovz.strJE;
                                //税额
                                strlist[8] = ovz.strSE;
                                //认证结果
                                strlist[9] = strjg;
                                //识别号
                                strlist[10] = ovz.strSY;
                                //购方税号
                                strlist[11] = ovz.strGF;
                                //录入日期
                                strlist[12] = ovz.strLRRQ;
                                //认证日期
                                strlist[13] = ovz.strRQ;
                                //密文
                                strlist[14] = strMW1;
                                //图片文件夹
                                strlist[15] = ovz.strSY + ".tif";
                                //货运发票
                                strlist[16] = hzfw;
                                //卖方开户银行及账号
                                strlist[17] = ovz.strBN;
                                //卖方单位地址及电话
                                strlist[18] = ovz.strSN;
                                //买方开户银行及账号
                                strlist[19] = "";
                                //买方单位地址及电话
                                strlist[20] = "";

                                //机器编号
                                strlist[21] = ovz.StrJQBH;

                                //密文校验
                                strlist[22] = ovz.StrMYTX;

                                //	货物或应税劳务、服务类型
                                strlist[23] = ovz.StrHZFWType;

                                //签单易号
                                strlist[24] = ovz.StrQdyh;

                                strlist[25] = ovz.StrHZerror;

                                strlist[26] = ovz.strHS;//含税价

                                // Each row is appended; nothing already in the list is removed.
                                items.Add(new ListViewItem(strlist));


                            }));
                    }
                    catch (ObjectDisposedException)
                    {
                        // If the list view has been disposed, for example because the form closed,
                        // Invoke throws and the worker thread simply ends.
                        return;
                    }
                    catch (InvalidOperationException)
                    {
                        // Invoke also throws this when the control has no window handle; the
                        // thread ends the same way.
                        return;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                }

            });

            // The thread is started only when there is data; an empty list leaves the view
            // untouched.
            if (data.Count > 0)
            {
                receiveListThread.Start();
            }

        }

        /// <summary>
        /// 认证结果查询界面和开票结果查询界面表针查询-时间格式化
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        public string DateFormat(string strDate)
        {
            // Inserts dashes into a compact date. Example: "20140513" gets "-" at 4, giving
            // "2014-0513", then at 7 (counting the first dash), giving "2014-05-13". Input shorter
            // than 6 characters makes Insert throw.
            StringBuilder sbResult = new StringBuilder();
            sbResult.Append(strDate);
            sbResult.Insert(4, "-");
            sbResult.Insert(7, "-");

            return sbResult.ToString();
        }

        /// <summary>
        /// 打印按钮，根据不同的报表类型显示不同的样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            //取得打印。所有不同的报表类型都有对应的打印窗口样式
            //通过加载xml文件打印实现
            if (comReportType.SelectedIndex == 0)
            {
                // Statistics and detail tables each load their own print template from
                // OnlineVerify\printTemplate.
                string path = Application.StartupPath + "\\OnlineVerify\\printTemplate\\RZJGTJ.xml";
               LoadSpreadCountXml(path);
                
            }
            else if (comReportType.SelectedIndex == 1)
            {
                string path = Application.StartupPath + "\\OnlineVerify\\printTemplate\\zyfprzjgqd.xml";
                LoadSpreadXml(path);
            }
            else
            {
                // The problem-invoice table has no print layout; it returns without printing or
                // logging.
                return;
            }
            Pelbevio.eTax.Common.Public.PublicInfo pub = new Pelbevio.eTax.Common.Public.PublicInfo();
            pub.AddOprLog("用户使用了增值税查询统计界面的打印功能");
        }
        /// <summary>
        /// 加载打印Xml窗口样式
        /// </summary>
        /// <param name="xmlPath"></param>
        private void LoadSpreadXml(string xmlPath)
        {
            try
            {
                // Opens the detail template, grows it to fit the checked rows, fills the header
                // and row cells and prints through the hidden fpSpread1.
                this.fpSpread1.SuspendLayout();
                this.fpSpread1.Sheets.Clear();
                FpSpread fpSpread = new FpSpread();
                SheetView sheetView = new SheetView();

                // The template is opened in a temporary FpSpread and its first sheet is moved into
                // fpSpread1. Writes through sheetView below and through fpSpread1.Sheets[0]
                // address the same sheet.
                fpSpread.Open(xmlPath);
                fpSpread.Sheets[0].Protect = true;//报表其他数据不允许
                sheetView = fpSpread.Sheets[0];
                this.fpSpread1.Sheets.Add(sheetView);
                this.fpSpread1.ResumeLayout();


                List<TaxDataZZ> tlist = new List<TaxDataZZ>();
                // Only checked rows are printed; with none checked GetData shows its message and
                // the template prints with no data rows.
                GetData(ref tlist);

                //行数增加------实现动态打印   
                if (tlist.Count > 2)
                {
                    // The loop adds count − 2 rows. Each pass inserts a row above the last two
                    // rows, copies the row above it into the new row, then clears every column but
                    // 0. Example: 5 rows add 3 rows.
                    for (int p = 1; p <= tlist.Count - 2; p++)
                    {
                        this.fpSpread1.Sheets[0].AddRows(this.fpSpread1.Sheets[0].RowCount - 2, 1);
                        this.fpSpread1.Sheets[0].CopyRange(this.fpSpread1.Sheets[0].RowCount - 4, 0, this.fpSpread1.Sheets[0].RowCount - 3, 0, 1, this.fpSpread1.Sheets[0].ColumnCount, false);
                        for (int q = 1; q < this.fpSpread1.Sheets[0].ColumnCount; q++)
                        {
                            this.fpSpread1.Sheets[0].Cells[this.fpSpread1.Sheets[0].RowCount - 3, q].Text = "";
                        }
                    }
                }

                System.DateTime now = System.DateTime.Now.ToLocalTime();//ToLocalTime()转为本地时间


                //打印项数据添加  
                sheetView.Cells[1, 0].Text = "录入时间:  " + dtLRRQ1.Text + "至" + dtLRRQ2.Text;
                // Rows 1 and 2 of the template hold the entry-time range, the company name and the
                // taxpayer ID. Row 1 always shows the entry-time pickers, even when the
                // invoice-date filter was used.
                sheetView.Cells[2, 0].Text = "企业名称:  " + PublicInfo.Sys_Comp.NSRMC;
                sheetView.Cells[2, 5].Text = "纳税人识别号: " + PublicInfo.Sys_Comp.NSRSBH;

                for (int i = 0; i < tlist.Count; i++)
                {
                    // Data rows start at row 4, with column 0 holding the 1-based row number.
                    sheetView.SetText(4 + i, 0, Convert.ToString(i + 1));
                    sheetView.SetText(4 + i, 1, tlist[i].strDM);
                    sheetView.SetText(4 + i, 2, tlist[i].strHM);
                    sheetView.SetText(4 + i, 3, tlist[i].strKR);
                    sheetView.SetText(4 + i, 4, tlist[i].strXF);
                    sheetView.SetText(4 + i, 5, tlist[i].strJE);
                    sheetView.SetText(4 + i, 6, tlist[i].strSE);
                    sheetView.SetText(4 + i, 7, tlist[i].strJG);
                    sheetView.SetText(4 + i, 8, tlist[i].StrSL);
                    sheetView.SetText(4 + i, 9, tlist[i].StrHZFW);
                }
                // Prints the sheet now active in fpSpread1, which is the one just filled.
                FPSpreadOperater.PrintFPActiveSheet(this.fpSpread1);
            }
            catch (Exception ex)
            {
                Log.Error("查询窗体中加载打印内容异常!", ex);
                MessageEx.ShowErrorMsg("加载打印项出错!");
            }

        }


        /// <summary>
        /// 加载打印Xml窗口样式,用于统计打印
        /// </summary>
        /// <param name="xmlPath"></param>
        private void LoadSpreadCountXml(string xmlPath)
        {
            try
            {
                this.fpSpread1.SuspendLayout();
                this.fpSpread1.Sheets.Clear();
                FpSpread fpSpread = new FpSpread();
                SheetView sheetView = new SheetView();

                fpSpread.Open(xmlPath);
                fpSpread.Sheets[0].Protect = true;//报表其他数据不允许
                sheetView = fpSpread.Sheets[0];
                this.fpSpread1.Sheets.Add(sheetView);
                this.fpSpread1.ResumeLayout();

                //打印项数据添加  
                sheetView.Cells[1, 0].Text = "尊敬的用户: " + PublicInfo.Sys_Comp.NSRMC;
                // Row 2 gets the entry-time range, and row 28 gets the range end as the statistics
                // time.
                sheetView.Cells[2, 0].Text = dtLRRQ1.Text + "至" + dtLRRQ2.Text;
                sheetView.Cells[28, 0].Text = "统计时间:  " + dtLRRQ2.Text;




                // A second search form is created only to use its SetSheet for writing list rows
                // into the sheet; it is never shown.
                frmOV_YS_Search_Parent form1 = new frmOV_YS_Search_Parent();
                if (this.livSearch.Items.Count > 0)
                {
                    // Statistics rows are written from row 3, one per list item, all items and not
                    // just checked ones.
                    int row = 3;
                    foreach (ListViewItem item in this.livSearch.Items)
                    {
                        form1.SetSheet(sheetView, row, item);
                        row++;
                    }
                    // Printing happens only when the list has rows; an empty list prints nothing
                    // and shows no message.
                    FPSpreadOperater.PrintFPActiveSheet(this.fpSpread1);
                }

            }
            catch (Exception ex)
            {
                Log.Error("查询窗体中加载打印内容异常!", ex);
                MessageEx.ShowInfoMsg("加载统计表失败!");
            }

        }
        /// <summary>
        /// 双击listview中的某一行，如果选取统计表，不做处理，如果不是
        /// 则打开对应的修改窗口，进行修改
        /// /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void livSearch_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // With no braces, this test guards the whole if/else chain below, so a
                // double-click with nothing selected does nothing.
                if (this.livSearch.SelectedItems.Count > 0)
                    if (comReportType.SelectedIndex == 0)//统计表
                    {
                        //统计窗口双击是无效的
                        return;
                    }
                    else if (comReportType.SelectedIndex == 1)  //明细表
                    {
                        DoubleEventFpReport();

                    }
                    else if (comReportType.SelectedIndex == 2) //问题票
                    {
                        frmOV_ZZ_Modify modify = new frmOV_ZZ_Modify();
                        modify.Owner = this;
                        modify.Show();
                        // In the problem-invoice table this handler takes the file name from
                        // sub-item 3 and shows that image from tempFailPicture in the edit form.
                        int index = Convert.ToInt32(this.livSearch.SelectedIndices[0]);
                        string fileName = this.livSearch.Items[index].SubItems[3].Text;
                        string strPath = Application.StartupPath + "\\OnlineVerify\\tempFailPicture\\" + fileName;
                        modify.ShowQuestionPic(strPath);
                    }



            }
            catch (Exception ex)
            {
                Log.Error("查询窗体中单击列表事件异常!", ex);
                MessageEx.ShowInfoMsg("调用修改窗体失败!");
            }
        }
    

        /// <summary>
        /// 双击表格调用表格显示窗口
        /// </summary>
        private void DoubleEventFpReport()
        {
            // Rebuilds a TaxDataZZ from the first selected row, finds its image and opens
            // frmOV_ZZ_Modify initialised with the row's data, result, identifier and list index.
            int index = Convert.ToInt32(this.livSearch.SelectedIndices[0]);
            TaxDataZZ taxData = new TaxDataZZ();
            taxData.strHM = this.livSearch.Items[index].SubItems[4].Text.Trim();
            taxData.strDM = this.livSearch.Items[index].SubItems[3].Text.Trim();
            taxData.strKR = this.livSearch.Items[index].SubItems[5].Text.Trim();
            taxData.strXF = this.livSearch.Items[index].SubItems[6].Text.Trim();
            taxData.strGF = this.livSearch.Items[index].SubItems[11].Text.Trim();
            taxData.strJE = this.livSearch.Items[index].SubItems[7].Text.Trim();
            taxData.strSE = this.livSearch.Items[index].SubItems[8].Text.Trim();
            taxData.strJG = this.livSearch.Items[index].SubItems[9].Text.Trim();
            taxData.strBN = this.livSearch.Items[index].SubItems[17].Text.Trim();
            taxData.strSN = this.livSearch.Items[index].SubItems[18].Text.Trim();
            taxData.strMW1 = this.livSearch.Items[index].SubItems[14].Text.Trim();

            string strHZ = this.livSearch.Items[index].SubItems[15].Text.Trim();
            // Despite its name, date holds sub-item 10, the invoice identifier, which is used
            // below as the lookup key and image name.
            string date = this.livSearch.Items[index].SubItems[10].Text.Trim();
            string jg = this.livSearch.Items[index].SubItems[9].Text.Trim();
            string strHZFW = this.livSearch.Items[index].SubItems[16].Text.Trim();
            string strYear = this.livSearch.Items[index].SubItems[12].Text;
            taxData.StrJQBH = this.livSearch.Items[index].SubItems[21].Text;

            taxData.strHS = this.livSearch.Items[index].SubItems[26].Text.Trim();

            int year = 0;
            int month = 0;


            // Year and month come from the entry-time text when present; otherwise the stored
            // record is looked up by identifier, and a missing record makes modelZZ null and
            // throws.
            if (strYear != "")
            {
                year = Convert.ToInt32(strYear.Substring(0, 4));
                month = Convert.ToInt32(strYear.Substring(5, 2));
            }
            else
            {
                //赋值时报错，查出来赋值
                OV_TaxDataZZ modelZZ = BLLInstance.CreateOV_TaxDataZZ().GetModel(date);
                year = modelZZ.LRRQ.Year;
                month = modelZZ.LRRQ.Month;
            }
            // Only a warning: the edit form still opens for automatically passed invoices.
            if (jg == "自动通过")
            {

                MessageEx.ShowInfoMsg("自动通过的发票只允许修改税额和金额的小数部分!");
            }

            // strHZ is replaced by the stored image value; only a non-null result sets strTXWJ to
            // OnlineVerify\ZZImage\{identifier}.tif.
            strHZ = BLLInstance.CreateOV_TaxDataZZ().QueryTXWJ(date);

            string path = "";
            if (strHZ == null)
            {
                path = "";
            }
            else
            {
                string imagePath = string.Format(@"OnlineVerify\ZZImage\{0}.tif", date);
                path = Path.Combine(Application.StartupPath, @imagePath);

                taxData.strTXWJ = path;



            }

            frmOV_ZZ_Modify modify1 = new frmOV_ZZ_Modify();
            // Owner is set so the edit form belongs to this window.
            modify1.Owner = this;
            modify1.Show();
            // Type "N" rows get read-only buyer and seller names; every other type may edit them.
            // InitModify is called the same way in both branches.
            if (strHZFW == "N")
            {
                modify1.InitModify(taxData, jg, date, index, strHZFW);
                modify1.txtBuyName.Enabled = false;
                modify1.txtSellName.Enabled = false;
            }
            else
            {
                modify1.InitModify(taxData, jg, date, index, strHZFW);
                modify1.txtBuyName.Enabled = true;
                modify1.txtSellName.Enabled = true;
            }



        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_Click(object sender, EventArgs e)
        {

            // Ticks or unticks every row to match the select-all box; rows already in the target
            // state are left alone.
            if (this.checkBox1.Checked)
            {
                foreach (var item in this.livSearch.Items)
                {
                    var listitem = item as ListViewItem;
                    if (!listitem.Checked)
                    {
                        listitem.Checked = true;
                    }
                }
            }
            else
            {
                foreach (var item in this.livSearch.Items)
                {
                    var listitem = item as ListViewItem;
                    if (listitem.Checked)
                    {
                        listitem.Checked = false;
                    }
                }
            }

        }

        private void livSearch_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Keeps the select-all box in step with the rows: ticked only when every row is
            // checked. An empty list gives 0 == 0 and counts as all checked.
            if (this.livSearch.CheckedItems.Count == this.livSearch.Items.Count)
            {
                checkBox1.CheckState = CheckState.Checked;
            }
            else
            {
                checkBox1.CheckState = CheckState.Unchecked;
            }
        }

        private void chkTransPic_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Backup button; copies the images of the chosen rows to a folder picked by the user.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            CopyPictureNew();
        }

        /// <summary>
        /// 复制图片
        /// </summary>
        private void CopyPictureNew()
        {
            // Cancelling the folder dialog leaves SelectedPath empty, so the method returns before
            // touching any file.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowDialog();
            string targetFileName = fbd.SelectedPath;
            if (targetFileName == "")
            {
                return;
            }

            List<string> files = new List<string>();
            List<OV_Delete_Element> listTable = new List<OV_Delete_Element>();
            if (livSearch.Items.Count > 0)
            {
                // In the detail table only checked rows are backed up.
                if (comReportType.SelectedIndex == 1)
                {
                    foreach (var item in livSearch.CheckedItems)
                    {
                        var listitem = item as ListViewItem;
                        OV_Delete_Element table = new OV_Delete_Element();
                        table.StrType = listitem.SubItems[16].Text;
                        // Entry time, identifier, type and MW are taken from the row; a non-date
                        // entry time makes Convert.ToDateTime throw.
                        table.StrLRRQ = Convert.ToDateTime(listitem.SubItems[12].Text);
                        table.StrSY = listitem.SubItems[10].Text;
                        table.StrMW = listitem.SubItems[14].Text;

                        listTable.Add(table);

                    }

                    foreach (var item in listTable)
                    {
                        string fileName = string.Empty;
                        string strPath = string.Empty;
                        if (item.StrType == "N")//一般纳税人专票
                        {
                            string imagePath = string.Empty;
                            // Ordinary invoices use ZCZZImage when the MW text is exactly 112
                            // characters and YBZZImage otherwise; both sit under a folder named
                            // after the current user.
                            if (item.StrMW.Length != 112)
                            {
                                imagePath = string.Format(@"OnlineVerify\ZZImage\{0}\YBZZImage\{1}\{2}\{3}", PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                            }
                            else
                            {
                                imagePath = string.Format(@"OnlineVerify\ZZImage\{0}\ZCZZImage\{1}\{2}\{3}", PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                            }
                            fileName = Path.Combine(Application.StartupPath, imagePath + ".tif");
                        }
                        else//货运发票
                        {
                            string imagePath = string.Format(@"OnlineVerify\ZZImage\{0}\HZFWImage\{1}\{2}\{3}", PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                            fileName = Path.Combine(Application.StartupPath, imagePath + ".tif");
                        }
                        if (File.Exists(fileName))
                        {
                            // The copy is named after the identifier and overwrites a file of the
                            // same name in the target folder; missing source files are skipped.
                            File.Copy(fileName, targetFileName + "\\" + item.StrSY + ".tif", true);
                        }
                    }
                }
                else if (comReportType.SelectedIndex == 2)//问题票
                {
                    foreach (var item in livSearch.CheckedItems)
                    {
                        var listitem = item as ListViewItem;
                        // Problem invoices are copied from tempFailPicture under the name in
                        // sub-item 4.
                        string fileName = Application.StartupPath + "\\OnlineVerify\\tempFailPicture\\" + listitem.SubItems[4].Text.Trim();
                        if (File.Exists(fileName))
                        {
                            File.Copy(fileName, targetFileName + "\\" + listitem.SubItems[4].Text, true);
                        }
                    }
                }

                // The count shown is the number of rows in the list, not the number of files
                // copied.
                MessageEx.ShowInfoMsg(string.Format("成功备份数据{0}条", livSearch.Items.Count));
            }
            else
            {

                MessageEx.ShowInfoMsg("没有要备份的图片");
            }
        }

        /// <summary>
        /// Delete-images button; removes image files only.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            DeletePictureNew();
        }

        /// <summary>
        /// 删除某一时间段内的图片
        /// </summary>
        private void DeletePictureNew()
        {
            // Deletes the images of every row in the list, checked or not, using the same path
            // rules as the backup. Database records and list rows are left in place.
            try
            {
                List<OV_Delete_Element> listTable = new List<OV_Delete_Element>();
                List<string> files = new List<string>();
                if (livSearch.Items.Count > 0)
                {
                    if (comReportType.SelectedIndex == 1)
                    {
                        // All items are used here, so the time range of the last query decides
                        // which images are removed.
                        foreach (var item in livSearch.Items)
                        {
                            var listitem = item as ListViewItem;
                            OV_Delete_Element table = new OV_Delete_Element();
                            table.StrType = listitem.SubItems[16].Text;
                            table.StrLRRQ = Convert.ToDateTime(listitem.SubItems[12].Text);
                            table.StrSY = listitem.SubItems[10].Text;
                            table.StrMW = listitem.SubItems[14].Text;

                            listTable.Add(table);

                        }

                        foreach (var item in listTable)
                        {
                            string fileName = string.Empty;
                            string strPath = string.Empty;
                            if (item.StrType == "N")//一般纳税人专票
                            {
                                string imagePath = string.Empty;
                                if (item.StrMW.Length != 112)
                                {
                                    imagePath = string.Format(@"OnlineVerify\ZZImage\{0}\YBZZImage\{1}\{2}\{3}", PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                }
                                else
                                {
                                    imagePath = string.Format(@"OnlineVerify\ZZImage\{0}\ZCZZImage\{1}\{2}\{3}", PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                }
                                fileName = Path.Combine(Application.StartupPath, imagePath + ".tif");
                            }
                            else//货运发票
                            {
                                string imagePath = string.Format(@"OnlineVerify\ZZImage\{0}\HZFWImage\{1}\{2}\{3}", PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                fileName = Path.Combine(Application.StartupPath, imagePath + ".tif");
                            }
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                        }
                    }
                    else if (comReportType.SelectedIndex == 2)//问题票
                    {
                        foreach (var item in livSearch.Items)
                        {
                            var listitem = item as ListViewItem;
                            string fileName = Application.StartupPath + "\\OnlineVerify\\tempFailPicture\\" + listitem.SubItems[4].Text.Trim();
                            if (File.Exists(fileName))
                            {
                                File.Delete(fileName);
                            }
                        }
                    }

                    // As in the backup, the count shown is the list's row count.
                    MessageEx.ShowInfoMsg(string.Format("成功删除数据{0}条", livSearch.Items.Count));

                }
                else
                {
                    MessageEx.ShowInfoMsg("没有要删除的图片");
                }

            }
            catch (Exception ex)
            {
                Log.Error("删除图片错误!", ex);
                MessageEx.ShowInfoMsg("删除图片失败!");
            }

        }



        /// <summary>
        /// 添加认证时间结束日期变动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void dateCtrl3_ValueChanged(object sender, EventArgs e)
        {
            // Reloads the code and number drop-downs for the active date range. The invoice-date
            // pickers are used when that box is ticked, the entry-time pickers otherwise, always
            // limited to the company's taxpayer ID.
            OV_CommonWordInDBQuery dataLoad = new OV_CommonWordInDBQuery();

            ComboBoxExSet set = new ComboBoxExSet();
            set.CmbDM = cmbDM;
            set.CmbHM = cmbHM;

            OV_DataBaseTable dataBaseTable = OV_DataBaseTable.InvoiceInfoZZ_InitData;

            MultiPara para = new MultiPara();
            if (checkKPRQ.Checked)
            {
                para.Begin = dtKPRQ1.Text;
                para.End = dtKPRQ2.Text;
                para.Check = true;
            }
            else
            {
                para.Begin = dtLRRQ1.Text;
                para.End = dtLRRQ2.Text;
                para.Check = false;
            }

            // Single quotes in the taxpayer ID are doubled so it stays one quoted literal, and a
            // null ID becomes an empty one.
            string condition = string.Format("NSR = '{0}'", (PublicInfo.Sys_Comp.NSRSBH ?? string.Empty).Replace("'", "''"));
            dataLoad.LoadDMandHM(set, dataBaseTable, para, ref condition);
        }

        /// <summary>
        /// 调用统一的加载数据函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateCtrl3_MouseDown(object sender, MouseEventArgs e)
        {
            // Every date picker's ValueChanged and MouseDown handler forwards here with null
            // arguments, so any date interaction reloads both drop-downs.
            dateCtrl3_ValueChanged(null, null);

        }

        private void dateCtrl4_ValueChanged(object sender, EventArgs e)
        {
            dateCtrl3_ValueChanged(null, null);
        }

        private void dateCtrl4_MouseDown(object sender, MouseEventArgs e)
        {
            dateCtrl3_ValueChanged(null, null);
        }

        private void dateCtrl1_ValueChanged(object sender, EventArgs e)
        {

            dateCtrl3_ValueChanged(null, null);
        }

        private void dateCtrl1_MouseDown(object sender, MouseEventArgs e)
        {
            dateCtrl3_ValueChanged(null, null);
        }

        private void dateCtrl2_ValueChanged(object sender, EventArgs e)
        {
            dateCtrl3_ValueChanged(null, null);
        }

        private void dateCtrl2_MouseDown(object sender, MouseEventArgs e)
        {
            dateCtrl3_ValueChanged(null, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Previous page: clickNext never drops below 1, and reaching page 1 disables this
            // button.
            clickLast++;

            if (clickNext >= 2)
            {
                clickNext--;
            }
            int sy = clickNext;
            this.textBox1.Text = clickNext.ToString();

            if (clickNext == 1)
            {
                this.button1.Enabled = false;
            }

            this.button2.Enabled = true;
            //判断，每次翻页，数据加 30 条
            if (n > 0)
            {
                // The offset moves back by 30 while positive. Example: on page 3 with n = 60, one
                // click gives page 2 and n = 30.
                n = n - 30;
            }

            // Reloads the basic table with strSearch, so the filter of the last query applies
            // regardless of the current control values.
            new OV_CommonWordInDBQuery().LoadDataFromFilter(this.livSearch, OV_DataBaseTable.InvoiceGoodsTable_InitData, OV_Enum_TableType.BasicTable_Info, strSearch, cmbCZY.Text, n);






        }

        private void button2_Click(object sender, EventArgs e)
        {

            // Next page: clickNext goes up and the button disables itself on reaching page.
            // Example: with page = 3, two clicks give n = 30 and then n = 60, and the button is
            // disabled.
            clickNext++;
            this.textBox1.Text = clickNext.ToString();
            this.button1.Enabled = true;

            if (clickNext == page)
            {
                this.button2.Enabled = false;
            }
            // With a single page the offset stays at 0.
            if (page > 1)
            {
                n = n + 30;
            }
            new OV_CommonWordInDBQuery().LoadDataFromFilter(this.livSearch, OV_DataBaseTable.InvoiceGoodsTable_InitData, OV_Enum_TableType.BasicTable_Info, strSearch, cmbCZY.Text, n);




        }

        /// <summary>
        /// Empty here; being public virtual, a derived form can override it to run when the window
        /// is first shown.
        /// </summary>
        public virtual void frmOV_ZZ_Search_Shown(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 账表认证结果状态_恢复初始状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // Resets the verification result of checked rows, except those shown as automatically
            // passed or corrected, then reruns the query so the list shows the new state.
            List<string> lstSy = new List<string>();
            lstSy.Clear();

            //获取选中数据的识别号，放到集合中
            foreach (ListViewItem item in livSearch.CheckedItems)
            {
                //自动通过和校正通过的发票 不允许做初始化认证结果
                if (item.SubItems[9].Text != "自动通过" && item.SubItems[9].Text != "校正通过")
                {
                    // The identifier from sub-item 10 is the key UpdateData uses.
                    lstSy.Add(item.SubItems[10].Text);
                }

            }
            // Only eligible rows are counted, so the prompt and the message report the rows
            // actually reset.
            int count = lstSy.Count;
            if (count > 0)
            {
                string str = string.Format("确定要恢复吗？（共{0}条记录）", count);
                if (MessageEx.ShowAskMsg(str) == DialogResult.OK)
                {
                    // UpdateData is called once per identifier, each outside any shared
                    // transaction visible here.
                    for (int i = 0; i < count; i++)
                    {
                        //更新数据表中的认证结果状态
                        BLLInstance.CreateOV_TaxDataZZ().UpdateData("", 2, lstSy[i]); //只恢复认证的结果
                    }
                    //显示恢复的数据的条数
                    string strReSumInf = string.Format("您共恢复{0}条数据,其中自动通过和校正通过的发票不允许恢复状态!", count);
                    // Re-running the main query refreshes the list and the total labels from the
                    // database.
                    this.toolStripButton1_Click(null, null);
                    MessageEx.ShowInfoMsg(strReSumInf);
                }
                else
                {
                    return;
                }

            }
            else
            {
                MessageEx.ShowInfoMsg("您选择的数据不符合恢复的条件!");
            }
        }


        /// <summary>
        /// 选择路径设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            // Lets the user choose the image target folder and writes it into the dclj node of
            // OnlineVerify\wlpz.xml.
            frmOV_SetUpLoadPicture set = new frmOV_SetUpLoadPicture();
            set.ShowDialog();
            // This local variable hides the strUpPath field, so the field keeps its old value
            // until the next export reloads it from the file.
            string strUpPath = set.StrPath;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            System.IO.Directory.SetCurrentDirectory(System.AppDomain.CurrentDomain.BaseDirectory);
            string strIsFirtFile = Application.StartupPath + @"\OnlineVerify\wlpz.xml";
            doc.Load(strIsFirtFile);
            XmlNode urlnode = doc.SelectSingleNode(@"SB_wlpzxx/dclj");
            urlnode.InnerText = strUpPath;
            // Saving rewrites the configuration file in place; a missing dclj node throws before
            // this point and nothing is saved.
            doc.Save(strIsFirtFile);
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Opens the deleted-data window for VAT invoices as a modal dialog.
            frmOV_DeleteDataDisplay delete = new frmOV_DeleteDataDisplay();
            delete.Flag = OV_Enum_Invoice.ZZengZhiShui;
            delete.ShowDialog();

          
        }
    }
}
