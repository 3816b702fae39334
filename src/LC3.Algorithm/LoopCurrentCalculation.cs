/*
 * Computes the currents for a node list: per-direction running alarm-current totals written into
 * the nodes, the total quiescent current, and the isolator test current.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public class LoopCurrentCalculation : ILoopCurrentCalculation
{
	private readonly List<INode> _nodes;

	private const int LAST_BUT_ONE_NODE = 1;
	private const double REPLY_PULSE_CURRENT = 0.02;

	public LoopCurrentCalculation(List<INode> nodes)
	{
		_nodes = nodes;
	}

	public double ReplyPulseCurrent => REPLY_PULSE_CURRENT;

	public void UpdateEachNodeVinAlarmCurrent()
	{
		// Walks backward from the second-to-last node, setting each node to the next point's alarm
		// current plus the next node's total. This builds running totals toward node 0, which ends
		// with the sum of every later point's alarm current.
		for (int i = _nodes.Count - 1 - LAST_BUT_ONE_NODE; i >= 0; i--)
		{
			INode currentNode = _nodes[i];
			INode nextNode = _nodes[i + LAST_BUT_ONE_NODE];

			currentNode.VinAlarmCurrent = nextNode.Point.GetAlarmCurrent() + nextNode.VinAlarmCurrent;
		}
	}

	public void UpdateEachNodeVoutAlarmCurrent()
	{
		// Walks forward from node 1, adding each node's own point current to the previous node's
		// total, and leaves node 0 unchanged.
		for (int i = LAST_BUT_ONE_NODE; i < _nodes.Count; i++)
		{
			INode currentNode = _nodes[i];
			INode previousNode = _nodes[i - LAST_BUT_ONE_NODE];

			currentNode.VoutAlarmCurrent = currentNode.Point.GetAlarmCurrent() + previousNode.VoutAlarmCurrent;
		}
	}

	public double GetTotalQuiescentCurrent()
	{
		return _nodes.Sum(node => node.Point.GetQuiescentCurrent());
	}

	public double GetVinIsolatorTestCurrent()
	{
		double vinIsolatorTestCurrent = 0;

		// Scans from the far end and takes the current of the last point that has an isolator,
		// returning 0 when no point has one.
		for (int i = _nodes.Count - 1; i >= 0; i--)
		{
			IPoint point = _nodes[i].Point;

			if (point.GetEffectiveIsolatorType() != IsolatorType.None)
			{
				vinIsolatorTestCurrent = point.GetEffectiveIsolatorCurrent();
				break;
			}
		}

		return vinIsolatorTestCurrent;
	}
}
