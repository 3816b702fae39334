/*
 * Pairs a loop device with how many of it are fitted; both can be changed later.
 */
namespace LC3.Common.Models
{
    public class LoopDeviceQuantity(ILoopDevice loopDevice, int quantity): ILoopDeviceQuantity
    {
        public int Quantity { get; set; } = quantity;
        public ILoopDevice LoopDevice { get; set; } = loopDevice;
    }
}
