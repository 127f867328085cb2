/*
 * Holds one serializable record of payment details in which every value, including codes, period
 * dates and amounts, is kept as a string. The properties come first and use expression-bodied
 * accessors over private fields declared at the end of the class. Each property simply stores or
 * returns the string it is given, with no parsing or checks.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 缴款书信息
    /// </summary>
    [Serializable]
    public class TaxPaymentInfo
    {
        /// <summary>
        /// TaxableIncomeRate is a string, so a rate is kept in whatever text form it was set in,
        /// such as "0.03" or "3%", with no parsing.
        /// </summary>
        public string TaxableIncomeRate
        {
            get => this._taxableIncomeRate;
            set => this._taxableIncomeRate = value;
        }

        public string TaxItemCode
        {
            get => this._taxItemCode;
            set => this._taxItemCode = value;
        }

        public string TaxTypeCode
        {
            get => this._taxTypeCode;
            set => this._taxTypeCode = value;
        }

        /// <summary>
        /// 缴款期起日期
        /// </summary>
        public string PeriodStart
        {
            get => this._periodStart;
            set => this._periodStart = value;
        }

        /// <summary>
        /// 缴款期止日期
        /// </summary>
        public string PeriodEnd
        {
            get => this._periodEnd;
            set => this._periodEnd = value;
        }

        public string TaxableItem
        {
            get => this._taxableItem;
            set => this._taxableItem = value;
        }

        public string TaxBaseItem
        {
            get => this._taxBaseItem;
            set => this._taxBaseItem = value;
        }

        public string ComputedBasis
        {
            get => this._computedBasis;
            set => this._computedBasis = value;
        }

        /// <summary>
        /// Amounts such as CombinedTaxAmount are strings that start null, so code that sums them
        /// must parse each one and handle null or non-numeric text itself.
        /// </summary>
        public string CombinedTaxAmount
        {
            get => this._combinedTaxAmount;
            set => this._combinedTaxAmount = value;
        }

        /// <summary>
        /// DeductionCount is also text, so it is not limited to whole numbers or to non-negative
        /// values.
        /// </summary>
        public string DeductionCount
        {
            get => this._deductionCount;
            set => this._deductionCount = value;
        }

        /// <summary>
        /// 本期应交金额
        /// </summary>
        public string CurrentPayableAmount
        {
            get => this._currentPayableAmount;
            set => this._currentPayableAmount = value;
        }

        public string CurrentReliefAmount
        {
            get => this._currentReliefAmount;
            set => this._currentReliefAmount = value;
        }

        public string CurrentPaidAmount
        {
            get => this._currentPaidAmount;
            set => this._currentPaidAmount = value;
        }

        /// <summary>
        /// CurrentRemainingAmount is stored on its own and is not computed from
        /// CurrentPayableAmount, CurrentReliefAmount or CurrentPaidAmount. With payable "100" and
        /// paid "40", it still stays null until it is set.
        /// </summary>
        public string CurrentRemainingAmount
        {
            get => this._currentRemainingAmount;
            set => this._currentRemainingAmount = value;
        }

        /// <summary>
        /// With runtime serialization these fields, not the properties above, form the stored data.
        /// </summary>
        private string _taxableIncomeRate;

        private string _taxItemCode;

        private string _taxTypeCode;

        private string _periodStart;

        private string _periodEnd;

        private string _taxableItem;

        private string _taxBaseItem;

        private string _computedBasis;

        private string _combinedTaxAmount;

        private string _deductionCount;

        private string _currentPayableAmount;

        private string _currentReliefAmount;

        private string _currentPaidAmount;

        private string _currentRemainingAmount;
    }
}
