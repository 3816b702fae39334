/*
 * Expands device quantities into a flat list holding one entry per unit. Every entry for a
 * quantity is the same ILoopDevice instance.
 */
namespace LC3.Common.Models
{
    public class LoopDeviceGenerator : ILoopDeviceGenerator
    {
        public List<ILoopDevice> GenerateLoopDevices(IList<ILoopDeviceQuantity> loopDeviceQuantities)
        {
            var loopDevices = new List<ILoopDevice>();

            foreach (var deviceQuantity in loopDeviceQuantities)
            {
                // Example: A×2 and B×1 give [A, A, B]. A quantity of zero or less adds nothing.
                for (var index = 0; index < deviceQuantity.Quantity; index++)
                {
                    loopDevices.Add(deviceQuantity.LoopDevice);
                }
            }

            return loopDevices;
        }
    }
}
