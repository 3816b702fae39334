/*
 * Raises a fault when the total voltage drop is greater than the maximum permissible drop.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;

namespace LC3.Common.ValidationRules
{
    public class VoltageDropValidationRule : IValidationRule
    {
        public ILoopError Validate(ILoopResult loopResult)
        {
            ILoopError result = new LoopError();

            // A drop equal to the maximum passes; for example, a maximum of 4.5 with a drop of 4.6
            // is a fault.
            if (loopResult.MaxPermissibleDrop < loopResult.TotalVinVoltageDrop)
            {
                result.ErrorType = ErrorTypeEnum.Fault;
                result.Message = TextResources.VoltageDropErrorMessage;
            }

            return result;
        }
    }
}
