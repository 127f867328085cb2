/*
 * Holds one key and one value as public fields, set together by the constructor and reassignable
 * afterwards.
 */
namespace Pelbevio.eTax.TaxManagement.Forms
{
    /// <summary>
    /// 一对代码：key 与 value（文化事业建设费登记用来对照单位隶属关系与缴费人隶属关系）
    /// </summary>
    public class NameValuePair<TKey, TValue>
    {
        public TKey key;
        public TValue value;

        public NameValuePair(TKey key, TValue value)
        {
            this.key = key;
            this.value = value;
        }
    }
}
