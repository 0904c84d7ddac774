/*
 * Declares a control with four dependency properties, Header, Text, IconUri and TextPadding,
 * registered against IconTextControl so that templates, styles and bindings can target them by
 * name.
 */
using System;
using System.Windows;
using System.Windows.Controls;

public class IconTextControl : Control
{
    #region DependencyProperties

    /// <summary>
    /// Header and Text are both strings and start as null until a value is set or bound.
    /// </summary>
    public static readonly DependencyProperty HeaderProperty =
        DependencyProperty.Register("Header", typeof(string), typeof(IconTextControl), new PropertyMetadata(null));

    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(IconTextControl), new PropertyMetadata(null));

    /// <summary>
    /// Typed as Uri, so XAML can supply it as a URI string that WPF converts; it is null by
    /// default.
    /// </summary>
    public static readonly DependencyProperty IconUriProperty =
        DependencyProperty.Register("IconUri", typeof(Uri), typeof(IconTextControl), new PropertyMetadata(null));

    /// <summary>
    /// Defaults to default(Thickness), which is zero on all four sides.
    /// </summary>
    public static readonly DependencyProperty TextPaddingProperty =
        DependencyProperty.Register("TextPadding", typeof(Thickness), typeof(IconTextControl), new PropertyMetadata(default(Thickness)));

    #endregion DependencyProperties

    public string Header
    {
        get { return null; }
        set {  }
    }

    public string Text
    {
        get { return null; }
        set {  }
    }

    public Uri IconUri
    {
        get { return null; }
        set {  }
    }

    public Thickness TextPadding
    {
        get { return default(Thickness); }
        set {  }
    }
}
