/*
 * Pairs a point with its cable and stores its alarm current for each direction.
 */
namespace LC3.Algorithm;

public interface INodeBase
{
    IPoint Point { get; }
    ICable Cable { get; }
    double VinAlarmCurrent { get; set; }
    double VoutAlarmCurrent { get; set; }
}
