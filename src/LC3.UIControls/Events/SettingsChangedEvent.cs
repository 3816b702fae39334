/*
 * Prism aggregator event type that carries a single int payload to subscribers.
 */
using Prism.Events;

namespace LC3.UIControls.Events
{
    public class SettingsChangedEvent : PubSubEvent<int>
    {
    }
}
