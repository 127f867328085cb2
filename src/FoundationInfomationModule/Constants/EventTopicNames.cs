namespace Pelbevio.eTax.FoundationInfomationModule.Constants
{
    /// <summary>
    /// 定义基础信息模块的事件
    /// </summary>
    public class EventTopicNames: Pelbevio.eTax.Infrastructure.Interface.Constants.EventTopicNames
    {
    }
}
