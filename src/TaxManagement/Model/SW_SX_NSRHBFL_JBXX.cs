/*
 * Holds ten string values for one record in a mutable object with no logic beyond pass-through
 * accessors. Unset properties return null and no value is checked, so callers handle empty or
 * missing text. bglx and bglx_dm are separate fields with no link between them: setting one leaves
 * the other untouched, so code that fills the object must keep them in step.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Runtime serialization enabled by [Serializable] writes fields by name, such as _bglx_dm, so
    /// renaming a field changes the stored shape.
    /// </summary>
    [Serializable]
    public class MergerBasicInfo
    {
        string _nsrmc;
        string _nsrsbh;
        string _hbflsj;
        string _bglx;
        string _bglx_dm;
        string _hbflyy;
        string _pzhbjy;
        string _wjsy;
        string _sqr;
        string _bgrq;

        /// <summary>
        /// The only constructor takes no arguments and sets nothing, leaving all ten fields null
        /// until assigned.
        /// </summary>
        public MergerBasicInfo()
        { }

        public string nsrmc
        {
            get
            {
                return _nsrmc;
            }
            set
            {
                _nsrmc = value;
            }
        }
        public string nsrsbh
        {
            get
            {
                return _nsrsbh;
            }
            set
            {
                _nsrsbh = value;
            }
        }
        public string hbflsj
        {
            get
            {
                return _hbflsj;
            }
            set
            {
                _hbflsj = value;
            }
        }
        public string bglx
        {
            get
            {
                return _bglx;
            }
            set
            {
                _bglx = value;
            }
        }
        public string bglx_dm
        {
            get
            {
                return _bglx_dm;
            }
            set
            {
                _bglx_dm = value;
            }
        }
        public string hbflyy
        {
            get
            {
                return _hbflyy;
            }
            set
            {
                _hbflyy = value;
            }
        }
        public string pzhbjy
        {
            get
            {
                return _pzhbjy;
            }
            set
            {
                _pzhbjy = value;
            }
        }
        public string wjsy
        {
            get
            {
                return _wjsy;
            }
            set
            {
                _wjsy = value;
            }
        }
        public string sqr
        {
            get
            {
                return _sqr;
            }
            set
            {
                _sqr = value;
            }
        }
        /// <summary>
        /// bgrq is the last value. Its text is stored as given, with no format check.
        /// </summary>
        public string bgrq
        {
            get
            {
                return _bgrq;
            }
            set
            {
                _bgrq = value;
            }
        }
    }
}
