using System.Linq;

namespace Editors.Descriptors
{
    // The editor's construction and the lookup of its child properties by path (ApplyValueConstraints).
    internal partial class ValueEditorBase
    {
        public ValueEditorBase() : base(string.Empty)
        {
        }

        /// <summary>
        /// The child property whose name is the path, or null.
        /// </summary>
        private Properties.Core.PropertyBase GetPropertyValue(string path)
        {
            return Properties == null ? null : Properties.Where(p => p.Name == path).OfType<Properties.Core.PropertyBase>().FirstOrDefault();
        }
    }
}
