/*
 * Turns the running node currents into voltage drops, taking each node's stored current times the
 * resistance that current flows through.
 */
namespace LC3.Algorithm;

public class LoopVoltageDropCalculation : ILoopVoltageDropCalculation
{
	private readonly List<INode> _nodes;

	private const int PANEL_NODE = 0;
	private const int LAST_BUT_ONE_NODE = 1;

	public LoopVoltageDropCalculation(List<INode> nodes)
	{
		_nodes = nodes;
	}

	public double GetTotalVinVoltageDrop()
	{
		return _nodes.Sum(node => node.VinAlarmCurrent * (node.Point.GetPointResistance() + node.Cable.CableResistance));
	}

	public double GetTotalVoutVoltageDrop()
	{
		double totalVoltageDrop = 0;

		// Node 0 is skipped because the Vout pass never sets its running current.
		for (int i = 1; i < _nodes.Count; i++)
		{
			INode node = _nodes[i];
			// The last node pairs its cable with node 0's point, closing the loop back to the
			// start.
			IPoint nextPoint =
				i + LAST_BUT_ONE_NODE == _nodes.Count ? _nodes[PANEL_NODE].Point : _nodes[i + LAST_BUT_ONE_NODE].Point;

			totalVoltageDrop += node.VoutAlarmCurrent * (node.Cable.CableResistance + nextPoint.GetPointResistance());
		}

		return totalVoltageDrop;
	}

	public double CalculateVoltageDrop(double current, double resistance)
	{
		return current * resistance;
	}
}
