/// <summary>
/// Gathers string key constants into nested static classes, so code refers to each key by a
/// qualified path such as ResourceNames.PropertyKeys.Name rather than a bare literal. The members
/// are const, so the compiler copies each value into every place that uses it, and a changed value
/// only takes effect in code compiled after the change. Several values repeat across groups, among
/// them "Color", "File", "CornerRadius", "FileName" and "PropertyName", so an equal string alone
/// does not show which group it came from.
/// </summary>
static class ResourceNames
{
    public static class TypeName
    {
        /// <summary>
        /// ImageTypeKeys holds the same two values as FileTypeKeys below, so comparing a string
        /// against ImageTypeKeys.File also matches FileTypeKeys.File; only the path written in code
        /// differs.
        /// </summary>
        public static class ImageTypeKeys
        {
            public const string Color = "Color";
            public const string File = "File";
        }
        
        public static class FileTypeKeys
        {
            public const string Color = "Color";
            public const string File = "File";
        }
        
        public static class MiscTypeKeys
        {
        }
        
        /// <summary>
        /// CornerRadius here equals SettingKeys.CornerRadius, so a plain string comparison can't
        /// tell this page type key from that setting key.
        /// </summary>
        public static class PageTypeKeys
        {
            public const string Page = "Page";
            public const string CornerRadius = "CornerRadius";
            public const string Currency = "Currency";
            public const string Product = "Product";
        }
        
        public static class LayoutTypeKeys
        {
        }
        
        public static class CommonTypeKeys
        {
            public const string Common = "Common";
        }
        
        public static class ExtensionTypeKeys
        {
        }
        
        public static class LinkTypeKeys
        {
            public const string Link = "Link";
        }
        
        public static class ReferenceTypeKeys
        {
        }
        
        /// <summary>
        /// Normal and Property are the only values here; Property is a different string from the
        /// "PropertyName" constants under PropertyKeys.
        /// </summary>
        public static class PropertyTypeKeys
        {
            public const string Normal = "Normal";
            public const string Property = "Property";
        }
    }
    /// <summary>
    /// CornerRadius sits directly on SettingKeys rather than in a nested group, so it is reached as
    /// ResourceNames.SettingKeys.CornerRadius.
    /// </summary>
    public static class SettingKeys
    {
        public const string CornerRadius = "CornerRadius";
        public static class ThemeKeys
        {
        }
        
        public static class StyleKeys
        {
        }
        
        public static class RepeatKeys
        {
        }
        
        public static class EventKeys
        {
        }
        
        public static class BookPage
        {
        }
        
        public static class ListKeys
        {
        }
        
        public static class WidgetKeys
        {
        }
        
        public static class ButtonKeys
        {
        }
        
        public static class GridKeys
        {
        }
        
        public static class SettingsTemplate
        {
        }
        
        public static class LocalizationTemplate
        {
        }
        
        public static class TextSettingKeys
        {
        }
        
        public static class SelectionKeys
        {
        }
        
        /// <summary>
        /// File is "EmbeddedFile", not "File", so it does not equal the File constants under
        /// TypeName, and Property is "FilePropertyName", distinct from the "PropertyName" keys;
        /// FileName, however, equals PropertyKeys.ResourceKeyGroup.FileKeys.FileName.
        /// </summary>
        public static class EmbeddedFileKeys
        {
            public const string File = "EmbeddedFile";
            public const string Property = "FilePropertyName";
            public const string Content = "Content";
            public const string FileName = "FileName";
        }
        
        public static class MenuKeys
        {
        }
        
        public static class ToolbarKeys
        {
        }
        
        public static class DialogKeys
        {
        }
        
        public static class TabKeys
        {
        }
    }
    /// <summary>
    /// Name, Type, Value and Root are reached as ResourceNames.PropertyKeys.Name and so on; the
    /// nested classes below group the more specific property keys.
    /// </summary>
    public static class PropertyKeys
    {
        public const string Name = "Name";
        public const string Type = "Type";
        public const string Value = "Value";
        public const string Root = "Root";
        /// <summary>
        /// RangeKeys also encloses Color, TextRangeKeys and StepKeys, so their keys are reached
        /// through this class, as in ResourceNames.PropertyKeys.RangeKeys.TextRangeKeys.MaxLength.
        /// </summary>
        public static class RangeKeys
        {
            public const string MinValue = "MinValue";
            public const string MaxValue = "MaxValue";
            public static class BoundsKeys
            {
            }
            
            /// <summary>
            /// A nested class named Color does not clash with the Color constants under TypeName,
            /// since each name is scoped to its own enclosing class.
            /// </summary>
            public static class Color
            {
                public const string UseAlpha = "UseAlpha";
            }
            
            public static class TextRangeKeys
            {
                public const string MaxLength = "MaxLength";
                public const string IsMultiline = "IsMultiline";
            }
            
            public static class ValueKeys
            {
            }
            
            public static class FormatKeys
            {
            }
            
            public static class StepKeys
            {
                public const string ChangeStep = "ChangeStep";
            }
        }
        
        public static class SettingsTemplate
        {
        }
        
        public static class LocalizationKeys2
        {
            public const string IsMultilingual = "IsMultilingual";
        }
        
        public static class NumericKeys
        {
        }
        
        public static class IdentityKeys
        {
            public const string Id = "Id";
            public static class FontKeys
            {
            }
            
            public static class Style
            {
            }
            
            public static class BorderKeys
            {
            }
            
            public static class ShadowKeys
            {
            }
            
            public static class OpacityKeys
            {
            }
        }
        
        public static class VersionKeys
        {
            public const string Version = "Version";
        }
        
        public static class ModeKeys
        {
        }
        
        public static class EditorKeys
        {
            public static class SourceKeys
            {
            }
            
            public static class TargetKeys
            {
            }
            
            public static class SpacingKeys
            {
            }
            
            public static class AlignKeys
            {
            }
            
            public static class OrderKeys
            {
            }
            
            public static class GroupKeys
            {
            }
        }
        
        public static class KeyNames
        {
            public const string Key = "Key";
        }
        
        public static class TagKeys
        {
            public const string SearchTags = "SearchTags";
        }
        
        public static class CategoryKeys
        {
        }
        
        /// <summary>
        /// FileKeys sits one level deeper than most groups, under ResourceKeyGroup, and its
        /// FileName value matches SettingKeys.EmbeddedFileKeys.FileName.
        /// </summary>
        public static class ResourceKeyGroup
        {
            public static class FileKeys
            {
                public const string FileName = "FileName";
            }
        }
        
        public static class ContentKeys
        {
            public static class ContentItemKeys
            {
                public static class ContentItemDetailKeys
                {
                }
                
            }
            
            public static class ExportKeys
            {
            }
            
            public static class ImportKeys
            {
            }
        }
        
        /// <summary>
        /// PropertyName here and NameKeys.PropertyName hold the same string, so either path
        /// compares equal; editing one value alone would make them differ.
        /// </summary>
        public static class PropertyNameKeys
        {
            public const string PropertyName = "PropertyName";
        }
        
        public static class DescriptionKeys
        {
            public const string Description = "Description";
        }
        
        /// <summary>
        /// Despite the NameKeys class name, its only member is PropertyName, a duplicate of
        /// PropertyNameKeys.PropertyName.
        /// </summary>
        public static class NameKeys
        {
            public const string PropertyName = "PropertyName";
        }
    }
}
