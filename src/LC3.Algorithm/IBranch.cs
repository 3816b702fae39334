/*
 * A chain of nodes whose voltage drop is read from the Vin end or the Vout end.
 */
using LC3.Common.Models;


namespace LC3.Algorithm;

public interface IBranch
{
    List<INode> Nodes { get; set; }
    IVoltageDropResult GetVoltageDropFromVinSide();
    IVoltageDropResult GetVoltageDropFromVoutSide();
}
