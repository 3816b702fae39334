/*
 * Which end of the loop a calculation starts from: input or output.
 */
namespace LC3.Common.Models;

public enum CalculationDirection : byte
{
    FromVinSide,
    FromVoutSide
}
