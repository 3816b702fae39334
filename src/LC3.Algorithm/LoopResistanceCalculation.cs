/*
 * Sums point and cable resistance over every node except the last, giving the Vin-side resistance
 * that Branch multiplies by the test currents.
 */
namespace LC3.Algorithm;

public class LoopResistanceCalculation : ILoopResistanceCalculation
{
	private const int LAST_BUT_ONE_NODE = 1;
	private readonly List<INode> _nodes;

	public LoopResistanceCalculation(List<INode> nodes)
	{
		_nodes = nodes;
	}

	public double GetTotalVinResistance()
	{
		double totalVinResistance = 0;

		for (int i = 0; i < _nodes.Count - 1; i++)
		{
			INode node = _nodes[i];

			totalVinResistance += node.Point.GetPointResistance() + node.Cable.CableResistance;
		}

		return totalVinResistance;
	}
}
