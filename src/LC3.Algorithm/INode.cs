namespace LC3.Algorithm;

/// <summary>
/// The node type that branches and calculations work with; all of its members come from
/// INodeBase.
/// </summary>
public interface INode : INodeBase
{
}
