/*
 * Holds one detailed line of a calculation record: integer row serial and line number, descriptive
 * and coded text fields, two decimal coefficients, four spare text slots, four spare decimal
 * slots, and string identifiers that refer to other records. Every property stores and returns its
 * private field with no validation and no derived values, so the object only carries data that
 * other code fills and reads. Because the type is marked [Serializable], runtime formatters write
 * the private fields by name, so renaming a field changes that serialized form even though the
 * public properties keep their names.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// ConsumptionTaxDetail:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TS_HBS_10121025
    {
        /// <summary>
        /// Empty. Decimals already hold 0 from their initializers, ints default to 0, and every
        /// string stays null until it is set.
        /// </summary>
        public TS_HBS_10121025()
        { }
        #region Model
        private int _bxh;
        private int _lc;
        private string _cpmc;
        private string _ylmc;
        private string _gymc;
        private string _gmdj;
        private string _zspm;
        private string _zszm;
        /// <summary>
        /// The calculation base is stored as text, while the coefficients beside it are decimals.
        /// Multiplying them needs a parse first, and an empty or null string has no numeric meaning
        /// here.
        /// </summary>
        private string _jsjs;
        private string _wrwdw;
        /// <summary>
        /// _cwxs and _pwxs start at 0, so a record whose coefficients were never filled reads 0m
        /// instead of signalling that the value is missing.
        /// </summary>
        private decimal _cwxs = 0;
        private string _mdjsmc;
        private decimal _pwxs = 0;
        private string _yl1;
        private string _yl2;
        private string _yl3;
        private string _yl4;
        /// <summary>
        /// The four numeric spare slots start at 0 and the four text slots start at null; the class
        /// gives them no meaning of its own.
        /// </summary>
        private decimal _num1 = 0;
        private decimal _num2 = 0;
        private decimal _num3 = 0;
        private decimal _num4 = 0;
        /// <summary>
        /// These UUID fields are plain strings. Nothing checks their format or that the record they
        /// refer to exists.
        /// </summary>
        private string _pwxsuuid;
        private string _jsjsdw;
        private string _sbbz;
        private string _zywrwlbDm;
        private string _hbsjcxxuuid;
        private string _czfs;
        private string _yxbz;
        /// <summary>
        /// 报送行号
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 类次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string CPMC
        {
            set { _cpmc = value; }
            get { return _cpmc; }
        }
        /// <summary>
        /// 原料名称
        /// </summary>
        public string YLMC
        {
            set { _ylmc = value; }
            get { return _ylmc; }
        }
        /// <summary>
        /// 工艺名称
        /// </summary>
        public string GYMC
        {
            set { _gymc = value; }
            get { return _gymc; }
        }
        /// <summary>
        /// 规模等级
        /// </summary>
        public string GMDJ
        {
            set { _gmdj = value; }
            get { return _gmdj; }
        }
        /// <summary>
        /// 征收品目
        /// </summary>
        public string ZSPM
        {
            set { _zspm = value; }
            get { return _zspm; }
        }
        /// <summary>
        /// 征收子目
        /// </summary>
        public string ZSZM
        {
            set { _zszm = value; }
            get { return _zszm; }
        }
        /// <summary>
        /// 计算基数
        /// </summary>
        public string JSJS
        {
            set { _jsjs = value; }
            get { return _jsjs; }
        }
        /// <summary>
        /// 污染物单位
        /// </summary>
        public string WRWDW
        {
            set { _wrwdw = value; }
            get { return _wrwdw; }
        }
        /// <summary>
        /// 产污系数
        /// </summary>
        public decimal CWXS
        {
            // Accepts negative or fractional values alike; there is no range check.
            set { _cwxs = value; }
            get { return _cwxs; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string MDJSMC
        {
            set { _mdjsmc = value; }
            get { return _mdjsmc; }
        }
        /// <summary>
        /// 排污系数
        /// </summary>
        public decimal PWXS
        {
            set { _pwxs = value; }
            get { return _pwxs; }
        }
        /// <summary>
        /// 预留字段1
        /// </summary>
        public string YL1
        {
            set { _yl1 = value; }
            get { return _yl1; }
        }
        /// <summary>
        /// 预留字段2
        /// </summary>
        public string YL2
        {
            set { _yl2 = value; }
            get { return _yl2; }
        }
        /// <summary>
        /// 预留字段3
        /// </summary>
        public string YL3
        {
            set { _yl3 = value; }
            get { return _yl3; }
        }
        /// <summary>
        /// 预留字段4
        /// </summary>
        public string YL4
        {
            set { _yl4 = value; }
            get { return _yl4; }
        }
        /// <summary>
        /// 数值1
        /// </summary>
        public decimal NUM1
        {
            set { _num1 = value; }
            get { return _num1; }
        }
        /// <summary>
        /// 数值2
        /// </summary>
        public decimal NUM2
        {
            set { _num2 = value; }
            get { return _num2; }
        }
        /// <summary>
        /// 数值3
        /// </summary>
        public decimal NUM3
        {
            set { _num3 = value; }
            get { return _num3; }
        }
        /// <summary>
        /// 数值4
        /// </summary>
        public decimal NUM4
        {
            set { _num4 = value; }
            get { return _num4; }
        }
        /// <summary>
        /// 排污系数UUID
        /// </summary>
        public string PWXSUUID
        {
            set { _pwxsuuid = value; }
            get { return _pwxsuuid; }
        }
        /// <summary>
        /// 计算基数单位
        /// </summary>
        public string JSJSDW
        {
            set { _jsjsdw = value; }
            get { return _jsjsdw; }
        }
        /// <summary>
        /// 申报标志
        /// </summary>
        public string SBBZ
        {
            set { _sbbz = value; }
            get { return _sbbz; }
        }
        /// <summary>
        /// 污染物类别代码
        /// </summary>
        public string zywrwlbDm
        {
            // Lower-case property names such as this one sit beside upper-case ones like CWXS.
            // Anything that maps by property name must use the exact spelling.
            set { _zywrwlbDm = value; }
            get { return _zywrwlbDm; }
        }
        /// <summary>
        /// 基础信息UUID
        /// </summary>
        public string hbsjcxxuuid
        {
            set { _hbsjcxxuuid = value; }
            get { return _hbsjcxxuuid; }
        }
        /// <summary>
        /// 处置方式
        /// </summary>
        public string czfs
        {
            set { _czfs = value; }
            get { return _czfs; }
        }
        /// <summary>
        /// 有效标识
        /// </summary>
        public string yxbz
        {
            // Held as free text with no set of allowed values enforced, so null, an empty string
            // or any code is accepted.
            set { _yxbz = value; }
            get { return _yxbz; }
        }
        #endregion
    }
}
