/*
 * Reuses the infrastructure event topic names through an empty subclass in this module's
 * namespace.
 */
namespace Pelbevio.eTax.OnlineDeclareModule.Constants
{
    using Pelbevio.eTax.Infrastructure.Interface.Constants;
    using Microsoft.Practices.CompositeUI.EventBroker;

    public class EventTopicNames : Pelbevio.eTax.Infrastructure.Interface.Constants.EventTopicNames
    {
    }
}
