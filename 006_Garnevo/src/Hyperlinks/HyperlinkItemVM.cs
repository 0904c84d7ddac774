/*
 * View model for a hyperlink item in the content editor, built on ContentEditorItemVM from a
 * schema element and a content folder path. It holds the link settings as plain fields behind
 * bindable properties: the target page or URL, the link target, and the highlight colour, opacity
 * and on/off state. Most setters raise a change notification through onPropertyChanged only when
 * the value actually changes.
 */
using System.ComponentModel;
using System.Windows.Media;
using App.LinkTargets;
using Garnevo.Publisher2.ViewModels.ContentEditor;
using Numbering;

namespace Hyperlinks
{
    internal class HyperlinkItemVM : ContentEditorItemVM
    {
        public HyperlinkItemVM(SchemaElements.SchemaElement pageEditorItem, string contentFolderPath) : base(pageEditorItem, contentFolderPath) { }

        /// <summary>
        /// These backing fields are never read from or written to the schema element in this class,
        /// and they start at their type defaults: false, null, zero and an empty Color.
        /// </summary>
        private bool _IsNavigatesToUri;
        private INumberedItem _SelectedPage;
        private string _Url;
        private bool _UseGlobalSettings;
        private System.Drawing.Color _LinkHighlightColor;
        private LinkTarget _Target;
        private double _HighlightOpacity;
        private bool _IsHighlightEnabled;

        public bool UseGlobalSettings
        {
            get { return _UseGlobalSettings; }
            set
            {
                // Assigning the current value returns early, so bound views get no notification.
                // Every other setter has this guard except IsHighlightEnabled and
                // IsNavigatesToUri.
                if (_UseGlobalSettings == value)
                    return;

                _UseGlobalSettings = value;
                onPropertyChanged(new PropertyChangedEventArgs("UseGlobalSettings"));
            }
        }

        public System.Drawing.Color LinkHighlightColor
        {
            get { return _LinkHighlightColor; }
            set
            {
                // System.Drawing.Color equality compares the name and state as well as the ARGB
                // value, so a named colour and an equal colour built from ARGB count as a change.
                if (_LinkHighlightColor == value)
                    return;

                _LinkHighlightColor = value;
                onPropertyChanged(new PropertyChangedEventArgs("LinkHighlightColor"));
            }
        }

        public LinkTarget Target
        {
            get { return _Target; }
            set
            {
                if (value != _Target)
                {
                    _Target = value;
                    onPropertyChanged(new PropertyChangedEventArgs("Target"));
                }
            }
        }

        public double HighlightOpacity
        {
            get { return _HighlightOpacity; }
            set
            {
                // No range is enforced, so values outside 0 to 1 are stored. NaN never equals
                // itself, so setting NaN raises the event every time.
                if (value != _HighlightOpacity)
                {
                    _HighlightOpacity = value;
                    onPropertyChanged(new PropertyChangedEventArgs("HighlightOpacity"));
                }
            }
        }

        public bool IsHighlightEnabled
        {
            get { return _IsHighlightEnabled; }
            set
            {
                // There is no equality check, so every assignment raises IsHighlightEnabled, even
                // one that repeats the current value.
                _IsHighlightEnabled = value;
                onPropertyChanged(new PropertyChangedEventArgs("IsHighlightEnabled"));
            }
        }

        /// <summary>
        /// Both minimums are zero, so these overrides put no lower bound on the item's width or
        /// height.
        /// </summary>
        public override double MinWidth { get { return 0; } }

        public override double MinHeight { get { return 0; } }

        public INumberedItem SelectedPage
        {
            get { return _SelectedPage; }
            set
            {
                // INumberedItem is an interface, so this compares references. A different object
                // for the same page still counts as a change.
                if (value == _SelectedPage)
                    return;
                _SelectedPage = value;
                onPropertyChanged(new PropertyChangedEventArgs("SelectedPage"));
            }
        }

        public string Url
        {
            get { return _Url; }
            set
            {
                // String equality compares contents, so null and an empty string count as
                // different values.
                if (value == _Url)
                    return;
                _Url = value;
                onPropertyChanged(new PropertyChangedEventArgs("Url"));
            }
        }

        public bool IsNavigatesToUri
        {
            get
            {
                return _IsNavigatesToUri;
            }

            set
            {
                // This setter raises no notification, so bound views see a new value only when
                // they read the property again.
                _IsNavigatesToUri = value;
            }
        }

        public override System.Windows.Media.Color AccentColor
        {
            // The accent is a fixed OrangeRed, independent of LinkHighlightColor and every other
            // setting.
            get { return Colors.OrangeRed; }
        }
    }
}
