using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 汇总缴纳企业所得税总机构纳税分摊表
    /// </summary>
    [Serializable]
    public class TS_SD_YJA_FZJG_HZNSFZJGFPB1
    {
        /// <summary>
        /// This allocation row initialises every amount to 0, so an unset row shows zero tax
        /// instead of empty.
        /// </summary>
        public TS_SD_YJA_FZJG_HZNSFZJGFPB1()
		{}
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
        /// 总机构名称
        /// </summary>
        private string _zjgmc;
        /// <summary>
        /// 总机构名称
        /// </summary>
        public string ZJGMC
        {
            get { return _zjgmc; }
            set { _zjgmc = value; }

        }
        /// <summary>
        /// 总机构纳税人识别号
        /// </summary>
        private string _zjgnsrsbh;
        /// <summary>
        /// 总机构纳税人识别号
        /// </summary>
        public string ZJGNSRSBH
        {
            get { return _zjgnsrsbh; }
            set { _zjgnsrsbh = value; }

        }
        /// <summary>
        /// 应纳税所得额
        /// </summary>
        private decimal? _ynssde = 0;
        /// <summary>
        /// 应纳税所得额
        /// </summary>
        public decimal? YNSSDE
        {
            // The head office share, the fiscal centralised share and the branch share are
            // independent fields. No check makes them add up to any total, so a split must be
            // written to all three by the caller.
            get { return _ynssde; }
            set { _ynssde = value; }

        }
        /// <summary>
        /// 总机构分摊税额
        /// </summary>
        private decimal? _zjgftsdse = 0;
        /// <summary>
        /// 总机构分摊税额
        /// </summary>
        public decimal? ZJGFTSDSE
        {
            get { return _zjgftsdse; }
            set { _zjgftsdse = value; }

        }
        /// <summary>
        /// 总机构财政集中分配应补（退）所得税额
        /// </summary>
        private decimal? _zjgczjzfpsdse = 0;
        /// <summary>
        /// 总机构财政集中分配应补（退）所得税额
        /// </summary>
        public decimal? ZJGCZJZFPSDSE
        {
            // This value can be an amount to pay or to refund, as the comment's 应补（退） says, so a
            // negative value is meaningful here and must not be clamped.
            get { return _zjgczjzfpsdse; }
            set { _zjgczjzfpsdse = value; }

        }
        /// <summary>
        /// 分支机构分摊税额
        /// </summary>
        private decimal? _fzjgftsdse = 0;
        /// <summary>
        /// 分支机构分摊税额
        /// </summary>
        public decimal? FZJGFTSDSE
        {
            get { return _fzjgftsdse; }
            set { _fzjgftsdse = value; }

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
            // Spare strings start null.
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
