using LC3.Common.Helpers;
using LC3.Common.Models;
using LC3.Globalization.Resources;

namespace LC3.Common.ValidationRules
{
    public class AlarmCurrentValidationRule : IValidationRule
    {
        public ILoopError Validate(ILoopResult loopResult)
        {
            ILoopError result = new LoopError();

            //The total alarm current of the loop devices exceeds the capacity of the control panel
            if (loopResult.TotalAlarmCurrent <= loopResult.MaxOutputCurrent) return result;

            // Any alarm current above the panel's maximum output is a fault.
            result.ErrorType = ErrorTypeEnum.Fault;
            result.Message = TextResources.AlarmCurrentErrorMessage;

            return result;
        }
    }
}
