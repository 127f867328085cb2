/*
 * Holds one row of a declaration form as plain settable values, with no calculation, validation or
 * link between any two members. Six row-level values come first: two int position values, a
 * category string and three location and authority strings. After them come five prefixed column
 * groups: GTFW, HGZH, HGCZ, HGZC and JSWT. Every group repeats the same six columns: an item code,
 * a sub-item code, two reserved text columns and two decimal columns. Each property reads and
 * writes its backing field directly, so values change only when a caller sets them.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// [Serializable] makes formatter-based serialization copy the private fields below by name,
    /// not the properties. Renaming or removing a field therefore changes how previously serialized
    /// rows map back onto this class.
    /// </summary>
    [Serializable]
    public class TS_HBS_10121023
    {
        /// <summary>
        /// 报表内序号
        /// </summary>
        private int _bxh;
        /// <summary>
        /// 栏次
        /// </summary>
        private int _lc;
        /// <summary>
        /// 项目类别
        /// </summary>
        private string _lb;
        /// <summary>
        /// 行政区划
        /// </summary>
        private string _xzqh;
        /// <summary>
        /// Like the region and authority fields beside it, _jdxz is a plain string with no format
        /// check and is null until set.
        /// </summary>
        private string _jdxz;
        /// <summary>
        /// 主管税务机关
        /// </summary>
        private string _zgswj;
        /// <summary>
        /// 序号
        /// </summary>
        private string _gtfw_xh;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _gtfw_zspm;
        /// <summary>
        /// 征收子目
        /// </summary>
        private string _gtfw_zszm;
        /// <summary>
        /// This GTFW text field has no summary. It is stored exactly as given, and null and an
        /// empty string stay distinct.
        /// </summary>
        private string _gtfw_gtfwms;
        /// <summary>
        /// 预留栏1
        /// </summary>
        private string _gtfw_yl1;
        /// <summary>
        /// 预留栏2
        /// </summary>
        private string _gtfw_yl2;
        /// <summary>
        /// The explicit 0 equals the decimal default. An unset GTFW_NUM1 therefore reads as 0 and
        /// cannot be told apart from a zero a caller entered.
        /// </summary>
        private decimal _gtfw_num1 = 0;
        /// <summary>
        /// GTFW_NUM1 and GTFW_NUM2 are independent. Nothing here sums, compares or copies one into
        /// the other.
        /// </summary>
        private decimal _gtfw_num2 = 0;
        /// <summary>
        /// 所属部门
        /// </summary>
        private string _hgzh_ssbm;
        /// <summary>
        /// 所属组名称
        /// </summary>
        private string _hgzh_ssmc;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _hgzh_zspm;
        /// <summary>
        /// 征收子目
        /// </summary>
        private string _hgzh_zszm;
        /// <summary>
        /// The three HGZH text fields take any string. This class applies no code list or length
        /// check to them.
        /// </summary>
        private string _hgzh_zhlygt;
        private string _hgzh_zhlycw;
        private string _hgzh_zhlyfs;
        /// <summary>
        /// Besides NUM1 and NUM2, _hgzh_zhlynl is the only decimal in the HGZH group, and like them
        /// it starts at 0.
        /// </summary>
        private decimal _hgzh_zhlynl = 0;
        /// <summary>
        /// 预留栏1
        /// </summary>
        private string _hgzh_yl1;
        /// <summary>
        /// 预留栏2
        /// </summary>
        private string _hgzh_yl2;
        /// <summary>
        /// All five prefixes carry a NUM1/NUM2 pair. Code that walks the groups generically can
        /// rely on both names existing for each prefix.
        /// </summary>
        private decimal _hgzh_num1 = 0;
        private decimal _hgzh_num2 = 0;
        /// <summary>
        /// 所属部门
        /// </summary>
        private string _hgcz_ssbm;
        /// <summary>
        /// 所属组名称
        /// </summary>
        private string _hgcz_ssmc;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _hgcz_zspm;
        /// <summary>
        /// 征收子目
        /// </summary>
        private string _hgcz_zszm;
        /// <summary>
        /// HGCZ has the same layout as HGZH, except that it has two free-text fields here where
        /// HGZH has three. The two groups share no storage, so filling one leaves the other at null
        /// and 0.
        /// </summary>
        private string _hgcz_czgtfwly;
        private string _hgcz_czfs;
        /// <summary>
        /// The setter does no checking, so negative or very large decimals are stored as given.
        /// </summary>
        private decimal _hgcz_cznl = 0;
        /// <summary>
        /// 预留栏1
        /// </summary>
        private string _hgcz_yl1;
        /// <summary>
        /// 预留栏2
        /// </summary>
        private string _hgcz_yl2;
        /// <summary>
        /// These are the HGCZ copy of the NUM1/NUM2 pair, separate from every other group's pair.
        /// </summary>
        private decimal _hgcz_num1 = 0;
        private decimal _hgcz_num2 = 0;
        /// <summary>
        /// 所属部门
        /// </summary>
        private string _hgzc_ssbm;
        /// <summary>
        /// 所属组名称
        /// </summary>
        private string _hgzc_ssmc;
        /// <summary>
        /// Apart from the columns shared with other groups, _hgzc_jbqk is the only text field in
        /// the HGZC group.
        /// </summary>
        private string _hgzc_jbqk;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _hgzc_zspm;
        /// <summary>
        /// 征收子目
        /// </summary>
        private string _hgzc_zszm;
        /// <summary>
        /// When a formatter deserializes this object, it restores the stored value without running
        /// this initializer. The result is the same, because 0 is already the decimal default.
        /// </summary>
        private decimal _hgzc_zcnl = 0;
        /// <summary>
        /// 预留栏1
        /// </summary>
        private string _hgzc_yl1;
        /// <summary>
        /// 预留栏2
        /// </summary>
        private string _hgzc_yl2;
        /// <summary>
        /// This HGZC pair defaults to 0, and nothing checks that it agrees with HGZC_ZCNL.
        /// </summary>
        private decimal _hgzc_num1 = 0;
        private decimal _hgzc_num2 = 0;
        /// <summary>
        /// 序号
        /// </summary>
        private string _jswt_xh;
        /// <summary>
        /// 类型
        /// </summary>
        private string _jswt_lx;
        /// <summary>
        /// JSWT is the only group without the department and group-name pair. In their place it
        /// carries these two identifying strings, which are kept exactly as set.
        /// </summary>
        private string _jswt_wtdwmc;
        /// <summary>
        /// Because _jswt_nsrsbh is a string, leading zeros and letters are kept as given. Nothing
        /// checks its length or characters.
        /// </summary>
        private string _jswt_nsrsbh;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _jswt_zspm;
        /// <summary>
        /// 征收子目
        /// </summary>
        private string _jswt_zszm;
        /// <summary>
        /// This JSWT free-text pair defaults to null, and no code list is applied to it.
        /// </summary>
        private string _jswt_czfs;
        private string _jswt_zzhfxsm;
        /// <summary>
        /// 联系电话
        /// </summary>
        private string _jswt_lxdh;
        /// <summary>
        /// 预留栏1
        /// </summary>
        private string _jswt_yl1;
        /// <summary>
        /// 预留栏2
        /// </summary>
        private string _jswt_yl2;
        /// <summary>
        /// This is the JSWT copy of the NUM1/NUM2 pair that every group carries, starting at 0.
        /// </summary>
        private decimal _jswt_num1 = 0;
        private decimal _jswt_num2 = 0;
        /// <summary>
        /// The explicit public parameterless constructor lets serializers and binders that need one
        /// create this type, even if other constructors are added. It sets nothing, so strings
        /// start as null and numbers as 0.
        /// </summary>
        public TS_HBS_10121023()
        { }
        #region Model

        /// <summary>
        /// Ints default to 0, so a row whose BXH was never set reads as position 0. Nothing keeps
        /// BXH unique or positive across rows.
        /// </summary>
        public int BXH
        {
            set { _bxh = value; }
            get { return _bxh; }
        }

        /// <summary>
        /// Nothing ties LC to BXH; either can be set without the other.
        /// </summary>
        public int LC
        {
            set { _lc = value; }
            get { return _lc; }
        }

        /// <summary>
        /// LB is free text, and nothing here checks it against a category list.
        /// </summary>
        public string LB
        {
            set { _lb = value; }
            get { return _lb; }
        }

        /// <summary>
        /// XZQH, JDXZ and ZGSWJ are independent strings, so setting one neither fills nor checks
        /// the others.
        /// </summary>
        public string XZQH
        {
            set { _xzqh = value; }
            get { return _xzqh; }
        }

        public string JDXZ
        {
            set { _jdxz = value; }
            get { return _jdxz; }
        }

        public string ZGSWJ
        {
            set { _zgswj = value; }
            get { return _zgswj; }
        }

        /// <summary>
        /// GTFW_XH is a string, unlike the int BXH and LC, so it sorts as text. Under ordinal
        /// comparison "10" orders before "9".
        /// </summary>
        public string GTFW_XH
        {
            set { _gtfw_xh = value; }
            get { return _gtfw_xh; }
        }

        /// <summary>
        /// Each group stores its item and sub-item codes separately. The class never checks that
        /// GTFW_ZSZM belongs under GTFW_ZSPM.
        /// </summary>
        public string GTFW_ZSPM
        {
            set { _gtfw_zspm = value; }
            get { return _gtfw_zspm; }
        }

        public string GTFW_ZSZM
        {
            set { _gtfw_zszm = value; }
            get { return _gtfw_zszm; }
        }

        public string GTFW_GTFWMS
        {
            set { _gtfw_gtfwms = value; }
            get { return _gtfw_gtfwms; }
        }

        public string GTFW_YL1
        {
            set { _gtfw_yl1 = value; }
            get { return _gtfw_yl1; }
        }

        public string GTFW_YL2
        {
            set { _gtfw_yl2 = value; }
            get { return _gtfw_yl2; }
        }

        /// <summary>
        /// Reads return exactly what was set, and decimal keeps the scale it was given. So 1.50 and
        /// 1.5 compare equal but print differently.
        /// </summary>
        public decimal GTFW_NUM1
        {
            set { _gtfw_num1 = value; }
            get { return _gtfw_num1; }
        }

        public decimal GTFW_NUM2
        {
            set { _gtfw_num2 = value; }
            get { return _gtfw_num2; }
        }

        /// <summary>
        /// HGZH, HGCZ and HGZC each keep their own SSBM/SSMC copy. Nothing keeps these in step, so
        /// one row can carry a different department in each group.
        /// </summary>
        public string HGZH_SSBM
        {
            set { _hgzh_ssbm = value; }
            get { return _hgzh_ssbm; }
        }

        public string HGZH_SSMC
        {
            set { _hgzh_ssmc = value; }
            get { return _hgzh_ssmc; }
        }

        public string HGZH_ZSPM
        {
            set { _hgzh_zspm = value; }
            get { return _hgzh_zspm; }
        }

        public string HGZH_ZSZM
        {
            set { _hgzh_zszm = value; }
            get { return _hgzh_zszm; }
        }

        public string HGZH_ZHLYGT
        {
            set { _hgzh_zhlygt = value; }
            get { return _hgzh_zhlygt; }
        }

        public string HGZH_ZHLYCW
        {
            set { _hgzh_zhlycw = value; }
            get { return _hgzh_zhlycw; }
        }

        public string HGZH_ZHLYFS
        {
            set { _hgzh_zhlyfs = value; }
            get { return _hgzh_zhlyfs; }
        }

        /// <summary>
        /// HGZH_ZHLYNL is not derived from the HGZH text fields or from the NUM pair, so it changes
        /// only when set directly.
        /// </summary>
        public decimal HGZH_ZHLYNL
        {
            set { _hgzh_zhlynl = value; }
            get { return _hgzh_zhlynl; }
        }

        public string HGZH_YL1
        {
            set { _hgzh_yl1 = value; }
            get { return _hgzh_yl1; }
        }

        public string HGZH_YL2
        {
            set { _hgzh_yl2 = value; }
            get { return _hgzh_yl2; }
        }

        public decimal HGZH_NUM1
        {
            set { _hgzh_num1 = value; }
            get { return _hgzh_num1; }
        }

        public decimal HGZH_NUM2
        {
            set { _hgzh_num2 = value; }
            get { return _hgzh_num2; }
        }

        public string HGCZ_SSBM
        {
            set { _hgcz_ssbm = value; }
            get { return _hgcz_ssbm; }
        }

        public string HGCZ_SSMC
        {
            set { _hgcz_ssmc = value; }
            get { return _hgcz_ssmc; }
        }

        public string HGCZ_ZSPM
        {
            set { _hgcz_zspm = value; }
            get { return _hgcz_zspm; }
        }

        public string HGCZ_ZSZM
        {
            set { _hgcz_zszm = value; }
            get { return _hgcz_zszm; }
        }

        public string HGCZ_CZGTFWLY
        {
            set { _hgcz_czgtfwly = value; }
            get { return _hgcz_czgtfwly; }
        }

        public string HGCZ_CZFS
        {
            set { _hgcz_czfs = value; }
            get { return _hgcz_czfs; }
        }

        /// <summary>
        /// HGCZ_CZNL accepts any decimal, including negatives, because the setter does not check
        /// its input.
        /// </summary>
        public decimal HGCZ_CZNL
        {
            set { _hgcz_cznl = value; }
            get { return _hgcz_cznl; }
        }

        public string HGCZ_YL1
        {
            set { _hgcz_yl1 = value; }
            get { return _hgcz_yl1; }
        }

        public string HGCZ_YL2
        {
            set { _hgcz_yl2 = value; }
            get { return _hgcz_yl2; }
        }

        public decimal HGCZ_NUM1
        {
            set { _hgcz_num1 = value; }
            get { return _hgcz_num1; }
        }

        public decimal HGCZ_NUM2
        {
            set { _hgcz_num2 = value; }
            get { return _hgcz_num2; }
        }

        public string HGZC_SSBM
        {
            set { _hgzc_ssbm = value; }
            get { return _hgzc_ssbm; }
        }

        public string HGZC_SSMC
        {
            set { _hgzc_ssmc = value; }
            get { return _hgzc_ssmc; }
        }

        public string HGZC_JBQK
        {
            set { _hgzc_jbqk = value; }
            get { return _hgzc_jbqk; }
        }

        public string HGZC_ZSPM
        {
            set { _hgzc_zspm = value; }
            get { return _hgzc_zspm; }
        }

        public string HGZC_ZSZM
        {
            set { _hgzc_zszm = value; }
            get { return _hgzc_zszm; }
        }

        /// <summary>
        /// HGZC_ZCNL is independent of the HGZH and HGCZ decimals, and nothing totals them across
        /// groups.
        /// </summary>
        public decimal HGZC_ZCNL
        {
            set { _hgzc_zcnl = value; }
            get { return _hgzc_zcnl; }
        }

        public string HGZC_YL1
        {
            set { _hgzc_yl1 = value; }
            get { return _hgzc_yl1; }
        }

        public string HGZC_YL2
        {
            set { _hgzc_yl2 = value; }
            get { return _hgzc_yl2; }
        }

        public decimal HGZC_NUM1
        {
            set { _hgzc_num1 = value; }
            get { return _hgzc_num1; }
        }

        public decimal HGZC_NUM2
        {
            set { _hgzc_num2 = value; }
            get { return _hgzc_num2; }
        }

        /// <summary>
        /// Like GTFW_XH, JSWT_XH is text, so numeric order is not preserved when sorting.
        /// </summary>
        public string JSWT_XH
        {
            set { _jswt_xh = value; }
            get { return _jswt_xh; }
        }

        public string JSWT_LX
        {
            set { _jswt_lx = value; }
            get { return _jswt_lx; }
        }

        public string JSWT_WTDWMC
        {
            set { _jswt_wtdwmc = value; }
            get { return _jswt_wtdwmc; }
        }

        public string JSWT_NSRSBH
        {
            set { _jswt_nsrsbh = value; }
            get { return _jswt_nsrsbh; }
        }

        public string JSWT_ZSPM
        {
            set { _jswt_zspm = value; }
            get { return _jswt_zspm; }
        }

        public string JSWT_ZSZM
        {
            set { _jswt_zszm = value; }
            get { return _jswt_zszm; }
        }

        public string JSWT_CZFS
        {
            set { _jswt_czfs = value; }
            get { return _jswt_czfs; }
        }

        public string JSWT_ZZHFXSM
        {
            set { _jswt_zzhfxsm = value; }
            get { return _jswt_zzhfxsm; }
        }

        /// <summary>
        /// JSWT_LXDH is stored as given, with spacing and punctuation left as the caller supplied
        /// them.
        /// </summary>
        public string JSWT_LXDH
        {
            set { _jswt_lxdh = value; }
            get { return _jswt_lxdh; }
        }

        public string JSWT_YL1
        {
            set { _jswt_yl1 = value; }
            get { return _jswt_yl1; }
        }

        public string JSWT_YL2
        {
            set { _jswt_yl2 = value; }
            get { return _jswt_yl2; }
        }

        public decimal JSWT_NUM1
        {
            set { _jswt_num1 = value; }
            get { return _jswt_num1; }
        }

        public decimal JSWT_NUM2
        {
            set { _jswt_num2 = value; }
            get { return _jswt_num2; }
        }
        #endregion Model

    }
}
