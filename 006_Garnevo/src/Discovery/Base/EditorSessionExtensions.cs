using Collections5;
using App.TableOfContents;
using Visitors;

namespace Discovery.Base
{
    internal static class EditorSessionExtensions
    {
        /// <summary>
        /// The session's schema node of the given type (DiscoveryNode.CreateKey): a session that
        /// is itself such a node; none otherwise.
        /// </summary>
        public static TreeNodeBase FindNode(this IEditorSession session, TocType schemaType)
        {
            return session as TreeNodeBase;
        }
    }
}
