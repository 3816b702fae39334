/*
 * Describes one selectable setting label with long and short text, an active current and an order
 * id.
 */
namespace LC3.Common.Models;

/// <summary>
/// Interface Label.
/// </summary>
public interface ILabel
{
    int LabelId { get; set; }
    string LongText { get; set; }
    string? ShortText { get; set; }
    double ActiveCurrent { get; set; }
    int LabelOrderId { get; set; }
}
