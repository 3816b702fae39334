/*
 * Computes one loop branch's voltage drop from either end by running three calculators over a
 * single shared node list. The public constructor gives the same Nodes list to the current, drop
 * and resistance calculators. As a result, the alarm currents that the current pass writes into
 * the nodes are the values the drop pass reads next. The Vin result adds isolator-test and
 * reply-pulse drops unless the first cable is fireproof, while the Vout result carries only the
 * alarm drop.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public class Branch : IBranch
{
	public List<INode> Nodes { get; set; }

	public Branch(List<INode> nodes) :
		this(nodes, new LoopCurrentCalculation(nodes), new LoopVoltageDropCalculation(nodes), new LoopResistanceCalculation(nodes))
	{
	}

	private const byte FIRST_NODE = 0;

	private readonly ILoopCurrentCalculation _loopCurrentCalculation;
	private readonly ILoopVoltageDropCalculation _loopVoltageDropCalculation;
	private readonly ILoopResistanceCalculation _loopResistanceCalculation;

	private Branch(List<INode> nodes, ILoopCurrentCalculation loopCurrent,
		ILoopVoltageDropCalculation loopVoltageDrop, ILoopResistanceCalculation loopResistance)
	{
		Nodes = nodes;
		_loopCurrentCalculation = loopCurrent;
		_loopVoltageDropCalculation = loopVoltageDrop;
		_loopResistanceCalculation = loopResistance;
	}

	public IVoltageDropResult GetVoltageDropFromVinSide()
	{
		IVoltageDropResult voltageDropResult = new VoltageDropResult();

		if (Nodes.Count == 0)
		{
			return voltageDropResult;
		}

		// This must run before GetTotalVinVoltageDrop, which multiplies each node's resistance by
		// the VinAlarmCurrent this call fills in.
		_loopCurrentCalculation.UpdateEachNodeVinAlarmCurrent();

		INode firstNode = Nodes[FIRST_NODE];

		// After the update, the first node holds the summed alarm current of every later point, so
		// its value is the branch total.
		voltageDropResult.TotalAlarmCurrent = firstNode.VinAlarmCurrent;
		voltageDropResult.TotalQuiescentCurrent = _loopCurrentCalculation.GetTotalQuiescentCurrent();
		voltageDropResult.TotalVoltageDrop = _loopVoltageDropCalculation.GetTotalVinVoltageDrop();

		// A fireproof first cable returns here, leaving both test drops out of the total.
		if (firstNode.Cable.Fireproof == Fireproof.Yes)
		{
			return voltageDropResult;
		}
		
		double vinIsolatorTestCurrent = _loopCurrentCalculation.GetVinIsolatorTestCurrent();
		double totalVinResistance = _loopResistanceCalculation.GetTotalVinResistance();
		
		voltageDropResult.TotalIsolatorTestVoltageDrop =
			_loopVoltageDropCalculation.CalculateVoltageDrop(vinIsolatorTestCurrent, totalVinResistance);
		
		double replyPulseCurrent = _loopCurrentCalculation.ReplyPulseCurrent;
		
		voltageDropResult.TotalReplyPulseTestVoltageDrop =
			_loopVoltageDropCalculation.CalculateVoltageDrop(replyPulseCurrent, totalVinResistance);

		voltageDropResult.TotalVoltageDrop +=
			voltageDropResult.TotalIsolatorTestVoltageDrop + voltageDropResult.TotalReplyPulseTestVoltageDrop;

		return voltageDropResult;
	}

	public IVoltageDropResult GetVoltageDropFromVoutSide()
	{
		IVoltageDropResult voltageDropResult = new VoltageDropResult();

		if (Nodes.Count == 0)
		{
			return voltageDropResult;
		}

		_loopCurrentCalculation.UpdateEachNodeVoutAlarmCurrent();
		voltageDropResult.TotalVoltageDrop = _loopVoltageDropCalculation.GetTotalVoutVoltageDrop();

		return voltageDropResult;
	}
}
