using System.Windows.Forms;

namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    /// <summary>
    /// 增值税查询页字段
    /// </summary>
    public class OV_Search_ZZ : OV_Seach_Method
    {
    }
}
