using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// One row of the combined declaration form; a single row carries five field groups (service,
    /// conversion, disposal, asset, question), each with its own levy item, reserves and two
    /// amounts, and only the group matching the row's category is expected to be filled in.
    /// [Serializable] means every field, including private ones, is part of the binary serialized
    /// shape, so renaming or retyping a field breaks reading data written by the other side.
    /// </summary>
    [Serializable]
    public class CompositeTaxDeclaration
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
        /// Decimal amounts start at zero rather than being nullable, so an unset amount and a
        /// reported zero look the same to a reader of this object.
        /// </summary>
        private decimal _gtfw_num1 = 0;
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
        private string _hgzh_zhlygt;
        private string _hgzh_zhlycw;
        private string _hgzh_zhlyfs;
        private decimal _hgzh_zhlynl = 0;
        /// <summary>
        /// 预留栏1
        /// </summary>
        private string _hgzh_yl1;
        /// <summary>
        /// 预留栏2
        /// </summary>
        private string _hgzh_yl2;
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
        private string _hgcz_czgtfwly;
        private string _hgcz_czfs;
        private decimal _hgcz_cznl = 0;
        /// <summary>
        /// 预留栏1
        /// </summary>
        private string _hgcz_yl1;
        /// <summary>
        /// 预留栏2
        /// </summary>
        private string _hgcz_yl2;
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
        private string _hgzc_jbqk;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _hgzc_zspm;
        /// <summary>
        /// 征收子目
        /// </summary>
        private string _hgzc_zszm;
        private decimal _hgzc_zcnl = 0;
        /// <summary>
        /// 预留栏1
        /// </summary>
        private string _hgzc_yl1;
        /// <summary>
        /// 预留栏2
        /// </summary>
        private string _hgzc_yl2;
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
        private string _jswt_wtdwmc;
        private string _jswt_nsrsbh;
        /// <summary>
        /// 征收品目
        /// </summary>
        private string _jswt_zspm;
        /// <summary>
        /// 征收子目
        /// </summary>
        private string _jswt_zszm;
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
        private decimal _jswt_num1 = 0;
        private decimal _jswt_num2 = 0;
        /// <summary>
        /// The parameterless constructor is what serializers and object initializers rely on; all
        /// strings start null and all decimals start at zero.
        /// </summary>
        public CompositeTaxDeclaration()
        { }
        #region Model

        /// <summary>
        /// Position of the row inside the report, separate from the printed line number below; the
        /// two need not match.
        /// </summary>
        public int RowNumber
        {
            set { _bxh = value; }
            get { return _bxh; }
        }

        /// <summary>
        /// Line number as printed on the form; several rows may share a line when a line repeats.
        /// </summary>
        public int LineNumber
        {
            set { _lc = value; }
            get { return _lc; }
        }

        public string ItemCategory
        {
            set { _lb = value; }
            get { return _lb; }
        }

        public string RegionCode
        {
            set { _xzqh = value; }
            get { return _xzqh; }
        }

        public string StreetAddress
        {
            set { _jdxz = value; }
            get { return _jdxz; }
        }

        public string ResponsibleTaxOffice
        {
            set { _zgswj = value; }
            get { return _zgswj; }
        }

        public string ServiceSequence
        {
            set { _gtfw_xh = value; }
            get { return _gtfw_xh; }
        }

        public string ServiceLevyItemName
        {
            set { _gtfw_zspm = value; }
            get { return _gtfw_zspm; }
        }

        public string ServiceLevySubItemName
        {
            set { _gtfw_zszm = value; }
            get { return _gtfw_zszm; }
        }

        public string ServiceDescription
        {
            set { _gtfw_gtfwms = value; }
            get { return _gtfw_gtfwms; }
        }

        public string ServiceReserve1
        {
            set { _gtfw_yl1 = value; }
            get { return _gtfw_yl1; }
        }

        public string ServiceReserve2
        {
            set { _gtfw_yl2 = value; }
            get { return _gtfw_yl2; }
        }

        /// <summary>
        /// Meaning of the two numeric columns depends on the item category of the row; they carry
        /// no fixed unit here.
        /// </summary>
        public decimal ServiceAmount1
        {
            set { _gtfw_num1 = value; }
            get { return _gtfw_num1; }
        }

        public decimal ServiceAmount2
        {
            set { _gtfw_num2 = value; }
            get { return _gtfw_num2; }
        }

        public string ConversionDeptCode
        {
            set { _hgzh_ssbm = value; }
            get { return _hgzh_ssbm; }
        }

        public string ConversionDeptName
        {
            set { _hgzh_ssmc = value; }
            get { return _hgzh_ssmc; }
        }

        public string ConversionLevyItemName
        {
            set { _hgzh_zspm = value; }
            get { return _hgzh_zspm; }
        }

        public string ConversionLevySubItemName
        {
            set { _hgzh_zszm = value; }
            get { return _hgzh_zszm; }
        }

        public string ConversionSourceBasis
        {
            set { _hgzh_zhlygt = value; }
            get { return _hgzh_zhlygt; }
        }

        public string ConversionSourceItem
        {
            set { _hgzh_zhlycw = value; }
            get { return _hgzh_zhlycw; }
        }

        public string ConversionSourceMethod
        {
            set { _hgzh_zhlyfs = value; }
            get { return _hgzh_zhlyfs; }
        }

        /// <summary>
        /// Stored as an unscaled decimal; nothing here fixes whether it is a fraction or a
        /// percentage, so callers must agree on the scale.
        /// </summary>
        public decimal ConversionSourceRate
        {
            set { _hgzh_zhlynl = value; }
            get { return _hgzh_zhlynl; }
        }

        public string ConversionReserve1
        {
            set { _hgzh_yl1 = value; }
            get { return _hgzh_yl1; }
        }

        public string ConversionReserve2
        {
            set { _hgzh_yl2 = value; }
            get { return _hgzh_yl2; }
        }

        public decimal ConversionAmount1
        {
            set { _hgzh_num1 = value; }
            get { return _hgzh_num1; }
        }

        public decimal ConversionAmount2
        {
            set { _hgzh_num2 = value; }
            get { return _hgzh_num2; }
        }

        public string DisposalDeptCode
        {
            set { _hgcz_ssbm = value; }
            get { return _hgcz_ssbm; }
        }

        public string DisposalDeptName
        {
            set { _hgcz_ssmc = value; }
            get { return _hgcz_ssmc; }
        }

        public string DisposalLevyItemName
        {
            set { _hgcz_zspm = value; }
            get { return _hgcz_zspm; }
        }

        public string DisposalLevySubItemName
        {
            set { _hgcz_zszm = value; }
            get { return _hgcz_zszm; }
        }

        public string DisposalServiceSource
        {
            set { _hgcz_czgtfwly = value; }
            get { return _hgcz_czgtfwly; }
        }

        public string DisposalMethod
        {
            set { _hgcz_czfs = value; }
            get { return _hgcz_czfs; }
        }

        /// <summary>
        /// Same scaling caveat as the conversion rate: the value is kept exactly as supplied.
        /// </summary>
        public decimal DisposalRate
        {
            set { _hgcz_cznl = value; }
            get { return _hgcz_cznl; }
        }

        public string DisposalReserve1
        {
            set { _hgcz_yl1 = value; }
            get { return _hgcz_yl1; }
        }

        public string DisposalReserve2
        {
            set { _hgcz_yl2 = value; }
            get { return _hgcz_yl2; }
        }

        public decimal DisposalAmount1
        {
            set { _hgcz_num1 = value; }
            get { return _hgcz_num1; }
        }

        public decimal DisposalAmount2
        {
            set { _hgcz_num2 = value; }
            get { return _hgcz_num2; }
        }

        public string AssetDeptCode
        {
            set { _hgzc_ssbm = value; }
            get { return _hgzc_ssbm; }
        }

        public string AssetDeptName
        {
            set { _hgzc_ssmc = value; }
            get { return _hgzc_ssmc; }
        }

        public string AssetBasicSituation
        {
            set { _hgzc_jbqk = value; }
            get { return _hgzc_jbqk; }
        }

        public string AssetLevyItemName
        {
            set { _hgzc_zspm = value; }
            get { return _hgzc_zspm; }
        }

        public string AssetLevySubItemName
        {
            set { _hgzc_zszm = value; }
            get { return _hgzc_zszm; }
        }

        /// <summary>
        /// Same scaling caveat as the other rates in this row.
        /// </summary>
        public decimal AssetRate
        {
            set { _hgzc_zcnl = value; }
            get { return _hgzc_zcnl; }
        }

        public string AssetReserve1
        {
            set { _hgzc_yl1 = value; }
            get { return _hgzc_yl1; }
        }

        public string AssetReserve2
        {
            set { _hgzc_yl2 = value; }
            get { return _hgzc_yl2; }
        }

        public decimal AssetAmount1
        {
            set { _hgzc_num1 = value; }
            get { return _hgzc_num1; }
        }

        public decimal AssetAmount2
        {
            set { _hgzc_num2 = value; }
            get { return _hgzc_num2; }
        }

        public string QuestionSequence
        {
            set { _jswt_xh = value; }
            get { return _jswt_xh; }
        }

        public string QuestionType
        {
            set { _jswt_lx = value; }
            get { return _jswt_lx; }
        }

        public string QuestionRaisingUnit
        {
            set { _jswt_wtdwmc = value; }
            get { return _jswt_wtdwmc; }
        }

        /// <summary>
        /// Kept as a string so leading zeros and letters in the identifier survive.
        /// </summary>
        public string QuestionTaxpayerId
        {
            set { _jswt_nsrsbh = value; }
            get { return _jswt_nsrsbh; }
        }

        public string QuestionLevyItemName
        {
            set { _jswt_zspm = value; }
            get { return _jswt_zspm; }
        }

        public string QuestionLevySubItemName
        {
            set { _jswt_zszm = value; }
            get { return _jswt_zszm; }
        }

        public string QuestionHandlingMethod
        {
            set { _jswt_czfs = value; }
            get { return _jswt_czfs; }
        }

        public string QuestionRemarks
        {
            set { _jswt_zzhfxsm = value; }
            get { return _jswt_zzhfxsm; }
        }

        /// <summary>
        /// Kept as a string so a leading zero or a plus sign is not lost.
        /// </summary>
        public string QuestionContactPhone
        {
            set { _jswt_lxdh = value; }
            get { return _jswt_lxdh; }
        }

        public string QuestionReserve1
        {
            set { _jswt_yl1 = value; }
            get { return _jswt_yl1; }
        }

        public string QuestionReserve2
        {
            set { _jswt_yl2 = value; }
            get { return _jswt_yl2; }
        }

        public decimal QuestionAmount1
        {
            set { _jswt_num1 = value; }
            get { return _jswt_num1; }
        }

        public decimal QuestionAmount2
        {
            set { _jswt_num2 = value; }
            get { return _jswt_num2; }
        }
        #endregion Model

    }
}
