/*
 * Carries one row of a reduction and exemption detail table as a serializable set of fields with
 * no logic of its own. Integer row and line numbers place the row, string codes and names identify
 * the source and approval entries, and decimal fields hold the quantities, with four spare string
 * and four spare decimal slots for extra values. Every property reads and writes its backing field
 * directly, so nothing is validated, trimmed or derived, and callers must fill the fields in
 * whatever form the surrounding code expects.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 核定减免税优惠明细表
    /// </summary>
	[Serializable]
	public class TS_HBS_10121022
	{
        #region Model
        /// <summary>
        /// Runtime serialization of a [Serializable] type records the private fields by name, so
        /// renaming a backing field changes the stored shape even if the public property name stays
        /// the same.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// String fields have no initializer and start as null; a code that was never set is null,
        /// not empty, so comparisons must allow for null.
        /// </summary>
        private string _pfkdl;
        private string _sybh;
        private string _pfkbh;
        private string _pfkmc;
        private string _zspm;
        private string _zszm;
        /// <summary>
        /// The decimal fields are non-nullable and explicitly initialised to zero, which equals
        /// their default, so an unset quantity cannot be told apart from a real zero.
        /// </summary>
        private decimal _xkpfndxz= new decimal (0);
        private string _bzpfxz_zxbz;
        private decimal _bzpfxz_bzndz= new decimal (0);
        private string _wrwpfljsff;
        /// <summary>
        /// Spare text slots with no fixed meaning in this class; whatever is stored is passed
        /// through unchanged.
        /// </summary>
        private string _yl1;
        private string _yl2;
        private string _yl3;
        private string _yl4;
        /// <summary>
        /// Spare numeric slots, zero until assigned, like the other decimals here.
        /// </summary>
        private decimal _num1= new decimal (0);
        private decimal _num2= new decimal (0);
        private decimal _num3= new decimal (0);
        private decimal _num4= new decimal (0);
        /// <summary>
        /// The properties from here on have lower-case names while the earlier ones are upper-case;
        /// these exact spellings are the public shape that any name-based mapping or serializer
        /// sees.
        /// </summary>
        private string _dqswrwjcxxuuid;
        private string _syuuid;
        /// <summary>
        /// These flag-like fields are plain strings rather than booleans, so the class enforces no
        /// set of allowed values and they stay null until assigned.
        /// </summary>
        private string _czfs;
        private string _yxbz;
        private string _sbbz;
        private string _pfkwybm;
        private string _pwxkzbh;
        private string _xkxzuuid;
        /// <summary>
        /// 报告号
        /// </summary>
        public int BXH
        {
            // The setter stores the value as given, so a zero or negative row number is accepted.
            set { _bxh = value; }
            get { return _bxh; }
        }
        /// <summary>
        /// 行次
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }
        /// <summary>
        /// 批复库代码
        /// </summary>
        public string PFKDL
        {
            set { _pfkdl = value; }
            get { return _pfkdl; }
        }
        /// <summary>
        /// 税源编号
        /// </summary>
        public string SYBH
        {
            set { _sybh = value; }
            get { return _sybh; }
        }
        /// <summary>
        /// 批复库编号
        /// </summary>
        public string PFKBH
        {
            set { _pfkbh = value; }
            get { return _pfkbh; }
        }
        /// <summary>
        /// 批复库名称
        /// </summary>
        public string PFKMC
        {
            set { _pfkmc = value; }
            get { return _pfkmc; }
        }
        /// <summary>
        /// 征收品目代码
        /// </summary>
        public string ZSPM
        {
            set { _zspm = value; }
            get { return _zspm; }
        }
        /// <summary>
        /// 征收子目代码
        /// </summary>
        public string ZSZM
        {
            set { _zszm = value; }
            get { return _zszm; }
        }
        /// <summary>
        /// 享受减免性质额计算项目_年度应征
        /// </summary>
        public decimal XKPFNDXZ
        {
            // Any decimal is accepted, including negative values, and no rounding or scale is
            // applied.
            set { _xkpfndxz = value; }
            get { return _xkpfndxz; }
        }
        /// <summary>
        /// 本征期批复量计算项目_执行标准
        /// </summary>
        public string BZPFXZ_ZXBZ
        {
            set { _bzpfxz_zxbz = value; }
            get { return _bzpfxz_zxbz; }
        }
        /// <summary>
        /// 本征期批复量计算项目_本年度值
        /// </summary>
        public decimal BZPFXZ_BZNDZ
        {
            set { _bzpfxz_bzndz = value; }
            get { return _bzpfxz_bzndz; }
        }
        /// <summary>
        /// 无人物批复量计算项目_计税方法
        /// </summary>
        public string WRWPFLJSFF
        {
            set { _wrwpfljsff = value; }
            get { return _wrwpfljsff; }
        }
        /// <summary>
        /// 冗余字段1
        /// </summary>
        public string YL1
        {
            set { _yl1 = value; }
            get { return _yl1; }
        }
        /// <summary>
        /// 冗余字段2
        /// </summary>
        public string YL2
        {
            set { _yl2 = value; }
            get { return _yl2; }
        }
        /// <summary>
        /// 冗余字段3
        /// </summary>
        public string YL3
        {
            set { _yl3 = value; }
            get { return _yl3; }
        }
        /// <summary>
        /// 冗余字段4
        /// </summary>
        public string YL4
        {
            set { _yl4 = value; }
            get { return _yl4; }
        }
        /// <summary>
        /// 冗余字段数字型1
        /// </summary>
        public decimal NUM1
        {
            set { _num1 = value; }
            get { return _num1; }
        }
        /// <summary>
        /// 冗余字段数字型2
        /// </summary>
        public decimal NUM2
        {
            set { _num2 = value; }
            get { return _num2; }
        }
        /// <summary>
        /// 冗余字段数字型3
        /// </summary>
        public decimal NUM3
        {
            set { _num3 = value; }
            get { return _num3; }
        }
        /// <summary>
        /// 冗余字段数字型4
        /// </summary>
        public decimal NUM4
        {
            set { _num4 = value; }
            get { return _num4; }
        }
        /// <summary>
        /// 得请税务事项基础信息uuid
        /// </summary>
        public string dqswrwjcxxuuid
        {
            set { _dqswrwjcxxuuid = value; }
            get { return _dqswrwjcxxuuid; }
        }
        /// <summary>
        /// 系统生成编号
        /// </summary>
        public string syuuid
        {
            set { _syuuid = value; }
            get { return _syuuid; }
        }
        /// <summary>
        /// 操作方式
        /// </summary>
        public string czfs
        {
            set { _czfs = value; }
            get { return _czfs; }
        }
        /// <summary>
        /// 有效标志
        /// </summary>
        public string yxbz
        {
            set { _yxbz = value; }
            get { return _yxbz; }
        }
        /// <summary>
        /// 上报标志
        /// </summary>
        public string sbbz
        {
            set { _sbbz = value; }
            get { return _sbbz; }
        }
        /// <summary>
        /// 批复库网印编码
        /// </summary>
        public string pfkwybm
        {
            set { _pfkwybm = value; }
            get { return _pfkwybm; }
        }
        /// <summary>
        /// 排污许可证编号
        /// </summary>
        public string pwxkzbh
        {
            set { _pwxkzbh = value; }
            get { return _pwxkzbh; }
        }
        /// <summary>
        /// 享受性质UUID
        /// </summary>
        public string xkxzuuid
        {
            set { _xkxzuuid = value; }
            get { return _xkxzuuid; }
        }
        #endregion Model
    }
}
