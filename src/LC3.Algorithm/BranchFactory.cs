/*
 * Builds a branch by pairing points with cables into fresh nodes.
 */
namespace LC3.Algorithm;

public class BranchFactory : IBranchFactory
{
	public IBranch CreateBranch(IList<IPoint> points, IList<ICable> cables)
	{
		return new Branch(NodeFactory.CreateNodes(points, cables));
	}
}
