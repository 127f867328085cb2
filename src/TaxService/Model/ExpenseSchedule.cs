/*
 * Holds one row of a service-volume schedule for a reporting year as a wide, fixed set of columns.
 * After the row and line numbers and the year string, the first five positions pair a text field
 * with a nullable decimal amount, while positions six to twenty-five are all strings. The class
 * does no parsing or checking, so any numeric content in the later string columns stays as text
 * until consuming code converts it. Adding a column means adding a field and a property by hand.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 免费服务量会计辅助
    /// </summary>
	[Serializable]
	public class ExpenseSchedule
	{
        #region Model
        /// <summary>
        /// The integers default to 0, so an unassigned row or line number reads as 0.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The year is kept as a string and never parsed, so any format, an empty string or null is
        /// accepted.
        /// </summary>
        private string _bsnd;
        /// <summary>
        /// _v1 to _v5 pair with _f1 to _f5 by number, but nothing in the class requires a text and
        /// its amount to be set together.
        /// </summary>
        private string _v1;
        /// <summary>
        /// Nullable amounts keep an unfilled cell null rather than zero.
        /// </summary>
        private decimal? _f1;
        private string _v2;
        private decimal? _f2;
        private string _v3;
        private decimal? _f3;
        private string _v4;
        private decimal? _f4;
        private string _v5;
        private decimal? _f5;
        /// <summary>
        /// From _v6 onward every slot is a string with no numeric partner, so the text-and-amount
        /// typing of the first five positions does not continue here.
        /// </summary>
        private string _v6;
        private string _v7;
        private string _v8;
        private string _v9;
        private string _v10;
        private string _v11;
        private string _v12;
        private string _v13;
        private string _v14;
        private string _v15;
        private string _v16;
        private string _v17;
        private string _v18;
        private string _v19;
        private string _v20;
        private string _v21;
        private string _v22;
        private string _v23;
        private string _v24;
        private string _v25;
        /// <summary>
        /// 报告号
        /// </summary>
        public int RowNumber
        {
            // There is no range check: any int, including a negative one, is stored.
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
        /// 本申报年度
        /// </summary>
        public string ReportYear
        {
            set { _bsnd = value; }
            get { return _bsnd; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text1
        {
            set { _v1 = value; }
            get { return _v1; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public decimal? Amount1
        {
            // Setting null leaves the cell empty, while setting 0 records an explicit zero; the
            // two read back differently.
            set { _f1 = value; }
            get { return _f1; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text2
        {
            set { _v2 = value; }
            get { return _v2; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public decimal? Amount2
        {
            set { _f2 = value; }
            get { return _f2; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text3
        {
            set { _v3 = value; }
            get { return _v3; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public decimal? Amount3
        {
            set { _f3 = value; }
            get { return _f3; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text4
        {
            set { _v4 = value; }
            get { return _v4; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public decimal? Amount4
        {
            set { _f4 = value; }
            get { return _f4; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text5
        {
            set { _v5 = value; }
            get { return _v5; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public decimal? Amount5
        {
            set { _f5 = value; }
            get { return _f5; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text6
        {
            // This and every following property up to Text25 is typed string, so no conversion to
            // a number or range check happens for these columns inside this class.
            set { _v6 = value; }
            get { return _v6; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text7
        {
            // A quantity written here is text, so a value such as 12.5 is stored as the string
            // "12.5" and must be parsed by whatever reads it.
            set { _v7 = value; }
            get { return _v7; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text8
        {
            set { _v8 = value; }
            get { return _v8; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text9
        {
            set { _v9 = value; }
            get { return _v9; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text10
        {
            set { _v10 = value; }
            get { return _v10; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text11
        {
            set { _v11 = value; }
            get { return _v11; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text12
        {
            set { _v12 = value; }
            get { return _v12; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text13
        {
            set { _v13 = value; }
            get { return _v13; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text14
        {
            set { _v14 = value; }
            get { return _v14; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text15
        {
            set { _v15 = value; }
            get { return _v15; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text16
        {
            set { _v16 = value; }
            get { return _v16; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text17
        {
            set { _v17 = value; }
            get { return _v17; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text18
        {
            set { _v18 = value; }
            get { return _v18; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text19
        {
            set { _v19 = value; }
            get { return _v19; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text20
        {
            set { _v20 = value; }
            get { return _v20; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text21
        {
            set { _v21 = value; }
            get { return _v21; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text22
        {
            set { _v22 = value; }
            get { return _v22; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text23
        {
            set { _v23 = value; }
            get { return _v23; }
        }
        /// <summary>
        /// 行业
        /// </summary>
        public string Text24
        {
            set { _v24 = value; }
            get { return _v24; }
        }
        /// <summary>
        /// 服务面积/户数/仿真量
        /// </summary>
        public string Text25
        {
            // This is the last column. Nothing indexes the columns by number, so a further column
            // needs its own private field and property.
            set { _v25 = value; }
            get { return _v25; }
        }
        #endregion Model
    }
}
