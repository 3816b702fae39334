/*
 * Prism aggregator event type that carries a single string payload.
 */
using Prism.Events;

namespace LC3.UIControls.Events
{
    public class AppStartupEventArgs : PubSubEvent<string>
    {
    }
}
