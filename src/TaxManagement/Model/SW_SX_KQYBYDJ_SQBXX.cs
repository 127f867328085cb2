/*
 * Serializable holder of seventy-five string values for a single record, each stored in a private
 * field behind a property that assigns and returns it unchanged. Nothing is computed, validated or
 * converted, so a new instance has every value null. Paired values such as dszgswj and dszgswj_dm
 * are set independently. Runtime serialization works on the private fields, so their names,
 * including _datasource declared after the region, define the serialized shape.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_KQYBYDJ_SQBXX:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class SW_SX_KQYBYDJ_SQBXX
    {
        public SW_SX_KQYBYDJ_SQBXX()
        { }
        #region Model
        /// <summary>
        /// wcjyzmuuid, djxh and lcslid share names with properties of SW_SX_KQYBYDJ_HWXX. No
        /// mapping between the two types is defined in this class, so any copying is field by field
        /// in the caller.
        /// </summary>
        private string _wcjyzmuuid;
        private string _djxh;
        private string _lcslid;
        /// <summary>
        /// Paired with _wcjydxzqhmc near the end of the list. The two are stored separately, so
        /// changing one leaves the other as it was.
        /// </summary>
        private string _wcjydxzqhszdm;
        private string _wcjyd;
        private string _swjgjg;
        private string _zg;
        private string _nh;
        private string _wh;
        /// <summary>
        /// _bylcslid and _hxlcslid sit alongside _lcslid as separate strings, and none is derived
        /// from another.
        /// </summary>
        private string _bylcslid;
        /// <summary>
        /// _wcjyhdssglzmbh and _ywcjyhdssglzmbh differ only by the leading y and are distinct
        /// fields, so a caller mixing them up gets no error.
        /// </summary>
        private string _wcjyhdssglzmbh;
        private string _swdjd;
        private string _swdjdswjgyj;
        private string _ywcjyhdssglzmbh;
        /// <summary>
        /// Paired with _jyfsdmjhmc further down, and no code keeps the two consistent.
        /// </summary>
        private string _jyfsdmjh;
        /// <summary>
        /// Paired with _jdxzmc at the end of the list, again with no link in code.
        /// </summary>
        private string _jdxzdm;
        /// <summary>
        /// _swjgjbrxm/_swjgjbrqzrq and _swjgfzrxm/_swjgfzrqzrq form two parallel pairs of strings,
        /// with no ordering or format rule between them.
        /// </summary>
        private string _swjgjbrxm;
        private string _swjgjbrqzrq;
        private string _swjgfzrxm;
        private string _swjgfzrqzrq;
        private string _wszzrq;
        private string _zmyxqxq;
        /// <summary>
        /// _zmyxqxq and _zmyxqxz are kept as raw text, so no relationship between the two values is
        /// enforced. The same names also appear on AcceptingAuthorityInfo.
        /// </summary>
        private string _zmyxqxz;
        private string _wcjyhtzje;
        private string _hxrq;
        private string _hxlcslid;
        private string _byrq;
        private string _ywpzuuid;
        /// <summary>
        /// _zfbz1 and _zfrq1 carry a trailing 1 in both field and property names. Renaming them
        /// would change the serialized field names.
        /// </summary>
        private string _zfbz1;
        private string _zfrdm;
        private string _zfrq1;
        /// <summary>
        /// The _lrrdm, _lrrq, _xgrdm and _xgrq group repeats names used on SW_SX_KQYBYDJ_HWXX,
        /// whose summaries note default values; no defaults are applied in this class.
        /// </summary>
        private string _lrrdm;
        private string _lrrq;
        private string _xgrdm;
        private string _xgrq;
        private string _sjgsdq;
        private string _dzwgzbz;
        /// <summary>
        /// _jydswjgdm and _jydswjgmc also appear on AcceptingAuthorityInfo, but values are not
        /// shared between instances of the two types.
        /// </summary>
        private string _jydswjgdm;
        private string _jydswjgmc;
        private string _wcjyhdssglzmffdw;
        /// <summary>
        /// Unlike its namesake on SW_SX_KQYBYDJ_HWXX, this _yxbz has no doc comment. Both are plain
        /// strings with no restricted set of values.
        /// </summary>
        private string _yxbz;
        private string _jyfsdmjhmc;
        private string _sqr;
        private string _wszzgzdm;
        private string _sfyjbybz;
        private string _swjgmc;
        /// <summary>
        /// _lxdh, _ls_lxdh, _swjglxdh and _lxrsj are four separate strings, and setting one never
        /// fills another.
        /// </summary>
        private string _lxr;
        private string _lxdh;
        private string _wcjyzhydm;
        private string _swjglxdh;
        /// <summary>
        /// _htdfnsrsbh, _htdfnsrdjxh and _htdfnsrmc are three independent strings, and nothing
        /// checks that they agree with each other.
        /// </summary>
        private string _htdfnsrsbh;
        private string _htdfnsrdjxh;
        private string _htdfnsrmc;
        /// <summary>
        /// _dszgswj/_dszgswj_dm and _dszgsws/_dszgsws_dm are two pairs whose members are set
        /// separately, so a caller updating one member has to update its partner too.
        /// </summary>
        private string _dszgswj;
        private string _dszgswj_dm;
        private string _dszgsws;
        private string _dszgsws_dm;
        private string _wcjydswjg;
        private string _bsrxm;
        private string _ls_lxdh;
        private string _sqrq;
        private string _wcjydswjgyj;
        private string _lsgx;
        /// <summary>
        /// _lsgx and _lsgx_dm likewise form an unlinked pair.
        /// </summary>
        private string _lsgx_dm;
        /// <summary>
        /// _qysdsgljgbz and _qysdsgljgbz_mc form another unlinked pair. The _mc suffix is only part
        /// of the name, with no lookup behind it.
        /// </summary>
        private string _qysdsgljgbz;
        private string _qysdsgljgbz_mc;
        private string _kjzmuuid;
        private string _kjswjgdm;
        private string _lxrsj;
        /// <summary>
        /// _jbr, _jbrsj and _jbrzj are separate strings. SW_SX_ZXDJ_SQB has its own jbr property,
        /// which is not shared with this one.
        /// </summary>
        private string _jbr;
        private string _jbrsj;
        private string _jbrzj;
        private string _wcjydxzqhmc;
        private string _jdxzmc;
        /// <summary>
        /// Each property name is its field name minus the leading underscore, for example
        /// _dszgswj_dm behind dszgswj_dm.
        /// </summary>
        public string wcjyzmuuid
        {
            // Every setter in this class stores the incoming value as is, so null, empty or
            // whitespace strings pass through unchanged.
            set { _wcjyzmuuid = value; }
            // Getters return the stored reference directly, so a value that was never set reads as
            // null.
            get { return _wcjyzmuuid; }
        }
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        public string lcslid
        {
            set { _lcslid = value; }
            get { return _lcslid; }
        }
        public string wcjydxzqhszdm
        {
            set { _wcjydxzqhszdm = value; }
            get { return _wcjydxzqhszdm; }
        }
        public string wcjyd
        {
            set { _wcjyd = value; }
            get { return _wcjyd; }
        }
        public string swjgjg
        {
            set { _swjgjg = value; }
            get { return _swjgjg; }
        }
        public string zg
        {
            set { _zg = value; }
            get { return _zg; }
        }
        public string nh
        {
            set { _nh = value; }
            get { return _nh; }
        }
        public string wh
        {
            set { _wh = value; }
            get { return _wh; }
        }
        public string bylcslid
        {
            set { _bylcslid = value; }
            get { return _bylcslid; }
        }
        public string wcjyhdssglzmbh
        {
            set { _wcjyhdssglzmbh = value; }
            get { return _wcjyhdssglzmbh; }
        }
        public string swdjd
        {
            set { _swdjd = value; }
            get { return _swdjd; }
        }
        public string swdjdswjgyj
        {
            set { _swdjdswjgyj = value; }
            get { return _swdjdswjgyj; }
        }
        public string ywcjyhdssglzmbh
        {
            set { _ywcjyhdssglzmbh = value; }
            get { return _ywcjyhdssglzmbh; }
        }
        public string jyfsdmjh
        {
            set { _jyfsdmjh = value; }
            get { return _jyfsdmjh; }
        }
        public string jdxzdm
        {
            set { _jdxzdm = value; }
            get { return _jdxzdm; }
        }
        public string swjgjbrxm
        {
            set { _swjgjbrxm = value; }
            get { return _swjgjbrxm; }
        }
        public string swjgjbrqzrq
        {
            set { _swjgjbrqzrq = value; }
            get { return _swjgjbrqzrq; }
        }
        public string swjgfzrxm
        {
            set { _swjgfzrxm = value; }
            get { return _swjgfzrxm; }
        }
        public string swjgfzrqzrq
        {
            set { _swjgfzrqzrq = value; }
            get { return _swjgfzrqzrq; }
        }
        public string wszzrq
        {
            set { _wszzrq = value; }
            get { return _wszzrq; }
        }
        public string zmyxqxq
        {
            set { _zmyxqxq = value; }
            get { return _zmyxqxq; }
        }
        public string zmyxqxz
        {
            set { _zmyxqxz = value; }
            get { return _zmyxqxz; }
        }
        public string wcjyhtzje
        {
            set { _wcjyhtzje = value; }
            get { return _wcjyhtzje; }
        }
        public string hxrq
        {
            set { _hxrq = value; }
            get { return _hxrq; }
        }
        public string hxlcslid
        {
            set { _hxlcslid = value; }
            get { return _hxlcslid; }
        }
        public string byrq
        {
            set { _byrq = value; }
            get { return _byrq; }
        }
        public string ywpzuuid
        {
            set { _ywpzuuid = value; }
            get { return _ywpzuuid; }
        }
        public string zfbz1
        {
            set { _zfbz1 = value; }
            get { return _zfbz1; }
        }
        public string zfrdm
        {
            set { _zfrdm = value; }
            get { return _zfrdm; }
        }
        public string zfrq1
        {
            set { _zfrq1 = value; }
            get { return _zfrq1; }
        }
        public string lrrdm
        {
            set { _lrrdm = value; }
            get { return _lrrdm; }
        }
        public string lrrq
        {
            set { _lrrq = value; }
            get { return _lrrq; }
        }
        public string xgrdm
        {
            set { _xgrdm = value; }
            get { return _xgrdm; }
        }
        public string xgrq
        {
            set { _xgrq = value; }
            get { return _xgrq; }
        }
        public string sjgsdq
        {
            set { _sjgsdq = value; }
            get { return _sjgsdq; }
        }
        public string dzwgzbz
        {
            set { _dzwgzbz = value; }
            get { return _dzwgzbz; }
        }
        public string jydswjgdm
        {
            set { _jydswjgdm = value; }
            get { return _jydswjgdm; }
        }
        public string jydswjgmc
        {
            set { _jydswjgmc = value; }
            get { return _jydswjgmc; }
        }
        public string wcjyhdssglzmffdw
        {
            set { _wcjyhdssglzmffdw = value; }
            get { return _wcjyhdssglzmffdw; }
        }
        public string yxbz
        {
            set { _yxbz = value; }
            get { return _yxbz; }
        }
        public string jyfsdmjhmc
        {
            set { _jyfsdmjhmc = value; }
            get { return _jyfsdmjhmc; }
        }
        public string sqr
        {
            set { _sqr = value; }
            get { return _sqr; }
        }
        public string wszzgzdm
        {
            set { _wszzgzdm = value; }
            get { return _wszzgzdm; }
        }
        public string sfyjbybz
        {
            set { _sfyjbybz = value; }
            get { return _sfyjbybz; }
        }
        public string swjgmc
        {
            set { _swjgmc = value; }
            get { return _swjgmc; }
        }
        public string lxr
        {
            set { _lxr = value; }
            get { return _lxr; }
        }
        public string lxdh
        {
            set { _lxdh = value; }
            get { return _lxdh; }
        }
        public string wcjyzhydm
        {
            set { _wcjyzhydm = value; }
            get { return _wcjyzhydm; }
        }
        public string swjglxdh
        {
            set { _swjglxdh = value; }
            get { return _swjglxdh; }
        }
        public string htdfnsrsbh
        {
            set { _htdfnsrsbh = value; }
            get { return _htdfnsrsbh; }
        }
        public string htdfnsrdjxh
        {
            set { _htdfnsrdjxh = value; }
            get { return _htdfnsrdjxh; }
        }
        public string htdfnsrmc
        {
            set { _htdfnsrmc = value; }
            get { return _htdfnsrmc; }
        }
        public string dszgswj
        {
            set { _dszgswj = value; }
            get { return _dszgswj; }
        }
        public string dszgswj_dm
        {
            set { _dszgswj_dm = value; }
            get { return _dszgswj_dm; }
        }
        public string dszgsws
        {
            set { _dszgsws = value; }
            get { return _dszgsws; }
        }
        public string dszgsws_dm
        {
            set { _dszgsws_dm = value; }
            get { return _dszgsws_dm; }
        }
        public string wcjydswjg
        {
            set { _wcjydswjg = value; }
            get { return _wcjydswjg; }
        }
        public string bsrxm
        {
            set { _bsrxm = value; }
            get { return _bsrxm; }
        }
        public string ls_lxdh
        {
            set { _ls_lxdh = value; }
            get { return _ls_lxdh; }
        }
        public string sqrq
        {
            set { _sqrq = value; }
            get { return _sqrq; }
        }
        public string wcjydswjgyj
        {
            set { _wcjydswjgyj = value; }
            get { return _wcjydswjgyj; }
        }
        public string lsgx
        {
            set { _lsgx = value; }
            get { return _lsgx; }
        }
        public string lsgx_dm
        {
            set { _lsgx_dm = value; }
            get { return _lsgx_dm; }
        }
        public string qysdsgljgbz
        {
            set { _qysdsgljgbz = value; }
            get { return _qysdsgljgbz; }
        }
        public string qysdsgljgbz_mc
        {
            set { _qysdsgljgbz_mc = value; }
            get { return _qysdsgljgbz_mc; }
        }
        public string kjzmuuid
        {
            set { _kjzmuuid = value; }
            get { return _kjzmuuid; }
        }
        public string kjswjgdm
        {
            set { _kjswjgdm = value; }
            get { return _kjswjgdm; }
        }
        public string lxrsj
        {
            set { _lxrsj = value; }
            get { return _lxrsj; }
        }
        public string jbr
        {
            set { _jbr = value; }
            get { return _jbr; }
        }
        public string jbrsj
        {
            set { _jbrsj = value; }
            get { return _jbrsj; }
        }
        public string jbrzj
        {
            set { _jbrzj = value; }
            get { return _jbrzj; }
        }
        public string wcjydxzqhmc
        {
            set { _wcjydxzqhmc = value; }
            get { return _wcjydxzqhmc; }
        }
        public string jdxzmc
        {
            set { _jdxzmc = value; }
            get { return _jdxzmc; }
        }
        /// <summary>
        /// The backing field _datasource is declared after the Model region. C# allows members in
        /// any order, so this property works the same as those above.
        /// </summary>
        public string datasource
        {
            set { _datasource = value; }
            get { return _datasource; }
        }
        #endregion Model
        /// <summary>
        /// Declared outside the Model region but serialized like every other instance field.
        /// </summary>
        private string _datasource;
    }
}
