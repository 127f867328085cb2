/*
 * Holds one row of a report as plain mutable data: a row and column pair, several descriptive
 * strings, five spare text slots and five nullable figures. Each property reads and writes its own
 * private field with no checks, conversions or derived values. The class is marked serializable
 * and has a public parameterless constructor, so an instance can be created empty and then filled
 * one property at a time.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    [Serializable]
    public class AccountingAdjustmentReport
    {
        #region 构造函数
        /// <summary>
        /// Sets nothing, so RowNo and ColumnNo start at 0 and every string and figure starts as
        /// null.
        /// </summary>
        public AccountingAdjustmentReport()
        {
        }
        #endregion
        #region 模型
        /// <summary>
        /// Under runtime serialization the private fields, not the properties, are written by name,
        /// so renaming _bxh or any other field changes the stored form even when the public
        /// property names stay the same.
        /// </summary>
        private int _bxh; private int _lc; private string _bsnd; private string _sjqkjyj_mc; private string _sjqkjyj_dm;
        private string _kjssws; private string _bgbh; private string _zckjsqz; private string _bz; private string _v1;
        /// <summary>
        /// Figures are decimal?, so an amount that was never set stays null and can be told apart
        /// from an entered zero.
        /// </summary>
        private string _v2; private string _v3; private string _v4; private string _v5; private decimal? _f1;
        private decimal? _f2; private decimal? _f3; private decimal? _f4; private decimal? _f5;
        public int RowNo { set { _bxh = value; } get { return _bxh; } }
        public int ColumnNo { set { _lc = value; } get { return _lc; } }
        public string ReportYear { set { _bsnd = value; } get { return _bsnd; } }
        public string AuditOpinionName { set { _sjqkjyj_mc = value; } get { return _sjqkjyj_mc; } }
        public string AuditOpinionCode { set { _sjqkjyj_dm = value; } get { return _sjqkjyj_dm; } }
        public string AccountingFirm { set { _kjssws = value; } get { return _kjssws; } }
        public string ReportNumber { set { _bgbh = value; } get { return _bgbh; } }
        public string AssetCutoffDate { set { _zckjsqz = value; } get { return _zckjsqz; } }
        public string Remarks { set { _bz = value; } get { return _bz; } }
        public string Text1 { set { _v1 = value; } get { return _v1; } }
        public string Text2 { set { _v2 = value; } get { return _v2; } }
        public string Text3 { set { _v3 = value; } get { return _v3; } }
        public string Text4 { set { _v4 = value; } get { return _v4; } }
        public string Text5 { set { _v5 = value; } get { return _v5; } }
        public decimal? Figure1 { set { _f1 = value; } get { return _f1; } }
        public decimal? Figure2 { set { _f2 = value; } get { return _f2; } }
        public decimal? Figure3 { set { _f3 = value; } get { return _f3; } }
        public decimal? Figure4 { set { _f4 = value; } get { return _f4; } }
        public decimal? Figure5 { set { _f5 = value; } get { return _f5; } }
        #endregion
    }
}
