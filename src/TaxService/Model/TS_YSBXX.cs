/*
 * Holds one record of twenty-three values: twenty-two strings and one nullable decimal, ZSLHDWSE.
 * Each property only reads or writes its private field. Nothing is parsed, defaulted or checked
 * against another member, so a new instance is all null, and every value arrives already formatted
 * by whoever fills it.
 */
namespace Pelbevio.eTax.TaxService.Model
{
    using System;

    /// <summary>
    /// [Serializable] formatters persist the private fields below by name. Changing a field name
    /// changes the stored form even if the property stays.
    /// </summary>
    [Serializable]
    public class TS_YSBXX
    {
        private string _sfzrdpzuuid;
        private string _nsrsbh;
        /// <summary>
        /// djxh is the only property here named in lower case. C# and default reflection lookups
        /// are case-sensitive, so code that reads DJXH, as on TS_TDZZSXMXX, will not find it here.
        /// </summary>
        private string _djxh;
        private string _zsxm_dm;
        private string _zspm_dm;
        private string _zszm_dm;
        private string _zfsbz;
        /// <summary>
        /// ZSLHDWSE is the only numeric member. While it is null, any arithmetic on it yields null,
        /// and comparisons with a number are false.
        /// </summary>
        private decimal? _zslhdwse;
        private string _zsuuid;
        private string _nsqxdm;
        private string _zsdlfsdm;
        private string _zsfs_dm;
        /// <summary>
        /// ND and YF are strings, so "2" and "02" are different values, and they sort as text ("10"
        /// before "9"); any padding is up to the caller.
        /// </summary>
        private string _nd;
        private string _yf;
        private string _zgswskfj_dm;
        private string _yzpzzldm;
        /// <summary>
        /// DeclarationBasicInfo has skssqq and skssqz in lower case. Case-sensitive mapping by
        /// property name will not pair them with SKSSQQ and SKSSQZ here, so copying between the two
        /// types needs explicit assignments.
        /// </summary>
        private string _skssqq;
        private string _skssqz;
        private string _sbqx;
        private string _sybh;
        private string _sybzdm;
        private string _sbrq;
        private string _gdslxdm;

        public string SFZRDPZUUID
        {
            set
            {
                this._sfzrdpzuuid = value;
            }
            get
            {
                return this._sfzrdpzuuid;
            }
        }

        public string NSRSBH
        {
            set
            {
                this._nsrsbh = value;
            }
            get
            {
                return this._nsrsbh;
            }
        }

        public string djxh
        {
            set
            {
                this._djxh = value;
            }
            get
            {
                return this._djxh;
            }
        }

        public string ZSXM_DM
        {
            set
            {
                this._zsxm_dm = value;
            }
            get
            {
                return this._zsxm_dm;
            }
        }

        public string ZSPM_DM
        {
            set
            {
                this._zspm_dm = value;
            }
            get
            {
                return this._zspm_dm;
            }
        }

        public string ZSZM_DM
        {
            set
            {
                this._zszm_dm = value;
            }
            get
            {
                return this._zszm_dm;
            }
        }

        public decimal? ZSLHDWSE
        {
            set
            {
                this._zslhdwse = value;
            }
            get
            {
                return this._zslhdwse;
            }
        }

        public string ZFSBZ
        {
            set
            {
                this._zfsbz = value;
            }
            get
            {
                return this._zfsbz;
            }
        }

        public string ZSUUID
        {
            set
            {
                this._zsuuid = value;
            }
            get
            {
                return this._zsuuid;
            }
        }

        public string NSQXDM
        {
            set
            {
                this._nsqxdm = value;
            }
            get
            {
                return this._nsqxdm;
            }
        }

        public string ZSDLFSDM
        {
            set
            {
                this._zsdlfsdm = value;
            }
            get
            {
                return this._zsdlfsdm;
            }
        }

        public string ZSFS_DM
        {
            set
            {
                this._zsfs_dm = value;
            }
            get
            {
                return this._zsfs_dm;
            }
        }

        public string ND
        {
            set
            {
                this._nd = value;
            }
            get
            {
                return this._nd;
            }
        }

        public string YF
        {
            set
            {
                this._yf = value;
            }
            get
            {
                return this._yf;
            }
        }

        public string ZGSWSKFJ_DM
        {
            set
            {
                this._zgswskfj_dm = value;
            }
            get
            {
                return this._zgswskfj_dm;
            }
        }

        public string YZPZZLDM
        {
            set
            {
                this._yzpzzldm = value;
            }
            get
            {
                return this._yzpzzldm;
            }
        }

        public string SKSSQQ
        {
            set
            {
                this._skssqq = value;
            }
            get
            {
                return this._skssqq;
            }
        }

        public string SKSSQZ
        {
            set
            {
                this._skssqz = value;
            }
            get
            {
                return this._skssqz;
            }
        }

        public string SBQX
        {
            set
            {
                this._sbqx = value;
            }
            get
            {
                return this._sbqx;
            }
        }

        public string SYBH
        {
            set
            {
                this._sybh = value;
            }
            get
            {
                return this._sybh;
            }
        }

        public string SYBZDM
        {
            set
            {
                this._sybzdm = value;
            }
            get
            {
                return this._sybzdm;
            }
        }

        public string SBRQ
        {
            set
            {
                this._sbrq = value;
            }
            get
            {
                return this._sbrq;
            }
        }

        public string GDSLXDM
        {
            set
            {
                this._gdslxdm = value;
            }
            get
            {
                return this._gdslxdm;
            }
        }
    }
}
