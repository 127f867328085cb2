/*
 * Holds one row of a supplementary schedule: row and line numbers, a text first item followed by
 * fifteen nullable decimal items, then a year string, four nullable year-level amounts and a
 * remarks string. Every property is a direct pass-through, so the class neither totals the items
 * nor links the year amounts to one another.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 附列资料
    /// </summary>
	[Serializable]
	public class ItemizedYearRecord
	{
        #region Model
        private int _bxh;
        private int _lc;
        /// <summary>
        /// _item1 is the only string among the item fields; _item2 to _item16 are nullable
        /// decimals.
        /// </summary>
        private string _item1;
        /// <summary>
        /// Null keeps an empty item distinct from zero, so any sum over ITEM2 to ITEM16 has to
        /// choose how to treat nulls.
        /// </summary>
        private decimal? _item2;
        private decimal? _item3;
        private decimal? _item4;
        private decimal? _item5;
        private decimal? _item6;
        private decimal? _item7;
        private decimal? _item8;
        private decimal? _item9;
        private decimal? _item10;
        private decimal? _item11;
        private decimal? _item12;
        private decimal? _item13;
        private decimal? _item14;
        private decimal? _item15;
        private decimal? _item16;
        /// <summary>
        /// The year is free text, not a parsed number or date.
        /// </summary>
        private string _nd;
        private decimal? _ndjzje;
        private decimal? _ymbje;
        private decimal? _bndmbje;
        private decimal? _jzmbje;
        private string _bz;
        /// <summary>
        /// 报告号
        /// </summary>
        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// The public names ITEM1 to ITEM16 are what any name-based mapping binds to, so renaming
        /// one changes which value it receives.
        /// </summary>
        public string ITEM1
        {
            set { _item1 = value; }
            get { return _item1; }
        }
        public decimal? ITEM2
        {
            set { _item2 = value; }
            get { return _item2; }
        }
        public decimal? ITEM3
        {
            set { _item3 = value; }
            get { return _item3; }
        }
        public decimal? ITEM4
        {
            set { _item4 = value; }
            get { return _item4; }
        }
        public decimal? ITEM5
        {
            set { _item5 = value; }
            get { return _item5; }
        }
        public decimal? ITEM6
        {
            set { _item6 = value; }
            get { return _item6; }
        }
        public decimal? ITEM7
        {
            set { _item7 = value; }
            get { return _item7; }
        }
        public decimal? ITEM8
        {
            set { _item8 = value; }
            get { return _item8; }
        }
        public decimal? ITEM9
        {
            set { _item9 = value; }
            get { return _item9; }
        }
        public decimal? ITEM10
        {
            set { _item10 = value; }
            get { return _item10; }
        }
        public decimal? ITEM11
        {
            set { _item11 = value; }
            get { return _item11; }
        }
        public decimal? ITEM12
        {
            set { _item12 = value; }
            get { return _item12; }
        }
        public decimal? ITEM13
        {
            set { _item13 = value; }
            get { return _item13; }
        }
        public decimal? ITEM14
        {
            set { _item14 = value; }
            get { return _item14; }
        }
        public decimal? ITEM15
        {
            set { _item15 = value; }
            get { return _item15; }
        }
        public decimal? ITEM16
        {
            set { _item16 = value; }
            get { return _item16; }
        }
        public string Year
        {
            set { _nd = value; }
            get { return _nd; }
        }
        /// <summary>
        /// None of the four year-level amounts is computed from another; each holds only what a
        /// caller stores.
        /// </summary>
        public decimal? YearClosingAmount
        {
            set { _ndjzje = value; }
            get { return _ndjzje; }
        }
        public decimal? MonthlyBudgetAmount
        {
            set { _ymbje = value; }
            get { return _ymbje; }
        }
        /// <summary>
        /// BNDMBJE keeps an upper-case code name while the properties around it have descriptive
        /// names; it is an ordinary nullable decimal like them.
        /// </summary>
        public decimal? BNDMBJE
        {
            set { _bndmbje = value; }
            get { return _bndmbje; }
        }
        public decimal? ClosingBudgetAmount
        {
            set { _jzmbje = value; }
            get { return _jzmbje; }
        }
        /// <summary>
        /// Free-text remarks, null until set.
        /// </summary>
        public string Remarks
        {
            set { _bz = value; }
            get { return _bz; }
        }
        #endregion Model
    }
}
