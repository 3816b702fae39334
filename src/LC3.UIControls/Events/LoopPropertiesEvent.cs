/*
 * Prism aggregator event type that carries an ILoopProperties payload to subscribers.
 */
using LC3.Common.Models;
using Prism.Events;

namespace LC3.UIControls.Events
{
    public class LoopPropertiesEvent : PubSubEvent<ILoopProperties>
    {
    }
}
