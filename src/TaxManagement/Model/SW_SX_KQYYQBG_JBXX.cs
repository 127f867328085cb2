/*
 * Holds one record's values as plain strings behind pass-through properties, with no parsing,
 * trimming or validation, so text stored for dates or identifiers comes back exactly as it was
 * set. Callers fill it by assigning properties and read them back unchanged, and no property reads
 * or changes another field. Because the class is marked [Serializable], binary serialization
 * writes the private fields by name, so renaming a backing field changes the serialized form even
 * when the public property keeps its name.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    ///<summary>
    /// 跨区域延期活动信息对象
    ///</summary>
    [Serializable]
    public class ChangeBasicInfoRecord
    {
        /// <summary>
        /// Assigns nothing, so every property reads null until it is set; code reading this record
        /// must handle null as well as empty strings.
        /// </summary>
        public ChangeBasicInfoRecord()
        {}
        #region Private string Members

        /// <summary>
        /// One backing field per property below; only that property's getter and setter touch it.
        /// </summary>
        private string _wcjyzmuuid;
        private string _wcjyhdssglzmbh;
        private string _lcslid;
        private string _sjgsdq;
        private string _wcjydxzqhszDm;
        private string _wcjydxzqhszMc;
        private string _jdxzDm;
        private string _jdxzMc;
        private string _wcjyd;
        private string _wcjyhwyxqxq;
        private string _wcjyhwyxqxz;
        private string _htdfnsrsbh;
        private string _htdfnsrmc;
        private string _zxyxqxz;
        private string _zmyxqxq;
        private string _zmyxqxz;
        #endregion

        #region Public string Properties

        /// <summary>
        /// 外出经营活动税收管理证明UUID
        /// </summary>
        public string wcjyzmuuid
        {
            get { return _wcjyzmuuid; }
            set { _wcjyzmuuid = value; }
        }
        /// <summary>
        /// 外出经营活动税收管理证明编号
        /// </summary>
        public string wcjyhdssglzmbh
        {
            get { return _wcjyhdssglzmbh; }
            set { _wcjyhdssglzmbh = value; }
        }
        /// <summary>
        /// 流程实例ID
        /// </summary>
        public string lcslid
        {
            get { return _lcslid; }
            set { _lcslid = value; }
        }
        /// <summary>
        /// 省地县代码（税务机关GSDQ）
        /// </summary>
        public string sjgsdq
        {
            get { return _sjgsdq; }
            set { _sjgsdq = value; }
        }
        /// <summary>
        /// 外出经营地点规则取地级市
        /// </summary>
        public string wcjydxzqhszDm
        {
            // Kept separately from wcjydxzqhszMc; setting one leaves the other as it was, so the
            // pair can disagree unless the caller sets both.
            get { return _wcjydxzqhszDm; }
            set { _wcjydxzqhszDm = value; }
        }
        /// <summary>
        /// 外出经营地点规则取地级市
        /// </summary>
        public string wcjydxzqhszMc
        {
            get { return _wcjydxzqhszMc; }
            set { _wcjydxzqhszMc = value; }
        }
        public string jdxzDm
        {
            get { return _jdxzDm; }
            set { _jdxzDm = value; }
        }
        public string jdxzMc
        {
            get { return _jdxzMc; }
            set { _jdxzMc = value; }
        }
        public string wcjyd
        {
            get { return _wcjyd; }
            set { _wcjyd = value; }
        }
        public string wcjyhwyxqxq
        {
            get { return _wcjyhwyxqxq; }
            set { _wcjyhwyxqxq = value; }
        }
        public string wcjyhwyxqxz
        {
            get { return _wcjyhwyxqxz; }
            set { _wcjyhwyxqxz = value; }
        }
        /// <summary>
        /// 合同对方企业纳税人识别号
        /// </summary>
        public string htdfnsrsbh
        {
            // Not checked against htdfnsrmc; a record can carry an identifier and a name that
            // belong to different parties if the caller mixes them.
            get { return _htdfnsrsbh; }
            set { _htdfnsrsbh = value; }
        }
        /// <summary>
        /// 合同对方企业纳税人名称
        /// </summary>
        public string htdfnsrmc
        {
            get { return _htdfnsrmc; }
            set { _htdfnsrmc = value; }
        }
        public string zxyxqxz
        {
            get { return _zxyxqxz; }
            set { _zxyxqxz = value; }
        }
        /// <summary>
        /// 证明有效期限止
        /// </summary>
        public string zmyxqxz
        {
            // Only a string, with no date format required and no check that it is not earlier than
            // zmyxqxq, so any period check has to happen where the values are produced or read.
            get { return _zmyxqxz; }
            set { _zmyxqxz = value; }
        }
        /// <summary>
        /// 证明有效期限起
        /// </summary>
        public string zmyxqxq
        {
            get { return _zmyxqxq; }
            set { _zmyxqxq = value; }
        }
        #endregion
    }
}
