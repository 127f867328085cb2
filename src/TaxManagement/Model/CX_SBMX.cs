/*
 * Carries one row of declaration detail as eight strings. Tax amounts, the rate and the period
 * bounds are all text, so values pass through unchanged and without numeric or date parsing.
 * Formatting and arithmetic are left to the code that reads the row.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{   [Serializable]
    public class CX_SBMX
    {
        //税种
        private string _zsxm;

        //税目
        private string _zspm;

        //税款所属期起
        private string _skssqq;

        //税款所属期止
        private string _skssqz;

        //申报税额 实缴（退）金额
        private string _sbse;

        //税率
        private string _sl;

        //应纳税额
        private string _ynse;

        //已缴（退）税额
        private string _ybtse;
        /// <summary>
        /// All eight fields start as null, so setting only some properties leaves the rest null
        /// rather than empty.
        /// </summary>
        public CX_SBMX()
		{
		}
	

        /// <summary>
        /// 税种
        /// </summary>
        public string ZSXM
        {
            get 
            {
                return _zsxm;
            }
            set
            {
                _zsxm = value;
            }
        }

        /// <summary>
        /// 税目
        /// </summary>
        public string ZSPM
        {
            get
            {
                return _zspm;
            }
            set
            {
                _zspm = value;
            }
        }

        /// <summary>
        /// 税款所属期起
        /// </summary>
        public string SKSSQQ
        {
            get 
            {
                return _skssqq;
            }
            set
            {
                // The period start and end are independent strings, so nothing here checks that
                // the start comes before the end or that both use the same date format.
                _skssqq = value;
            }
        }

        /// <summary>
        /// 税款所属期止
        /// </summary>
        public string SKSSQZ
        {
            get 
            {
                return _skssqz;
            }
            set
            {
                _skssqz = value;
            }
        }

        /// <summary>
        /// 申报税额
        /// </summary>
        public string SBSE
        {
            get 
            {
                return _sbse;
            }
            set 
            {
                // Amounts are kept as text, so "1,000.00" and "1000" are stored exactly as given
                // and compare as different strings; any totalling across rows requires the caller
                // to parse them first.
                _sbse = value;
            }
           
        }

        /// <summary>
        /// 税率
        /// </summary>
        public string SL
        {
            get 
            {
                return _sl;
            }
            set 
            {
                // The rate is also a string: "0.13" or "13%" is stored unchanged, and which form
                // appears depends entirely on the code that sets it.
                _sl = value;
            }
        }

        /// <summary>
        /// 应纳税额
        /// </summary>
        public string YNSE
        {
            get 
            {
                return _ynse;
            }
            set
            {
                // The payable amount and the paid or refunded amount are separate fields, so no
                // difference between them is computed or kept here.
                _ynse = value;
            }
        }

        /// <summary>
        /// 已缴（退）税额
        /// </summary>
        public string YBTSE
        {
            get 
            {
                return _ybtse;
            }
            set 
            {
                _ybtse = value;
            }
        }
	}


}
