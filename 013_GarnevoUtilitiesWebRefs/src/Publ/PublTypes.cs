namespace Garnevo.Utilities.WebRefs.Publ {
    using System;

    // Data types of the portal web reference that the program reads; only the members it uses.

    /// <summary>An error the portal reports.</summary>
    public class ErrorInfo {
        public KnownError Number { get; set; }
        public string Message { get; set; }
        public string type { get; set; }
    }

    /// <summary>An input the portal refused.</summary>
    public class ValidationError : ErrorInfo {
    }

    /// <summary>Error numbers the program tells apart.</summary>
    public enum KnownError {
        SessionIsNotAuthorized,
        // Told apart by PublisherServiceClient.Login.
        BadLogin
    }

    /// <summary>The account's quotas.</summary>
    public class QuotaInfo {
        public QuotaInformation publicationsQuotaInformation { get; set; }
    }

    /// <summary>One quota: its total and the size of each volume that uses it.</summary>
    public class QuotaInformation {
        public long Total { get; set; }
        public VolumeInfo[] VolumesSize { get; set; }
    }

    public class VolumeInfo {
        public long VolumeSize { get; set; }
    }

    /// <summary>A series (collection) of publications.</summary>
    public class SeriesInfo {
        public string Id { get; set; }
        public string Name { get; set; }
        public string UrlName { get; set; }
        public string DownloadPath { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public bool Hidden { get; set; }
        public int? Owner { get; set; }
        public ReaderBaseInfo[] Readers { get; set; }
        public int[] Editors { get; set; }
        // Who may open the series (SeriesRecord.ApplySeriesInfo).
        public SeriesSharing ShareOption { get; set; }
    }

    /// <summary>A reader a publication or series is shared with.</summary>
    public class ReaderBaseInfo {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }

    public class ReaderInfo : ReaderBaseInfo {
    }

    /// <summary>A publication on the portal: its id, names, address and the size of its files.</summary>
    public class BookInfo {
        public int Id { get; set; }
        public string Name { get; set; }
        public string UrlName { get; set; }
        public string Url { get; set; }
        public long Size { get; set; }
    }

    /// <summary>Publication data sent to the portal; Id is that of the publication changed.</summary>
    public class Book2 {
        public int Id { get; set; }
        public string Name { get; set; }
        public string UrlName { get; set; }
    }

    /// <summary>Parts of an item the portal returns.</summary>
    [Flags]
    public enum DataParts {
        Content = 2
    }

    /// <summary>Which items a request covers.</summary>
    public enum ObjectScope {
        All,
        // The recycle bin: the publications moved to the trash.
        Trash
    }

    public enum EmailType {
        // An enum the XML serializer takes needs a member.
        Invitation
    }

    /// <summary>State of a portal task.</summary>
    public enum TaskStatus {
    }

    /// <summary>Cover image formats; each selects an aspect ratio by its position.</summary>
    public enum BooktoCoverImageFormatT {
    }
}
