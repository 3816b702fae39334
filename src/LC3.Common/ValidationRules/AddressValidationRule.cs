/*
 * Raises a fault when the address layers failed validation. Otherwise it raises a warning once the
 * addresses used reach eighty percent of the loop maximum.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;
using System;

namespace LC3.Common.ValidationRules
{
    public class AddressValidationRule : IValidationRule
    {
        /// <summary>
        /// With MaxAddresses of 126 the threshold is Math.Round(100.8) = 101, so 101 addresses used
        /// gives a warning.
        /// </summary>
        private const int EIGHTY_PERCENT_OF_LOOP_ADDRESSES = 80;

        public ILoopError Validate(ILoopResult loopResult)
        {
            ILoopError result = new LoopError();

            // The fault check comes first, so an invalid loop reports only the fault and never the
            // warning.
            if (!loopResult.IsAddressLayersValid)
            {
                result.ErrorType = ErrorTypeEnum.Fault;
                result.Message = TextResources.AddressLayersInvalidWarning;
            }
            else if (loopResult.TotalAddressesUsed >= Math.Round(EIGHTY_PERCENT_OF_LOOP_ADDRESSES * loopResult.MaxAddresses / 100d))
            {
                result.ErrorType = ErrorTypeEnum.Warning;
                result.Message = TextResources.TotalAddresses80PercentWarning;

            }

            return result;
        }
    }
}
