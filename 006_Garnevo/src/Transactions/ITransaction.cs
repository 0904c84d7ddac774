/*
 * A transaction with begin, commit and rollback, flushing, push and pop of items, and progress
 * notification.
 */
namespace Transactions
{
    public interface ITransaction
    {
        void Notify(double progress, object state);

        void Begin();

        void Commit();

        void Rollback();

        void Flush();

        void Dispose2();

        void Push(object item);

        void Pop(object item);
    }
}
