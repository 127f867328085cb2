/*
 * Prepares a search result list view and its toolbar for one invoice kind and one table kind.
 * InitListView picks a layout object, OV_Search_ZZ or OV_Search_YS, and calls the layout method
 * for the table kind. IsVisiableToolStripButton enables or disables buttons held in a
 * SearchToolStripSet for the same table kind. Neither method keeps state, so they can be called in
 * either order.
 */
using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 创建统计、明细和问题票标签列
    /// </summary>
    public class CreatListView
    {

        /// <summary>
        /// 格式化表格
        /// </summary>
        /// <param name="livSearch"></param>
        /// <param name="Invoice"></param>
        public void InitListView(DBListView livSearch, OV_Enum_Invoice Invoice, OV_Enum_TableType tableType)
        {
            // Any invoice or table kind not listed leaves the view untouched. The layout methods
            // only append columns, so calling this again on a view that was not cleared adds a
            // second set.
            switch (Invoice)
            {
                case OV_Enum_Invoice.ZZSZ:
                    OV_Search_ZZ ov_search_zz = new OV_Search_ZZ();
                    switch (tableType)
                    {
                        case OV_Enum_TableType.STATISTICALTABLE:
                            ov_search_zz.StatisticalTableFormat(livSearch); break;
                        case OV_Enum_TableType.DETAILLIST:
                            ov_search_zz.DetailedTable(livSearch); break;
                        case OV_Enum_TableType.PROBLEMINVOICE:
                            ov_search_zz.ProblemTable(livSearch); break;
                    }
                    break;
                case OV_Enum_Invoice.HWYS:
                    OV_Search_YS ov_search_ys = new OV_Search_YS();
                    switch (tableType)
                    {
                        case OV_Enum_TableType.STATISTICALTABLE:
                            ov_search_ys.StatisticalTableFormat(livSearch); break;
                        case OV_Enum_TableType.DETAILLIST:
                            // The freight detail layout comes from the base DetailedYSTable, not
                            // from the DetailedTable override in OV_Search_YS. Its column order is
                            // the one YSDataShowInListView fills.
                            ov_search_ys.DetailedYSTable(livSearch); break;
                        case OV_Enum_TableType.PROBLEMINVOICE:
                            ov_search_ys.ProblemTable(livSearch); break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 是否隐藏工具栏中按钮
        /// </summary>
        /// <param name="set"></param>
        /// <param name="tableType"></param>
        public void IsVisiableToolStripButton(SearchToolStripSet set, OV_Enum_TableType tableType)
        {
            // Only Enabled changes, so every button stays visible, and TSBSearch1 is never
            // touched. Statistics allow only printing, and the detail list allows all six buttons.
            // Problem invoices allow delete, copy and TSBDImage1, but not export, expire or print.
            // All six buttons must already be set on the holder.
            switch (tableType)
            {
                case OV_Enum_TableType.STATISTICALTABLE:
                    set.TSBExport1.Enabled = false;
                    set.TSBExpire1.Enabled = false;
                    set.TSBDelete1.Enabled = false;
                    set.TSBPrint1.Enabled = true;
                    set.TSBCopy1.Enabled = false;
                    set.TSBDImage1.Enabled = false;
                    break;
                case OV_Enum_TableType.DETAILLIST:
                    set.TSBExport1.Enabled = true;
                    set.TSBExpire1.Enabled = true;
                    set.TSBDelete1.Enabled = true;
                    set.TSBPrint1.Enabled = true;
                    set.TSBCopy1.Enabled = true;
                    set.TSBDImage1.Enabled = true;
                    break;
                case OV_Enum_TableType.PROBLEMINVOICE:
                    set.TSBExport1.Enabled = false;
                    set.TSBExpire1.Enabled = false;
                    set.TSBDelete1.Enabled = true;
                    set.TSBPrint1.Enabled = false;
                    set.TSBCopy1.Enabled = true;
                    set.TSBDImage1.Enabled = true;
                    break;
            }
        }
    }
}
