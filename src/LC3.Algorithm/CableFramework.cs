/*
 * Splits a loop's total cable length into pointCount + 1 cables: equal runs between adjacent
 * points plus a panel cable at each end.
 */
using LC3.Common.Models;

namespace LC3.Algorithm;

public class CableFramework : ICableFramework
{
	public IList<ICable> ConstructCables(ILoop loop, int pointCount, double totalCableLength)
	{
		List<ICable> cables = new();

		if (pointCount == 0)
		{
			return cables;
		}

		double cableLengthBetweenPoints = GetCableLengthBetweenPoints(loop, pointCount, totalCableLength);

		// This runs pointCount - 1 times, adding one cable per gap between points.
		for (int i = 2; i <= pointCount; i++)
		{
			cables.Add(new Cable(cableLengthBetweenPoints, loop.Impedance / 1000, loop.Fireproof));
		}

		AddPanelCables(loop, cables, pointCount, totalCableLength);
		
		return cables;
	}

	private void AddPanelCables(ILoopProperties loop, IList<ICable> cables, int pointCount, double totalCableLength)
	{
		// With one point, the whole length is halved across the two panel cables. Otherwise, the
		// longer panel distance goes first and the shorter one last.
		double firstCableLength = pointCount == 1 ? totalCableLength / 2 : Math.Max(loop.LengthToFirstDevice, loop.LengthFromLastDevice);
		double lastCableLength = pointCount == 1 ? totalCableLength / 2 :  Math.Min(loop.LengthToFirstDevice, loop.LengthFromLastDevice);

		cables.Insert(0,
			new Cable(firstCableLength, loop.Impedance / 1000, loop.Fireproof));
		
		cables.Add(
			new Cable(lastCableLength, loop.Impedance / 1000, loop.Fireproof));
	}

	private static double GetCableLengthBetweenPoints(ILoopProperties loop, int pointCount, double totalCableLength)
	{
		if (pointCount == 1)
		{
			return 0;
		}

		double totalDistanceToUnitFromPanel = loop.LengthToFirstDevice + loop.LengthFromLastDevice;

		// For example, a total of 1000 with panel distances 50 and 30 over five points gives (1000
		// - 80) / 4 = 230 per gap.
		return (totalCableLength - totalDistanceToUnitFromPanel) / (pointCount - 1);
	}
}
