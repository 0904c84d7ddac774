/*
 * Holds a map from macro names to strings and replaces "{name}" placeholders in text with those
 * strings. Lookups, SetMacro and RemoveMacro all act on one dictionary owned by the instance, and
 * GetMacroName reads whatever entries it holds at call time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace MacroExpansion {
  internal class MacroCollection : IEnumerable<KeyValuePair<string, string>> {
    private readonly Dictionary<string, string> macros;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MacroCollection() {
      this.macros = new Dictionary<string, string>();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MacroCollection(IDictionary<string, string> macroes) {
      // Copies the entries, so later edits to the argument do not reach this collection.
      this.macros = new Dictionary<string, string>(macroes);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HasMacro(string name) {
      return this.macros.ContainsKey(name);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool CanExpandMacro(string name) {
      return this.macros.ContainsKey(name);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetMacroValue(string name) {
      // Like ResolveMacro, throws KeyNotFoundException when the name is absent.
      return this.macros[name];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetMacroName(string text) {
      string strRefClone = text;
      // Keys are substituted in groups by Key.Length / 2 in integer division, so keys of length 2
      // and 3 share a group and keep enumeration order within it. Because substitution runs in
      // sequence, a value inserted earlier can be rewritten by a later key. "$" is doubled so
      // Regex.Replace inserts it literally. Example: with a→"x$1" and bb→"{a}", the text
      // "{bb}-{a}-{zz}" becomes "{bb}-x$1-{zz}", then "{a}-x$1-{zz}".
      strRefClone = this.macros
                         .OrderBy(macro => macro.Key.Length / 2)
                         .Aggregate(
                            strRefClone,
                            (str, macro) =>
                                Regex.Replace(
                                    str,
                                    Regex.Escape("{" + macro.Key + "}"),
                                    macro.Value.Replace("$", "$$")));
      // Any placeholder still left, like "{a}" and "{zz}" above, is dropped, giving "-x$1-". Only
      // names made of letters, digits, '-', '_' and '.' match here.
      return Regex.Replace(strRefClone, @"\{([a-zA-Z0-9-_\.]+)\}", string.Empty);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ExpandMacro(string text) {
      return text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ResolveMacro(string name) {
      return this.macros[name];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public IEnumerator<KeyValuePair<string, string>> GetEnumerator() {
      return this.macros.GetEnumerator();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    IEnumerator IEnumerable.GetEnumerator() {
      return this.macros.GetEnumerator();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetMacro(string name, string value) {
      // Adds the name or overwrites its existing value.
      this.macros[name] = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveMacro(string name) {
      // Does nothing when the name is absent.
      this.macros.Remove(name);
    }
  }
}
