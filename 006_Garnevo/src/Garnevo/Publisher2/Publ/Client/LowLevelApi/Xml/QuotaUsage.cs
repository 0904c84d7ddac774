/*
 * Groups six quota counters for the client, each a pair of available and total amounts.
 * QuotaInformation is a struct, so each property returns a copy. Assigning to Books.Available
 * directly does not compile, and a caller must read the value, change it and assign it back.
 * Counters that are never set are zero in both parts.
 */
using Garnevo.Publisher2.Publ.Client.LowLevelApi.Xml;
using System.Xml.Serialization;

namespace Garnevo.Publisher2.Publ.Client.LowLevelApi.Xml {
    /// <summary>
    /// Available and Total are serialized as XML attributes on whatever element holds the struct.
    /// </summary>
    public struct QuotaInformation {
        private long available;
        private long total;

        [XmlAttribute("Available")]
        public long Available {
            get => available;
            set => available = value;
        }

        [XmlAttribute("Total")]
        public long Total {
            get => total;
            set => total = value;
        }
    }

    public class QuotaUsage {
        /// <summary>
        /// Equals long.MaxValue, the largest amount a long quota field can hold.
        /// </summary>
        public const long INFINITE_QUOTA = 9223372036854775807;
        public const int DEFAULT_BOOKS_QUOTA = 3;

        private QuotaInformation books;
        private QuotaInformation space;
        private QuotaInformation traffic;
        private QuotaInformation pages;
        private QuotaInformation spaceSubquota;
        private QuotaInformation sharedSpace;

        public QuotaInformation Books {
            get => books;
            set => books = value;
        }

        public QuotaInformation Space {
            get => space;
            set => space = value;
        }

        public QuotaInformation Traffic {
            get => traffic;
            set => traffic = value;
        }

        public QuotaInformation Pages {
            get => pages;
            set => pages = value;
        }

        public QuotaInformation SpaceSubquota {
            get => spaceSubquota;
            set => spaceSubquota = value;
        }

        public QuotaInformation SharedSpace {
            get => sharedSpace;
            set => sharedSpace = value;
        }

        public QuotaUsage() { }
    }
}
