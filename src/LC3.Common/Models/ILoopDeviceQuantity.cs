namespace LC3.Common.Models;

/// <summary>
/// LoopDeviceQuantity.
/// </summary>
public interface ILoopDeviceQuantity
{
    /// <summary>
    /// Gets or sets device Quantity .
    /// </summary>
    int Quantity { get; set; }

    /// <summary>
    /// Gets or sets loop device .
    /// </summary>
    ILoopDevice? LoopDevice { get; set; }
}
