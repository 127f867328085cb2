/*
 * Groups 20 string values for one record, kept as a mutable object that code fills and passes on
 * unchanged. Every property is a plain accessor over its underscore-prefixed field, with no
 * validation, defaulting or formatting. Unset properties return null, and any text, including
 * empty strings, is kept as given. Pairs such as zgswjDm with zgswjmc and zgswskfjDm with
 * zgswskfjmc are stored separately and nothing ties one to the other, so a caller that changes one
 * must change its partner.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// [Serializable] makes runtime serialization save the private fields by name, so renaming
    /// _nsrsbh or any other field alters the stored form even when the property stays the same.
    /// </summary>
    [Serializable]
    public class SW_SX_KQYBYDJ_NSRDJXX
    {
        string _nsrsbh;
        string _nsrmc;
        string _djzclxdm;
        string _fddbrxm;
        string _fddbrsfzjlxDm;
        string _fddbrsfzjhm;
        string _nsrztDm;
        string _hyDm;
        string _dwlsgxDm;
        string _djrq;
        string _zgswjDm;
        string _zgswjmc;
        string _zgswskfjDm;
        string _zgswskfjmc;
        string _scjydzxzqhszDm;
        string _jdxzDm;
        string _ssglyDm;
        string _shxydm;
        string _gdslxdm;
        string _dsssdabh;

        /// <summary>
        /// The public parameterless constructor leaves all 20 fields null. Callers set the values
        /// they need afterwards, in any order, since no property depends on another.
        /// </summary>
        public SW_SX_KQYBYDJ_NSRDJXX()
        { }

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
        /// <summary>
        /// Property casing is not uniform: djzclxdm, shxydm and gdslxdm end in lower-case dm, while
        /// fddbrsfzjlxDm, nsrztDm and others end in Dm. Name-based binding must match each spelling
        /// exactly.
        /// </summary>
        public string djzclxdm
        {
            get
            {
                return _djzclxdm;
            }
            set
            {
                _djzclxdm = value;
            }
        }
        public string fddbrxm
        {
            get
            {
                return _fddbrxm;
            }
            set
            {
                _fddbrxm = value;
            }
        }
        public string fddbrsfzjlxDm
        {
            get
            {
                return _fddbrsfzjlxDm;
            }
            set
            {
                _fddbrsfzjlxDm = value;
            }
        }
        public string fddbrsfzjhm
        {
            get
            {
                return _fddbrsfzjhm;
            }
            set
            {
                _fddbrsfzjhm = value;
            }
        }
        public string nsrztDm
        {
            get
            {
                return _nsrztDm;
            }
            set
            {
                _nsrztDm = value;
            }
        }
        public string hyDm
        {
            get
            {
                return _hyDm;
            }
            set
            {
                _hyDm = value;
            }
        }
        public string dwlsgxDm
        {
            get
            {
                return _dwlsgxDm;
            }
            set
            {
                _dwlsgxDm = value;
            }
        }
        /// <summary>
        /// djrq, like every value here, is a string. No format is checked, so callers that parse it
        /// must handle null and empty input.
        /// </summary>
        public string djrq
        {
            get
            {
                return _djrq;
            }
            set
            {
                _djrq = value;
            }
        }
        public string zgswjDm
        {
            get
            {
                return _zgswjDm;
            }
            set
            {
                _zgswjDm = value;
            }
        }
        public string zgswjmc
        {
            get
            {
                return _zgswjmc;
            }
            set
            {
                _zgswjmc = value;
            }
        }
        public string zgswskfjDm
        {
            get
            {
                return _zgswskfjDm;
            }
            set
            {
                _zgswskfjDm = value;
            }
        }
        public string zgswskfjmc
        {
            get
            {
                return _zgswskfjmc;
            }
            set
            {
                _zgswskfjmc = value;
            }
        }
        public string scjydzxzqhszDm
        {
            get
            {
                return _scjydzxzqhszDm;
            }
            set
            {
                _scjydzxzqhszDm = value;
            }
        }
        public string jdxzDm
        {
            get
            {
                return _jdxzDm;
            }
            set
            {
                _jdxzDm = value;
            }
        }
        public string ssglyDm
        {
            get
            {
                return _ssglyDm;
            }
            set
            {
                _ssglyDm = value;
            }
        }
        public string shxydm
        {
            get
            {
                return _shxydm;
            }
            set
            {
                _shxydm = value;
            }
        }
        public string gdslxdm
        {
            get
            {
                return _gdslxdm;
            }
            set
            {
                _gdslxdm = value;
            }
        }
        /// <summary>
        /// dsssdabh closes the record. Adding a value means adding both a private field and an
        /// accessor, as every other member here does.
        /// </summary>
        public string dsssdabh
        {
            get
            {
                return _dsssdabh;
            }
            set
            {
                _dsssdabh = value;
            }
        }
    }
}
