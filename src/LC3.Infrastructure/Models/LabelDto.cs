namespace LC3.Infrastructure.Models;
/// <summary>
/// Label data transfer object
/// </summary>
public class LabelDto : ILabelDto
{
    /// <summary>
    /// Label Id
    /// </summary>
    public int LabelId { get; set; }
    /// <summary>
    /// Label short description
    /// </summary>
    public string ShortText { get; set; }
    /// <summary>
    /// Label long description
    /// </summary>
    public string LongText { get; set; }
    /// <summary>
    /// Active current
    /// </summary>
    public double ActiveCurrent { get; set; }
    /// <summary>
    /// Label order id
    /// </summary>
    public int LabelOrderId { get; set; }
}
