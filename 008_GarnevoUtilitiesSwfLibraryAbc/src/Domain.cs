/*
 * Declares serializable data shapes for ABC editing. The editor classes hold no logic, only F#
 * curried function fields that callers apply one argument at a time, where a Unit result means the
 * call works by side effect. AbcException holds five integers, and NamespaceKind names integer
 * kind codes.
 */
namespace Garnevo.Utilities.SwfLibrary.Abc
{
  using System;
  using System.Collections.Generic;
  using Microsoft.FSharp.Core;

  [Serializable()]
  public partial class AbcException
  {
    internal int eVarName;
    internal int eTo;
    internal int eTarget;
    internal int eFrom;
    internal int eExcType;
  }

  [Serializable()]
  public class ClassConstantEditor
  {
    /// <summary>
    /// Takes two strings and then a bool, and each Invoke returns the next function, so only the
    /// last application yields Unit.
    /// </summary>
    internal FSharpFunc<string, FSharpFunc<string, FSharpFunc<bool, Unit>>> setStringProperty;
  }

  [Serializable()]
  public class EmbedPropertyEditor
  {
    internal FSharpFunc<string, FSharpFunc<string, Unit>> setStringProperty;
    internal FSharpFunc<string, FSharpFunc<int, Unit>> setByteProperty;
    internal FSharpFunc<string, FSharpFunc<bool, Unit>> setBoolProperty;
    internal FSharpFunc<string, string> getPropertyValue;
  }

  [Serializable()]
  public class FontEditor
  {
    internal FSharpFunc<string, FSharpFunc<string, Unit>> renameFont;
  }

  [Serializable()]
  public class InstanceConstantEditor
  {
    internal FSharpFunc<string, FSharpFunc<string, Unit>> setStringProperty;
  }

  [Serializable()]
  public class LocalePropertyEditor
  {
    internal FSharpFunc<string, FSharpFunc<string, Unit>> setPropertyFunction;
  }

  [Serializable()]
  public enum NamespaceKind
  {
    /// <summary>
    /// Any is zero, the default for an unset field; the other members carry explicit values, so
    /// declaration order has no effect.
    /// </summary>
    Any = 0,
    Namespace = 8,
    PrivateNs = 5,
    PackageNamespace = 22,
    PackageInternalNs = 23,
    ProtectedNamespace = 24,
    ExplicitNamespace = 25,
    StaticProtectedNs = 26
  }

  [Serializable()]
  public class StyleEditor
  {
    internal FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> setStyleValue;
    internal FSharpFunc<string, FSharpFunc<string, Unit>> removeFilter;
    /// <summary>
    /// After two string arguments the result is a string, not a bool.
    /// </summary>
    internal FSharpFunc<string, FSharpFunc<string, string>> getFilterEnabled;
    internal FSharpFunc<string, FSharpFunc<string, List<string>>> getDefaultStyleValue;
    internal FSharpFunc<string, FSharpFunc<string, Unit>> addFilter;
  }
}
