/*
 * Gives the total voltage drop from each loop end, plus a drop helper taking current and
 * resistance.
 */
namespace LC3.Algorithm;

public interface ILoopVoltageDropCalculation
{
    double GetTotalVinVoltageDrop();
    double GetTotalVoutVoltageDrop();
    double CalculateVoltageDrop(double current, double resistance);
}
