/*
 * Serializable settings for one invoice kind: its type code and name, a limit and its unit,
 * purchase counts, a purchase method and an ordering number. Counts and flags are nullable ints,
 * so null can mean not filled in, while the limit is kept as text. The empty constructor leaves
 * everything null, and no property checks its value.
 */
using System;

namespace Pelbevio.eTax.Fpyy.Model
{
    [Serializable()]
    public class FP_PZHD_InvoiceDetail
    {
        /*操作类型*/
        private string _operatetype;
        /*发票种类代码*/
        private string _ivoicetypecode;
        /*发票种类名称*/
        private string _invoicetypename;
        /*最高开票限额*/
        private string _highestjeper;
        /*限额单位*/
        private string _unit;
        /*是否代开 1=是 0="否*/
        private int? _isagentfp;
        /*月领购份数*/
        private int? _highestamountpermonth;
        /*单次领购份数*/
        private int? _highestamountpertime;
        /*最高持有发票份数*/
        private int? _highestholdamount;
        /*领购方式*/
        private string _buymethod;
        /*认定ID*/
        private string _id;
        /*认定顺序号*/
        private int? _sequence;

        public FP_PZHD_InvoiceDetail() { }

        #region 属性定义
        /// <summary>
        /// 操作类型
        /// </summary>
        public string OperateType
        {
            get { return _operatetype; }
            set { _operatetype = value; }
        }
        /// <summary>
        /// 发票种类代码
        /// </summary>
        public string IvoiceTypeCode
        {
            get { return _ivoicetypecode; }
            set { _ivoicetypecode = value; }
        }

        /// <summary>
        /// 发票种类名称
        /// </summary>
        public string InvoiceTypeName
        {
            get { return _invoicetypename; }
            set { _invoicetypename = value; }
        }

        /// <summary>
        /// 最高开票限额
        /// </summary>
        public string HighestJEPer
        {
            // Stored as a string, so arithmetic or comparison against amounts needs parsing first.
            // Unit has to be read alongside it to know what the number is measured in.
            get { return _highestjeper; }
            set { _highestjeper = value; }
        }

        /// <summary>
        /// 限额单位
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// 是否代开 1=是 0="否
        /// </summary>
        public int? IsAgentFp
        {
            // Expected to be 1 or 0 per its note, but the setter accepts any int or null. Test for
            // 1 explicitly, because null and other numbers fall outside both meanings.
            get { return _isagentfp; }
            set { _isagentfp = value; }
        }

        /// <summary>
        /// 月领购份数
        /// </summary>
        public int? HighestAmountPerMonth
        {
            // Null and 0 differ here and in the two fields that follow: null means no value was
            // given, and 0 is a stored count of zero.
            get { return _highestamountpermonth; }
            set { _highestamountpermonth = value; }
        }

        /// <summary>
        /// 单次领购份数
        /// </summary>
        public int? HighestAmountPerTime
        {
            get { return _highestamountpertime; }
            set { _highestamountpertime = value; }
        }

        /// <summary>
        /// 最高持有发票份数
        /// </summary>
        public int? HighestHoldAmount
        {
            get { return _highestholdamount; }
            set { _highestholdamount = value; }
        }

        /// <summary>
        /// 领购方式1统领 2零售
        /// </summary>
        public string BuyMethod
        {
            // Only the two codes in the summary are described, and both are strings. Any other
            // text passes through unchanged.
            get { return _buymethod; }
            set { _buymethod = value; }
        }

        /// <summary>
        /// 认定ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 认定顺序号
        /// </summary>
        public int? Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }
        #endregion


    }

}
