/*
 * Declares the reporting contract for one account. It lists the account's publications and
 * collections by account id, fetches statistics or usage for a single item with property and
 * filter arrays, and sends shares by email. Every member returns an observable, so results arrive
 * through a subscriber.
 */
using System;
using System.Collections.Generic;
using App.Books2;
using Gallery.Details;
using ItemCollections;
using Recipients;
using ResultItems;

namespace AccountReporting
{
    internal interface IAccountReports
    {
        IObservable<IEnumerable<Recipient2>> GetPublications(int accountId);

        IObservable<IEnumerable<Recipient2>> GetCollections(int accountId);

        IObservable<PublicationItem> GetStatistics(BookDetails publication, string[] properties, string[] filters);

        IObservable<CollectionResult> GetUsage(SeriesRecord collection, string[] properties, string[] filters);

        /// <summary>
        /// ShareByEmail and ShareByEmailObservable take the same arguments, and each yields an
        /// observable bool.
        /// </summary>
        IObservable<bool> ShareByEmail(IEnumerable<BookDetails> publications, IEnumerable<SeriesRecord> collections, IEnumerable<string> emails, string subject, string message, string senderName, string senderEmail);

        IObservable<bool> ShareByEmailObservable(IEnumerable<BookDetails> publications, IEnumerable<SeriesRecord> collections, IEnumerable<string> emails, string subject, string message, string senderName, string senderEmail);
    }
}
