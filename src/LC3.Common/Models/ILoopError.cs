/*
 * Describes one loop message, an error type paired with its text, as held in a loop result's
 * error, warning and info lists.
 */
using LC3.Common.Helpers;

namespace LC3.Common.Models;

public interface ILoopError
{
    ErrorTypeEnum ErrorType { get; set; }

    string Message { get; set; }
}
