namespace LC3.Common.ValidationRules;

using LC3.Common.Models;

/// <summary>
/// One rule checks one result and returns an error of type None when it passes.
/// </summary>
public interface IValidationRule
{
    /// <summary>
    /// Returns an error of type None when the result passes this rule.
    /// </summary>
    ILoopError? Validate(ILoopResult loopResult);
}

/// <summary>
/// Interface ILoopDesignValidationRules.
/// </summary>
public interface ILoopDesignValidationRules
{
    /// <summary>
    /// RunRules.
    /// </summary>
    /// <param name="loopResult">loopresult .</param>
    /// <returns>result.</returns>
    IEnumerable<ILoopError> RunRules(ILoopResult loopResult);
}
