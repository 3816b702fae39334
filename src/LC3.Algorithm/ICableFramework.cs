/*
 * Produces the cable list for a loop, given its point count and total cable length.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public interface ICableFramework
{
    IList<ICable> ConstructCables(ILoop loop, int pointCount, double totalCableLength);
}
