using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantBaseConstructorCall
namespace Localization2;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal class ResourceStrings
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ResourceStrings()
    {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return default; }
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return default; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ResourceText1()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ResourceText2()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ResourceText3()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes1()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes2()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes3()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes4()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes5()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes6()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes7()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes8()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes9()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes10()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes11()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes12()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static byte[] ResourceBytes13()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ResourceText4()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ResourceText5()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ResourceText6()
    {
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ResourceText7()
    {
        return null;
    }
}
