/*
 * Prism aggregator event type that carries an ILoop payload to subscribers.
 */
using LC3.Common.Models;
using Prism.Events;

namespace LC3.UIControls.Events
{
    public class LoopEvent : PubSubEvent<ILoop>
    {
    }
}
