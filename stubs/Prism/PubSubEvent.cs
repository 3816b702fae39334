// Stand-in for Prism's Prism.Events types (Prism is not served by the package registry): the parts
// declare their events on these bases and hand the aggregator on, calling none of their members.
namespace Prism.Events;

/// <summary>
/// An event without a payload.
/// </summary>
public class PubSubEvent
{
}

/// <summary>
/// An event that carries a payload of type TPayload.
/// </summary>
public class PubSubEvent<TPayload>
{
}

/// <summary>
/// Hands out the program's events.
/// </summary>
public interface IEventAggregator
{
}
