/*
 * Serializable template describing a goods category by code and name. It also holds a measure
 * unit, a specification and three quantity values, one each for consumption tax, value-added tax
 * and business tax. Every field is a string with no default, so each stays null until it is set.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// 征收品目
    /// </summary>
    [Serializable]
    public class TaxItemTemplate
    {
        public TaxItemTemplate()
        { }
        #region Model
        private string _hwlwdm;
        private string _hwlwmc;
        private string _jldw;
        private string _sz;
        /// <summary>
        /// The three quantity values are held as text, not numbers, and nothing here parses or
        /// checks them. A caller needing arithmetic must convert them and handle null or
        /// non-numeric text itself.
        /// </summary>
        private string _xfs_sl;
        private string _zzs_sl;
        private string _yys_sl;
        public string GoodsCategoryCode
        {
            set { _hwlwdm = value; }
            get { return _hwlwdm; }
        }
        public string GoodsCategoryName
        {
            set { _hwlwmc = value; }
            get { return _hwlwmc; }
        }
        public string MeasureUnit
        {
            set { _jldw = value; }
            get { return _jldw; }
        }
        public string Specification
        {
            set { _sz = value; }
            get { return _sz; }
        }
        public string ConsumptionTaxQuantity
        {
            set { _xfs_sl = value; }
            get { return _xfs_sl; }
        }
        public string ValueAddedTaxQuantity
        {
            set { _zzs_sl = value; }
            get { return _zzs_sl; }
        }
        public string BusinessTaxQuantity
        {
            set { _yys_sl = value; }
            get { return _yys_sl; }
        }
        #endregion Model

    }
}
