/*
 * Carries the outcome of a tax-matter service call as a success flag and a string value. On
 * success it can extract the acceptance message from an XML value. The flag starts false and the
 * value starts empty.
 */
namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 涉税事项服务调用结果
    /// </summary>
    public class SxResult
    {
        private bool _flag = false;
        /// <summary>
        /// 标志
        /// </summary>
        public bool Flag
        {
            set { _flag = value; }
            get { return _flag; }
        }

        private string _value = string.Empty;
        /// <summary>
        /// 值：成功时为应答的业务报文(解压后的businessContent)，失败时为提示信息
        /// </summary>
        public string Value
        {
            set { _value = value; }
            get { return _value; }
        }
    
        /// <summary>
        /// 受理结果：成功应答中returnState/returnMessage的文字（含受理号），没有时为空串
        /// </summary>
        public string ReturnMessage
        {
            get
            {
                // A failed result, or a value that does not start with '<' after leading
                // whitespace, returns an empty string without parsing. A value that starts with
                // '<' but is not well-formed XML makes LoadXml throw.
                if (!_flag || !_value.TrimStart().StartsWith("<")) return string.Empty;
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, external resources referenced by the value are not fetched
                // during parsing.
                doc.XmlResolver = null;
                doc.LoadXml(_value);
                System.Xml.XmlNode node = doc.SelectSingleNode("//returnState/returnMessage");
                // The XPath takes the first returnMessage under any returnState anywhere in the
                // document, and InnerText joins all the text beneath it.
                return node == null ? string.Empty : node.InnerText;
            }
        }
    }
}
