using System;
using System.Collections.Generic;
using App.Books2;
using Downloads4;
using Execution2;
using SourceEventModels;

namespace BookDownloader
{
    /// <summary>
    /// The download of a set of books that the download window follows
    /// (DownloadUi.DownloadViewModel): it reports received data, errors and each finished download.
    /// </summary>
    internal class BookDownloadTask
    {
        private readonly IEnumerable<BookDetails> books;

        public BookDownloadTask(IEnumerable<BookDetails> books)
        {
            this.books = books;
        }

        public event EventHandler<DataEventArgs> DataReceived;

        public event EventHandler<ErrorArgs> ErrorOccurred;

        public event Action<DownloadTask> Completed;
    }
}
