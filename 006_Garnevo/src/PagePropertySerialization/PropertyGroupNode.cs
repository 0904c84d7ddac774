/*
 * Defines a serializable tree node named PropertyGroup whose overrides do no grouping. It always
 * reports itself visible, and Create returns null with an empty exclusion set, so no item is built
 * from the given properties and none is excluded.
 */
namespace PagePropertySerialization
{
    #region Using Directives

    using Localization.Model;

    using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
    using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

    using PropertyGroups;

    using System.Collections.Generic;
    using System.Linq;

    #endregion

    [SerializeTreeNode(TreeNodeName = "PropertyGroup")]
    internal class PropertyGroupNode : PropertyGroup
    {
        #region Public Properties

        #region Methods

        public override bool IsVisible()
        {
            return true;
        }

        /// <summary>
        /// The create.
        /// </summary>
        /// <param name="properties">
        /// The properties.
        /// </param>
        /// <param name="excludedProps">
        /// The excluded Props.
        /// </param>
        /// <returns>
        /// The <see cref="LocalizableItem"/>.
        /// </returns>
        public override LocalizableItem Create(IEnumerable<LocalizableItem> properties, out IEnumerable<LocalizableItem> excludedProps)
        {
            // The out parameter must be assigned before returning, and an empty sequence lets
            // callers enumerate it without a null check.
            excludedProps = Enumerable.Empty<LocalizableItem>();

            return null;
        }

        #endregion

        #endregion
    }
}
