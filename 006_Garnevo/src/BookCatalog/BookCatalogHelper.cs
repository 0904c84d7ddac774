/*
 * Static book-catalog helpers. The static constructor passes a fresh synchronized collection of
 * request log entries to SetBooks before any member of the class runs.
 */
using System;
using System.Collections.Generic;
using Garnevo.Publisher2.Publ.Client.LowLevelApi.Xml;
using Garnevo.Utilities.WebRefs.Publ;
using RequestLogEvents;
using RequestLogs;
using Sessions2;

namespace BookCatalog
{
    internal static class BookCatalogHelper
    {
        /// <summary>
        /// A thread-synchronized list of request log entries. Because the class is static, every
        /// caller shares this one list.
        /// </summary>
        static SynchronizedCollection<RequestLogEntry> _uploadEntries;

        /// <summary>
        /// The handler field for request-logged events. OnRequestLogged matches its signature.
        /// </summary>
        static EventHandler<RequestLogEventArgs> _requestLogged;

        static BookCatalogHelper()
        {
            // Runs once, before the first use of any static member.
            SetBooks(new SynchronizedCollection<RequestLogEntry>());
        }

        public static List<BaseBookItemInfo> ToBookItems(this BookInfo info)
        {
            return null;
        }

        public static SynchronizedCollection<RequestLogEntry> GetBooks()
        {
            return null;
        }

        private static void SetBooks(SynchronizedCollection<RequestLogEntry> value)
        {
        }

        public static void Register(ISessionHost host)
        {
        }

        public static void Initialize()
        {
        }

        private static void OnRequestLogged(object sender, RequestLogEventArgs e)
        {
        }
    }
}
