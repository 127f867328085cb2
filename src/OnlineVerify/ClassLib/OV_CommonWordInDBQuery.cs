/*
 * Fills the query screen's list view and combo boxes from the verify tables, using BLLInstance to
 * pick the YS or ZZ business object from the table argument. LoadDataFromFilter clears the list
 * and then dispatches on report type: statistical counts, paged ZZ or full YS detail rows, or
 * problem-invoice records. LoadDMandHM uses the inherited QueryThroughDate to add the date range
 * to the caller's condition before it fetches codes and numbers. InitNSR fills one combo with the
 * distinct non-empty values of a field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineVerify.Model;
using Pelbevio.eTax.OnlineVerify.BLLFactory;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 查询界面的数据库查询：按报表类型把认证数据装入列表视图，装载发票代码/号码、销方税号下拉框
    /// </summary>
    public class OV_CommonWordInDBQuery : OV_QueryMethod
    {
        /// <summary>
        /// 按条件查询并显示：统计表按认证结果汇总，明细表每次30条（n 为起始行），问题票列出问题发票文件。
        /// strCZY 为统计表“用户名”列显示的操作员。
        /// </summary>
        public void LoadDataFromFilter(DBListView livSearch, OV_DataBaseTable table, OV_Enum_TableType tableType, string strWhere, string strCZY, int n)
        {
            // Any table other than OV_TaxDataYS is handled as ZZ; the enum aliases
            // Ov_TaxDataYsTable and PPZJ equal OV_TaxDataYS, so they select YS too.
            bool isYS = table == OV_DataBaseTable.OV_TaxDataYS;
            OV_Enum_Invoice invoice = isYS ? OV_Enum_Invoice.HWYS : OV_Enum_Invoice.ZZSZ;
            // A null condition becomes empty, so the BLL calls always get a string.
            if (strWhere == null) strWhere = string.Empty;
            // Clearing first means each call replaces the list contents instead of appending to
            // them.
            livSearch.Items.Clear();
            switch (tableType)
            {
                case OV_Enum_TableType.STATISTICALTABLE:
                    DataSet ds = isYS ? BLLInstance.CreateOV_TaxDataYS().GetCount(strWhere) : BLLInstance.CreateOV_TaxDataZZ().GetCount(strWhere);
                    // The same display class draws the statistics for both kinds; the invoice
                    // value tells it which code tables to use.
                    new YSDataShowInListView().ListViewStaticalShow(livSearch, ds, strCZY, invoice);
                    break;
                case OV_Enum_TableType.DETAILLIST:
                    if (isYS)
                    {
                        // YS detail loads every matching row at once; n is used only for ZZ
                        // paging.
                        new YSDataShowInListView().ListViewDetailedShow(BLLInstance.CreateOV_TaxDataYS().GetModelList(strWhere), livSearch, invoice);
                    }
                    else
                    {
                        // n is passed both as the start row for the query and as the numbering
                        // base, so a page fetched with n = 30 is numbered from 31.
                        ShowZZDetail(livSearch, BLLInstance.CreateOV_TaxDataZZ().GetDetailList(strWhere, n), n);
                    }
                    break;
                case OV_Enum_TableType.PROBLEMINVOICE:
                    DataSet dsQuestion = BLLInstance.CreateOV_Question().QueryQuestion(strWhere, isYS ? "YS" : "ZZ");
                    // Problem invoices are numbered from 1 on every call.
                    int index = 1;
                    foreach (DataRow dr in dsQuestion.Tables[0].Rows)
                    {
                        // A DBNull entry date shows as blank; any other value is formatted down to
                        // the second.
                        string lrrq = dr["LRRQ"] == DBNull.Value ? string.Empty : Convert.ToDateTime(dr["LRRQ"]).ToString("yyyy-MM-dd HH:mm:ss");
                        // The columns are blank, sequence, operator, entry time and file.
                        livSearch.Items.Add(new ListViewItem(new string[] { "", (index++).ToString(), dr["CZY"].ToString(), lrrq, dr["TXWJ"].ToString() }));
                    }
                    break;
            }
        }

        /// <summary>
        /// 增值税明细行，列顺序同 OV_Seach_Method.DetailedTable
        /// </summary>
        private void ShowZZDetail(DBListView livSearch, List<OV_TaxDataZZ> list, int n)
        {
            NumToCH numToCH = new NumToCH();
            int index = n + 1;
            foreach (OV_TaxDataZZ zz in list)
            {
                // The 27 slots must match the detail columns' order and count; shifting one index
                // moves every later value into the wrong column.
                string[] row = new string[27];
                row[0] = "";
                row[1] = (index++).ToString();
                row[2] = zz.CZY;
                row[3] = zz.DM;
                row[4] = zz.HM;
                row[5] = zz.KPRQ.ToString("yyyy-MM-dd");
                row[6] = zz.XF;
                row[7] = zz.JE.ToString("f2");
                row[8] = zz.SE.ToString("f2");
                // An empty result stays blank; other codes go through the ZZ table, e.g. "00"
                // becomes its listed text.
                row[9] = string.IsNullOrEmpty(zz.JG) ? string.Empty : numToCH.ResultStr(zz.JG, OV_Enum_Invoice.ZZSZ);
                row[10] = zz.SY;
                row[11] = zz.GF;
                row[12] = zz.LRRQ.ToString("yyyy-MM-dd HH:mm:ss");
                row[13] = zz.RZRQ;
                row[14] = zz.MW;
                row[15] = zz.TXWJ;
                row[16] = zz.HZFW;
                row[17] = zz.GFMC;
                row[18] = zz.XFMC;
                row[19] = zz.PC.ToString();
                row[20] = zz.SL.ToString();
                row[21] = zz.JQBH;
                row[22] = zz.MYTX;
                row[23] = zz.HZFWType;
                row[24] = zz.QDYH;
                row[25] = zz.HZERR;
                row[26] = zz.WPHS;
                livSearch.Items.Add(new ListViewItem(row));
            }
        }

        /// <summary>
        /// 按日期范围（para.Check 为 true 按开票日期，否则按录入日期）装载发票代码、发票号码下拉框；
        /// strWhere 带回加上日期范围后的条件。
        /// </summary>
        public void LoadDMandHM(ComboBoxExSet set, OV_DataBaseTable table, MultiPara para, ref string strWhere)
        {
            // strWhere is ref: the caller gets back its condition with the date range appended,
            // and can reuse it for the next query.
            if (strWhere == null) strWhere = string.Empty;
            QueryThroughDate(para.Begin, para.End, para.Check, ref strWhere);
            DataSet ds = table == OV_DataBaseTable.OV_TaxDataYS ? BLLInstance.CreateOV_TaxDataYS().GetDmHm(strWhere) : BLLInstance.CreateOV_TaxDataZZ().GetDmHm(strWhere);
            List<string> lstDM = new List<string>();
            List<string> lstHM = new List<string>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string dm = dr["DM"].ToString();
                string hm = dr["HM"].ToString();
                // Empty values are skipped, and duplicates are removed with a linear Contains, so
                // each code and each number appears once.
                if (dm != string.Empty && !lstDM.Contains(dm)) lstDM.Add(dm);
                if (hm != string.Empty && !lstHM.Contains(hm)) lstHM.Add(hm);
            }
            // Both lists are sorted with the default string comparer before they are shown.
            lstDM.Sort();
            lstHM.Sort();
            // A null combo is skipped, so a caller can load only codes or only numbers.
            if (set.CmbDM != null)
            {
                set.CmbDM.Items.Clear();
                set.CmbDM.Items.AddRange(lstDM.ToArray());
            }
            if (set.CmbHM != null)
            {
                set.CmbHM.Items.Clear();
                set.CmbHM.Items.AddRange(lstHM.ToArray());
            }
        }

        /// <summary>
        /// 把该纳税人数据中 strField 列（如销方税号 XF）的不同取值装入下拉框
        /// </summary>
        public void InitNSR(OV_DataBaseTable table, ComboBox cmb, string strField, string strNSR)
        {
            // The field name and taxpayer are passed to the YS or ZZ business object, chosen the
            // same way as above.
            List<string> lst = table == OV_DataBaseTable.OV_TaxDataYS ? BLLInstance.CreateOV_TaxDataYS().ReturnNSR(strField, strNSR) : BLLInstance.CreateOV_TaxDataZZ().ReturnNSR(strField, strNSR);
            cmb.Items.Clear();
            foreach (string item in lst)
            {
                // Empty strings and values already in the combo are skipped.
                if (item != string.Empty && !cmb.Items.Contains(item)) cmb.Items.Add(item);
            }
        }
    }
}
