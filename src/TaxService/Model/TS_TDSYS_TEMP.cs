/*
 * Holds one land use tax record as a flat serializable set of values keyed by a string id. It
 * carries the tax basis, land grade code and rate, then up to three relief entries, each made of a
 * code, a name, an area and an amount in suffix-numbered fields. After these come the period, four
 * tax amounts, and the taxpayer and land identifiers. Properties only read and write their fields,
 * so no amount is computed, and every number is a nullable decimal that starts as null.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
    /// <summary>
    /// 土地使用税
    /// </summary>
    [Serializable]
    public class TS_TDSYS_TEMP
    {
        /// <summary>
        /// Every field starts null, syuuid included, so a new instance has no id until the caller
        /// assigns one; nothing here generates it.
        /// </summary>
        public TS_TDSYS_TEMP()
        { }
        #region Model
        /// <summary>
        /// Because the class is [Serializable], runtime serializers store these private field
        /// names, so renaming a field alters the stored form.
        /// </summary>
        private string _syuuid;
        private decimal? _jsyj;
        private string _tddjdm;
        /// <summary>
        /// sl1 is a nullable decimal, so jsyj * sl1 in C# is null if either side is null; 1000 *
        /// null gives null, not 0.
        /// </summary>
        private decimal? _sl1;
        /// <summary>
        /// Relief entries sit in three fixed slots, suffixed 1, 2 and 3, rather than in a
        /// collection, so at most three can be held and a fourth would need new fields.
        /// </summary>
        private string _ssjmxzdm1;
        private string _jmsxmmc1;
        /// <summary>
        /// The slots are independent: filling jmmj2 does not require slot 1 to be filled, and no
        /// yjmsje value is summed into jmse here.
        /// </summary>
        private decimal? _jmmj1;
        private decimal? _yjmsje1;
        private string _ssjmxzdm2;
        private string _jmsxmmc2;
        private decimal? _jmmj2;
        private decimal? _yjmsje2;
        private string _ssjmxzdm3;
        private string _jmsxmmc3;
        private decimal? _jmmj3;
        private decimal? _yjmsje3;
        /// <summary>
        /// ssny is a string, so the period is kept as the given text without any parsing.
        /// </summary>
        private string _ssny;
        private decimal? _ynse;
        private decimal? _jmse;
        private decimal? _yjse;
        /// <summary>
        /// ybtse is stored, not derived from ynse, jmse and yjse, so it holds only what a caller
        /// assigns.
        /// </summary>
        private decimal? _ybtse;
        private string _nsrsbh;
        private string _tdbh;
        private string _dh;
        private string _djxh;
        /// <summary>
        /// 数据uuid
        /// </summary>
        public string syuuid
        {
            set { _syuuid = value; }
            get { return _syuuid; }
        }
        /// <summary>
        /// 计税依据
        /// </summary>
        public decimal? jsyj
        {
            set { _jsyj = value; }
            get { return _jsyj; }
        }
        /// <summary>
        /// 土地等级代码
        /// </summary>
        public string tddjDm
        {
            // The property is spelled tddjDm with a capital D, so reflection or any case-sensitive
            // name mapping has to use that exact spelling.
            set { _tddjdm = value; }
            get { return _tddjdm; }
        }
        /// <summary>
        /// 税率
        /// </summary>
        public decimal? sl1
        {
            set { _sl1 = value; }
            get { return _sl1; }
        }
        /// <summary>
        /// 享受优惠的事项性质代码1
        /// </summary>
        public string ssjmxzdm1
        {
            set { _ssjmxzdm1 = value; }
            get { return _ssjmxzdm1; }
        }
        /// <summary>
        /// 减免税项目名称1
        /// </summary>
        public string jmsxmmc1
        {
            set { _jmsxmmc1 = value; }
            get { return _jmsxmmc1; }
        }
        /// <summary>
        /// 免(减)税土地面积（平方米）1
        /// </summary>
        public decimal? jmmj1
        {
            set { _jmmj1 = value; }
            get { return _jmmj1; }
        }
        /// <summary>
        /// 本期免税额1
        /// </summary>
        public decimal? yjmsje1
        {
            set { _yjmsje1 = value; }
            get { return _yjmsje1; }
        }
        /// <summary>
        /// 享受优惠的事项性质代码2
        /// </summary>
        public string ssjmxzdm2
        {
            set { _ssjmxzdm2 = value; }
            get { return _ssjmxzdm2; }
        }
        /// <summary>
        /// 减免税项目名称2
        /// </summary>
        public string jmsxmmc2
        {
            set { _jmsxmmc2 = value; }
            get { return _jmsxmmc2; }
        }
        /// <summary>
        /// 免(减)税土地面积（平方米）2
        /// </summary>
        public decimal? jmmj2
        {
            set { _jmmj2 = value; }
            get { return _jmmj2; }
        }
        /// <summary>
        /// 本期免税额2
        /// </summary>
        public decimal? yjmsje2
        {
            set { _yjmsje2 = value; }
            get { return _yjmsje2; }
        }
        /// <summary>
        /// 享受优惠的事项性质代码3
        /// </summary>
        public string ssjmxzdm3
        {
            set { _ssjmxzdm3 = value; }
            get { return _ssjmxzdm3; }
        }
        /// <summary>
        /// 减免税项目名称3
        /// </summary>
        public string jmsxmmc3
        {
            set { _jmsxmmc3 = value; }
            get { return _jmsxmmc3; }
        }
        /// <summary>
        /// 免(减)税土地面积（平方米）3
        /// </summary>
        public decimal? jmmj3
        {
            set { _jmmj3 = value; }
            get { return _jmmj3; }
        }
        /// <summary>
        /// 本期免税额3
        /// </summary>
        public decimal? yjmsje3
        {
            set { _yjmsje3 = value; }
            get { return _yjmsje3; }
        }
        /// <summary>
        /// 所属年月
        /// </summary>
        public string ssny
        {
            set { _ssny = value; }
            get { return _ssny; }
        }
        /// <summary>
        /// 应纳税额
        /// </summary>
        public decimal? ynse
        {
            set { _ynse = value; }
            get { return _ynse; }
        }
        /// <summary>
        /// 减免税额
        /// </summary>
        public decimal? jmse
        {
            set { _jmse = value; }
            get { return _jmse; }
        }
        /// <summary>
        /// 已缴税额
        /// </summary>
        public decimal? yjse
        {
            set { _yjse = value; }
            get { return _yjse; }
        }
        /// <summary>
        /// 本期应补（退）税额
        /// </summary>
        public decimal? ybtse
        {
            // Reading ybtse.Value while it is null throws InvalidOperationException;
            // GetValueOrDefault() yields 0 instead.
            set { _ybtse = value; }
            get { return _ybtse; }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string nsrsbh
        {
            set { _nsrsbh = value; }
            get { return _nsrsbh; }
        }
        /// <summary>
        /// 土地编号
        /// </summary>
        public string tdbh
        {
            set { _tdbh = value; }
            get { return _tdbh; }
        }
        /// <summary>
        /// 地号
        /// </summary>
        public string dh
        {
            set { _dh = value; }
            get { return _dh; }
        }
        /// <summary>
        /// 登记序号
        /// </summary>
        public string djxh
        {
            set { _djxh = value; }
            get { return _djxh; }
        }
        #endregion Model

    }
}
