/*
 * Holds one set of values as plain fields behind get/set properties, with no validation,
 * conversion or cross-field logic. A new instance starts with QYDM at 23, Type and GSSL at 0, and
 * every string property null, so code that reads it must tell "never set" apart from a real value
 * on its own. The [Serializable] attribute lets binary and similar formatters copy the private
 * fields, which makes those field names part of any stored form.
 */
using System;
namespace Pelbevio.eTax.Dalneren.Model
{
    [Serializable]
    public class FP_Info
    {
        public FP_Info()
        { }
        #region Model
        private string _id;
        /// <summary>
        /// The 23 comes from the field initializer, not the constructor, so both new FP_Info() and
        /// an object initializer start from it. An object initializer that sets QYDM runs
        /// afterwards and overwrites it, so new FP_Info { QYDM = 0 } ends with 0.
        /// </summary>
        private int _qydm=23;
        private int _type;
        private string _zjmc;
        private string _zjhm;
        private int _gssl;
        private string _telno;
        private string _address;
        private string _ext1;
        private string _ext2;
        private string _ext3;
        private string _ext4;
        private string _ext5;
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }

         public int QYDM
        {
            set { _qydm = value; }
            get { return _qydm; }
        }

        #endregion Model
        ///<summary>
        ///发票类型
        ///</summary>
        public int Type
        {
            set { _type = value; }
            get { return _type; }
        }
        ///<summary>
        ///购买方名称
        ///</summary>
        public string ZJMC
        {
            set { _zjmc = value; }
            get { return _zjmc; }
        }
        ///<summary>
        ///购买方识别号码
        ///</summary>
        public string ZJHM
        {
            set { _zjhm = value; }
            get { return _zjhm; }
        }
        ///<summary>
        ///购买方公司数量
        ///</summary>
        public int GSSL
        {
            // The value is stored as given, so negative numbers are accepted. An instance where it
            // was never set reports 0.
            set { _gssl = value; }
            get { return _gssl; }
        }
        ///<summary>
        ///电话号码
        ///</summary>
        public string TelNo
        {
            set { _telno = value; }
            get { return _telno; }
        }

        public string Address
        {
            set { _address = value; }
            get { return _address; }
        }
        ///<summary>
        ///扩展字段1
        ///</summary>
        public string Ext1
        {
            set { _ext1 = value; }
            get { return _ext1; }
        }
        ///<summary>
        ///扩展字段2
        ///</summary>
        public string Ext2
        {
            set { _ext2 = value; }
            get { return _ext2; }
        }
        ///<summary>
        ///扩展字段3
        ///</summary>
        public string Ext3
        {
            set { _ext3 = value; }
            get { return _ext3; }
        }
        ///<summary>
        ///扩展字段4
        ///</summary>
        public string Ext4
        {
            set { _ext4 = value; }
            get { return _ext4; }
        }
        ///<summary>
        ///扩展字段5
        ///</summary>
        public string Ext5
        {
            set { _ext5 = value; }
            get { return _ext5; }
        }
    }
}
