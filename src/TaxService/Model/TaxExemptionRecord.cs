/*
 * Stores one detail row, linked by the ysuuid string to another record, as plain values with no
 * logic. Amounts, areas and ratios are nullable decimals, so null means the value was never
 * supplied while 0 is a real value. All keys, codes and dates are strings. Nothing checks that
 * uuid is unique or that ysuuid refers to an existing record. Nothing compares the start and end
 * dates of any date pair.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 预审减免性质详细信息
    /// </summary>
    [Serializable]
    public class TS_CXS_YSJMXZXX
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string _uuid;
        /// <summary>
        /// 预审uuid
        /// </summary>
        private string _ysuuid;
        /// <summary>
        /// 减免面积
        /// </summary>
        private decimal? _jmmj;
        /// <summary>
        /// _yjmsje_1 is nullable. If it is null, arithmetic with a non-null decimal gives null
        /// rather than throwing.
        /// </summary>
        private decimal? _yjmsje_1;
        private string _jmsxmmc_1;
        /// <summary>
        /// _ssjmxz_dm is held exactly as given, with no lookup or validation here.
        /// </summary>
        private string _ssjmxz_dm;
        /// <summary>
        /// 减免方式代码
        /// </summary>
        private string _jmfs_dm;
        /// <summary>
        /// 减征比例
        /// </summary>
        private decimal? _jmsl;
        /// <summary>
        /// _yxqq, _yxqz and _yxbz are strings. Nothing relates them to each other or to the
        /// jmqxq/jmqxz pair.
        /// </summary>
        private string _yxqq;
        private string _yxqz;
        private string _yxbz;
        /// <summary>
        /// 录入人代码
        /// </summary>
        private string _lrr_dm;
        /// <summary>
        /// 录入日期
        /// </summary>
        private string _lrrq;
        /// <summary>
        /// 修改人代码
        /// </summary>
        private string _xgr_dm;
        /// <summary>
        /// 修改日期
        /// </summary>
        private string _xgrq;
        /// <summary>
        /// 数据归属大区
        /// </summary>
        private string _sjgsdq;
        /// <summary>
        /// 减免起期1
        /// </summary>
        private string _jmqxq;
        /// <summary>
        /// 减免止期1
        /// </summary>
        private string _jmqxz;
        /// <summary>
        /// If _jmszjsr is null, reading .Value throws InvalidOperationException. A null check or
        /// GetValueOrDefault() is needed before using it.
        /// </summary>
        private decimal? _jmszjsr;
        /// <summary>
        /// 减免额度
        /// </summary>
        private decimal? _jmed;
        /// <summary>
        /// 减免幅度
        /// </summary>
        private decimal? _jmfd;
        /// <summary>
        /// 减免税政类型代码
        /// </summary>
        private string _jmzlx_dm;
        /// <summary>
        /// _jmslx_dm is separate from _jmzlx_dm, and both codes are stored exactly as given.
        /// </summary>
        private string _jmslx_dm;
        /// <summary>
        /// Like every decimal in this class, _jmsfcyz starts as null rather than 0.
        /// </summary>
        private decimal? _jmsfcyz;

        /// <summary>
        /// 主键
        /// </summary>
        public string uuid
        {
            // Nothing generates or checks the key, so a new instance has a null uuid until one is
            // assigned.
            set { _uuid = value; }
            get { return _uuid; }
        }

        /// <summary>
        /// 预审uuid
        /// </summary>
        public string ysuuid
        {
            // The link is only a string. Setting it neither loads nor checks the referenced
            // record.
            set { _ysuuid = value; }
            get { return _ysuuid; }
        }

        /// <summary>
        /// 减免面积
        /// </summary>
        public decimal? jmmj
        {
            set { _jmmj = value; }
            get { return _jmmj; }
        }

        public decimal? yjmsje_1
        {
            set { _yjmsje_1 = value; }
            get { return _yjmsje_1; }
        }

        public string jmsxmmc_1
        {
            set { _jmsxmmc_1 = value; }
            get { return _jmsxmmc_1; }
        }

        public string ssjmxz_dm
        {
            set { _ssjmxz_dm = value; }
            get { return _ssjmxz_dm; }
        }

        /// <summary>
        /// 减免方式代码
        /// </summary>
        public string jmfs_dm
        {
            set { _jmfs_dm = value; }
            get { return _jmfs_dm; }
        }

        /// <summary>
        /// 减征比例
        /// </summary>
        public decimal? jmsl
        {
            // No range check is made, so 1.5 or -0.2 is stored exactly as given.
            set { _jmsl = value; }
            get { return _jmsl; }
        }

        public string yxqq
        {
            set { _yxqq = value; }
            get { return _yxqq; }
        }

        public string yxqz
        {
            set { _yxqz = value; }
            get { return _yxqz; }
        }

        public string yxbz
        {
            set { _yxbz = value; }
            get { return _yxbz; }
        }

        /// <summary>
        /// 录入人代码
        /// </summary>
        public string lrr_dm
        {
            set { _lrr_dm = value; }
            get { return _lrr_dm; }
        }

        /// <summary>
        /// 录入日期
        /// </summary>
        public string lrrq
        {
            // The date is held as text, so any ordering depends on the string format callers use.
            // No parsing happens here.
            set { _lrrq = value; }
            get { return _lrrq; }
        }

        /// <summary>
        /// 修改人代码
        /// </summary>
        public string xgr_dm
        {
            set { _xgr_dm = value; }
            get { return _xgr_dm; }
        }

        /// <summary>
        /// 修改日期
        /// </summary>
        public string xgrq
        {
            set { _xgrq = value; }
            get { return _xgrq; }
        }

        /// <summary>
        /// 数据归属大区
        /// </summary>
        public string sjgsdq
        {
            set { _sjgsdq = value; }
            get { return _sjgsdq; }
        }

        /// <summary>
        /// 减免起期1
        /// </summary>
        public string jmqxq
        {
            // Setting the start leaves jmqxz untouched, and nothing rejects a start that falls
            // after the end.
            set { _jmqxq = value; }
            get { return _jmqxq; }
        }

        /// <summary>
        /// 减免止期1
        /// </summary>
        public string jmqxz
        {
            set { _jmqxz = value; }
            get { return _jmqxz; }
        }

        public decimal? jmszjsr
        {
            set { _jmszjsr = value; }
            get { return _jmszjsr; }
        }

        /// <summary>
        /// 减免额度
        /// </summary>
        public decimal? jmed
        {
            // jmed and jmfd are independent. Setting one does not compute or clear the other.
            set { _jmed = value; }
            get { return _jmed; }
        }

        /// <summary>
        /// 减免幅度
        /// </summary>
        public decimal? jmfd
        {
            set { _jmfd = value; }
            get { return _jmfd; }
        }

        /// <summary>
        /// 减免税政类型代码
        /// </summary>
        public string jmzlx_dm
        {
            set { _jmzlx_dm = value; }
            get { return _jmzlx_dm; }
        }

        public string jmslx_dm
        {
            set { _jmslx_dm = value; }
            get { return _jmslx_dm; }
        }

        public decimal? jmsfcyz
        {
            set { _jmsfcyz = value; }
            get { return _jmsfcyz; }
        }
    }
}
