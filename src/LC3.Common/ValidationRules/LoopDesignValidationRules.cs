/*
 * Runs each rule from ValidationRulesFactory against a loop result and returns only the results
 * whose ErrorType is not None.
 */
using LC3.Common.Helpers;
using LC3.Common.Models;
using System.Collections.Generic;

namespace LC3.Common.ValidationRules
{
    public class LoopDesignValidationRules : ILoopDesignValidationRules
    {
        private IList<ILoopError> _errorList;
        private readonly List<IValidationRule> _validationRules;

        public LoopDesignValidationRules()
        {
            // The rules are built once per instance and reused on every RunRules call.
            _validationRules = ValidationRulesFactory.CreateRules();
        }

        public IEnumerable<ILoopError> RunRules(ILoopResult loopResult)
        {
            // A new list on each call keeps results from earlier runs out, and lists already
            // returned are left untouched.
            _errorList = new List<ILoopError>();

            foreach (var rule in _validationRules)
            {
                var result = rule.Validate(loopResult);
                if (result.ErrorType != ErrorTypeEnum.None)
                {
                    _errorList.Add(result);
                }
            }

            return _errorList;
        }
    }
}
