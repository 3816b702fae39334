/*
 * Builds a branch from a list of points and the cables between them.
 */
namespace LC3.Algorithm;

public interface IBranchFactory
{
    IBranch CreateBranch(IList<IPoint> points, IList<ICable> cables);
}
