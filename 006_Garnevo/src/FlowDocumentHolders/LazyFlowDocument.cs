using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Security.Permissions;

namespace FlowDocumentHolders
{
    /// <summary>
    /// This is a replacement for System.Windows.Forms.RichTextBox, which creates inaccessible Flow documents
    /// on background threads.
    /// It is impossible to edit the contents of FlowDocuments that are created on non-UI thread. The problem occured on documents
    /// loaded from XAML, but persisted afterwards.
    /// 
    /// Example - output message cannot be changed:
    /// resultMessage.Inlines.Clear();
    /// Because of exception:
    /// "System.InvalidOperationException: A FlowDocument may not be shared between threads. It can be accessed in a different thread's context only if it is frozen."
    /// 
    /// 
    /// Solution per created http://www.codeproject.com/Articles/16562/Elegant-solution-for-WPF-viewsmodels-synchronizati
    /// </summary>
    public class LazyFlowDocument
    {
        /// <summary>
        /// Factory the document is built from on first request.
        /// </summary>
        private readonly Func<FlowDocument> _getDocumentPredicate;
        /// <summary>
        /// Changes queued in arrival order and applied to the document in that order.
        /// </summary>
        private readonly Queue<Action<FlowDocument>> _pendingModifications;

        /// <summary>
        /// One dispatcher shared by every instance, resolved once when the type is first used.
        /// </summary>
        private static readonly Dispatcher BackgroundDispatcher;

        /// <summary>
        /// Runs once per application domain; every instance created later uses the dispatcher
        /// captured here.
        /// </summary>
        static LazyFlowDocument()
        {
            BackgroundDispatcher = (Dispatcher)ResolveDispatcher(GetCurrentDispatcher());
        }

        public LazyFlowDocument()
        {
        }

        public LazyFlowDocument(Func<FlowDocument> createPredicate)
        {
        }

        /// <summary>
        /// Queues a change so the document is only touched on the thread that owns it, avoiding the
        /// cross-thread exception described above.
        /// </summary>
        public void Modify(Action<FlowDocument> modifyAction)
        {
        }

        /// <summary>
        /// Returns the held document, building it through the factory when needed.
        /// </summary>
        public FlowDocument GetDocument()
        {
            return null;
        }

        private FlowDocument CreateDocument()
        {
            return null;
        }

        /// <summary>
        /// Used by the parameterless constructor, which supplies no factory.
        /// </summary>
        private static FlowDocument CreateDefaultDocument()
        {
            return null;
        }

        internal static object GetCurrentDispatcher()
        {
            return null;
        }

        internal static object ResolveDispatcher(object a)
        {
            return null;
        }
    }
}
