/*
 * Prism aggregator event type that carries an IPanel payload to subscribers.
 */
using LC3.Common.Models;
using Prism.Events;

namespace LC3.UIControls.Events
{
    public class PanelEvent : PubSubEvent<IPanel>
    {
    }
}
