/*
 * Returns an informational mixed-system message when the loop result is marked as mixed. Otherwise
 * it returns a LoopError with no type or message set.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;

namespace LC3.Common.ValidationRules
{
    public class MixedSystemValidationRule: IValidationRule
    {
        public ILoopError Validate(ILoopResult loopResult)
        {
            ILoopError result = new LoopError();

            if (!loopResult.IsMixedSystem) return result;

            result.ErrorType = ErrorTypeEnum.Info;
            result.Message = TextResources.MixedSystem;

            return result;
        }
    }
}
