/*
 * Abstract base for project migrations, each built with a target Version. Its static constructor
 * runs once, before the type is first used, and builds the RootElement and EmptyAttribute that all
 * subclasses share.
 */
using System;
using System.Xml.Linq;
using Runtime2;

// ReSharper disable RedundantBaseConstructorCall
// ReSharper disable SuggestUseVarKeywordEvident

namespace Migrations
{
    internal abstract class ProjectMigration
    {
        protected static readonly XElement RootElement;

        protected static readonly XAttribute EmptyAttribute;

        private readonly Version nextVersion;

        protected ProjectMigration(Version next)
        {
        }

        static ProjectMigration()
        {
            // Initialization must come first because both names below are read through
            // Bootstrapper.GetResource.
            Bootstrapper.Initialize();

            ProjectMigration.RootElement = new XElement((XName)Bootstrapper.GetResource(3776));
            // The attribute takes the same resource name as the element, with an empty value.
            ProjectMigration.EmptyAttribute = new XAttribute((XName)Bootstrapper.GetResource(3776), string.Empty);
        }

        protected bool UpdateElement(XElement dependencyElement, Func<XElement, bool> updater)
        {
            return true;
        }

        protected void ProcessElement(XElement element)
        {
        }

        protected XElement AddModuleElements(XElement element, XElement containerElement, string moduleCode, string minimumPublisherVersion)
        {
            return null;
        }
    }
}
