/*
 * Static XPath query helpers over IXPathNavigable inputs; every one of the five methods returns
 * null without reading its arguments, so callers get null for both XDocument and string results.
 */
using System.Xml.Linq;
using System.Xml.XPath;
using System.Runtime.CompilerServices;

namespace XmlQueries {
  internal static class XPathHelper {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static XDocument QueryDocument(string xpath, IXPathNavigable document) {
      // Callers must check for null before using the returned document.
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static XDocument MergeDocuments(IXPathNavigable first, IXPathNavigable second) {
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string QueryString(string xpath, IXPathNavigable document) {
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ExtractText(IXPathNavigable query, IXPathNavigable document) {
      return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string QueryStringAt(string xpath, IXPathNavigable document) {
      return null;
    }
  }
}
