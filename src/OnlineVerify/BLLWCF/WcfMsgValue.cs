/*
 * Decodes WCF reply JSON into the requested type, as a string extension method.
 */
using ServiceStack.Text;

namespace Pelbevio.eTax.OnlineVerify.BLLWCF
{
    /// <summary>
    /// WCF应答(WcfMsg.Value)的JSON文本还原为对象
    /// </summary>
    internal static class WcfMsgValue
    {
        public static T DeserializeFromString<T>(this string value)
        {
            // The text goes straight to ServiceStack.Text, with no check of its own.
            return JsonSerializer.DeserializeFromString<T>(value);
        }
    }
}
