/*
 * Gives the total loop resistance measured from the Vin side.
 */
namespace LC3.Algorithm;

public interface ILoopResistanceCalculation
{
    double GetTotalVinResistance();
}
