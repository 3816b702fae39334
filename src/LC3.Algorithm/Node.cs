/*
 * Concrete node that adds no behaviour and hands its point and cable straight to NodeBase's
 * constructor.
 */
using LC3.Common;

namespace LC3.Algorithm
{
    public class Node : NodeBase, INode
    {
        public Node(IPoint point, ICable cable) : base(point, cable)
        {
        }
    }
}
