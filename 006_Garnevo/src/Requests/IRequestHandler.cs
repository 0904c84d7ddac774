/*
 * Handles a request that is given as a tree node.
 */
using App.Tree2;

namespace Requests
{
    internal interface IRequestHandler
    {
        void Handle(ITreeNode node);
    }
}
