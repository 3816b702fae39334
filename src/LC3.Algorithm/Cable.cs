/*
 * Holds one cable run and derives its resistance across both cores from a per-length resistance.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public class Cable : ICable
{
	private const byte NUMBER_OF_CORES = 2;

	private readonly double _cableResistance;

	public double CableLength { get; }

	/// <summary>
	/// For example, a resistance of 0.02 per unit over 100 units gives 0.02 × 100 × 2 = 4.
	/// </summary>
	public double CableResistance => _cableResistance * CableLength * NUMBER_OF_CORES;

	public Fireproof Fireproof { get; }

	public Cable(double cableLength, double cableResistance, Fireproof fireproof)
	{
		CableLength = cableLength;
		_cableResistance = cableResistance;
		Fireproof = fireproof;
	}
}
