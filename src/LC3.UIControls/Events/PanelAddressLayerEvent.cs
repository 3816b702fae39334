/*
 * Prism aggregator event type that carries an AddressLayersEnum value to subscribers.
 */
using LC3.Common.Helpers;
using Prism.Events;

namespace LC3.UIControls.Events
{
    public class PanelAddressLayerEvent : PubSubEvent<AddressLayersEnum>
    {
    }
}
