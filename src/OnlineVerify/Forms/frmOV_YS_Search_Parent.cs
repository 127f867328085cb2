/*
 * Windows Forms screen that searches transport-invoice verification records in OV_TaxDataYS for
 * the current taxpayer, lists them in livSearch and acts on the rows. comReportType's index is
 * cast straight to OV_Enum_TableType, and that cast picks one of three layouts: statistics, detail
 * or problem invoices. Each layout rebuilds the list columns and the toolbar visibility. Searches
 * build a SQL where clause from the filter controls, fill the list and recompute the six total
 * labels. Delete, export, print, backup and reset then read values back from list columns by fixed
 * index, so they rely on the column order that ShowData writes. Image files live under the startup
 * folder in YSImage and YSFailPic, and the upload folder is kept in wlpz.xml, which is both read
 * and written here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.OnlineVerify.BLLFactory;
using Pelbevio.eTax.OnlineVerify.ClassLib;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.Common.Model;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.SS.UserModel;
using Pelbevio.eTax.Common.BLLFactory;
using Pelbevio.eTax.Common.Public;
using NPOI.SS.Util;
using BLLInstance = Pelbevio.eTax.OnlineVerify.BLLFactory.BLLInstance;
namespace Pelbevio.eTax.OnlineVerify.Forms
{
    public partial class frmOV_YS_Search_Parent : Form
    {
        #region 初始化并通过中间库更新数据

        /// <summary>
        /// Designer component container. Dispose releases it only when it is non-null, so it may
        /// stay null when the designer adds no components.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Destination folder for exported invoice images. TSBExportPart_Click reloads it from the
        /// dclj node of wlpz.xml before every export, and NeedUpPicNew copies files into it.
        /// toolStripButton2_Click_1 writes that same node, so a new path takes effect at the next
        /// export.
        /// </summary>
        public string strUpPath = string.Empty; //图片上传路径

        public frmOV_YS_Search_Parent()
        {
            // Builds the controls and wires every handler, including Load to
            // frmOV_YS_Search_shown, which fills comReportType and, through the index change,
            // creates the list columns.
            InitializeComponent();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal built
            // with string.Format; for example AB'C becomes AB''C. A null input is returned as
            // null, which string.Format then renders as nothing.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes each downloaded verification result back to OV_TaxDataYS, matching rows by
        /// invoice code DM and number HM. res is reassigned on every pass, so the return value
        /// reflects only the last response. With three responses where only the last has no
        /// matching row, the result is false even though two rows were updated. An empty list
        /// returns false.
        /// </summary>
        private bool updateRZJGData(List<TransInvoiceDownloadResponseData> transInvoicesResponseArray, List<string> strSY)
        {
            try
            {
                bool res = false;

                for (int i = 0; i < transInvoicesResponseArray.Count; i++)
                {
                    // The where clause is rebuilt from scratch for each response, so no condition
                    // carries over from the previous invoice.
                    string strWhereSQL = string.Empty;

                    //根据代码和号码
                    strWhereSQL = string.Format(" DM = '{0}' and HM = '{1}'", EscapeSql(transInvoicesResponseArray[i].strFpDM), EscapeSql(transInvoicesResponseArray[i].strFpHM));

                    //查询这些记录是否存在于表OV_TaxData中
                    res = BLLInstance.CreateOV_TaxDataYS().GetTransInvoiceRZJGData(strWhereSQL);
                    // The update runs only when GetTransInvoiceRZJGData reports an existing row.
                    // Otherwise that response is skipped and the loop moves on instead of
                    // stopping.
                    if (res)
                    {
                        //更新运输发票字段
                        strWhereSQL = string.Format(" DM = '{0}' and HM = '{1}'", EscapeSql(transInvoicesResponseArray[i].strFpDM), EscapeSql(transInvoicesResponseArray[i].strFpHM));
                        // Stores the result code strRKJG, the verification time strRZSJ and the
                        // explanation strRKJGSM for the matched DM/HM pair. The where clause is
                        // the same one used for the existence check.
                        res = BLLInstance.CreateOV_TaxDataYS().UpdateTransInvoiceRZJGData(strWhereSQL, transInvoicesResponseArray[i].strRKJG, transInvoicesResponseArray[i].strRZSJ, transInvoicesResponseArray[i].strRKJGSM);
                    }
                    else
                    {
                        res = false;
                    }
                }

                return res;
            }
            catch (Exception ex)
            {
                // An exception on any record abandons the remaining responses, logs, shows a
                // message and returns false. ShowStorageData then loads no rows.
                Log.Error("更新反馈回来的认证数据有误", ex);
                MessageEx.ShowInfoMsg("更新反馈数据失败!");
                return false; ;
            }
        }

        /// <summary>
        /// 运输发票导入完成后自动调用显示查询画面
        /// </summary>
        /// <param name="strSY"></param>
        public void ShowStorageData(List<TransInvoiceDownloadResponseData> transInvoicesResponseArray, List<string> strSY)
        {
            try
            {
                // Clear removes both items and columns. InitListView below recreates the detail
                // columns before any row is added.
                livSearch.Clear();
                string strSql = string.Empty;

                // Forces the detail layout. If the index was already 1, no SelectedIndexChanged
                // fires, so the explicit InitListView call below is what guarantees the columns
                // exist.
                comReportType.SelectedIndex = 1;

                //选择明细表格之后，将对列表p_TableType添加相应的列
                //使用枚举类型
                OV_Enum_TableType type = (OV_Enum_TableType)comReportType.SelectedIndex;
                OV_Enum_Invoice typeInvoice = OV_Enum_Invoice.Ov_TaxDataYs;
                CreatListView listView = new CreatListView();
                listView.InitListView(this.livSearch, typeInvoice, type);

                //更新通信文件信息至数据库
                bool res = updateRZJGData(transInvoicesResponseArray, strSY);

                // Collects every record that ShowData loads across all SY keys, so the totals
                // cover the whole import and not only the last key.
                List<OV_TaxDataYS> lstAll = new List<OV_TaxDataYS>();

                // When the write-back returns false, no rows are loaded, lstAll stays empty, and
                // all six labels show 0 or 0.00.
                if (res)
                {
                    //先读取总发票数和总金额
                    for (int i = 0; i < strSY.Count; i++)
                    {
                        //查找需要显示的内容
                        strSql = string.Format("SY = '{0}' ", EscapeSql(strSY[i]));
                        // Each SY key is queried on its own. ShowData appends to both the list
                        // view and lstAll, and keeps the row numbering running across calls.
                        ShowData(strSql, lstAll); //显示数据
                    }

                }
                double sumJE = lstAll.Sum(e => Convert.ToDouble(e.JE));
                double sumSE = lstAll.Sum(e => Convert.ToDouble(e.SE));
                int numTotal = lstAll.Count;

                // A record counts as passed when its JG code is "1", "2", "-2" or "-3", the same
                // set TBSBSelect_Click uses. The other overload counts only "14".
                List<OV_TaxDataYS> lstPass = lstAll.Where(e => (e.JG == "1" || e.JG == "2" || e.JG == "-2" || e.JG == "-3")).ToList();
                double sumJEPass = lstPass.Sum(e => Convert.ToDouble(e.JE));
                double sumSEPass = lstPass.Sum(e => Convert.ToDouble(e.SE));
                int numPass = lstPass.Count;
                // label17's caption is swapped by each caller, so the second row of totals means
                // something different depending on which method filled it last.
                this.label17.Text = "认证通过数据";
                // Totals use two decimals, so 1234.5 shows as "1234.50". The T labels cover all
                // records and the P labels the subset selected above.
                lbSEST.Text = sumSE.ToString("f2");
                lbJEST.Text = sumJE.ToString("f2");
                lbNumT.Text = numTotal.ToString();
                lbNumP.Text = numPass.ToString();
                lbSESP.Text = sumSEPass.ToString("f2");
                lbJESP.Text = sumJEPass.ToString("f2");
            }
            catch (Exception ex)
            {
                Log.Error("更新反馈回来的认证数据有误", ex);
                MessageEx.ShowInfoMsg("更新反馈数据失败!");
            }

        }

        //已经导入后的查询
        /// <summary>
        ///导入数据完成后，自动查询显示
        /// </summary>
        /// <param name="lstSY"></param>
        public void ShowStorageData(List<string> lstSY)
        {
            string strSql = string.Empty;

            // Same layout reset as the other overload, but with no Clear first and no try block.
            // An exception from the totals reaches the caller, while ShowData still catches its
            // own errors.
            comReportType.SelectedIndex = 1;

            //选择明细表格之后，将对列表p_TableType添加相应的列
            //使用枚举类型
            OV_Enum_TableType type = (OV_Enum_TableType)comReportType.SelectedIndex;
            OV_Enum_Invoice typeInvoice = OV_Enum_Invoice.Ov_TaxDataYs;
            CreatListView listView = new CreatListView();
            listView.InitListView(this.livSearch, typeInvoice, type);

            List<OV_TaxDataYS> lstAll = new List<OV_TaxDataYS>();

            // Loads one SY key at a time into the list and into lstAll, with no write-back step
            // before it.
            for (int i = 0; i < lstSY.Count; i++)
            {
                //查找需要显示的内容
                strSql = string.Format(" SY = '{0}' ", EscapeSql(lstSY[i]));
                ShowData(strSql, lstAll);

            }
            double sumJE = lstAll.Sum(e => Convert.ToDouble(e.JE));
            double sumSE = lstAll.Sum(e => Convert.ToDouble(e.SE));
            int numTotal = lstAll.Count;

            // The second row of totals here counts only records whose JG is "14", and label17 is
            // relabelled to match.
            List<OV_TaxDataYS> lstPass = lstAll.Where(e => e.JG == "14").ToList();
            double sumJEPass = lstPass.Sum(e => Convert.ToDouble(e.JE));
            double sumSEPass = lstPass.Sum(e => Convert.ToDouble(e.SE));
            int numPass = lstPass.Count;
            this.label17.Text = "待接收数据";
            lbSEST.Text = sumSE.ToString("f2");
            lbJEST.Text = sumJE.ToString("f2");
            lbNumT.Text = numTotal.ToString();
            lbNumP.Text = numPass.ToString();
            lbSESP.Text = sumSEPass.ToString("f2");
            lbJESP.Text = sumJEPass.ToString("f2");
        }

        /// <summary>
        /// 根据条件进行查询并显示
        /// </summary>
        /// <param name="strFilter">查询条件</param>
        /// <param name="lst">查询到的数据集合</param>
        private void ShowData(string strFilter, List<OV_TaxDataYS> lst)
        {
            try
            {
                //时间段, 字符串的比较
                DateTime timeNow = DateTime.Now.ToLocalTime();

                // The warning window runs from 180 days before now to 160 days before now: timeSix
                // subtracts 180 days and timeEight adds 20 back. An issue date 170 days old falls
                // inside, one 100 days old does not.
                DateTime timeSix = timeNow - (TimeSpan.FromDays(180));
                DateTime timeEight = timeSix + (TimeSpan.FromDays(20));
                string strBegin = timeSix.ToString("yyyyMMdd");
                string strEnd = timeEight.ToString("yyyyMMdd");

                //查询数据
                List<OV_TaxDataYS> res = new List<OV_TaxDataYS>();
                // GetTransInvoiceRZJG fills res with the matching records and returns whether the
                // query succeeded. On false, nothing is appended to the list or to lst.
                bool res1 = BLLInstance.CreateOV_TaxDataYS().GetTransInvoiceRZJG(strFilter, res);

                if (res1)
                {
                    // Numbering continues from the rows already shown. Repeated calls from
                    // ShowStorageData therefore number 1 to 3 for the first SY and 4 to 6 for the
                    // next, instead of restarting.
                    int p_Count = livSearch.Items.Count;
                    for (int i = 0; i < res.Count; i++)
                    {
                        // Each record is added to the caller's list before its row is built, so a
                        // failure while building the row still leaves that record counted in the
                        // totals.
                        lst.Add(res[i]);
                        // Item text stays empty. Subitems from index 1 form the layout that other
                        // methods read back by position: 3 SY, 4 DM, 5 HM, 6 result text, 8
                        // verification date, 9 kind text, 10 JE, 11 SE, 12 KPRQ, 13 LRRQ, 14 to 23
                        // the remaining fields.
                        ListViewItem item = new ListViewItem();
                        item.Text = "";
                        p_Count = p_Count + 1;
                        item.SubItems.Add(p_Count.ToString()); //序号
                        item.SubItems.Add(res[i].CZY);
                        item.SubItems.Add(res[i].SY);
                        item.SubItems.Add(res[i].DM);
                        item.SubItems.Add(res[i].HM);
                        //结果暂时为编码，现转换为中文
                        string strResult = res[i].JG;
                        NumToCH numtoJG = new NumToCH();
                        OV_Enum_Invoice typeKind = OV_Enum_Invoice.Ov_TaxDataYs;
                        // NumToCH turns the stored JG code into display text. Delete, reset and
                        // print compare against this text in column 6, not against the code.
                        string strSearchResult = numtoJG.ResultStr(strResult, typeKind);
                        item.SubItems.Add(strSearchResult);//认证结果
                        item.SubItems.Add(res[i].RZSM);
                        // The date is shown only when its text compares greater than "1900" under
                        // string.Compare. Otherwise an empty cell is added, so the later columns
                        // keep their positions.
                        if (string.Compare(res[i].RZRQ.ToString(), "1900") > 0)
                            item.SubItems.Add(res[i].RZRQ.ToString()); //认证日期
                        else
                            item.SubItems.Add(""); //认证日期

                        //取发票种类
                        string strKind = res[i].FpKind;
                        // TypeStr produces the kind label for column 9. FpChinaToDaiMa later maps
                        // that text back to a code and recognises only the labels it lists.
                        string strmFpType = numtoJG.TypeStr(strKind, typeKind);
                        item.SubItems.Add(strmFpType);
                        item.SubItems.Add(res[i].JE.ToString());
                        item.SubItems.Add(res[i].SE.ToString());
                        item.SubItems.Add(res[i].KPRQ);
                        //根据转换后的时间确定颜色
                        DateTime timeConvert = Convert.ToDateTime(res[i].KPRQ);
                        if (timeConvert >= timeSix && timeConvert <= timeEight)
                        {
                            if (res[i].KPRQ == "9" || res[i].KPRQ == "3")
                            {
                                item.SubItems[i].ForeColor = Color.Red;
                            }
                        }
                        // Entry date goes to column 13. The delete, backup and image code parses
                        // it again with Convert.ToDateTime.
                        item.SubItems.Add(res[i].LRRQ.ToString());

                        item.SubItems.Add(res[i].MW);
                        item.SubItems.Add(res[i].SHRNSR);
                        item.SubItems.Add(res[i].FHRNSR);
                        item.SubItems.Add(res[i].CURNSR);
                        item.SubItems.Add(res[i].SWJGDM);
                        item.SubItems.Add(res[i].MCode);
                        item.SubItems.Add(res[i].Accept);
                        item.SubItems.Add(res[i].DKDWDM);
                        item.SubItems.Add(res[i].TXWJ);
                        item.SubItems.Add(res[i].SL.ToString());

                        // Only fully built rows are added, so a row that fails partway never
                        // appears in the list.
                        livSearch.Items.Add(item);

                    }
                }

            }
            catch (Exception ex)
            {
                // The error is logged and shown, and any rows already added stay in the list.
                Log.Error("查询窗体中显示反馈回来的认证数据", ex);
                MessageEx.ShowInfoMsg("显示反馈数据失败!");
            }
        }

        #endregion

        /// <summary>
        /// 本窗体载入时候的写入查询类型表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void frmOV_YS_Search_shown(object sender, EventArgs e)
        {
            //查询类型表中的类型表名，与报表中的顺序密切相关
            this.comReportType.Items.Add("统计表");
            // The item order must match OV_Enum_TableType, because every handler casts
            // SelectedIndex straight to that enum: 0 statistics, 1 detail, 2 problem invoices.
            this.comReportType.Items.Add("明细表");
            this.comReportType.Items.Add("问题票");
            // Setting the index raises SelectedIndexChanged, which builds the detail columns and
            // toolbar visibility before the form appears. Because this method is virtual, a
            // derived form that overrides it must add the same three items in the same order.
            this.comReportType.SelectedIndex = 1;
        }

        private void comReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching layout throws away the current results and columns, so a new search is
            // needed afterwards.
            livSearch.Clear();
            //选择明细表格之后，将对列表p_TableType添加相应的列
            //使用枚举类型
            OV_Enum_TableType type = (OV_Enum_TableType)comReportType.SelectedIndex;
            OV_Enum_Invoice typeKind = OV_Enum_Invoice.Ov_TaxDataYs;
            CreatListView listView = new CreatListView();
            // InitListView adds the columns for the chosen table type of the transport-invoice
            // data.
            listView.InitListView(this.livSearch, typeKind, type);

            //此处添加一个决定工具栏中按钮是否可见的类
            SearchToolStripSet stripSet = new SearchToolStripSet();
            stripSet.TSBDImage1 = TSBDImage;
            stripSet.TSBDelete1 = TSBDelete;
            stripSet.TSBDImage1 = TSBDImage;
            stripSet.TSBExport1 = TSBExport;
            stripSet.TSBPrint1 = TSBPrint;
            stripSet.TSBExpire1 = TSBExpire;
            stripSet.TSBCopy1 = TSBCopy;
            // Only the six buttons placed on stripSet are handed over. The reset, upload-path and
            // deleted-data buttons are not touched by this visibility call.
            listView.IsVisiableToolStripButton(stripSet, type);
        }

        /// <summary>
        /// 复选框的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkRZRQ_Click(object sender, EventArgs e)
        {
            //点击复选框时改变日期可用的状态
            if (checkKPRQ.Checked)
            {
                // Only one date range is editable at a time: ticked enables the issue-date pair
                // and disables the entry-date pair, unticked does the reverse. The designer sets
                // no Enabled values, so all four pickers stay enabled until the first click.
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

        /// <summary>
        /// 查询事件，基本操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void TBSBSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Wait cursor. Both the success path and the catch set Cursors.Default again.
                Cursor.Current = Cursors.WaitCursor;

                //where语句
                string strWhere = "";

                //查询方法类
                OV_QueryMethod query = new OV_QueryMethod();

                //组装组合框有关选项
                ComboBoxSet set = new ComboBoxSet();
                // ComboBoxSet and ComboBoxExSet only hold references to the filter controls.
                // QueryInformation reads their current selections and appends matching conditions
                // to strWhere, together with the taxpayer number NSRSBH.
                set.CmbResult = this.cmbResult;
                set.CmbType = this.cmbType;
                set.CmbCZY = this.cmbCZY;

                //发票代码与号码组合框设置并加载，在运输中取不到
                ComboBoxExSet setEx = new ComboBoxExSet();
                setEx.CmbDM = this.cmbDM;
                setEx.CmbHM = this.cmbHM;

                //创建查询语句
                CreateComboBoxQuery query1 = new CreateComboBoxQuery();
                OV_Enum_Invoice EqType = OV_Enum_Invoice.Ov_TaxDataYs;
                query1.QueryInformation(EqType, ref strWhere, PublicInfo.Sys_Comp.NSRSBH, set, setEx);

                //几个特殊的查询条件的处理
                query.QueryCondition(this.txtSearchPZH.Text, ref strWhere, "PZH");
                // Adds the voucher-number filter from txtSearchPZH and the taxpayer number, each
                // through QueryCondition with the field name PZH or NSR.
                query.QueryCondition(PublicInfo.Sys_Comp.NSRSBH, ref strWhere, "NSR");
                string strBegin = string.Empty;
                string strEnd = string.Empty;
                // The pickers' Text is passed, so their CustomFormat sets the bounds. For example,
                // the issue range's end reads as the chosen day at 23:59:59 and its start at
                // 00:00:00.
                if (checkKPRQ.Checked)
                {
                    strBegin = this.dtKPRQ1.Text;
                    strEnd = this.dtKPRQ2.Text;
                    query.QueryThroughDate(strBegin, strEnd, true, ref strWhere);
                }
                else
                {
                    strBegin = this.dtLRRQ1.Text;
                    strEnd = this.dtLRRQ2.Text;
                    query.QueryThroughDate(strBegin, strEnd, false, ref strWhere);
                }

                //添加数据库中查询到的语句
                OV_CommonWordInDBQuery commonQuery = new OV_CommonWordInDBQuery();
                OV_DataBaseTable type = OV_DataBaseTable.Ov_TaxDataYsTable;
                int TableSel = this.comReportType.SelectedIndex;
                //选择明细表格之后，将对列表p_TableType添加相应的列
                //使用枚举类型
                OV_Enum_TableType typeSearch = (OV_Enum_TableType)TableSel;
                // For the statistics layout every earlier condition is discarded and only the
                // entry-date range remains. Result, type, operator, voucher and taxpayer filters
                // then do not narrow the where clause, although the operator text is still passed
                // separately below.
                if (typeSearch == OV_Enum_TableType.OV_Enum_TransStatistical)  //如果是统计表，不显示操作员就重新查询
                {
                    //查询其他的填写依据时，不需要添加操作员这个条
                    strWhere = "";
                    strBegin = this.dtLRRQ1.Text;
                    strEnd = this.dtLRRQ2.Text;
                    query.QueryThroughDate(strBegin, strEnd, false, ref strWhere);
                }
                // LoadDataFromFilter fills livSearch for the chosen layout. The totals come from a
                // second query with the same strWhere through GetModelList, so they count database
                // records, not the checked rows.
                commonQuery.LoadDataFromFilter(this.livSearch, type, typeSearch, strWhere, this.cmbCZY.Text, 0);

                List<OV_TaxDataYS> lstall = BLLInstance.CreateOV_TaxDataYS().GetModelList(strWhere);

                double sumJE = lstall.Sum(r => Convert.ToDouble(r.JE));
                double sumSE = lstall.Sum(r => Convert.ToDouble(r.SE));
                int numTotal = lstall.Count;



                // Records with JG "1", "2", "-2" or "-3" form the passed subset shown in the P
                // labels.
                List<OV_TaxDataYS> lstPass = lstall.Where(r => (r.JG == "1" || r.JG == "2" || r.JG == "-2" || r.JG == "-3")).ToList();


                double sumJEPass = lstPass.Sum(r => Convert.ToDouble(r.JE));
                double sumSEPass = lstPass.Sum(r => Convert.ToDouble(r.SE));
                int numPass = lstPass.Count;
                this.label17.Text = "认证通过数";
                lbSEST.Text = sumSE.ToString("f2");
                lbJEST.Text = sumJE.ToString("f2");
                lbNumT.Text = numTotal.ToString();
                lbNumP.Text = numPass.ToString();
                lbSESP.Text = sumSEPass.ToString("f2");
                lbJESP.Text = sumJEPass.ToString("f2");

                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset on failure too, so a failed search does not leave the wait
                // cursor showing.
                Cursor.Current = Cursors.Default;
                Log.Error("查询窗体的查询事件异常!", ex);
                MessageEx.ShowInfoMsg("查询失败!");
            }


        }

        /// <summary>
        /// Cuts (does not round) a decimal string to two places after the first dot: "13.4567"
        /// gives "13.45". With no dot, IndexOf returns -1 and the first two characters are kept.
        /// With fewer than two digits after the dot, as in "13.4", Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string DealWithSL(string strSL)
        {
            string str = strSL;
            int sel = str.IndexOf('.');

            str = str.Substring(0, sel + 3);

            return str;
        }

        /// <summary>
        /// 删除查询列表中的项目，不允许删除认证相符的项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TTSBDelter_Click(object sender, EventArgs e)
        {
            try
            {
                int TableSel = this.comReportType.SelectedIndex;
                OV_Enum_TableType typeTable = (OV_Enum_TableType)TableSel;
                // Only the detail and problem layouts have a case, so Delete does nothing in the
                // statistics layout. After either delete the search reruns with null arguments to
                // refresh the list and totals.
                switch (typeTable)
                {
                    case OV_Enum_TableType.OV_Enum_TransInvoiceDetails:
                        DeleteTSDataNew();
                        this.TBSBSelect_Click(null, null);
                        break;
                    case OV_Enum_TableType.OV_Enum_TransInvoiceQuestion:
                        DeleteTSProblem();
                        this.TBSBSelect_Click(null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.Error("运输发票查询统计窗体的删除事件异常!", ex);
                MessageEx.ShowInfoMsg("删除失败!");
            }
        }

        /// <summary>
        /// Deletes checked detail rows and their stored images after one confirmation. Rows whose
        /// result text is "认证相符", "等待认证" or "待接收" are skipped without notice. If every checked row
        /// is skipped, or none is checked, only a message is shown.
        /// </summary>
        private void DeleteTSDataNew()
        {
            // r_arrData drives the image removal, lstSY the database delete and lstDMAndHM the log
            // text. All three get an entry for the same rows, so their counts match.
            List<OV_Delete_Element> r_arrData = new List<OV_Delete_Element>();
            List<string> lstSY = new List<string>(); //删除时主键集合

            //增加记录各张发票代码和号码内容
            List<KeyValuePair<string, string>> lstDMAndHM = new List<KeyValuePair<string, string>>();

            if (livSearch.CheckedItems.Count > 0)
            {
                foreach (ListViewItem item in livSearch.CheckedItems)
                {
                    // Column 6 holds the display text from ShowData, so the filter compares
                    // display strings, not JG codes.
                    string strKind = item.SubItems[6].Text;
                    if (strKind != "认证相符" && strKind != "等待认证" && strKind != "待接收")
                    {
                        OV_Delete_Element deleteElement = new OV_Delete_Element();
                        // Column 9's kind text becomes a two-digit code. An unknown label gives an
                        // empty code, and then no image path is built for that row.
                        deleteElement.StrType = FpChinaToDaiMa(item.SubItems[9].Text);
                        // Column 13 is the entry date. Convert.ToDateTime throws when it is empty
                        // or unparseable, and the caller's catch ends the whole delete before any
                        // file or row is removed.
                        deleteElement.StrLRRQ = Convert.ToDateTime(item.SubItems[13].Text);
                        deleteElement.StrSY = item.SubItems[3].Text;
                        deleteElement.StrDM = item.SubItems[4].Text;
                        deleteElement.StrHM = item.SubItems[5].Text;
                        r_arrData.Add(deleteElement);
                        lstSY.Add(item.SubItems[3].Text);

                        KeyValuePair<string, string> keyValue = new KeyValuePair<string, string>(deleteElement.StrDM, deleteElement.StrHM);
                        lstDMAndHM.Add(keyValue);
                    }
                }
            }
            int numDelete = lstSY.Count;
            if (numDelete <= 0)
            {
                MessageEx.ShowInfoMsg("选择的数据不能删除!");
                return;
            }
            string strInfo = string.Format("确定要删除吗？（共{0}条记录）", numDelete);

            // Files are removed before the database rows. If a file delete throws, DeleteTran is
            // not reached and every record remains.
            if (MessageEx.ShowAskMsg(strInfo) == DialogResult.OK)
            {
                foreach (OV_Delete_Element item in r_arrData)
                {
                    string strPathTS = string.Empty;
                    string strFilename = string.Empty;
                    //删除数据的同时删除对应的图片
                    if (item.StrType == "01") //公路内河增开
                    {
                        strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\GLNHZK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                        strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                    }
                    else if (item.StrType == "02") //公路内河代开
                    {
                        strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\GLNHDK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                        strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                    }
                    else if (item.StrType == "04") //机动车
                    {
                        strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\JDCXS\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                        strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                    }
                    else if (item.StrType == "08") //增值税专用发票
                    {
                        strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\ZZSZK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                        strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                    }
                    else if (item.StrType == "09") //增值税普通发票
                    {
                        strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\ZZSDK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                        strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                    }

                    // strPathTS stays empty for an unmatched code, and File.Exists returns false
                    // for an empty path, so such rows have no file removed.
                    if (File.Exists(strPathTS))
                    {
                        File.Delete(strPathTS);
                    }

                }

                // All collected SY keys go to a single DeleteTran call after the file loop.
                BLLInstance.CreateOV_TaxDataYS().DeleteTran(lstSY);

                MessageEx.ShowInfoMsg(string.Format("成功删除数据{0}条", numDelete));

                // The deletion record is written through Log.Error as a new Exception. Its text
                // holds the time, the count and every code/number pair joined by
                // OV_DeleteData.ListToString.
                string msg1 = string.Format("删除时间{0}，数据共{1}条;", DateTime.Now, numDelete);
                string msg2 = msg1 + OV_DeleteData.ListToString(lstDMAndHM);
                Log.Error("OVYS", new Exception(msg2));
            }
        }

        /// <summary>
        /// 删除问题票
        /// </summary>
        private void DeleteTSProblem()
        {
            // Problem-invoice delete has no result filter: every checked row is removed once
            // confirmed. Column 4 supplies both the key for OV_Question.DeleteTran and the file
            // name under OnlineVerify\YSFailPic.
            if (livSearch.CheckedItems.Count > 0)
            {
                List<string> arr = new List<string>();
                foreach (ListViewItem item in livSearch.CheckedItems)
                {
                    arr.Add(item.SubItems[4].Text);//认证书上的一串数字    
                }

                string strInfo = string.Format("确定要删除吗？（共{0}条记录）", arr.Count);
                if (MessageEx.ShowAskMsg(strInfo) == DialogResult.OK)
                {
                    string strData = string.Empty;
                    foreach (string imei in arr)
                    {
                        if (imei != null)
                        {
                            // The file name is the column text as it stands, with no extension
                            // added.
                            strData = Application.StartupPath + "\\OnlineVerify\\YSFailPic\\" + imei;
                            //删除数据的同时删除对应的图片
                            if (File.Exists(strData))
                            {
                                File.Delete(strData);
                            }
                        }
                    }

                    // Rows are deleted after the files. The message reports the number of checked
                    // rows whether or not each had an image.
                    BLLInstance.CreateOV_Question().DeleteTran(arr);
                    string imeiStr = string.Format("您共删除{0}条数据", arr.Count);
                    MessageEx.ShowInfoMsg(imeiStr);
                }
                else
                    return;

            }
            else
            {
                MessageEx.ShowInfoMsg("请选择要删除的数据");
            }
        }

        /// <summary>
        /// 导出相符数据至文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSBExportPart_Click(object sender, EventArgs e)
        {
            try
            {
                //读取导出图片路径
                XmlDocument xml = new XmlDocument();
                // Sets the process-wide current directory to the application base folder. Later
                // relative paths anywhere in the process resolve against it.
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
                string XmlFilePath = Application.StartupPath + "\\OnlineVerify\\wlpz.xml";
                // wlpz.xml must exist and contain SB_wlpzxx/dclj. A missing file throws, and a
                // missing node leaves xn null so InnerText throws. Either way the catch shows the
                // failure message before any dialog opens.
                xml.Load(XmlFilePath);
                XmlNode xn = xml.SelectSingleNode("SB_wlpzxx/dclj");
                strUpPath = xn.InnerText;

                saveFileDialog1.Title = "输出认证相符的分类汇总数据";
                // Filter index 1 is the Excel entry and 2 the XML entry. The branches below depend
                // on this order.
                saveFileDialog1.Filter = "源文件Excel Files(*.xls)|*.xls|源文件XML Files(*.xml)|*.xml*";
                saveFileDialog1.InitialDirectory = Application.StartupPath;
                saveFileDialog1.OverwritePrompt = true;
                // Default name is the local time as yyyyMMddHHmmss, a 14-digit string.
                saveFileDialog1.FileName = DateTime.Now.ToLocalTime().ToString("yyyyMMddHHmmss");

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // XML export appends ".xml" to whatever path the dialog returned and writes
                    // only the checked rows collected by GetDataFromList.
                    if (saveFileDialog1.FilterIndex == 2)
                    {
                        TransInvoiceXmlFile xmlFile = new TransInvoiceXmlFile();
                        xmlFile.m_arData = new List<TransInvoiceData>();

                        //从列表中直接取数据然后导出到xml文件

                        GetDataFromList(ref xmlFile.m_arData);

                        //填充文件的头文件
                        xmlFile.m_head.strCode = "RZ001FL";
                        // Header fields: a fixed code and title, taxpayer number and name from
                        // PublicInfo, the generation time, and strRows as the count of collected
                        // rows.
                        xmlFile.m_head.strTitle = "货物运输认证相符的分类汇总数据！";
                        xmlFile.m_head.strNSR = PublicInfo.Sys_Comp.NSRSBH;
                        xmlFile.m_head.strQYMC = PublicInfo.Sys_Comp.NSRMC;
                        xmlFile.m_head.strSCRQ = DateTime.Now.ToLocalTime().ToString("yyyyMMddHHmmss");
                        xmlFile.m_head.strRows = Convert.ToString(xmlFile.m_arData.Count);

                        bool res = xmlFile.ExportInfoQuery(saveFileDialog1.FileName + ".xml");

                        string message = string.Format("导出{0}条数据到XML文件成功", xmlFile.m_arData.Count);

                        // With image upload off, success is reported only when ExportInfoQuery
                        // returned true, and a false return shows nothing. With it on,
                        // NeedUpPicNew shows its own combined count regardless of res.
                        if (!chkTransPic.Checked)
                        {
                            if (res)
                                MessageEx.ShowInfoMsg(message);
                        }
                        else
                        {
                            NeedUpPicNew(xmlFile.m_arData);
                        }

                    }
                    else if (saveFileDialog1.FilterIndex == 1)
                    {
                        // Excel export uses FileName unchanged and collects its rows itself from
                        // the checked items.
                        CreateExcelTable(saveFileDialog1.FileName);
                    }
                }
            }
            catch (Exception ex)
            {

                Log.Error("查询窗体的全部导出事件异常!", ex);
                MessageEx.ShowInfoMsg("全部导出失败!");
            }

        }

        /// <summary>
        /// Copies each invoice's image into strUpPath, naming the copy DM followed by HM. For
        /// example, DM 123 and HM 456 give 123456.tif, and an existing file of that name is
        /// overwritten. The source is StartupPath\OnlineVerify\YSImage\SY.tif, and rows without
        /// that file are left out of the image count.
        /// </summary>
        private void NeedUpPicNew(List<TransInvoiceData> tlist)
        {
            //检查是否设置图片路径
            DirectoryInfo dPath = new DirectoryInfo(strUpPath);
            bool bIsExist = false;
            // When the folder is missing, a warning is shown and nothing is copied. The summary
            // message below still appears, with an image count of 0.
            if (dPath.Exists)
                bIsExist = true;
            else
            {
                bIsExist = false;
                MessageEx.ShowInfoMsg("图片路径不存在，不能上传图片!");
            }

            int numPic = 0;
            if (bIsExist)
            {
                for (int i = 0; i < tlist.Count; i++)
                {
                    string strTime = tlist[i].strLRRQ;
                    // Convert.ToDateTime throws on an empty entry date. This method has no try
                    // block, so the exception stops the loop and goes to the calling export's
                    // catch.
                    int iYear = Convert.ToDateTime(strTime).Year;
                    int iMonth = Convert.ToDateTime(strTime).Month;

                    string picPath = string.Empty;
                    string fileName = string.Empty;
                    fileName = string.Format("OnlineVerify\\YSImage\\{0}.tif", tlist[i].strSY);
                    // Directory.SetCurrentDirectory throws DirectoryNotFoundException if
                    // OnlineVerify\YSImage is missing under the base folder, even for rows that
                    // have no image.
                    Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory + "OnlineVerify\\YSImage");

                    // Path.Combine with the absolute StartupPath makes picPath independent of the
                    // current directory set just above.
                    picPath = Path.Combine(Application.StartupPath, fileName);
                    string destFile = string.Empty;
                    if (File.Exists(picPath))
                    {
                        destFile = strUpPath + "\\" + tlist[i].strDM + tlist[i].strHM + ".tif";
                        File.Copy(picPath, destFile, true);
                        numPic++;
                    }

                    //进度条
                    PgsPic.Step = Convert.ToInt32(100.0 / tlist.Count);
                    // Step is 100 divided by the row count, rounded by Convert.ToInt32, and
                    // Maximum is Step times the count, so the bar ends full. 3 rows give Step 33
                    // and Maximum 99. With 200 or more rows Step rounds to 0 and the bar stays
                    // still.
                    PgsPic.Maximum = PgsPic.Step * tlist.Count;
                    PgsPic.PerformStep();

                }
            }
            // The first number is every listed row, not only those whose image was copied.
            MessageEx.ShowInfoMsg(string.Format("共导出数据{0}条，图片{1}张", tlist.Count, numPic));

        }

        /// <summary>
        /// Fills taxData from the checked rows only, reading the fixed column positions written by
        /// ShowData. The list is cleared first, so the ref argument always ends up holding just
        /// this snapshot.
        /// </summary>
        private void GetDataFromList(ref List<TransInvoiceData> taxData)
        {
            try
            {
                //从ListView中读取数据到结构中
                taxData.Clear();
                // Items.Count only guards the loop. With rows present but none checked, the result
                // is empty.
                if (livSearch.Items.Count > 0)
                {
                    foreach (ListViewItem item in livSearch.CheckedItems)
                    {
                        TransInvoiceData Currdata = new TransInvoiceData();
                        Currdata.strSY = item.SubItems[3].Text;
                        Currdata.strDM = item.SubItems[4].Text;
                        Currdata.strHM = item.SubItems[5].Text;
                        Currdata.strGD = item.SubItems[9].Text;
                        Currdata.strJG = item.SubItems[6].Text;
                        Currdata.strJE = item.SubItems[10].Text;
                        Currdata.strSE = item.SubItems[11].Text;
                        Currdata.strKR = item.SubItems[12].Text;
                        Currdata.strLRRQ = item.SubItems[13].Text;
                        Currdata.strRQ = item.SubItems[8].Text;
                        Currdata.strMW = item.SubItems[14].Text;
                        Currdata.strGF = item.SubItems[15].Text;
                        Currdata.strXF = item.SubItems[16].Text;
                        Currdata.strCarrierID = item.SubItems[17].Text;
                        Currdata.strTaxDepCode = item.SubItems[18].Text;
                        Currdata.strMachineNo = item.SubItems[19].Text;
                        Currdata.strTicketCollectorNo = item.SubItems[20].Text;
                        Currdata.strAgentCode = item.SubItems[21].Text;
                        Currdata.strTXWJ = item.SubItems[22].Text;
                        // Column 23 is the highest index read. A row with fewer than 24 subitems
                        // throws ArgumentOutOfRangeException, and the catch leaves taxData holding
                        // the rows read so far.
                        Currdata.StrSL = item.SubItems[23].Text;
                        taxData.Add(Currdata);

                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("查询统计窗体从ListView中取数据异常!", ex);
                MessageEx.ShowInfoMsg("从List中读取数据失败!");
            }
        }

        ///<summary>
        ///创建excel表格
        ///</summary>
        ///<param name="strPath">excel表格路径</param>
        private void CreateExcelTable(string strPath)
        {
            try
            {

                #region 创建有关格式及一些初始化动作
                // HSSFWorkbook produces the binary .xls format that the dialog's Excel filter
                // offers.
                HSSFWorkbook workbook = new HSSFWorkbook();
                DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
                // Document properties carry the taxpayer name as company and the taxpayer number
                // as author.
                dsi.Company = PublicInfo.Sys_Comp.NSRMC; //导出表格中的公司名称
                workbook.DocumentSummaryInformation = dsi;

                //填充Excel信息
                SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
                si.Author = PublicInfo.Sys_Comp.NSRSBH; //创建人
                si.ApplicationName = "e税小助手"; //程序名
                si.Title = "运输发票报表"; //报表标题
                si.Subject = "报表导出";
                si.CreateDateTime = DateTime.Now;
                workbook.SummaryInformation = si;

                ISheet sheet = workbook.CreateSheet("运输发票导出表"); //创建表

                //以下步骤用以创建第一行的格式，其实第二行改一下也能实现,但觉得用这种方法来实现的控制比较好,但很费语言

                ICellStyle style = workbook.CreateCellStyle();
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                IFont font = workbook.CreateFont();
                // NPOI font height is in twentieths of a point, so 20 * 20 = 400 gives a 20-point
                // title. style1's 15 * 15 = 225 gives 11.25 points.
                font.FontHeight = 20 * 20;//没办法这个字号有点怪异
                style.SetFont(font);

                ICell cell = sheet.CreateRow(0).CreateCell(0);
                cell.SetCellValue("运输发票导出表");
                cell.CellStyle = style;
                //创建格式
                ICellStyle style1 = workbook.CreateCellStyle();
                style1.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                IFont font1 = workbook.CreateFont();
                font1.FontHeight = 15 * 15;
                style1.SetFont(font1);

                // Merges rows 0 and 1 across columns 0 to 16, so the title spans all 17 data
                // columns. The header sits at row 3, leaving row 2 empty.
                CellRangeAddress cellRangeAddress = new CellRangeAddress(0, 1, 0, 16);
                sheet.AddMergedRegion(cellRangeAddress);
                // style1, with thin borders on all sides, is shared by the header row and every
                // data cell.
                style1.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                style1.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                style1.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                style1.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;

                // Widths are in 1/256 of a character: 5 * 512 = 2560 is about 10 characters for
                // the number column, 15 * 512 about 30, and 20 * 512 about 40 for the last two.
                sheet.SetColumnWidth(0, 5 * 512);
                sheet.SetColumnWidth(1, 15 * 512);
                sheet.SetColumnWidth(2, 15 * 512);
                sheet.SetColumnWidth(3, 15 * 512);
                sheet.SetColumnWidth(4, 15 * 512);
                sheet.SetColumnWidth(5, 15 * 512);
                sheet.SetColumnWidth(6, 15 * 512);
                sheet.SetColumnWidth(7, 15 * 512);
                sheet.SetColumnWidth(8, 15 * 512);
                sheet.SetColumnWidth(9, 15 * 512);
                sheet.SetColumnWidth(10, 15 * 512);
                sheet.SetColumnWidth(11, 15 * 512);
                sheet.SetColumnWidth(12, 15 * 512);
                sheet.SetColumnWidth(13, 15 * 512);
                sheet.SetColumnWidth(14, 15 * 512);
                sheet.SetColumnWidth(15, 20 * 512);
                sheet.SetColumnWidth(16, 20 * 512);

                IDrawing pat1 = sheet.CreateDrawingPatriarch();
                #endregion

                //从List中获取数据并存入Datatable中
                List<TransInvoiceData> tlist = new List<TransInvoiceData>();
                // tlist receives the same checked rows as the table and is passed to NeedUpPicNew
                // when image upload is on.
                DataTable dt = GetDataFromListAndExportExcel(ref tlist);

                #region 向Excel中插入数据
                //表头
                IRow row = sheet.CreateRow(3);
                // Header cells 0 to 16 must stay in the order the data loop below writes the
                // DataTable columns.
                cell = row.CreateCell(0);
                cell.SetCellValue("序号");
                cell.CellStyle = style1;
                cell = row.CreateCell(1);
                cell.SetCellValue("凭证号");
                cell.CellStyle = style1;
                cell = row.CreateCell(2);
                cell.SetCellValue("发票类型");
                cell.CellStyle = style1;                
                cell = row.CreateCell(3);
                cell.SetCellValue("收货人识别号,组织机构代码");
                cell.CellStyle = style1;
                cell = row.CreateCell(4);
                cell.SetCellValue("发货人识别号");
                cell.CellStyle = style1;
                cell = row.CreateCell(5);
                cell.SetCellValue("发票代码");
                cell.CellStyle = style1;
                cell = row.CreateCell(6);
                cell.SetCellValue("发票号码");
                cell.CellStyle = style1;
                cell = row.CreateCell(7);
                cell.SetCellValue("开票日期");
                cell.CellStyle = style1;
                cell = row.CreateCell(8);
                cell.SetCellValue("运费小计/金额/价税合计");
                cell.CellStyle = style1;
                cell = row.CreateCell(9);
                cell.SetCellValue("税额");
                cell.CellStyle = style1;
                cell = row.CreateCell(10);
                cell.SetCellValue("认证结果");
                cell.CellStyle = style1;
                cell = row.CreateCell(11);
                cell.SetCellValue("认证时间");
                cell.CellStyle = style1;
                cell = row.CreateCell(12);
                cell.SetCellValue("承运人识别号，机动车纳税人识别号");
                cell.CellStyle = style1;
                cell = row.CreateCell(13);
                cell.SetCellValue("税务机关代码");
                cell.CellStyle = style1;
                cell = row.CreateCell(14);
                cell.SetCellValue("机器编号");
                cell.CellStyle = style1;
                cell = row.CreateCell(15);
                cell.SetCellValue("受票人识别号");
                cell.CellStyle = style1;
                cell = row.CreateCell(16);
                cell.SetCellValue("代开单位代码，机动车车辆识别号");
                cell.CellStyle = style1;

                // Data starts at row 4, right under the header, with one sheet row per table row
                // in list order.
                int NumRow = 4;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    row = sheet.CreateRow(NumRow);

                    cell = row.CreateCell(0);
                    cell.SetCellValue(dr["FXuHao"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(1);
                    cell.SetCellValue(dr["FPzh"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(2);
                    cell.SetCellValue(dr["FPLX"].ToString());
                    cell.CellStyle = style1;                    
                    cell = row.CreateCell(3);
                    cell.SetCellValue(dr["SHRNSR"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(4);
                    cell.SetCellValue(dr["FHRNSR"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(5);
                    cell.SetCellValue(dr["FPDM"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(6);
                    cell.SetCellValue(dr["FPHM"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(7);
                    cell.SetCellValue(dr["KPRQ"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(8);
                    cell.SetCellValue(Convert.ToDouble(dr["JE"].ToString()));
                    cell.CellStyle = style1;
                    cell = row.CreateCell(9);
                    cell.SetCellValue(Convert.ToDouble(dr["SE"].ToString()));
                    cell.CellStyle = style1;
                    cell = row.CreateCell(10);
                    cell.SetCellValue(dr["RZJG"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(11);
                    cell.SetCellValue(dr["RZRQ"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(12);
                    cell.SetCellValue(dr["CYRNSR"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(13);
                    cell.SetCellValue(dr["SWJGDM"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(14);
                    cell.SetCellValue(dr["MCODE"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(15);
                    cell.SetCellValue(dr["SJSPNSR"].ToString());
                    cell.CellStyle = style1;
                    cell = row.CreateCell(16);
                    cell.SetCellValue(dr["DKDWDM"].ToString());
                    cell.CellStyle = style1;
                    NumRow = NumRow + 1;

                }

                //第三步 将数据输出到磁盘中
                FileStream fs = new FileStream(strPath, FileMode.Create);
                // FileMode.Create replaces an existing file. The dialog's OverwritePrompt has
                // already asked about that.
                workbook.Write(fs);
                fs.Close();
                #endregion

                string strMsg = string.Format("您共导出{0}条数据", dt.Rows.Count);
                // With image upload on, NeedUpPicNew's summary replaces this row count message.
                if (!chkTransPic.Checked)
                {
                    MessageEx.ShowInfoMsg(strMsg);
                }
                else
                {
                    NeedUpPicNew(tlist);
                }
            }
            catch (Exception ex)
            {

                Log.Error("查询窗体中NPOI导出excel函数异常!", ex);
                MessageEx.ShowInfoMsg("导出excel表格失败！");
            }
        }

        /// <summary>
        /// 从listView中读取数据至TableTrans得到数据表用于导出excel表格
        /// </summary>
        private DataTable GetDataFromListAndExportExcel(ref List<TransInvoiceData> lst)
        {
            // Builds a 17-column string table from the checked rows for CreateExcelTable and also
            // appends those rows to lst. lst is never cleared here, so the caller must pass an
            // empty list, as CreateExcelTable does.
            DataTable dt = new DataTable();
            try
            {
                //从ListView中读取数据到结构中
                if (livSearch.Items.Count > 0)
                {
                    foreach (ListViewItem item in livSearch.CheckedItems)
                    {
                        TransInvoiceData Currdata = new TransInvoiceData();
                        // Every row gets the same voucher number, the current text of the
                        // txtSearchPZH filter box. Column 1, the running row number, becomes the
                        // sequence value.
                        Currdata.StrPZH = this.txtSearchPZH.Text;
                        Currdata.StrPC = item.SubItems[1].Text;
                        Currdata.strSY = item.SubItems[3].Text;
                        Currdata.strDM = item.SubItems[4].Text;
                        Currdata.strHM = item.SubItems[5].Text;
                        Currdata.strJG = item.SubItems[6].Text;
                        Currdata.strGD = item.SubItems[9].Text;
                        Currdata.strJE = item.SubItems[10].Text;
                        Currdata.strSE = item.SubItems[11].Text;
                        Currdata.strKR = item.SubItems[12].Text;
                        Currdata.strLRRQ = item.SubItems[13].Text;
                        Currdata.strRQ = item.SubItems[8].Text;
                        Currdata.strGF = item.SubItems[15].Text;
                        Currdata.strXF = item.SubItems[16].Text;
                        Currdata.strCarrierID = item.SubItems[17].Text;
                        Currdata.strTaxDepCode = item.SubItems[18].Text;
                        Currdata.strMachineNo = item.SubItems[19].Text;
                        Currdata.strTicketCollectorNo = item.SubItems[20].Text;
                        Currdata.strAgentCode = item.SubItems[21].Text;
                        Currdata.strTXWJ = item.SubItems[22].Text;
                        lst.Add(Currdata);
                    }
                }

                //定义Table中表的结构
                dt.Columns.Add("FXuHao", typeof(string));//发票序列代码
                // The seventeen columns line up one-to-one with Excel columns 0 to 16, and
                // CreateExcelTable reads them by these names.
                dt.Columns.Add("FPzh", typeof(string));//发票的凭证号
                dt.Columns.Add("FPLX", typeof(string));//发票类型：公路内河代开、公路内河自开、机动车
                dt.Columns.Add("SHRNSR", typeof(string));//收货人识别号
                dt.Columns.Add("FHRNSR", typeof(string));//发货人识别号
                dt.Columns.Add("FPDM", typeof(string));//发票代码
                dt.Columns.Add("FPHM", typeof(string));//发票号码
                dt.Columns.Add("KPRQ", typeof(string));//开票日期
                dt.Columns.Add("JE", typeof(string));//发票金额
                dt.Columns.Add("SE", typeof(string));//发票税额
                dt.Columns.Add("RZJG", typeof(string));//认证结果
                dt.Columns.Add("RZRQ", typeof(string));//认证日期
                dt.Columns.Add("CYRNSR", typeof(string));//承运人识别号
                dt.Columns.Add("SWJGDM", typeof(string));//税务机关代码
                dt.Columns.Add("MCODE", typeof(string));//机器编号
                dt.Columns.Add("SJSPNSR", typeof(string));//受票人识别号
                dt.Columns.Add("DKDWDM", typeof(string));//代开单位代码

                //从结构中读取到Table中
                for (int i = 0; i < lst.Count; i++)
                {
                    // Values must follow the column order above: StrPC fills FXuHao, StrPZH FPzh,
                    // strGD FPLX, strGF SHRNSR, strXF FHRNSR, strKR KPRQ, strJG RZJG, strRQ RZRQ.
                    // The carrier, tax office, machine, ticket-collector and agent fields fill the
                    // last five.
                    dt.Rows.Add(new object[] { lst[i].StrPC, lst[i].StrPZH, lst[i].strGD, lst[i].strGF, lst[i].strXF, lst[i].strDM, lst[i].strHM, lst[i].strKR, lst[i].strJE, lst[i].strSE, lst[i].strJG, lst[i].strRQ, lst[i].strCarrierID, lst[i].strTaxDepCode, lst[i].strMachineNo, lst[i].strTicketCollectorNo, lst[i].strAgentCode });
                }

                return dt;
            }
            catch (Exception ex)
            {
                // The table is returned as built so far. If the error came while reading rows, no
                // columns exist yet, and the Excel file gets only its title and header.
                Log.Error("查询窗体从listView中获取数据导出excel表格", ex);
                MessageEx.ShowInfoMsg("从list中读取数据到excel失败！");
                return dt;
            }
        }

        private void TSBFastDueInvoice_Click(object sender, EventArgs e)
        {
            DateTime timeNow = DateTime.Now.ToLocalTime();

            // Same window as ShowData, 180 to 160 days before now, as yyyy-MM-dd bounds. true is
            // the flag TBSBSelect_Click passes for the issue-date pickers.
            DateTime timeSix = timeNow - (TimeSpan.FromDays(180));
            string strBegin = timeSix.ToString("yyyy-MM-dd");

            DateTime timeEight = timeSix + (TimeSpan.FromDays(20));
            string strEnd = timeEight.ToString("yyyy-MM-dd");


            //where语句
            string strWhere = "";
            //查询方法类
            OV_QueryMethod query = new OV_QueryMethod();
            //组装组合框有关选项
            ComboBoxSet set = new ComboBoxSet();
            // Reuses the current filter controls exactly as TBSBSelect_Click does, so the due-date
            // search also honours result, type, operator, voucher and taxpayer choices.
            set.CmbResult = this.cmbResult;
            set.CmbType = this.cmbType;
            set.CmbCZY = this.cmbCZY;
            //发票代码与号码组合框设置并加载，在运输中取不到
            ComboBoxExSet setEx = new ComboBoxExSet();
            setEx.CmbDM = this.cmbDM;
            setEx.CmbHM = this.cmbHM;
            //创建查询语句
            CreateComboBoxQuery query1 = new CreateComboBoxQuery();
            OV_Enum_Invoice EqType = OV_Enum_Invoice.Ov_TaxDataYs;
            query1.QueryInformation(EqType, ref strWhere, PublicInfo.Sys_Comp.NSRSBH, set, setEx);

            //几个特殊的查询条件的处理
            query.QueryCondition(this.txtSearchPZH.Text, ref strWhere, "PZH");
            query.QueryCondition(PublicInfo.Sys_Comp.NSRSBH, ref strWhere, "NSR");
            // Limits results to JG codes 0, 3, 4, 9, -1, 11, 13, 14 and 15. The clause stands
            // alone when no other condition exists and is appended after the existing text
            // otherwise.
            if (strWhere == string.Empty)
            {
                strWhere = "JG in ('0', '3', '4', '9', '-1', '11', '13', '14', '15')";
            }
            else
            {
                strWhere += "and JG in ('0', '3', '4', '9', '-1', '11', '13', '14', '15')";
            }
            query.QueryThroughDate(strBegin, strEnd, true, ref strWhere);


            // Only items are cleared. The columns of the current layout stay, and the query runs
            // for whatever layout comReportType shows.
            this.livSearch.Items.Clear();

            //添加数据库中查询到的语句
            OV_CommonWordInDBQuery commonQuery = new OV_CommonWordInDBQuery();
            OV_DataBaseTable typeTable = OV_DataBaseTable.Ov_TaxDataYsTable;
            int TableSel = this.comReportType.SelectedIndex;
            //选择明细表格之后，将对列表p_TableType添加相应的列
            //使用枚举类型
            OV_Enum_TableType typeSearch = (OV_Enum_TableType)TableSel;
            commonQuery.LoadDataFromFilter(this.livSearch, typeTable, typeSearch, strWhere, this.cmbCZY.Text, 0);

            //对列表视图变色
            foreach (ListViewItem item in livSearch.Items)
            {
                // Every returned row lies in the due window, so all of them are painted red.
                item.BackColor = Color.Red;
            }
        }
        #region 打印相关

        /// <summary>
        /// 从列表的指定行中读取发票数据
        /// </summary>
        /// <param name="currData"></param>
        /// <param name="cursel"></param>
        private void GetTransInvoiceDataFromListViewRow(TransInvoiceData currData, int cursel)
        {
            // Copies one list row into currData for the modify form. The kind text is turned into
            // its code, and the image path is rebuilt from SY.
            string strJG = string.Empty;
            strJG = livSearch.Items[cursel].SubItems[6].Text.Trim();
            // For "认证相符" or "重复认证" rows a notice is shown, but extraction continues and the modify
            // form still opens.
            if (strJG.CompareTo("认证相符") == 0 || strJG.CompareTo("重复认证") == 0)
            {
                MessageEx.ShowInfoMsg("认证相符的数据只允许校正角分");
            }

            currData.strDM = livSearch.Items[cursel].SubItems[4].Text.Trim();
            currData.strHM = livSearch.Items[cursel].SubItems[5].Text.Trim();
            string strFpKind = livSearch.Items[cursel].SubItems[9].Text.Trim();
            // FpChinaToDaiMa gives an empty code for unknown labels, and strGD then carries that
            // empty string.
            strFpKind = FpChinaToDaiMa(strFpKind);
            currData.strGD = strFpKind;
            currData.strJE = livSearch.Items[cursel].SubItems[10].Text.Trim();
            currData.strSE = livSearch.Items[cursel].SubItems[11].Text.Trim();
            currData.strKR = livSearch.Items[cursel].SubItems[12].Text.Trim();
            currData.strMW = livSearch.Items[cursel].SubItems[14].Text.Trim();
            currData.strGF = livSearch.Items[cursel].SubItems[15].Text.Trim();
            currData.strXF = livSearch.Items[cursel].SubItems[16].Text.Trim();
            currData.strCarrierID = livSearch.Items[cursel].SubItems[17].Text.Trim();
            currData.strTaxDepCode = livSearch.Items[cursel].SubItems[18].Text.Trim();
            currData.strMachineNo = livSearch.Items[cursel].SubItems[19].Text.Trim();
            currData.strTicketCollectorNo = livSearch.Items[cursel].SubItems[20].Text.Trim();
            currData.strAgentCode = livSearch.Items[cursel].SubItems[21].Text.Trim();

            //主键
            currData.strSY = livSearch.Items[cursel].SubItems[3].Text.Trim();
            currData.strLRRQ = livSearch.Items[cursel].SubItems[13].Text.Trim();

            int strLRRQYear = 0, strLRRQMonth = 0;
            //取数据中的年和月
            if (currData.strLRRQ != "")
            {
                // With an entry date in column 13, year and month come from parsing it. With an
                // empty cell, the record is loaded by SY through GetModel instead.
                strLRRQYear = Convert.ToDateTime(currData.strLRRQ).Year;
                strLRRQMonth = Convert.ToDateTime(currData.strLRRQ).Month;
            }
            else
            {
                OV_TaxDataYS model = BLLInstance.CreateOV_TaxDataYS().GetModel(currData.strSY);
                strLRRQYear = model.LRRQ.Year;
                strLRRQMonth = model.LRRQ.Month;
            }

            string strTXWJ1 = string.Empty;
            currData.StrSL = livSearch.Items[cursel].SubItems[23].Text;
            // GetTXWJ returns the stored image field for SY. When it is empty the row gets no
            // image path; otherwise the path is StartupPath\OnlineVerify\YSImage\SY.tif, whatever
            // the stored text says.
            string strTXWJ = BLLInstance.CreateOV_TaxDataYS().GetTXWJ(currData.strSY);
            if (strTXWJ.Length == 0)
            {
                strTXWJ1 = string.Empty;
            }
            else
            {
                //以流水号取指定目录下的图片文件
                string filePath1 = string.Format("OnlineVerify\\YSImage\\{0}.tif", currData.strSY);
                strTXWJ1 = Path.Combine(Application.StartupPath, filePath1);
            }
            currData.strTXWJ = strTXWJ1;
        }

        /// <summary>
        /// 打印相应的Spreadsheet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSBPrint_Click(object sender, EventArgs e)
        {
            // Index 0 prints the statistics template RZJGTJ.xml and index 1 the detail template.
            // The problem layout, index 2, prints nothing.
            if (comReportType.SelectedIndex == 0)
            {
                this.LoadSpreadCountXml(Application.StartupPath + "\\OnlineVerify\\printTemplate\\RZJGTJ.xml");
            }
            else if (comReportType.SelectedIndex == 1)
                {
                    this.LoadSpreadXml(Application.StartupPath + "\\OnlineVerify\\printTemplate\\zyfprzjgqdYS.xml");
                } 
                
        }

        /// <summary>
        /// 加载指定路径文件到打印模板中
        /// </summary>
        /// <param name="xmlPath"></param>
        private void LoadSpreadXml(string xmlPath)
        {
            try
            {
                this.fpSpread1.SuspendLayout();
                #region
                // The template opens into a throwaway FpSpread, its first sheet is protected, and
                // that sheet is moved into the hidden fpSpread1. Earlier sheets are cleared first,
                // so each print starts from a fresh copy.
                this.fpSpread1.Sheets.Clear();
                FarPoint.Win.Spread.FpSpread _OpenSpreadSheet = new FarPoint.Win.Spread.FpSpread();
                FarPoint.Win.Spread.SheetView _Sheet = new FarPoint.Win.Spread.SheetView();

                _OpenSpreadSheet.Open(xmlPath);
                _OpenSpreadSheet.Sheets[0].Protect = true;

                _Sheet = _OpenSpreadSheet.Sheets[0];
                this.fpSpread1.Sheets.Add(_Sheet);
                this.fpSpread1.ResumeLayout();
                #endregion
                //此处将数据都转成字符串，但一问题由于此处还有一个汇总栏，所以在数据大于等于两条以上时要进行插入数据

                //从listview中读取数据添加到db数据库类型中
                List<TransInvoiceData> lstTISP = new List<TransInvoiceData>();
                // Only checked rows are printed, read with the same column mapping as the XML
                // export.
                GetDataFromList(ref lstTISP);

                // Up to two rows use the template as it is. For more, count minus 2 rows are
                // inserted just above the last two sheet rows, so 5 checked rows insert 3.
                if (lstTISP.Count > 2)
                {
                    for (int i = 1; i <= lstTISP.Count - 2; i++)
                    {
                        // After AddRows the new row sits at RowCount - 3. CopyRange then copies
                        // the row above it, RowCount - 4, onto it including formatting, and the
                        // inner loop blanks columns 1 onward.
                        fpSpread1.Sheets[0].AddRows(fpSpread1.Sheets[0].RowCount - 2, 1);
                        fpSpread1.Sheets[0].CopyRange(fpSpread1.Sheets[0].RowCount - 4, 0, fpSpread1.Sheets[0].RowCount - 3, 0, 1, fpSpread1.Sheets[0].ColumnCount, false);
                        for (int j = 1; j < fpSpread1.Sheets[0].ColumnCount; j++)
                        {
                            fpSpread1.Sheets[0].Cells[fpSpread1.Sheets[0].RowCount - 3, j].Text = "";
                        }
                    }

                }

                DateTime TimeNow = DateTime.Now.ToLocalTime();

                // Header cells always show the entry-date range, even when the search used issue
                // dates.
                _Sheet.Cells[1, 0].Text = "录入时间:  " + this.dtLRRQ1.Text + "至" + this.dtLRRQ2.Text;
                _Sheet.Cells[2, 0].Text = "企业名称:  " + PublicInfo.Sys_Comp.NSRMC;
                _Sheet.Cells[2, 5].Text = "纳税人识别号: " + PublicInfo.Sys_Comp.NSRSBH;

                for (int i = 0; i < lstTISP.Count; i++)
                {
                    // Data rows start at sheet row 4, with column 0 holding 1-based numbering.
                    // Column 16 gets strGD, which here is the kind text from column 9, not a code.
                    _Sheet.SetText(4 + i, 0, Convert.ToString(i + 1));
                    _Sheet.SetText(4 + i, 1, lstTISP[i].strDM);
                    _Sheet.SetText(4 + i, 2, lstTISP[i].strHM);
                    _Sheet.SetText(4 + i, 3, lstTISP[i].strKR);
                    _Sheet.SetText(4 + i, 4, lstTISP[i].strXF);
                    _Sheet.SetText(4 + i, 5, lstTISP[i].strJE);
                    _Sheet.SetText(4 + i, 6, lstTISP[i].strSE);
                    _Sheet.SetText(4 + i, 7, lstTISP[i].strJG);
                    _Sheet.SetText(4 + i, 8, lstTISP[i].strRQ);
                    _Sheet.SetText(4 + i, 9, lstTISP[i].strGF);
                    _Sheet.SetText(4 + i, 10, lstTISP[i].strMachineNo);
                    _Sheet.SetText(4 + i, 11, lstTISP[i].strTaxDepCode);
                    _Sheet.SetText(4 + i, 12, lstTISP[i].strTicketCollectorNo);
                    _Sheet.SetText(4 + i, 13, lstTISP[i].strCarrierID);
                    _Sheet.SetText(4 + i, 14, lstTISP[i].strAgentCode);
                    _Sheet.SetText(4 + i, 15, lstTISP[i].StrSL);
                    _Sheet.SetText(4 + i, 16, lstTISP[i].strGD);
                }

                // Printing starts right after filling, and fpSpread1 stays hidden throughout.
                FPSpreadOperater.PrintFPActiveSheet(fpSpread1);
            }
            catch (Exception ex)
            {
                // Unlike the statistics print, a failure here shows an error-style message.
                Log.Error("查询窗体中加载打印内容异常!", ex);
                MessageEx.ShowErrorMsg("加载打印项出错!");
            }

        }

        /// <summary>
        /// 统计表打印时如果选择的工作表的子表中除过标题之后如果有数据行，这设置相应的单元格的值
        /// </summary>
        /// <param name="sheet">添加打印内容的工作簿</param>
        /// <param name="j">工作簿的行</param>
        /// <param name="item">要打印的项</param>
        public void SetSheet(FarPoint.Win.Spread.SheetView sheet, int j, ListViewItem item)
        {
            // Writes one statistics row: column 0 from item.Text and columns 1 to 3 and 6 from
            // subitems 1 to 4, with fixed wording in 3, 5 and 7. Subitem 3 is prefixed with text
            // in column 3, and column 4 keeps whatever the template holds.
            sheet.SetText(j, 0, item.Text); //日期
            sheet.SetText(j, 1, item.SubItems[1].Text); //操作员
            sheet.SetText(j, 2, item.SubItems[2].Text); //总户数
            string str = "张，发票总金额 ";
            sheet.SetText(j, 3, str + item.SubItems[3].Text);
            str = "元，发票总金税额";
            sheet.SetText(j, 5, str);
            sheet.SetText(j, 6, item.SubItems[4].Text);
            sheet.SetText(j, 7, "元；");
        }

        /// <summary>
        /// 加载指定路径文件到打印模板中
        /// </summary>
        /// <param name="xmlPath"></param>
        private void LoadSpreadCountXml(string xmlPath)
        {
            try
            {
                this.fpSpread1.SuspendLayout();
                #region
                this.fpSpread1.Sheets.Clear();
                FarPoint.Win.Spread.FpSpread _OpenSpreadSheet = new FarPoint.Win.Spread.FpSpread();
                FarPoint.Win.Spread.SheetView _Sheet = new FarPoint.Win.Spread.SheetView();

                _OpenSpreadSheet.Open(xmlPath);
                _OpenSpreadSheet.Sheets[0].Protect = true;

                _Sheet = _OpenSpreadSheet.Sheets[0];
                this.fpSpread1.Sheets.Add(_Sheet);
                this.fpSpread1.ResumeLayout();
                #endregion

                // Row 1 greets the company, row 2 shows the entry-date range and row 28 the
                // statistics time. The statistics query in TBSBSelect_Click also filters by entry
                // date only.
                _Sheet.Cells[1, 0].Text = "尊敬的用户: " + PublicInfo.Sys_Comp.NSRMC;
                _Sheet.Cells[2, 0].Text = dtLRRQ1.Text + "至" + dtLRRQ2.Text;
                _Sheet.Cells[28, 0].Text = "统计时间:  " + dtLRRQ2.Text;

                // Rows are filled from sheet row 3 down, one per list item, checked or not.
                // Printing happens only when the list is non-empty, so an empty list loads the
                // template and prints nothing.
                if (this.livSearch.Items.Count > 0)
                {
                    int j = 3;
                    foreach (ListViewItem item in this.livSearch.Items)
                    {
                        SetSheet(_Sheet, j, item);
                        j++;
                    }
                    FPSpreadOperater.PrintFPActiveSheet(fpSpread1);
                }
            }
            catch (Exception ex)
            {
                Log.Error("查询窗体中加载打印内容异常!", ex);
                MessageEx.ShowInfoMsg("加载统计表失败!");
            }
        }
        #endregion

        /// <summary>
        /// 双击某个项时的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void livSearch_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Acts on the first selected row only. Layout 0 has no action.
                if (livSearch.SelectedItems.Count > 0)
                {
                    if (comReportType.SelectedIndex == 0) //统计表不进行操作
                    {
                        return;
                    }
                    else if (comReportType.SelectedIndex == 1) //明细表进行操作
                    {
                        // Row data is read before the form is created, so an exception there, such
                        // as an unparseable entry date, opens no modify window. InitShowData then
                        // receives the row's SY, result text and index.
                        int cursel = Convert.ToInt32(livSearch.SelectedIndices[0]);
                        //提取所选择的行的数据
                        TransInvoiceData currData = new TransInvoiceData();
                        GetTransInvoiceDataFromListViewRow(currData, cursel);
                        //调出窗体进行修改
                        frmOV_YS_Modify frm = new frmOV_YS_Modify();
                        frm.Owner = this;
                        frm.Show();
                        string strJG = livSearch.Items[cursel].SubItems[6].Text.Trim();
                        string strSY = livSearch.Items[cursel].SubItems[3].Text.Trim();
                        frm.InitShowData(currData, strSY, strJG, cursel);
                    }
                    else if (comReportType.SelectedIndex == 2) //问题票查看保存的图片
                    {
                        // For problem rows the form opens first. ShowQuestionPic then gets
                        // StartupPath\OnlineVerify\YSFailPic\ plus the column 3 text.
                        frmOV_YS_Modify frm = new frmOV_YS_Modify();
                        frm.Owner = this;
                        frm.Show();
                        int cursel = Convert.ToInt32(livSearch.SelectedIndices[0]);
                        string strImei = livSearch.Items[cursel].SubItems[3].Text;
                        string strPath = Application.StartupPath + "\\OnlineVerify\\YSFailPic\\" + strImei;
                        frm.ShowQuestionPic(strPath);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("查询窗体中单击列表事件异常!", ex);
                MessageEx.ShowInfoMsg("调用修改窗体失败!");
            }
        }

        /// <summary>
        /// Nothing happens on change. Both exports read chkTransPic.Checked when they finish
        /// writing.
        /// </summary>
        private void chkTransPic_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 删除图片按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Removes image files only; database rows stay.
            DeletePictureNew();
        }

        private void DeletePictureNew()
        {
            List<OV_Delete_Element> r_arrData = new List<OV_Delete_Element>();
            List<string> lstSY = new List<string>(); //删除时主键集合
            try
            {
                // Works on every row in the list, checked or not. Detail rows use the same
                // per-kind YSImage path as DeleteTSDataNew, problem rows use the column 4 text
                // under YSFailPic, and the statistics layout deletes nothing.
                if (livSearch.Items.Count > 0)
                {
                    if (comReportType.SelectedIndex == 1) //明细表
                    {
                        foreach (object item in livSearch.Items)
                        {
                            ListViewItem itemSW = (ListViewItem)item;
                            OV_Delete_Element deleteElement = new OV_Delete_Element();
                            deleteElement.StrType = FpChinaToDaiMa(itemSW.SubItems[9].Text);
                            // An unparseable entry date throws while the element list is still
                            // being built, so the catch is reached before any file is removed.
                            deleteElement.StrLRRQ = Convert.ToDateTime(itemSW.SubItems[13].Text);
                            deleteElement.StrSY = itemSW.SubItems[3].Text;
                            r_arrData.Add(deleteElement);
                        }

                        foreach (OV_Delete_Element item in r_arrData)
                        {
                            string strPathTS = string.Empty;
                            string strFilename = string.Empty;
                            //删除对应的图片
                            if (item.StrType == "01") //公路内河增开
                            {
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\GLNHZK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }
                            else if (item.StrType == "02") //公路内河代开
                            {
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\GLNHDK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }
                            else if (item.StrType == "04") //机动车
                            {
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\JDCXS\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }
                            else if (item.StrType == "08") //增值税专用发票
                            {
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\ZZSZK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }
                            else if (item.StrType == "09") //增值税普通发票
                            {
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\ZZSDK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                strPathTS = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }

                            // The success message after these loops reports the number of list
                            // rows, not the number of files actually found and deleted.
                            if (File.Exists(strPathTS))
                            {
                                File.Delete(strPathTS);
                            }
                        }
                    }
                    else if (comReportType.SelectedIndex == 2) //问题票
                    {
                        foreach (object item in livSearch.Items)
                        {
                            ListViewItem itemSW = (ListViewItem)item;
                            string strImei = Application.StartupPath + "\\OnlineVerify\\YSFailPic\\" + itemSW.SubItems[4].Text.Trim();
                            if (File.Exists(strImei))
                            {
                                File.Delete(strImei);
                            }
                        }
                    }
                    //删除图片完成之后进行人机交互

                    MessageEx.ShowInfoMsg(string.Format("成功删除图片{0}条", livSearch.Items.Count));

                }
                else
                {
                    // Shown only when the list has no rows at all.
                    MessageEx.ShowInfoMsg("没有要删除的图片");
                }
            }
            catch (Exception ex)
            {
                Log.Error("删除图片错误!", ex);
                MessageEx.ShowInfoMsg("删除图片失败!");
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Uses a new FolderBrowserDialog rather than folderBrowserDialog1. A cancelled dialog
            // leaves SelectedPath empty and the method returns.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.ShowDialog();
            string strPath = folderBrowserDialog.SelectedPath;

            if (strPath == "")
                return;
            else
            {
                List<string> lstStrArr = new List<string>();
                List<OV_Delete_Element> r_arrData = new List<OV_Delete_Element>();
                if (livSearch.Items.Count > 0)
                {
                    if (comReportType.SelectedIndex == 1) //明细表
                    {
                        // Backup takes checked rows only, while DeletePictureNew takes every row.
                        foreach (object item in livSearch.CheckedItems)
                        {
                            ListViewItem itemSW = (ListViewItem)item;
                            OV_Delete_Element deleteElement = new OV_Delete_Element();
                            deleteElement.StrType = FpChinaToDaiMa(itemSW.SubItems[9].Text);
                            // Convert.ToDateTime throws on an empty entry date. This handler has
                            // no try block, so the exception leaves the click handler before any
                            // copy starts.
                            deleteElement.StrLRRQ = Convert.ToDateTime(itemSW.SubItems[13].Text);
                            deleteElement.StrSY = itemSW.SubItems[3].Text;
                            r_arrData.Add(deleteElement);
                        }

                        foreach (OV_Delete_Element item in r_arrData)
                        {
                            string strPathTS = string.Empty;
                            string strFilename = string.Empty;
                            string filePath = string.Empty;
                            //备份对应的图片
                            if (item.StrType == "01") //公路内河增开
                            {
                                // Same source path pattern as the delete code. Copies are
                                // flattened to SY.tif in the chosen folder, without the user,
                                // kind, year and month folders.
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\GLNHZK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                filePath = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }
                            else if (item.StrType == "02") //公路内河代开
                            {
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\GLNHDK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                filePath = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }
                            else if (item.StrType == "04") //机动车
                            {
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\JDCXS\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                filePath = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }
                            else if (item.StrType == "08") //增值税专用发票
                            {
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\ZZSZK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                filePath = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }
                            else if (item.StrType == "09") //增值税普通发票
                            {
                                strFilename = string.Format("OnlineVerify\\YSImage\\{0}\\ZZSDK\\{1}\\{2}\\{3}", Pelbevio.eTax.Common.Model.PublicInfo.Sys_User.UName, item.StrYear, item.StrMonth, item.StrSY);
                                filePath = Path.Combine(Application.StartupPath, strFilename + ".tif");
                            }

                            if (File.Exists(filePath))
                            {
                                // A copy already in the target folder is overwritten.
                                File.Copy(filePath, strPath + "\\" + item.StrSY + ".tif", true);
                            }
                        }
                    }
                    else if (comReportType.SelectedIndex == 2) //问题票
                    {
                        foreach (object item in livSearch.CheckedItems)
                        {
                            ListViewItem itemSW = (ListViewItem)item;
                            string strImei = Application.StartupPath + "\\OnlineVerify\\YSFailPic\\" + itemSW.SubItems[4].Text.Trim();
                            if (File.Exists(strImei))
                            {
                                // Problem images keep their column 4 name in the target folder,
                                // with no extension added.
                                File.Copy(strImei, strPath + "\\" + itemSW.SubItems[4].Text, true);
                            }
                        }
                    }

                    // The count shown is every list row, not the checked rows or the files copied.
                    MessageEx.ShowInfoMsg(string.Format("成功备份数据{0}条", livSearch.Items.Count));

                }
                else
                {
                    MessageEx.ShowInfoMsg("没有要备份的图片");
                }
            }
        }


        private void livSearch_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Keeps the select-all box in step with the rows: checked only when every row is
            // checked. An empty list counts as all checked, since 0 equals 0.
            if (livSearch.CheckedItems.Count == livSearch.Items.Count)
            {
                checkBox1.CheckState = CheckState.Checked;
            }
            else
            {
                checkBox1.CheckState = CheckState.Unchecked;
            }
        }
        private void checkBox1_Click(object sender, EventArgs e)
        {
            // Applies the box's new state to every row, changing only rows whose state differs,
            // then resyncs the box. On an empty list this leaves the box checked.
            if (checkBox1.Checked == true)
            {
                foreach (var item in livSearch.Items)
                {
                    ListViewItem itemSw = (ListViewItem)item;
                    if(!itemSw.Checked)
                        itemSw.Checked = true;
                }
            }
            else
            { 
                 foreach (var item in livSearch.Items)
                {
                    ListViewItem itemSw = (ListViewItem)item;
                    if(itemSw.Checked)
                        itemSw.Checked = false;
                }
            }
            livSearch_ItemChecked(null, null);
        }

        /// <summary>
        /// 初始加载时 给发票代码和发票号码组合框赋值 ：录入时间更改时响应的事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void dateTimeRZRQ1_MouseDown(object sender, MouseEventArgs e)
        {
            // Reloads the code and number drop-downs cmbDM and cmbHM for the current taxpayer,
            // limited to the active range: issue dates when checkKPRQ is ticked, entry dates
            // otherwise. All seven other picker handlers forward here with null arguments, and the
            // arguments are not read.
            OV_CommonWordInDBQuery queryCommon = new OV_CommonWordInDBQuery();
            ComboBoxExSet set = new ComboBoxExSet();
            set.CmbDM = this.cmbDM;
            set.CmbHM = this.cmbHM;
            OV_DataBaseTable typeTable = OV_DataBaseTable.Ov_TaxDataYsTable;
            MultiPara multi = new MultiPara();
            if (this.checkKPRQ.Checked)
            {
                multi.Begin = this.dtKPRQ1.Text;
                multi.End = this.dtKPRQ2.Text;
                multi.Check = true;
            }
            else
            {
                multi.Begin = this.dtLRRQ1.Text;
                multi.End = this.dtLRRQ2.Text;
                multi.Check = false;
            }

            //where语句设置
            string strWhere = string.Format("NSR = '{0}'", EscapeSql(PublicInfo.Sys_Comp.NSRSBH));
            // strWhere starts as the escaped taxpayer filter and is passed by ref for LoadDMandHM
            // to extend with the date range.
            queryCommon.LoadDMandHM(set, typeTable, multi, ref strWhere);
        }

        /// <summary>
        /// 录入时间1选择发生变化时处理事件，绑定发票代码和发票号码组合框数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimeRZRQ1_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every value change, so stepping through dates reloads both drop-downs each
            // time.
            dateTimeRZRQ1_MouseDown(null, null);
        }

        /// <summary>
        /// 当录入时间2鼠标按下时发生的事件，用于绑定后面的发票代码与发票号码组合框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimeRZRQ2_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse down on this picker also reloads the drop-downs, before any value changes.
            dateTimeRZRQ1_MouseDown(null, null);
        }

        /// <summary>
        /// 录入时间2发生变化 时响应的事件用于绑定后面的发票代码与发票号码组合框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimeRZRQ2_ValueChanged(object sender, EventArgs e)
        {
            // Same reload on change of the range end.
            dateTimeRZRQ1_MouseDown(null, null);
        }
   
        /// <summary>
        /// 初始加载时 给发票代码和发票号码组合框赋值 ：开票时间更改时 响应事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimeLRRQ1_MouseDown(object sender, MouseEventArgs e)
        {
            // Entry-date start picker, forwarding to the shared reload.
            dateTimeRZRQ1_MouseDown(null, null);
        }

        /// <summary>
        /// 开票时间1发生变化时响应的事件 及开票时间1鼠标按下响应的事件 目的：绑定发票代码和号码组合框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimeLRRQ1_ValueChanged(object sender, EventArgs e)
        {
            // Entry-date start change, same reload.
            dateTimeRZRQ1_MouseDown(null, null);
        }

        /// <summary>
        /// 当开票日期2鼠标按下时得到的事件 绑定发票代码与发票号码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimeLRRQ2_MouseDown(object sender, MouseEventArgs e)
        {
            // Entry-date end picker mouse down, same reload.
            dateTimeRZRQ1_MouseDown(null, null);
        }

        /// <summary>
        /// 开票时间2发生变化时响应的绑定发票代码与好吗的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimeLRRQ2_ValueChanged(object sender, EventArgs e)
        {
            // Entry-date end change, same reload.
            dateTimeRZRQ1_MouseDown(null, null);
        }
        /// <summary>
        /// Empty handler attached to Shown. Being virtual, it lets a derived form run work once the
        /// form first appears.
        /// </summary>
        public virtual void frmOV_YS_Search_Parent_Shown(object sender, EventArgs e)
        {
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // Resets checked rows, except those showing "认证相符" or "重复认证", by calling UpdateData
            // with an empty first argument, "13" and the SY key, one call per row. After
            // confirmation the search reruns so the list shows the new state.
            List<string> lstStrArr = new List<string>();
            lstStrArr.Clear();

            //取ListView中所有的元素
            foreach (ListViewItem item in livSearch.CheckedItems)
            {
                //认证相符的数据不进行恢复操作
                if (item.SubItems[6].Text.Trim() != "认证相符" && item.SubItems[6].Text.Trim() != "重复认证")
                {
                    lstStrArr.Add(item.SubItems[3].Text);//所有的主键集合
                }
            }
            // count holds only eligible rows, so the message's number leaves out skipped ones.
            // When none qualify only a notice is shown.
            int count = lstStrArr.Count;
            if (count > 0)
            {
                string strInfo = string.Format("确定要恢复吗？（共{0}条记录）", count);

                if (MessageEx.ShowAskMsg(strInfo) == DialogResult.OK)
                {

                    for (int i = 0; i < count; i++)
                    {
                        // Each row is updated on its own. An exception midway leaves earlier rows
                        // updated, and with no try block here it leaves the click handler.
                        BLLInstance.CreateOV_TaxDataYS().UpdateData("", "13", lstStrArr[i]);

                    }

                    string strResult = string.Format("您共恢复{0}条数据,其中认证相符的数据不允许恢复!", count);
                    MessageEx.ShowInfoMsg(strResult);


                    //重新搜索一次表
                    this.TBSBSelect_Click(null, null);
                }
                else
                    return;

            }
            else
            {
                MessageEx.ShowInfoMsg("您选择符合恢复初始状态要求的数据!");
            }
        }

        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            // Opens the path dialog modally and saves its StrPath into the dclj node of wlpz.xml,
            // the node TSBExportPart_Click reads into strUpPath. The value is written whatever the
            // dialog returned, so cancelling saves whatever StrPath then holds.
            frmOV_SetUpLoadPicture framePres = new frmOV_SetUpLoadPicture();
            framePres.ShowDialog();

            string strPath = framePres.StrPath;

            //写入XML文件
            System.IO.Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            string XmlFilePath = Application.StartupPath + "\\OnlineVerify\\wlpz.xml";
            XmlDocument xmlFile = new XmlDocument();
            // Load, update and Save rewrite the whole file. A missing file or node throws here
            // with no catch.
            xmlFile.Load(XmlFilePath);
            XmlNode xn = xmlFile.SelectSingleNode("SB_wlpzxx/dclj");
            xn.InnerText = strPath;
            xmlFile.Save(XmlFilePath);
        }

        #region 其它函数
        /// <summary>
        /// 发票种类转换为代码
        /// </summary>
        /// <param name="strKind"></param>
        /// <returns></returns>
        private string FpChinaToDaiMa(string strKind)
        {
            // Maps a kind label ending in its bracketed code back to that code; for example,
            // "机动车发票(04)" gives "04". Any other text returns an empty string, which the image path
            // builders treat as no match.
            string strMa = string.Empty;

            if (strKind.CompareTo("公路、内河自开(01)") == 0)
            {
                strMa = "01";
            }
            else if (strKind.CompareTo("公路、内河代开(02)") == 0)
            {
                strMa = "02";
            }
            else if (strKind.CompareTo("机动车发票(04)") == 0)
            {
                strMa = "04";
            }
            else if (strKind.CompareTo("增值税自开(08)") == 0)     
            {
                strMa = "08";
            }
            else if (strKind.CompareTo("增值税代开(09)") == 0)      
            {
                strMa = "09";
            }
            return strMa;
        }
        #endregion

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Opens the deleted-data viewer modally, with Flag set to the transport-invoice data
            // so it shows that table's deleted rows.
            frmOV_DeleteDataDisplay frmtt = new frmOV_DeleteDataDisplay();
            frmtt.Flag = OV_Enum_Invoice.Ov_TaxDataYs;
            frmtt.ShowDialog();
        }   
    }
}
