/*
 * Pairs points[i] with cables[i]; unequal counts return an empty list, for which Branch returns an
 * empty result.
 */
namespace LC3.Algorithm;

public static class NodeFactory
{
	public static List<INode> CreateNodes(IList<IPoint> points, IList<ICable> cables)
	{
		List<INode> nodes = new();

		if (points.Count != cables.Count)
		{
			return nodes;
		}

		for (int i = 0; i < points.Count; i++)
		{
			nodes.Add(new Node(points[i], cables[i]));
		}

		return nodes;
	}
}
