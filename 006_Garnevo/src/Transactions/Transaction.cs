using System;
using System.Collections.Generic;

namespace Transactions
{
    /// <summary>
    /// A unit of work run by Run: begun, then committed, or rolled back when the work throws
    /// (DownloadUi.DownloadViewModel). The items pushed while it runs are the work's open items.
    /// </summary>
    public class Transaction : ITransaction
    {
        private readonly Stack<object> items = new Stack<object>();

        public bool IsOpen { get; private set; }

        public static void Run(Action<ITransaction> work)
        {
            var transaction = new Transaction();
            transaction.Begin();
            try
            {
                work(transaction);
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        public void Notify(double progress, object state)
        {
        }

        public void Begin()
        {
            IsOpen = true;
        }

        public void Commit()
        {
            Flush();
        }

        public void Rollback()
        {
            Flush();
        }

        public void Flush()
        {
            items.Clear();
            IsOpen = false;
        }

        public void Dispose2()
        {
            Flush();
        }

        public void Push(object item)
        {
            items.Push(item);
        }

        public void Pop(object item)
        {
            if (items.Count > 0 && ReferenceEquals(items.Peek(), item))
                items.Pop();
        }
    }
}
