/*
 * Holds string keys for WPF data templates plus one resolved type. A static constructor fills them
 * all: it first initializes the Runtime2 bootstrapper, then reads each key by an integer resource
 * id, then resolves a type by metadata token.
 */
namespace TemplateSelectors
{
    using Runtime2;
    using System;
    using System.Windows.Controls;

    public class TemplateKeySelector : DataTemplateSelector
    {
        /// <summary>
        /// Every key here is readonly and is assigned exactly once in the static constructor, so
        /// its value exists only after the class is first used.
        /// </summary>
        public static readonly string NUMERATION_OFFSET_TEMPLATE_KEY;

        public static readonly string HEADER_TEMPLATE_KEY;

        public static readonly string URLHEADER_TEMPLATE_KEY;

        public static readonly string SECURITY_SETTINGS_TEMPLATE_KEY;

        public static readonly string FONT_SETTINGS_TEMPLATE_KEY;

        public static readonly string DOWNLOADS_SETTINGS_TEMPLATE_KEY;

        public static readonly string COLOR_WITH_OPACITY_TEMPLATE_KEY;

        public static readonly string PRINT_SETTINGS_TEMPLATE_KEY;

        public static readonly string GenericTemplateKey;

        public static readonly string BOOLEAN_WITH_STRINGS_TEMPLATE_KEY;

        public static readonly string BOOLEAN_TEMPLATE_KEY;

        public static readonly Type SelectableType;

        static TemplateKeySelector()
        {
            // Runs before every GetResource lookup below, so initialization comes ahead of
            // resource access.
            Bootstrapper.Initialize();
            NUMERATION_OFFSET_TEMPLATE_KEY = Bootstrapper.GetResource(430766);
            HEADER_TEMPLATE_KEY = Bootstrapper.GetResource(430818);
            URLHEADER_TEMPLATE_KEY = Bootstrapper.GetResource(430856);
            SECURITY_SETTINGS_TEMPLATE_KEY = Bootstrapper.GetResource(430900);
            FONT_SETTINGS_TEMPLATE_KEY = Bootstrapper.GetResource(430952);
            DOWNLOADS_SETTINGS_TEMPLATE_KEY = Bootstrapper.GetResource(430996);
            COLOR_WITH_OPACITY_TEMPLATE_KEY = Bootstrapper.GetResource(431050);
            PRINT_SETTINGS_TEMPLATE_KEY = Bootstrapper.GetResource(431102);
            GenericTemplateKey = Bootstrapper.GetResource(431148);
            BOOLEAN_WITH_STRINGS_TEMPLATE_KEY = Bootstrapper.GetResource(431196);
            BOOLEAN_TEMPLATE_KEY = Bootstrapper.GetResource(431252);
            // Treats the integer as a metadata token within this class's own module; an invalid
            // token makes ResolveType throw, which fails type initialization.
            SelectableType = typeof(TemplateKeySelector).Module.ResolveType(33557837);
        }
    }
}
