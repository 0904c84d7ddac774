/*
 * Groups three static helper classes: one for items controls, one for exceptions and one for flow
 * documents. Most members return a fixed value whatever their arguments. The visibility, hit-test,
 * threshold, expected-error, bookmark and named-element checks give true, the index query gives
 * zero, the lookups give the type default, and the void members do nothing. ToStringSafe is the
 * only member that reads its argument.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Threading;
using Garnevo.Utilities.Reporting.ErrorProcessing;
using Descriptors3;
using BuildConfigurations;
namespace ItemsControlHelpers
{
  static class ItemsControlHelper
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsElementVisible(FrameworkElement reference)
    {
      // Any element counts as visible, whatever its layout state.
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InsertItemAt(ItemsControl container, object itemsSource, int index)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int IndexOfItem(ItemsControl reference, object itemsSource)
    {
      // Gives 0 for every container and item.
      return default(int);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool HitTestPoint(
        FrameworkElement reference,
        Point point,
        bool doNotScroll)
    {
      // Reports a hit for any point, and the doNotScroll flag has no effect.
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsWithinDragThreshold(Point first, Point second)
    {
      // Any two points count as within the drag threshold, however far apart.
      return true;
    }

  }
}
namespace ExceptionExtensions
{
  static class ExceptionExtensionMethods
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LogError(this Exception ex)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ShowError(this Exception ex)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RegisterExpectedError(this Exception ex, ExpectedErrorToken threshold)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsExpectedError(this Exception ex)
    {
      // Every exception, including null, is reported as expected.
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static BookSetInfo ToBookSetInfo(this Exception ex)
    {
      // Gives the default BookSetInfo value for any exception.
      return default(BookSetInfo);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void HandleException(
        this Exception ex,
        BuildConfiguration mode = BuildConfiguration.Default,
        bool langImprove = true)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Exception GetRootCause(this Exception ex)
    {
      // Gives null for any input, so callers must cope with a null root cause.
      return default(Exception);
    }

    // The error text shown to the user; an absent error gives an empty text.
    public static string ToStringSafe(this Exception ex)
    {
      // A non-null exception uses Exception.ToString, which includes the type, the message and the
      // stack trace.
      return ex == null ? string.Empty : ex.ToString();
    }

  }
}
namespace FlowDocumentExtensions
{
  public static class FlowDocumentExtensionMethods
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static T FindParent<T>(
        this FrameworkContentElement element) where T : class
    {
      // Gives null for every element, since T is constrained to reference types.
      return default(T);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RefreshLayout(
        this FlowDocument flowDoc,
        bool asXaml = false)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadText(this FlowDocument document, string text)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void InsertDocument(this Section section, FlowDocument document)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MergeSection(this Section section, Section sectionNext)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddBlock(this Section section, Block block)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearBlocks(this Section section)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ContainsBookmark(this FlowDocument flowDoc, string name)
    {
      // Reports any bookmark name, including null or empty, as present.
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool HasNamedElement(this FlowDocument flowDoc, string name)
    {
      // Reports any element name, including null or empty, as present.
      return true;
    }

  }
}
