/*
 * Adds shared helpers to the module base: a request handler and an account session in read-only
 * fields, an advanced-mode flag that starts true, and the project type read from the presenter's
 * project. The resolving, row-building, child-loading and node-creating helpers each return null
 * as written and ignore their arguments.
 */
using System.Collections.Generic;
using AccountSession;
using ConfigModel;
using Localization.Model;
using ProjectBase = Garnevo.Publisher2.Projects.ProjectBase;
using PropertyViewTree;
using Requests;
using Sequences;
using VideoFormats;
namespace PublisherModules
{
	partial class ModuleBase
	{
        protected readonly IRequestHandler Context;
        protected readonly IAccountSession Options;
        public bool IsInAdvancedMode { get; set; } = true;

        public VideoFormat? ResolveRoot()
        {
            return null;
        }

		/// <summary>
		/// Reads project on every access, so the value follows whichever project the presenter
		/// holds at that moment.
		/// </summary>
		public ProjectBase.ProjectType ProjectType => project.Type;

        protected ModuleBase()
        {
        }

        /// <summary>
        /// The body is empty and does not call the base implementation, so property-change
        /// notifications routed here cause no action.
        /// </summary>
        protected override void onPropertyChanged(System.ComponentModel.PropertyChangedEventArgs a)
        {
        }
        protected IEnumerable<LocalizableItem> BuildPropertyRows(IEnumerable<SequenceBase> allDataProps)
        {
            return null;
        }

        protected IEnumerable<ConfigProperty> LoadChildren(string a)
        {
            return null;
        }

        protected Catalog4.CategoryNode CreateNode(string uniqueName, IEnumerable<LocalizableItem> rawProps)
        {
            return null;
        }


		protected Catalog4.CategoryNode CreateNodeFor(PropertiesView a, IEnumerable<LocalizableItem> rawProps)
		{
		    return null;
        }
	}
}
