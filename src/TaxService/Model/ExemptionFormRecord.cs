/*
 * Holds one record of string fields with no logic, parsing or validation, and keeps every value as
 * the raw text it was given. Instances are built with the empty constructor and filled through the
 * setters, so a property that is never assigned reads null. Each property reads and writes only
 * its own private field, and nothing links one field to another.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// Marked [Serializable], so field-based formatters copy the private underscore fields.
    /// Renaming a field changes the serialized shape even if its property keeps the same name.
    /// </summary>
    [global::System.Serializable]
    public class TS_HBS_10121001_dqs_jm
    {
        public TS_HBS_10121001_dqs_jm()
        {

        }
                private string _yf;
        public string yf
        {
            get
            {
                return this._yf;
            }
            set
            {
                this._yf = value;
            }
        }
                private string _sybh;
        public string sybh
        {
            get
            {
                return this._sybh;
            }
            set
            {
                this._sybh = value;
            }
        }
                private string _pfkmc;
        public string pfkmc
        {
            get
            {
                return this._pfkmc;
            }
            set
            {
                this._pfkmc = value;
            }
        }
                private string _zspm;
        public string zspm
        {
            get
            {
                return this._zspm;
            }
            set
            {
                this._zspm = value;
            }
        }
                /// <summary>
                /// zspm_mc is stored apart from zspm, and nothing here keeps the two in step:
                /// setting one leaves the other as it was. The same holds for zszm_mc beside zszm
                /// and for jsffmc beside jsff.
                /// </summary>
                private string _zspm_mc;
        public string zspm_mc
        {
            get
            {
                return this._zspm_mc;
            }
            set
            {
                this._zspm_mc = value;
            }
        }
                private string _zszm;
        public string zszm
        {
            get
            {
                return this._zszm;
            }
            set
            {
                this._zszm = value;
            }
        }
                private string _zszm_mc;
        public string zszm_mc
        {
            get
            {
                return this._zszm_mc;
            }
            set
            {
                this._zszm_mc = value;
            }
        }
                private string _jsff;
        public string jsff
        {
            get
            {
                return this._jsff;
            }
            set
            {
                this._jsff = value;
            }
        }
                private string _jsffmc;
        public string jsffmc
        {
            get
            {
                return this._jsffmc;
            }
            set
            {
                this._jsffmc = value;
            }
        }
                /// <summary>
                /// PFKBH, SQQ and SQZ are upper case while the other properties are lower case.
                /// Name-based mappers that match case exactly treat PFKBH and a lowercase pfkbh as
                /// different names, so keep the case when binding or renaming.
                /// </summary>
                private string _pfkbh;
        public string PFKBH
        {
            get
            {
                return this._pfkbh;
            }
            set
            {
                this._pfkbh = value;
            }
        }
                /// <summary>
                /// Nothing compares SQQ with SQZ or checks their format, and either may be null,
                /// empty or any text.
                /// </summary>
                private string _sqq;
        public string SQQ
        {
            get
            {
                return this._sqq;
            }
            set
            {
                this._sqq = value;
            }
        }
                private string _sqz;
        public string SQZ
        {
            get
            {
                return this._sqz;
            }
            set
            {
                this._sqz = value;
            }
        }
                /// <summary>
                /// Other types in this model use decimal?, but every value here is a string, so a
                /// caller that needs a number must parse it and handle null, empty or malformed
                /// text itself.
                /// </summary>
                private string _pfl;
        public string pfl
        {
            get
            {
                return this._pfl;
            }
            set
            {
                this._pfl = value;
            }
        }
                /// <summary>
                /// zd_dyyxnd, zd_zgjz and jc_zgjz share prefixes but no logic, and each one is set
                /// and read on its own.
                /// </summary>
                private string _zd_dyyxnd;
        public string zd_dyyxnd
        {
            get
            {
                return this._zd_dyyxnd;
            }
            set
            {
                this._zd_dyyxnd = value;
            }
        }
                private string _zd_zgjz;
        public string zd_zgjz
        {
            get
            {
                return this._zd_zgjz;
            }
            set
            {
                this._zd_zgjz = value;
            }
        }
                private string _jc_zgjz;
        public string jc_zgjz
        {
            get
            {
                return this._jc_zgjz;
            }
            set
            {
                this._jc_zgjz = value;
            }
        }
                private string _zxbz;
        public string zxbz
        {
            get
            {
                return this._zxbz;
            }
            set
            {
                this._zxbz = value;
            }
        }
                private string _pfndz;
        public string pfndz
        {
            get
            {
                return this._pfndz;
            }
            set
            {
                this._pfndz = value;
            }
        }
                private string _bzndz;
        public string bzndz
        {
            get
            {
                return this._bzndz;
            }
            set
            {
                this._bzndz = value;
            }
        }
                private string _qldls;
        public string qldls
        {
            get
            {
                return this._qldls;
            }
            set
            {
                this._qldls = value;
            }
        }
    }
}
