/*
 * Carries one record of twenty-one string values, each behind a public property that reads and
 * writes its private field with no checks. Every value, including those whose names end in Dm,
 * stays a raw string, so any parsing or lookup belongs to the code that fills or reads it. Unset
 * values are null. Several names recur elsewhere: zyzgzslxDm, zyzgzsbh and hyxhhybh match
 * PersonInfoCert's properties apart from the case of the first letter, and sfzjzlDm matches
 * PersonInfo's SfzjzlDm the same way.
 */
namespace Pelbevio.eTax.TaxProfessionService.Model
{
    public class InsInfo
    {
        #region 变量
        private string _shxydm;
        private string _ssjgmc;
        private string _zxswhhrhfddbrxm;
        private string _jycs;
        private string _ywfw;
        private string _lxrxm;
        private string _lxdh;
        private string _sfyzszrd;
        private string _ssfwjgzzxsDm;
        private string _sfzjzlDm;
        private string _sfzjhm;
        private string _zyzgzslxDm;
        private string _zyzgzsbh;
        private string _hyxhhybh;
        private string _xzdjztDm;
        private string _sszyfwjglbDm;
        private string _jgzsbm;
        private string _sfsldzb;
        private string _jyfw;
        private string _zzlxdm;
        private string _jbry;
        #endregion
        /// <summary>
        /// The properties do nothing beyond their own field: an empty string or null is stored
        /// unchanged, and setting one property never affects another.
        /// </summary>
        public string shxydm { get => _shxydm; set => _shxydm = value; }
        public string ssjgmc { get => _ssjgmc; set => _ssjgmc = value; }
        public string zxswhhrhfddbrxm { get => _zxswhhrhfddbrxm; set => _zxswhhrhfddbrxm = value; }
        public string jycs { get => _jycs; set => _jycs = value; }
        public string ywfw { get => _ywfw; set => _ywfw = value; }
        public string lxrxm { get => _lxrxm; set => _lxrxm = value; }
        public string lxdh { get => _lxdh; set => _lxdh = value; }
        public string sfyzszrd { get => _sfyzszrd; set => _sfyzszrd = value; }
        public string ssfwjgzzxsDm { get => _ssfwjgzzxsDm; set => _ssfwjgzzxsDm = value; }
        public string sfzjzlDm { get => _sfzjzlDm; set => _sfzjzlDm = value; }
        public string sfzjhm { get => _sfzjhm; set => _sfzjhm = value; }
        public string zyzgzslxDm { get => _zyzgzslxDm; set => _zyzgzslxDm = value; }
        public string zyzgzsbh { get => _zyzgzsbh; set => _zyzgzsbh = value; }
        public string hyxhhybh { get => _hyxhhybh; set => _hyxhhybh = value; }
        public string xzdjztDm { get => _xzdjztDm; set => _xzdjztDm = value; }
        public string sszyfwjglbDm { get => _sszyfwjglbDm; set => _sszyfwjglbDm = value; }
        public string jgzsbm { get => _jgzsbm; set => _jgzsbm = value; }
        public string sfsldzb { get => _sfsldzb; set => _sfsldzb = value; }
        public string jyfw { get => _jyfw; set => _jyfw = value; }
        public string zzlxdm { get => _zzlxdm; set => _zzlxdm = value; }
        public string jbry { get => _jbry; set => _jbry = value; }
    }
}
