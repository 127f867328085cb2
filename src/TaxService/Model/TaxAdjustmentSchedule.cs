/*
 * Holds one adjustment row: integer keys and seven decimal amounts, all initialized to 0 and
 * exposed through unchecked setters. TSSSJE and NSTZJE keep raw field names while the others use
 * English names. No amount is computed from another, so setting GeneralVatAmount to 100 leaves
 * NSTZJE at 0.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public partial class TaxAdjustmentSchedule
	{
        private int _bxh;
        private int _lc;
        /// <summary>
        /// These amounts are non-nullable and start at 0, so a missing value cannot be told apart
        /// from an entered zero; callers that need that distinction must track it elsewhere.
        /// </summary>
        private decimal _ybzzje = 0;
        private decimal _ybssje = 0;
        private decimal _ybnstzje = 0;
        private decimal _tszzje = 0;
        private decimal _tsssje = 0;
        private decimal _tsnsje = 0;
        private decimal _nstzje = 0;
        public TaxAdjustmentSchedule()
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
        public decimal GeneralVatAmount
        {
            set { _ybzzje = value; }
            get { return _ybzzje; }
        }
        public decimal GeneralIncomeAmount
        {
            set { _ybssje = value; }
            get { return _ybssje; }
        }
        public decimal GeneralAdjustedTaxAmount
        {
            set { _ybnstzje = value; }
            get { return _ybnstzje; }
        }
        public decimal SpecialVatAmount
        {
            set { _tszzje = value; }
            get { return _tszzje; }
        }
        public decimal TSSSJE
        {
            set { _tsssje = value; }
            get { return _tsssje; }
        }
        public decimal SpecialTaxAmount
        {
            set { _tsnsje = value; }
            get { return _tsnsje; }
        }
        public decimal NSTZJE
        {
            set { _nstzje = value; }
            get { return _nstzje; }
        }
		#endregion Model

	}
}
