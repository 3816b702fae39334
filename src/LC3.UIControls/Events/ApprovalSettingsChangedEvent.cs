/*
 * Prism aggregator event type with no payload; subscribers receive no arguments.
 */
using Prism.Events;

namespace LC3.UIControls.Events
{
    public class ApprovalSettingsChangedEvent : PubSubEvent
    {
    }
}
