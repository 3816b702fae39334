/*
 * One message from a loop check, with its severity.
 */
namespace LC3.Common.Models;

using Helpers;

public class LoopError : ILoopError
{
    public ErrorTypeEnum ErrorType { get; set; }

    public string Message { get; set; }
}
