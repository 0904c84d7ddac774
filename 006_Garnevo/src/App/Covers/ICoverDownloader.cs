/*
 * Declares cover downloading for a book, the cover path of a book, a DownloadState, and a
 * CoversDownloaded event with text arguments.
 */
using System;

namespace App.Covers
{
internal interface ICoverDownloader
{
	event System.EventHandler<ProgressEvents.TextEventArgs> CoversDownloaded;
	string GetCoverPath(App.Books2.BookDetails book);
    void Download(App.Books2.BookDetails book);
	Downloads3.DownloadState State { get; }
}
}
