/*
 * Holds one record of 25 string values in a flat, mutable shape with no behaviour beyond get and
 * set. Properties write straight to their fields without validation, so null, empty or malformed
 * text is stored as given, and an unset property returns null. Several names come in Dm and Mc
 * pairs (zsxm, zspm) that the class stores independently. Nothing keeps a pair consistent, so the
 * code that fills the object must set both sides together.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Runtime serialization enabled here stores fields such as sksx_Dm under their own names,
    /// while property-based binding sees sksxDm. The two naming schemes differ, so renaming either
    /// side changes a different serialized form.
    /// </summary>
    [Serializable]
    public class CX_WKWSZ_BGS
    {
        string sksx_Dm;
        string yzpzzl_Dm;
        string _zsuuid;
        string zsxm_Dm;
        string zsxm_Mc;
        string skzl_Dm;
        string _rkrq;
        string _sjrq1;
        string zspm_Dm;
        string zspm_Mc;
        string _skssqq;
        string _skssqz;
        string yhhb_Dm;
        string yhyywd_Dm;
        string _sjje;
        string zsjg_Dm;
        string _dzsphm;
        string _spuuid;
        string skjnfs_Dm;
        string _kjrq;
        string lrr_Dm;
        string skgk_Dm;
        /// <summary>
        /// _yzpzxh and the other underscore-prefixed fields keep the property name after a leading
        /// underscore, unlike the Dm fields, which put the underscore inside the name.
        /// </summary>
        string _yzpzxh;
        string _kjje;
        string skssswjg_Dm;

        public CX_WKWSZ_BGS()
        { }
        public string sksxDm
        {
            set { sksx_Dm = value; }
            get { return sksx_Dm; }
        }
        public string yzpzzlDm
        {
            set { yzpzzl_Dm = value; }
            get { return yzpzzl_Dm; }
        }
        public string zsuuid
        {
            set { _zsuuid = value; }
            get { return _zsuuid; }
        }
        public string zsxmDm
        {
            set { zsxm_Dm = value; }
            get { return zsxm_Dm; }
        }
        public string zsxmMc
        {
            set { zsxm_Mc = value; }
            get { return zsxm_Mc; }
        }
        public string skzlDm
        {
            set { skzl_Dm = value; }
            get { return skzl_Dm; }
        }
        public string rkrq
        {
            set { _rkrq = value; }
            get { return _rkrq; }
        }
        /// <summary>
        /// sjrq1 carries a trailing digit in both its field and property name. Code that binds by
        /// name must use it exactly, since no sjrq property exists.
        /// </summary>
        public string sjrq1
        {
            set { _sjrq1 = value; }
            get { return _sjrq1; }
        }
        public string zspmDm
        {
            set { zspm_Dm = value; }
            get { return zspm_Dm; }
        }
        public string zspmMc
        {
            set { zspm_Mc = value; }
            get { return zspm_Mc; }
        }
        public string skssqq
        {
            set { _skssqq = value; }
            get { return _skssqq; }
        }
        public string skssqz
        {
            set { _skssqz = value; }
            get { return _skssqz; }
        }
        public string yhhbDm
        {
            set { yhhb_Dm = value; }
            get { return yhhb_Dm; }
        }
        public string yhyywdDm
        {
            set { yhyywd_Dm = value; }
            get { return yhyywd_Dm; }
        }
        public string sjje
        {
            set { _sjje = value; }
            get { return _sjje; }
        }
        public string zsjgDm
        {
            set { zsjg_Dm = value; }
            get { return zsjg_Dm; }
        }
        public string dzsphm
        {
            set { _dzsphm = value; }
            get { return _dzsphm; }
        }
        public string spuuid
        {
            set { _spuuid = value; }
            get { return _spuuid; }
        }
        public string skjnfsDm
        {
            set { skjnfs_Dm = value; }
            get { return skjnfs_Dm; }
        }
        public string kjrq
        {
            set { _kjrq = value; }
            get { return _kjrq; }
        }
        public string lrrDm
        {
            set { lrr_Dm = value; }
            get { return lrr_Dm; }
        }
        public string skgkDm
        {
            set { skgk_Dm = value; }
            get { return skgk_Dm; }
        }
        public string yzpzxh
        {
            set { _yzpzxh = value; }
            get { return _yzpzxh; }
        }
        public string kjje
        {
            set { _kjje = value; }
            get { return _kjje; }
        }
        public string skssswjgDm
        {
            set { skssswjg_Dm = value; }
            get { return skssswjg_Dm; }
        }
    }
}
