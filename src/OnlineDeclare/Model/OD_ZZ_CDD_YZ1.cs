/*
 * Holds one row of a form table: two int keys, two leading string columns, seven decimal columns
 * and a trailing string BZ, with plain get and set only. Every decimal here is non-nullable, so an
 * unset column reads 0 and cannot be told apart from an entered zero, unlike the decimal? columns
 * of several other row records. The class does no arithmetic or validation, so any relation among
 * the amounts must be kept by the code that fills it.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    /// <summary>
    /// OD_ZZ_CDD_YZ1:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class OD_ZZ_CDD_YZ1
    {
        public OD_ZZ_CDD_YZ1()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _zsxm;
        private string _zsxmdm;
        /// <summary>
        /// Non-nullable: a new instance already reads XSE as 0, and assigning null does not
        /// compile.
        /// </summary>
        private decimal _xse;
        private decimal _ydk;
        private decimal _yzl;
        private decimal _yjse;
        private decimal _cbxse;
        private decimal _sysl;
        private decimal _cbse;
        private string _bz;
        /// <summary>
        ///默认值: 
        ///0
        ///0
        ///</summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        public string ZSXM
        {
            set { _zsxm = value; }
            get { return _zsxm; }
        }
        public string ZSXMDM
        {
            set { _zsxmdm = value; }
            get { return _zsxmdm; }
        }
        public decimal XSE
        {
            set { _xse = value; }
            get { return _xse; }
        }
        public decimal YDK
        {
            set { _ydk = value; }
            get { return _ydk; }
        }
        /// <summary>
        /// YZL and the other amounts are independent stored values. Nothing in this class
        /// computes YJSE or any other column from them.
        /// </summary>
        public decimal YZL
        {
            set { _yzl = value; }
            get { return _yzl; }
        }
        public decimal YJSE
        {
            set { _yjse = value; }
            get { return _yjse; }
        }
        public decimal CBXSE
        {
            set { _cbxse = value; }
            get { return _cbxse; }
        }
        public decimal SYSL
        {
            set { _sysl = value; }
            get { return _sysl; }
        }
        public decimal CBSE
        {
            set { _cbse = value; }
            get { return _cbse; }
        }
        /// <summary>
        /// Free-text string that starts as null, not empty.
        /// </summary>
        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
        }
        #endregion Model
    }
}
