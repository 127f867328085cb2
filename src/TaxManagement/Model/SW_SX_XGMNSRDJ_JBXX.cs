/*
 * Holds 13 string values for one record as a mutable object whose properties simply read and write
 * their fields. The yshh_ and ysfw_ groups each have three parallel values (xse, rqq, rqz) that
 * are stored separately. The class neither compares nor orders them, so any check between values
 * of a group belongs to the caller. nslx and nslx_dm are likewise independent of each other, and
 * an unset value reads as null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// [Serializable] makes runtime serialization record the private fields by name, such as
    /// _yshh_rqq, so renaming a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class SmallTaxpayerRegBasicInfo
    {
        string _nslx;
        string _nslx_dm;
        string _yshh_xse;
        string _yshh_rqq;
        string _yshh_rqz;
        string _ysfw_xse; 
        string _ysfw_rqq;
        string _ysfw_rqz;
        string _qksm;
        string _sqrq;
        string _jbr;
        string _fddbr;
        string _dlr;

        /// <summary>
        /// Takes no arguments and assigns nothing, so every field starts null.
        /// </summary>
        public SmallTaxpayerRegBasicInfo()
        { }

        public string nslx
        {
            get
            {
                return _nslx;
            }
            set
            {
                _nslx = value;
            }
        }
        public string nslx_dm
        {
            get
            {
                return _nslx_dm;
            }
            set
            {
                _nslx_dm = value;
            }
        }
        public string yshh_xse
        {
            get
            {
                return _yshh_xse;
            }
            set
            {
                _yshh_xse = value;
            }
        }
        public string yshh_rqq
        {
            get
            {
                return _yshh_rqq;
            }
            set
            {
                _yshh_rqq = value;
            }
        }
        public string yshh_rqz
        {
            get
            {
                return _yshh_rqz;
            }
            set
            {
                _yshh_rqz = value;
            }
        }
        /// <summary>
        /// The ysfw_ trio mirrors the yshh_ trio name for name, so code handling one group can
        /// follow the same pattern for the other, but the two share no storage.
        /// </summary>
        public string ysfw_xse
        {
            get
            {
                return _ysfw_xse;
            }
            set
            {
                _ysfw_xse = value;
            }
        }
        public string ysfw_rqq
        {
            get
            {
                return _ysfw_rqq;
            }
            set
            {
                _ysfw_rqq = value;
            }
        }
        public string ysfw_rqz
        {
            get
            {
                return _ysfw_rqz;
            }
            set
            {
                _ysfw_rqz = value;
            }
        }
        public string qksm
        {
            get
            {
                return _qksm;
            }
            set
            {
                _qksm = value;
            }
        }
        public string sqrq
        {
            get
            {
                return _sqrq;
            }
            set
            {
                _sqrq = value;
            }
        }
        public string jbr
        {
            get
            {
                return _jbr;
            }
            set
            {
                _jbr = value;
            }
        }
        public string fddbr
        {
            get
            {
                return _fddbr;
            }
            set
            {
                _fddbr = value;
            }
        }
        /// <summary>
        /// dlr is the last value. Empty or null text is accepted here, as everywhere else in this
        /// class.
        /// </summary>
        public string dlr
        {
            get
            {
                return _dlr;
            }
            set
            {
                _dlr = value;
            }
        }
    }
}
