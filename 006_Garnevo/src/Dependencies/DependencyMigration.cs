/*
 * Abstract migration step built on ProjectMigration for dependency XML elements; each subclass
 * supplies IsDependencyMatch, the test that decides which element counts as a dependency.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Migrations;

namespace Dependencies {
    internal abstract class DependencyMigration : ProjectMigration {
        /// <summary>
        /// The target version is passed straight to the ProjectMigration constructor.
        /// </summary>
        protected DependencyMigration(Version next) : base(next) {
        }

        protected abstract bool IsDependencyMatch(XElement p0);

        protected IEnumerable<XElement> GetDependencies(IEnumerable<XElement> allDependencyInfos, bool includeAll = false) {
            return null;
        }

        protected string GetDependencyName(XElement element) {
            return null;
        }

        protected string GetDependencyVersion(XElement element) {
            return null;
        }

        protected XElement GetDependencyElement(XElement element) {
            return default;
        }
    }
}
