/*
 * Carries one currency entry: a name, a code, an optional order number and a long id, each behind
 * a plain get/set property with no validation.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class CurrencyCodeEntry
    {
        private string _HBMC;
        public string CurrencyName
        {
            get { return _HBMC; }
            set { _HBMC = value; }
        }

        private string _HBSZ_DM;

        public string CurrencyCode
        {
            get { return _HBSZ_DM; }
            set { _HBSZ_DM = value; }
        }
        /// <summary>
        /// Nullable, so an entry may have no order value.
        /// </summary>
        private int? _ordernum;

        public int? ordernum
        {
            get { return _ordernum; }
            set { _ordernum = value; }
        }
        private long _id;

        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
