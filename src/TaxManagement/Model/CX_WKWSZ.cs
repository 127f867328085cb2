/*
 * Holds a set of payment-record values as plain text, each kept in a private string field and read
 * or written only through a matching get/set property that passes it through unchanged. Nothing is
 * computed, parsed or checked, so codes, dates, amounts and flags are stored exactly as given, and
 * every property a caller never sets reads back as null. The type keeps no shared state and needs
 * no call order: callers fill it property by property and read it back the same way.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// Serializable lets the runtime's formatters write the private fields under their own names,
    /// so renaming or removing a backing field changes the serialized shape and can stop older
    /// serialized copies from loading.
    /// </summary>
    [Serializable]
    public class CX_WKWSZ
    {
        private string _dzsphm;

        /// <summary>
        /// 完税凭证号
        /// </summary>
        public string DZSPHM
        {
            get { return _dzsphm; }
            set { _dzsphm = value; }
        }
        private string _zsxm_dm;

        /// <summary>
        /// 征收项目代码
        /// </summary>
        public string ZSXM_DM
        {
            get { return _zsxm_dm; }
            set { _zsxm_dm = value; }
        }
        private string _zsxm;

        /// <summary>
        /// 征收项目名称
        /// </summary>
        public string ZSXM
        {
            get { return _zsxm; }
            set { _zsxm = value; }
        }
        private string _zspm_dm;

        /// <summary>
        /// 品目代码
        /// </summary>
        public string ZSPM_DM
        {
            get { return _zspm_dm; }
            set { _zspm_dm = value; }
        }
        private string _zspm;

        /// <summary>
        /// 品目名称
        /// </summary>
        public string ZSPM
        {
            get { return _zspm; }
            set { _zspm = value; }
        }
        /// <summary>
        /// The start and end of the tax period are two independent strings; neither setter compares
        /// them, so an end earlier than the start, or a value in any date format, is accepted.
        /// </summary>
        private string _skssqq;

        /// <summary>
        /// 税款所属起期
        /// </summary>
        public string SKSSQQ
        {
            get { return _skssqq; }
            set { _skssqq = value; }
        }
        private string _skssqz;

        /// <summary>
        /// 税款所属止期
        /// </summary>
        public string SKSSQZ
        {
            get { return _skssqz; }
            set { _skssqz = value; }
        }
        private string _jkqx;

        /// <summary>
        /// 缴款期限
        /// </summary>
        public string JKQX
        {
            get { return _jkqx; }
            set { _jkqx = value; }
        }
        private string _kjrq;

        /// <summary>
        /// 开缴日期
        /// </summary>
        public string KJRQ
        {
            get { return _kjrq; }
            set { _kjrq = value; }
        }
        /// <summary>
        /// The amount is text, so "100.00" and "100" are different values to any string comparison;
        /// it has to be parsed before any arithmetic.
        /// </summary>
        private string _sjje;

        /// <summary>
        /// 税（费）金额
        /// </summary>
        public string SJJE
        {
            get { return _sjje; }
            set { _sjje = value; }
        }
        private string _kkfhxx;

        /// <summary>
        /// 扣款分户核算
        /// </summary>
        public string KKFHXX
        {
            get { return _kkfhxx; }
            set { _kkfhxx = value; }
        }
        /// <summary>
        /// The summary lists 0, 1 and 2, but the setter takes any string; a value such as "3" or an
        /// empty string is stored and returned unchanged, so checks on the state are left to
        /// callers.
        /// </summary>
        private string _zt;

        /// <summary>
        /// 状态：0：待入库，1：已入库，2：冲正
        /// </summary>
        public string ZT
        {
            get { return _zt; }
            set { _zt = value; }
        }
        private string _sspzzh;

        /// <summary>
        /// 税收票证字号
        /// </summary>
        public string SSPZZH
        {
            get { return _sspzzh; }
            set { _sspzzh = value; }
        }
        private string _swjg;

        /// <summary>
        /// 税务机关代码
        /// </summary>
        public string SWJG
        {
            get { return _swjg; }
            set { _swjg = value; }
        }
        private string _swjgmc;

        /// <summary>
        /// 税务机关名称
        /// </summary>
        public string SWJGMC
        {
            get { return _swjgmc; }
            set { _swjgmc = value; }
        }
        /// <summary>
        /// As with ZT, the 0/1 meaning in the summary is a convention of callers and is not
        /// enforced here.
        /// </summary>
        private string _gdbz;

        /// <summary>
        /// 凭证加盖公章：0-非实物缴款，1-实物缴款
        /// </summary>
        public string GDBZ
        {
            get { return _gdbz; }
            set { _gdbz = value; }
        }
        /// <summary>
        /// The summary's five codes and its note that 0 and 1 involve physical payment are neither
        /// enforced nor derived here; nothing ties this value to GDBZ, so the two can disagree.
        /// </summary>
        private string _lxbz;

        /// <summary>
        /// 0-系统生成，1-手工开具，2-预开出口转内销证明，3-预开出口转内销证明红冲单，4-调库单，注：0、1均涉及实物交款
        /// </summary>
        public string LXBZ
        {
            get { return _lxbz; }
            set { _lxbz = value; }
        }
        private string _tfrq;

        /// <summary>
        /// 退付日期
        /// </summary>
        public string TFRQ
        {
            get { return _tfrq; }
            set { _tfrq = value; }
        }
        private string _tpr;

        /// <summary>
        /// 自然人代开户合在线开票对应的统票人
        /// </summary>
        public string TPR
        {
            get { return _tpr; }
            set { _tpr = value; }
        }
        private string _bz;

        /// <summary>
        /// 备注
        /// </summary>
        public string BZ
        {
            get { return _bz; }
            set { _bz = value; }
        }
        /// <summary>
        /// The written-out total here and the numeric total in JEHJXX are set separately; changing
        /// one does not update the other, so whoever sets one has to set both to keep them
        /// matching.
        /// </summary>
        private string _jehjdx;

        /// <summary>
        /// 缴款合计大写
        /// </summary>
        public string JEHJDX
        {
            get { return _jehjdx; }
            set { _jehjdx = value; }
        }
        private string _jehjxx;

        /// <summary>
        /// 缴款合计小写
        /// </summary>
        public string JEHJXX
        {
            get { return _jehjxx; }
            set { _jehjxx = value; }
        }
        /// <summary>
        /// The print count is a string, so raising it means parsing, adding and writing it back;
        /// nothing in this class does that.
        /// </summary>
        private string _dyts;

        /// <summary>
        /// 打印次数
        /// </summary>
        public string DYTS
        {
            get { return _dyts; }
            set { _dyts = value; }
        }
        private string _yxbz;

        /// <summary>
        /// 0：有效，1：无效
        /// </summary>
        public string YXBZ
        {
            get { return _yxbz; }
            set { _yxbz = value; }
        }
        private string _zdlx;

        /// <summary>
        /// 完税凭证的种类
        /// </summary>
        public string ZDLX
        {
            get { return _zdlx; }
            set { _zdlx = value; }
        }
        private string _sqlx;

        /// <summary>
        /// 完税证列状查询类型
        /// </summary>
        public string SQLX
        {
            get { return _sqlx; }
            set { _sqlx = value; }
        }
        private string _bxh;

        /// <summary>
        /// BXH
        /// </summary>
        public string BXH
        {
            get { return _bxh; }
            set { _bxh = value; }
        }
        private string _nsrsbh;

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string NSRSBH
        {
            get { return _nsrsbh; }
            set { _nsrsbh = value; }
        }
        private string _nsrmc;

        /// <summary>
        /// 纳税人名称
        /// </summary>
        public string NSRMC
        {
            get { return _nsrmc; }
            set { _nsrmc = value; }
        }
    }
}
