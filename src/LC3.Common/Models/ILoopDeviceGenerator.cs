/*
 * Turns a list of device and quantity pairs into a list of loop devices.
 */
namespace LC3.Common.Models;

/// <summary>
/// LoopDeviceGenerator.
/// </summary>
public interface ILoopDeviceGenerator
{
    List<ILoopDevice> GenerateLoopDevices(IList<ILoopDeviceQuantity> loopDeviceQuantities);
}
