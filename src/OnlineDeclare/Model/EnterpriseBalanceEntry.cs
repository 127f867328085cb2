/*
 * Describes one row of an enterprise balance table. It holds row and column numbers, a shareholder
 * name, an item name, opening and closing balances, who prepared it and when, plus five free-text
 * reserved fields. Every member is a plain property over a private field, with no validation or
 * cross-field rule. For example, ClosingBalance may be set without OpeningBalance, and either
 * balance may be negative.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class EnterpriseBalanceEntry
    {
        private int _bxh;
        private int _lc;
        private string _gdmc;
        private string _xmmc;
        /// <summary>
        /// The balances are decimal?, so null marks a value that was never supplied, which is
        /// distinct from a balance of 0.
        /// </summary>
        private decimal? _gyjz;
        private decimal? _jsjc;
        private string _tbr;
        /// <summary>
        /// PreparedDate is nullable, so a row can exist before any preparation date is recorded; no
        /// check ties it to PreparedBy.
        /// </summary>
        private DateTime? _tbrq;
        /// <summary>
        /// The five reserved strings have no initializers, so they stay null until set, and nothing
        /// limits their content or length.
        /// </summary>
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        /// <summary>
        /// After construction, RowNumber and ColumnNumber are 0 and every string, balance and date
        /// member is null.
        /// </summary>
        public EnterpriseBalanceEntry()
        { }

        public int RowNumber
        {
            get { return _bxh; }
            set { _bxh = value; }
        }

        public int ColumnNumber
        {
            get { return _lc; }
            set { _lc = value; }
        }

        public string ShareholderName
        {
            get { return _gdmc; }
            set { _gdmc = value; }
        }

        public string ItemName
        {
            get { return _xmmc; }
            set { _xmmc = value; }
        }

        public decimal? OpeningBalance
        {
            get { return _gyjz; }
            set { _gyjz = value; }
        }

        public decimal? ClosingBalance
        {
            get { return _jsjc; }
            set { _jsjc = value; }
        }

        public string PreparedBy
        {
            get { return _tbr; }
            set { _tbr = value; }
        }

        public DateTime? PreparedDate
        {
            get { return _tbrq; }
            set { _tbrq = value; }
        }

        public string Reserved1
        {
            get { return _by1; }
            set { _by1 = value; }
        }

        public string Reserved2
        {
            get { return _by2; }
            set { _by2 = value; }
        }

        public string Reserved3
        {
            get { return _by3; }
            set { _by3 = value; }
        }

        public string Reserved4
        {
            get { return _by4; }
            set { _by4 = value; }
        }

        public string Reserved5
        {
            get { return _by5; }
            set { _by5 = value; }
        }
    }
}
