namespace LC3.Infrastructure.Models;

/// <summary>
/// Label data transfer object
/// </summary>
public interface ILabelDto
{
    /// <summary>
    /// Label short description
    /// </summary>
    string ShortText { get; set; }
    /// <summary>
    /// Label Id
    /// </summary>
    int LabelId { get; set; }
    /// <summary>
    /// Label long description
    /// </summary>
    string LongText { get; set; }
    /// <summary>
    /// Active current
    /// </summary>
    double ActiveCurrent { get; set; }
    /// <summary>
    /// Label order id
    /// </summary>
    int LabelOrderId { get; set; }
}
