/*
 * Holds eleven string values for one record in a mutable object with plain accessors and no logic.
 * Values whose names end in bz, such as jkflbz, gzsxbz and cnsxbz, are strings like the rest. No
 * particular text is required, so callers compare the text themselves. Unset properties return
 * null.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Runtime serialization enabled by [Serializable] writes the underscore-prefixed fields, so
    /// their names are part of the stored form.
    /// </summary>
    [Serializable]
    public class SW_SX_ZXDJ_CNS
    {
        string _xh;
        string _jkxmDm;
        string _jkxmlxDm;
        string _jkxmms; 
        string _mxxx;
        string _jkflbz;
        string _gzsxbz;
        string _cnsxbz;
        string _jkjgdm;
        string _swjglx;
        string _bz;

        /// <summary>
        /// The constructor takes no arguments and leaves all eleven fields null.
        /// </summary>
        public SW_SX_ZXDJ_CNS()
        { }

        public string xh
        {
            get
            {
                return _xh;
            }
            set
            {
                _xh = value;
            }
        }
        /// <summary>
        /// jkxmDm and jkxmlxDm end in Dm while jkjgdm ends in lower-case dm. Name-based binding
        /// must match each spelling exactly.
        /// </summary>
        public string jkxmDm
        {
            get
            {
                return _jkxmDm;
            }
            set
            {
                _jkxmDm = value;
            }
        }
        public string jkxmlxDm
        {
            get
            {
                return _jkxmlxDm;
            }
            set
            {
                _jkxmlxDm = value;
            }
        }
        public string jkxmms
        {
            get
            {
                return _jkxmms;
            }
            set
            {
                _jkxmms = value;
            }
        }
        public string mxxx
        {
            get
            {
                return _mxxx;
            }
            set
            {
                _mxxx = value;
            }
        }
        public string jkflbz
        {
            get
            {
                return _jkflbz;
            }
            set
            {
                _jkflbz = value;
            }
        }
        public string gzsxbz
        {
            get
            {
                return _gzsxbz;
            }
            set
            {
                _gzsxbz = value;
            }
        }
        public string cnsxbz
        {
            get
            {
                return _cnsxbz;
            }
            set
            {
                _cnsxbz = value;
            }
        }
        public string jkjgdm
        {
            get
            {
                return _jkjgdm;
            }
            set
            {
                _jkjgdm = value;
            }
        }
        public string swjglx
        {
            get
            {
                return _swjglx;
            }
            set
            {
                _swjglx = value;
            }
        }
        /// <summary>
        /// bz closes the record and accepts any text, including null.
        /// </summary>
        public string bz
        {
            get
            {
                return _bz;
            }
            set
            {
                _bz = value;
            }
        }
    }
}
