/*
 * Pairs a point with its cable and keeps the settable running alarm currents for each direction.
 */
namespace LC3.Algorithm;

public class NodeBase : INodeBase
{
	public NodeBase(IPoint point, ICable cable)
	{
		Point = point;
		Cable = cable;
	}

	public IPoint Point { get; }
	public ICable Cable { get; }
	public double VinAlarmCurrent { get; set; }
	public double VoutAlarmCurrent { get; set; }
}
