namespace Pelbevio.eTax.TaxServiceModule.Constants
{
    /// <summary>
    /// 该类用于定义在工作项之间或模块之间进行通讯时使用到的Topic名。这些Topic名将在EventBroker中注册。
    /// </summary>
    public class EventTopicNames : Pelbevio.eTax.Infrastructure.Interface.Constants.EventTopicNames
    {
       
    }
}
