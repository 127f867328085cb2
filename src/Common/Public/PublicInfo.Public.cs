namespace Pelbevio.eTax.Common.Public
{
    /// <summary>
    /// 公共信息：状态与方法合为一个类Pelbevio.eTax.Common.Model.PublicInfo；
    /// 此名字留给按Common.Public.PublicInfo创建实例的调用者，本身不增加任何成员。
    /// </summary>
    public class PublicInfo : Pelbevio.eTax.Common.Model.PublicInfo
    {
    }
}
