/*
 * Keeps a running count of loop addresses per address layer, updated as device quantities change,
 * and checks those counts against panel and layer limits. InitialiseAddressesUsedDictionary sets
 * every layer except None to zero, and the constructor calls it. SetTotalAddressesUsed then adds
 * or removes the addresses for the change in a device's quantity. XP panels count everything on
 * Xp0, while core panels count on each core layer they include. GetTotalAddressesUsed and
 * ValidateAddressLayers both read the same dictionary, so their results reflect every update made
 * since the last reset.
 */
using LC3.Common.Helpers;
using LC3.Utils;
using LC3.Utils.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LC3.Common.Models
{
    public class AddressCalculations : IAddressCalculations
    {
        private const uint DEFAULT_ADDRESSES_USED = 0;
        /// <summary>
        /// Multiplier used on Core01 for a device that shares only Xp0 with a core panel.
        /// </summary>
        private const byte TWO_ADDRESSES = 2;
        /// <summary>
        /// Fixed ceiling for the Xp0 layer, applied on top of the panel's own maximum.
        /// </summary>
        private const byte XP_MAX_ADDRESSES = 126;
        /// <summary>
        /// Fixed ceiling for each single core layer, applied on top of the panel's own maximum.
        /// </summary>
        private const byte CORE_MAX_ADDRESSES = 254;
        private Dictionary<AddressLayersEnum, uint> _addressesUsed;

        public AddressCalculations()
        {
            InitialiseAddressesUsedDictionary();
        }

        /// <summary>
        /// Calculates the number of addresses used for a loop device
        /// </summary>
        /// <param name="panelAddressLayersEnum">Address layers of the selected control panel</param>
        /// <param name="loopDevice">Devices in the loop</param>
        /// <param name="currentDeviceQuantity">Current quantity of loop device</param>
        /// <param name="modifiedDeviceQuantity">Modified quantity of loop device</param>
        public void SetTotalAddressesUsed(AddressLayersEnum panelAddressLayersEnum, ILoopDevice loopDevice, int currentDeviceQuantity, int modifiedDeviceQuantity)
        {
            // Only the difference between the two quantities is applied. Going from 3 to 5 adds
            // the addresses for 2 devices, and going from 5 to 3 removes them. Equal quantities
            // decrement by 0, which leaves the counts unchanged.
            var isQuantityIncreased = modifiedDeviceQuantity > currentDeviceQuantity;
            var quantity = Math.Abs(modifiedDeviceQuantity - currentDeviceQuantity);

            // A panel that is neither XP nor core leaves every count unchanged.
            if (AddressLayers.IsXpPanel(panelAddressLayersEnum))
            {
                var totalAddresses = CalculateXpAddresses(panelAddressLayersEnum, loopDevice, quantity);
                // On XP panels all addresses are booked to Xp0, whatever the device supports.
                UpdateAddressUsedDictionary(AddressLayersEnum.Xp0, totalAddresses, isQuantityIncreased);
            }
            else if (AddressLayers.IsCorePanel(panelAddressLayersEnum))
            {
                foreach (var addressLayer in AddressLayers.GetCoreAddressLayers())
                {
                    // Only the core layers this panel has are charged; the other layers keep their
                    // counts.
                    if (panelAddressLayersEnum.HasFlag(addressLayer))
                    {
                        var totalAddresses = CalculateCoreAddresses(panelAddressLayersEnum, addressLayer, loopDevice, quantity);
                        UpdateAddressUsedDictionary(addressLayer, totalAddresses, isQuantityIncreased);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieve the total addresses used
        /// </summary>
        /// <returns>Total addresses used</returns>
        public uint GetTotalAddressesUsed()
        {
            // Sums every layer entry; layers never updated stay at zero and add nothing.
            return (uint)_addressesUsed.Sum(x => x.Value);
        }

        /// <summary>
        /// Validate address layers
        /// </summary>
        /// <param name="panelAddressLayers">Address Layers of the selected control panel</param>
        /// <param name="panelMaxAddresses">Maximum number of addresses supported by the panel</param>
        /// <returns>Whether the address layers are valid</returns>
        public bool ValidateAddressLayers(AddressLayersEnum panelAddressLayers, int panelMaxAddresses)
        {
            // A panel that is neither XP nor core is reported as valid.
            var hasValidAddressLayers = true;

            if (AddressLayers.IsXpPanel(panelAddressLayers))
            {
                hasValidAddressLayers = ValidateXpAddressLayer(panelMaxAddresses);
            }
            else if (AddressLayers.IsCorePanel(panelAddressLayers))
            {
                hasValidAddressLayers = ValidateCoreAddressLayers(panelAddressLayers, panelMaxAddresses);
            }

            return hasValidAddressLayers;
        }

        private static uint CalculateXpAddresses(AddressLayersEnum panelAddressLayersEnum, ILoopDevice loopDevice, int quantity)
        {
            uint totalAddresses = 0;

            // A device is charged only when the layers it shares with the panel are exactly Xp0;
            // otherwise it adds 0. For example, 3 devices using 2 addresses each add 6.
            if ((panelAddressLayersEnum & loopDevice.SupportedAddressLayers) == AddressLayersEnum.Xp0)
            {
                totalAddresses = (uint)(quantity * loopDevice.NumberOfAddressesUsed);
            }

            return totalAddresses;
        }

        private static uint CalculateCoreAddresses(AddressLayersEnum panelAddressLayersEnum, AddressLayersEnum coreAddressLayer, ILoopDevice loopDevice, int quantity)
        {
            uint totalAddresses = 0;

            // A device sharing only Xp0 with a core panel is charged twice on Core01 and nothing
            // on other core layers. For example, 3 devices using 1 address each put 6 on Core01.
            if ((panelAddressLayersEnum & loopDevice.SupportedAddressLayers) == AddressLayersEnum.Xp0)
            {
                totalAddresses = coreAddressLayer == AddressLayersEnum.Core01
                    ? (uint)(quantity * TWO_ADDRESSES * loopDevice.NumberOfAddressesUsed)
                    : 0;
            }
            else
            {
                // Otherwise the device is charged once on each core layer it fully supports, and 0
                // on layers it lacks.
                totalAddresses = (coreAddressLayer & loopDevice.SupportedAddressLayers) == coreAddressLayer
                    ? (uint)(quantity * loopDevice.NumberOfAddressesUsed)
                    : 0;
            }

            return totalAddresses;
        }

        private void UpdateAddressUsedDictionary(AddressLayersEnum addressLayer, uint totalAddresses, bool isQuantityIncremented)
        {
            if (isQuantityIncremented)
                _addressesUsed.Increment(addressLayer, totalAddresses);
            else
                _addressesUsed.Decrement(addressLayer, totalAddresses);
        }

        /// <summary>
        /// Also resets all counts, so later totals start again from zero. Keying every layer here
        /// lets the indexer reads in the validators find Xp0 and the core layers.
        /// </summary>
        public void InitialiseAddressesUsedDictionary()
        {
            _addressesUsed = new Dictionary<AddressLayersEnum, uint>();
            foreach (var addressLayer in EnumUtil.GetValues<AddressLayersEnum>())
            {
                if (addressLayer == AddressLayersEnum.None)
                {
                    continue;
                }

                _addressesUsed.Add(addressLayer, DEFAULT_ADDRESSES_USED);
            }
        }

        private bool ValidateXpAddressLayer(int panelMaxAddresses)
        {
            var xpLayerAddressesUsed = _addressesUsed[AddressLayersEnum.Xp0];
            // Both limits must hold. With a panel maximum of 200 and 130 addresses used, this
            // fails because 130 exceeds 126.
            return xpLayerAddressesUsed <= panelMaxAddresses && xpLayerAddressesUsed <= XP_MAX_ADDRESSES;
        }

        private bool ValidateCoreAddressLayers(AddressLayersEnum panelAddressLayersEnum, int panelMaxAddresses)
        {
            uint totalCoreAddressesUsed = 0;

            foreach (var coreLayer in AddressLayers.GetCoreAddressLayers())
            {
                if (panelAddressLayersEnum.HasFlag(coreLayer))
                {
                    var addressesUsed = _addressesUsed[coreLayer];
                    totalCoreAddressesUsed += addressesUsed;

                    // The running total is also checked. With a panel maximum of 250, Core01 at
                    // 200 and Core02 at 100 each pass alone, but the total of 300 fails at the
                    // second layer.
                    if (addressesUsed > panelMaxAddresses || addressesUsed > CORE_MAX_ADDRESSES || totalCoreAddressesUsed > panelMaxAddresses)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
