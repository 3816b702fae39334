/*
 * Builds a new list of the four loop rules; RunRules reports their results in this same order.
 */
using System.Collections.Generic;

namespace LC3.Common.ValidationRules
{
    public static class ValidationRulesFactory
    {
        public static List<IValidationRule> CreateRules()
        {
            return new List<IValidationRule>
            {
               new VoltageDropValidationRule(),
               new AddressValidationRule(),
               new MixedSystemValidationRule(),
               new AlarmCurrentValidationRule()
            };
        }
    }
}
