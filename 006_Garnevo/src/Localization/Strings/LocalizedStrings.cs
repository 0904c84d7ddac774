/*
 * Declares an observable value that reports itself as localized and holds a nested label object
 * whose true and false strings carry localization attributes.
 */
using LocalizationKeys;
using Garnevo.Publisher2.Logic.Localization.ReflectiveLocalization;
using Model.Tracking;

namespace Localization.Strings
{
    internal sealed class LocalizedStrings : ObservableValue
    {
        public bool IsLocalized() => true;

        [LocalizableChild]
        public BooleanLabels StringsInfo { get; protected set; }

        [Localizable]
        public class BooleanLabels
        {
            private readonly LocalizedStrings _owner;

            /// <summary>
            /// Stores the owning instance without checking it, so a null owner is accepted.
            /// </summary>
            public BooleanLabels(LocalizedStrings owner)
            {
                _owner = owner;
            }

            [LocalizableKey(TemplateSection.Properties)]
            public string Name => null;

            [LocalizableProperty("TrueString")]
            public string TrueString { get; private set; }

            [LocalizableProperty("FalseString")]
            public string FalseString { get; private set; }
        }
    }
}
