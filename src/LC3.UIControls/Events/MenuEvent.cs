/*
 * Prism aggregator event type that carries a MenuEventParameters payload to subscribers.
 */
using LC3.Utils;
using Prism.Events;

namespace LC3.UIControls.Events
{
    public class MenuEvent : PubSubEvent<MenuEventParameters>
    {
    }
}
