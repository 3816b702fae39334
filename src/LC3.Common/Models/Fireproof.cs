/*
 * Yes or no flag kept as a byte-sized enum.
 */
namespace LC3.Common.Models;

public enum Fireproof : byte
{
    No,
    Yes
}
