/*
 * Severity of a loop message, with None meaning no error.
 */
namespace LC3.Common.Helpers;

public enum ErrorTypeEnum
{
    None,
    Fault,
    Warning,
    Info
}
