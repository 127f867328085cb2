/*
 * Holds a date range plus a handling person's name, identity document type and document number as
 * five strings, read and written through plain property accessors with no checks or conversion.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model 
{
    /// <summary>
    /// Formatter-based serialization uses the private field names, so renaming a field changes the
    /// serialized shape.
    /// </summary>
    [Serializable]
    public class SW_SX_ZXDJ_CNS_ZB
    {
        //出让日期
        private string _cnrq;

        //出让日期止
        private string _cnrqz;

        //经办人
        private string _jbr;

        //证件类型
        private string _jbrzjlx;

        //证件号码
        private string _jbrzjhm;
        /// <summary>
        /// All five fields start null; the caller fills them through the setters.
        /// </summary>
        public SW_SX_ZXDJ_CNS_ZB()
		{
		}
	

        /// <summary>
        /// 出让日期
        /// </summary>
        public string cnrq
        {
            get 
            {
                return _cnrq;
            }
            set
            {
                // cnrq and cnrqz are set separately, so nothing ensures the end is not earlier
                // than the start, or that either value is a real date.
                _cnrq = value;
            }
        }

        /// <summary>
        /// 出让日期止
        /// </summary>
        public string cnrqz
        {
            get 
            {
                return _cnrqz;
            }
            set
            {
                _cnrqz = value;
            }
        }

        public string jbr
        {
            get
            {
                // Returns null until a name is assigned.
                return _jbr;
            }
            set 
            {
                _jbr = value;
            }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        public string jbrzjlx
        {
            get 
            {
                return _jbrzjlx;
            }
            set
            {
                _jbrzjlx = value;
            }
        }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string jbrzjhm
        {
            get 
            {
                return _jbrzjhm;
            }
            set 
            {
                // The document number is stored as given; nothing here checks it against the
                // document type held in jbrzjlx.
                _jbrzjhm = value;
            }
        }
	}


}
