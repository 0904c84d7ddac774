/*
 * Groups three static zip helpers, each marked Obsolete and taking untyped object arguments;
 * ExtractFile, ExtractFileTo and GetXml all return null.
 */
using System;
using System.Xml.Linq;

namespace ZipExtraction {
  internal static class ZipArchiveHelper {
    [Obsolete]
    public static string ExtractFile(object zipFile, object fileName) {
      return null;
    }

    [Obsolete]
    public static XDocument GetXml(object zipFile) {
      return null;
    }

    [Obsolete]
    public static string ExtractFileTo(object zipFile, object fileName, object path) {
      return null;
    }
  }
}
