/*
 * Child-node results from tree traversal, queried only through HasNext.
 */
namespace Iteration
{
    public interface IChildNodeCollection
    {
        bool HasNext();
    }
}
