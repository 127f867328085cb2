namespace Pelbevio.eTax.Infrastructure.Interface.Constants
{
    /// <summary>
    /// 事件主题名称（各模块的 EventTopicNames 继承此类）
    /// </summary>
    public class EventTopicNames
    {
    }
}
