/*
 * Static registry of EventHub instances, one for each kind of store notification: four carry
 * PublicationSet, one carries CollectionHolder and one carries ProjectPathEventArgs. Because the
 * fields are readonly and created in the static constructor, every part of the program shares the
 * same six hubs.
 */
using Events2;
using Holders2;
using ProjectPathEvents;
using Publishing5;
namespace Registry4
{
    internal static class StoreRegistry
    {
        public static readonly EventHub<PublicationSet> Featured;
        public static readonly EventHub<PublicationSet> Recent;
        public static readonly EventHub<PublicationSet> Popular;
        public static readonly EventHub<PublicationSet> Archived;
        public static readonly EventHub<CollectionHolder> Collections;
        public static readonly EventHub<ProjectPathEventArgs> Sections;
        /// <summary>
        /// Runs before any field is first read, so callers never see a null hub.
        /// </summary>
        static StoreRegistry()
        {
            Featured = new EventHub<PublicationSet>();
            Recent = new EventHub<PublicationSet>();
            Popular = new EventHub<PublicationSet>();
            Archived = new EventHub<PublicationSet>();
            Collections = new EventHub<CollectionHolder>();
            Sections = new EventHub<ProjectPathEventArgs>();
        }
    }
}
