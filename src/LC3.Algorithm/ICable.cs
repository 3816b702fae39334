/*
 * Read-only cable data: length, resistance and fireproof rating.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public interface ICable
{
    double CableLength { get; }
    double CableResistance { get; }
    Fireproof Fireproof { get; }
}
