/*
 * Turns a panel loop into points, cables and a branch, then asks the branch for the voltage drop
 * from the chosen end. Points are built and sorted by their current before limits. They are then
 * trimmed by the panel's alarm and remote LED limits and re-sorted. CalculateMaxCableRun repeats
 * the same build with trial total lengths, searching for the length whose drop meets the panel's
 * permissible drop.
 */
using LC3.Common;
using LC3.Common.Models;
using LC3.Utils;

namespace LC3.Algorithm;

public class CalculationEngine : ICalculationEngine
{
	private readonly IPointFramework _pointFramework;
	private readonly ICableFramework _cableFramework;
	private readonly IBranchFactory _branchFactory;

	public CalculationEngine() :
		this(new PointFramework(), new CableFramework(), new BranchFactory())
	{
	}

	private CalculationEngine(IPointFramework pointFramework, ICableFramework cableFramework, IBranchFactory branchFactory)
	{
		_pointFramework = pointFramework;
		_cableFramework = cableFramework;
		_branchFactory = branchFactory;
	}

	public IVoltageDropResult GetVoltageDropResults(IPanel panel, int loopNumber,
		CalculationDirection calculationDirection)
	{
		try
		{
			// loopNumber counts from 1.
			ILoop loop = panel.Loops[loopNumber - 1];
			IList<IPoint> points = ConstructPoints(loop, panel);

			if (points == null)
			{
				return null;
			}

			// Passing one less than the point count yields exactly points.Count cables, the count
			// NodeFactory needs to pair every point with a cable.
			IList<ICable> cables = ConstructCables(loop, points.Count - 1, loop.TotalCableLength);
			IBranch branch = _branchFactory.CreateBranch(points, cables);

			return calculationDirection == CalculationDirection.FromVinSide
				? branch.GetVoltageDropFromVinSide()
				: branch.GetVoltageDropFromVoutSide();
		}
		catch (Exception)
		{
			throw;
		}
	}

	public List<IPoint> ConstructPoints(ILoop loop, IPanelProperties panel)
	{
		var points = _pointFramework.ConstructPoints(loop, panel.Impedance);

		if (points == null)
		{
			return null;
		}

		List<IPoint> sortedByPointCurrentBeforePanelLimits = _pointFramework.SortByPointCurrentBeforePanelLimits(points);
		ApplyPanelLimits(panel, sortedByPointCurrentBeforePanelLimits);

		// Because panel limits need to be applied with
		// points sorted in descending order, we must apply the panel limits before sorting them for displaying.
		return _pointFramework.SortByPointCurrent(sortedByPointCurrentBeforePanelLimits);
	}

	private void ApplyPanelLimits(IPanelProperties panel, IList<IPoint> points)
	{
		_pointFramework.ApplyPanelLimitedAlarmLeds(panel.MaxAlarmLeds, points);
		_pointFramework.ApplyPanelLimitedRemoteLeds(panel.MaxRemoteLeds, points);
	}

	private IList<ICable> ConstructCables(ILoop loop, int pointCount, double totalCableLength)
	{
		return _cableFramework.ConstructCables(loop, pointCount, totalCableLength);
	}

	public double? CalculateMaxCableRun(IPanel panel, int loopNumber, CalculationDirection calculationDirection)
	{
		ILoop loop = panel.Loops[loopNumber - 1];
		// The search range is one of two fixed totals chosen by the metric setting, and the search
		// starts at half of it.
		double allowedRange = ApplicationContextUtil.IsMetric ? 3000 : 9843;
		List<IPoint> points = ConstructPoints(loop, panel);

		if (points == null)
		{
			return null;
		}

		double maximumCableLength = allowedRange / 2;

		(_, double maxPermissibleDrop) = PanelVoltageRange.GetMaxPermissibleDrop(panel.MinLoopVoltage,
			panel.MinLoopVoltageCore, loop);

		// Each pass halves the step, so the length stays strictly between 0 and allowedRange. For
		// 3000 the length starts at 1500, moves to 2250 or 750, and so on over 13 passes.
		for (double step = maximumCableLength / 2; step > 0.1; step /= 2)
		{
			IList<ICable> cables = ConstructCables(loop, points.Count - 1, maximumCableLength);
			// A new branch is built each pass, so its nodes start fresh and no currents carry over
			// from earlier trials.
			IBranch branch = _branchFactory.CreateBranch(points, cables);

			IVoltageDropResult result = calculationDirection == CalculationDirection.FromVinSide
				? branch.GetVoltageDropFromVinSide()
				: branch.GetVoltageDropFromVoutSide();

			// The search stops once the drop is within 0.01 of the limit. Otherwise, a drop under
			// the limit lengthens the cable and a drop over it shortens the cable.
			if (Math.Abs(result.TotalVoltageDrop - maxPermissibleDrop) < 0.01)
			{
				break;
			}

			if (result.TotalVoltageDrop < maxPermissibleDrop)
			{
				maximumCableLength += step;
			}
			else
			{
				maximumCableLength -= step;
			}
		}

		return maximumCableLength;
	}
}
