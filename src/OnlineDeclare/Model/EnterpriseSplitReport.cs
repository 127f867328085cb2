/*
 * Serializable report row keyed by an integer row serial and line number. It carries a shareholder
 * name, a project name, two nullable decimal cost amounts, a preparer and an optional preparation
 * date, plus five spare string fields. Every property reads or writes its own field directly, with
 * no validation and no link between fields.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// A_N_QYFLBGB5
	/// </summary>
	[Serializable]
	public class EnterpriseSplitReport
	{
        public EnterpriseSplitReport()
        {}
		#region Model
		private int _bxh;
		private int _lc;
		private string _gdmc;
		private string _xmmc;
		/// <summary>
		/// Both cost values are nullable, so an unset cost stays null instead of reading as 0. Any
		/// caller that sums or compares them must handle null.
		/// </summary>
		private decimal? _gyjz;
		private decimal? _jsjc;
        private string _tbr;
		/// <summary>
		/// Stays null while no preparation date is recorded.
		/// </summary>
		private DateTime? _tbrq;
		/// <summary>
		/// This class gives the five spare fields no format or rule, so whatever text is stored
		/// comes back unchanged.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		public int RowSerial
		{
            get { return _bxh; }
            set { _bxh = value; }
		}
		public int LineNumber
		{
            get { return _lc; }
            set { _lc = value; }
		}
		public string ShareholderName
		{
            get { return _gdmc; }
            set { _gdmc = value; }
		}
		public string ProjectName
		{
            get { return _xmmc; }
            set { _xmmc = value; }
		}
		public decimal? OriginalCost
		{
            get { return _gyjz; }
            set { _gyjz = value; }
		}
		public decimal? DeductibleCost
		{
            get { return _jsjc; }
            set { _jsjc = value; }
		}
		public string Preparer
		{
            get { return _tbr; }
            set { _tbr = value; }
		}
		public DateTime? PreparedDate
		{
            get { return _tbrq; }
            set { _tbrq = value; }
		}
		public string Spare1
		{
            get { return _by1; }
            set { _by1 = value; }
		}
		public string Spare2
		{
            get { return _by2; }
            set { _by2 = value; }
		}
		public string Spare3
		{
            get { return _by3; }
            set { _by3 = value; }
		}
		public string Spare4
		{
            get { return _by4; }
            set { _by4 = value; }
		}
		public string Spare5
		{
            get { return _by5; }
            set { _by5 = value; }
		}
		#endregion Model

	}
}
