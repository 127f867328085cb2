/*
 * Holds one row of the detail table named in the class summary as a serializable set of get/set
 * properties over private fields. BXH and LC are ints defaulting to 0, and HC, XM and the spare
 * slots BY1 to BY3 are strings left null. Six decimal? amounts are initialised to 0 instead of
 * null, so a fresh row reads 0 for every amount, yet null can still be assigned later. The class
 * derives none of these amounts from another; each holds exactly what a caller assigns.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 固定资产加速折旧优惠明细
    /// </summary>
    [Serializable]
    public class TS_SD_YJA_GDZCJSZJYHMXB
    {

        /// <summary>
        /// The empty constructor adds nothing, because the field initialisers already set every
        /// amount to 0 and leave the strings null.
        /// </summary>
        public TS_SD_YJA_GDZCJSZJYHMXB()
		{}
        /// <summary>
        /// BXH and LC have no summaries; both are plain ints, read and written without checks.
        /// </summary>
        private int _bxh;
        public int BXH
        {
            get { return _bxh; }
            set { _bxh = value; }

        }
        private int _lc;
        public int LC
        {
            get { return _lc; }
            set { _lc = value; }

        }
        /// <summary>
        /// 行次
        /// </summary>
        private string _hc;
        /// <summary>
        /// 行次
        /// </summary>
        public string HC
        {
            get { return _hc; }
            set { _hc = value; }

        }
        /// <summary>
        /// 项目
        /// </summary>
        private string _xm;
        /// <summary>
        /// 项目
        /// </summary>
        public string XM
        {
            get { return _xm; }
            set { _xm = value; }

        }
        /// <summary>
        /// 资产原值
        /// </summary>
        private decimal? _zcyz = 0;
        /// <summary>
        /// 资产原值
        /// </summary>
        public decimal? ZCYZ
        {
            get { return _zcyz; }
            set { _zcyz = value; }

        }
        /// <summary>
        /// ZZZJJE has no summary of its own. Like the other amounts, it starts at 0 but accepts
        /// null, so null checks are still needed when reading.
        /// </summary>
        private decimal? _zzzjje = 0;
        public decimal? ZZZJJE
        {
            get { return _zzzjje; }
            set { _zzzjje = value; }

        }
        /// <summary>
        /// 按税收一般规定折旧额
        /// </summary>
        private decimal? _azssgdjsdybzjje = 0;
        /// <summary>
        /// 按税收一般规定折旧额
        /// </summary>
        public decimal? AZSSGDJSDYBZJJE
        {
            get { return _azssgdjsdybzjje; }
            set { _azssgdjsdybzjje = value; }

        }
        /// <summary>
        /// 享受减速折旧、加速折旧或一次性扣除资产税法折旧额
        /// </summary>
        private decimal? _xsjszjyhjsdzjje = 0;
        /// <summary>
        /// 享受减速折旧、加速折旧或一次性扣除资产税法折旧额
        /// </summary>
        public decimal? XSJSZJYHJSDZJJE
        {
            get { return _xsjszjyhjsdzjje; }
            set { _xsjszjyhjsdzjje = value; }

        }
        /// <summary>
        /// 纳税调减金额
        /// </summary>
        private decimal? _nstjje = 0;
        /// <summary>
        /// 纳税调减金额
        /// </summary>
        public decimal? NSTJJE
        {
            // NSTJJE is stored as assigned and is not computed from the two depreciation amounts
            // above, so it can disagree with them unless the caller keeps them in step.
            get { return _nstjje; }
            set { _nstjje = value; }

        }
        /// <summary>
        /// 享受加速折旧或一次性扣除的金额
        /// </summary>
        private decimal? _xsjszjyhje = 0;
        /// <summary>
        /// 享受加速折旧或一次性扣除的金额
        /// </summary>
        public decimal? XSJSZJYHJE
        {
            get { return _xsjszjyhje; }
            set { _xsjszjyhje = value; }

        }
        /// <summary>
        /// 备用字段1
        /// </summary>
        private string _by1;
        /// <summary>
        /// 备用字段1
        /// </summary>
        public string BY1
        {
            // BY1 to BY3 are free string slots, left null until set.
            get { return _by1; }
            set { _by1 = value; }
        }
        /// <summary>
        /// 备用字段2
        /// </summary>
        private string _by2;
        /// <summary>
        /// 备用字段2
        /// </summary>
        public string BY2
        {
            get { return _by2; }
            set { _by2 = value; }
        }
        /// <summary>
        /// 备用字段3
        /// </summary>
        private string _by3;
        /// <summary>
        /// 备用字段3
        /// </summary>
        public string BY3
        {
            get { return _by3; }
            set { _by3 = value; }
        }

    }
}
