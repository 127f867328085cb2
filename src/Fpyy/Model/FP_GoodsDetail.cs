/*
 * Holds one goods line as nine plain string properties, each backed by its own private field, with
 * no parsing, validation or checks between them. Quantity, unit price, rate and amounts are all
 * stored as text, so callers must format and parse them. Any value never set reads back as null.
 */
namespace Pelbevio.eTax.Fpyy.Model
{
    public class FP_GoodsDetail
    {
        //货物或应税劳务名称
        private string strGoodsName;

        public string StrGoodsName
        {
            get { return strGoodsName; }
            set { strGoodsName = value; }
        }

        //规格型号
        private string strGGXH;

        public string StrGGXH
        {
            get { return strGGXH; }
            set { strGGXH = value; }
        }

        //单位
        private string strUnit;

        public string StrUnit
        {
            get { return strUnit; }
            set { strUnit = value; }
        }

        //数量
        private string strQuantity;

        public string StrQuantity
        {
            get { return strQuantity; }
            set { strQuantity = value; }
        }

        //未含税单价
        private string strnotContainTaxUnitPrice;

        /// <summary>
        /// Stored only as text; nothing here checks that quantity times this price matches the
        /// untaxed amount.
        /// </summary>
        public string StrnotContainTaxUnitPrice
        {
            get { return strnotContainTaxUnitPrice; }
            set { strnotContainTaxUnitPrice = value; }
        }

        //未含税金额
        private string strnotContainTaxAmount;

        public string StrnotContainTaxAmount
        {
            get { return strnotContainTaxAmount; }
            set { strnotContainTaxAmount = value; }
        }

        //增值税率
        private string strZSL;

        public string StrZSL
        {
            get { return strZSL; }
            set { strZSL = value; }
        }

        //税额
        private string strTaxAmount;

        public string StrTaxAmount
        {
            get { return strTaxAmount; }
            set { strTaxAmount = value; }
        }

        //含税销售金额
        private string strContainTaxSale;

        /// <summary>
        /// Not computed from the untaxed amount plus the tax amount; the stored text is returned
        /// unchanged.
        /// </summary>
        public string StrContainTaxSale
        {
            get { return strContainTaxSale; }
            set { strContainTaxSale = value; }
        }
    }
}
