/*
 * An ObservableValue subclass that holds a list of UriProperty extensions and exposes an extension
 * filter string and a virtual default extension for subclasses to override.
 */
using System.Collections.Generic;
using Configuration.UriNodes;
using Model.Tracking;

namespace App.Dialogs.Filters
{
    internal class FileFilterDialog : ObservableValue
    {
        private IList<UriProperty> _extensions;

        public string ExtensionFilter
        {
            get { return null; }
        }

        private IList<UriProperty> GetExtensions()
        {
            return null;
        }

        protected virtual string GetDefaultExtension()
        {
            return null;
        }
    }
}
