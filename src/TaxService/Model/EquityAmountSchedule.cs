/*
 * Holds one amount row shaped like the asset and liability rows: FormSerial, LineNumber and a
 * decimal Amount. Setters store any value, negatives included, and Amount reads 0 when never set.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 一般企业收入明细申报表B—N—101010
	/// </summary>
	[Serializable]
	public partial class EquityAmountSchedule
	{
        private int _bxh;
        private int _lc;
        private decimal _je = 0;
        public EquityAmountSchedule()
		{}
		#region Model

        public int FormSerial
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public decimal Amount
        {
            set { _je = value; }
            get { return _je; }
        }
		#endregion Model

	}
}
