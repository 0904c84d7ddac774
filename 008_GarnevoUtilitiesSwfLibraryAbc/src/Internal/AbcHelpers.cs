/*
 * Provides structural hashing and equality for the AbcMultiname and AvmConstantKindValue unions,
 * converts between stored pool indices and array slots, and supplies lazy sequences that read pool
 * entries straight off a BinaryReader. The arrays passed around here hold entries for indices 1
 * and up, so a stored index n maps to slot n - 1, and index 0 gets its own meaning in each lookup.
 * The readers depend on one another in a fixed order: strings come before namespaces, namespaces
 * before namespace sets, and all three before multinames, because each ReadFrom call resolves
 * indices against arrays that must already be filled. The IndexOf helpers go the other way,
 * turning values back into indices. They prefer the index a value was read from, so duplicate
 * entries keep their slot. The small function classes wrap or adapt F# closures (predicates,
 * curried string functions, a fold step and an index finder) that other code passes to F#
 * collection functions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

using TypeEncoding = Garnevo.Utilities.SwfLibrary.Abc.TypeEncoding;

namespace Garnevo.Utilities.SwfLibrary.Abc.Internal
{
  /// <summary>
  /// Static helpers plus nested function and sequence classes. The class has no fields, so every
  /// result depends only on the arguments passed in.
  /// </summary>
  internal static class AbcHelpers
  {
    /// <summary>
    /// Mixes value into the running hash as constant + value + (hash &lt;&lt; 6) + (hash &gt;&gt;
    /// 2). The sums can run past the int range and then wrap in an unchecked context. Example:
    /// CombineHash(1, 0) is -1640531527 + 0 + 64 + 0 = -1640531463. The previous hash is shifted
    /// before it is added, so combining the same fields in a different order gives a different
    /// result. Keep the field order below unchanged if stored hashes must stay stable.
    /// </summary>
    private static int CombineHash(int hash, int value)
    {
      // hash >> 2 on an int is an arithmetic shift, so a negative running hash keeps its sign bits
      // while it is mixed.
      return -1640531527 + (value + ((hash << 6) + (hash >> 2)));
    }

    /// <summary>
    /// Hashes a multiname by seeding with its Tag and then folding in its fields from the
    /// highest-numbered item down to item1. Reference-typed fields (optional strings, namespaces,
    /// namespace sets) are hashed through comp, and int fields are combined directly. Each case
    /// hashes exactly the fields that MultinameEqualsWithComparer compares for that case. So two
    /// values that method calls equal get equal hashes, provided comp hashes consistently with its
    /// own equality. The unit parameter carries no data.
    /// </summary>
    internal static int GetMultinameHashCode(System.Collections.IEqualityComparer comp, Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname @this, Microsoft.FSharp.Core.Unit unitVar)
    {
      int hash;
      // Tag picks the union case. Each branch casts @this to the matching nested class, so the tag
      // and the runtime class must agree or the cast throws InvalidCastException.
      switch (@this.Tag)
      {
        case 1:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName qName = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName)@this;
          // Seeding with the tag number gives QName and QNameA different starting values even
          // though both carry the same four fields.
          hash = 1;
          // item4 is an optional string. None is represented by null and is still passed to comp,
          // so an absent name still adds a hash.
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, qName.item4));
          // item3 is a plain int and is mixed in unchanged.
          hash = CombineHash(hash, qName.item3);
          // item2 is an AbcNamespace, hashed through comp, so the namespace's own structural hash
          // takes part.
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, qName.item2));
          hash = CombineHash(hash, qName.item1);
          return hash;
        }
        case 2:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA qNameA = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA)@this;
          // QNameA hashes the same four fields in the same order as QName. Only the seed 2
          // separates the two.
          hash = 2;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, qNameA.item4));
          hash = CombineHash(hash, qNameA.item3);
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, qNameA.item2));
          hash = CombineHash(hash, qNameA.item1);
          return hash;
        }
        case 3:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName rtqName = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName)@this;
          // RTQName has two fields: an optional string (item2) hashed through comp, then an int
          // (item1).
          hash = 3;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, rtqName.item2));
          hash = CombineHash(hash, rtqName.item1);
          return hash;
        }
        case 4:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA rtqNameA = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA)@this;
          // Same shape as RTQName, with seed 4.
          hash = 4;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, rtqNameA.item2));
          hash = CombineHash(hash, rtqNameA.item1);
          return hash;
        }
        // Tags 5 and 6 carry no fields, so the tag number alone is the hash. In the equality
        // methods these tags fall through to the default branch and compare equal.
        case 5:
          return 5;
        case 6:
          return 6;
        case 7:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname multiname = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname)@this;
          // Multiname combines a namespace set (item4), an int (item3), an optional string (item2)
          // and an int (item1). The set is hashed through comp.
          hash = 7;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(comp, multiname.item4));
          hash = CombineHash(hash, multiname.item3);
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, multiname.item2));
          hash = CombineHash(hash, multiname.item1);
          return hash;
        }
        case 8:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA multinameA = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA)@this;
          // MultinameA uses the same fields and order as Multiname, with seed 8.
          hash = 8;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(comp, multinameA.item4));
          hash = CombineHash(hash, multinameA.item3);
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, multinameA.item2));
          hash = CombineHash(hash, multinameA.item1);
          return hash;
        }
        case 9:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL multinameL = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL)@this;
          // MultinameL has only a namespace set (item2) and an int (item1).
          hash = 9;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(comp, multinameL.item2));
          hash = CombineHash(hash, multinameL.item1);
          return hash;
        }
        case 10:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA multinameLA = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA)@this;
          // Same shape as MultinameL, with seed 10.
          hash = 10;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(comp, multinameLA.item2));
          hash = CombineHash(hash, multinameLA.item1);
          return hash;
        }
        case 11:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3 unknown = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3)@this;
          // Unknown3 holds three ints. They are combined without comp, from item3 down to item1.
          hash = 11;
          hash = CombineHash(hash, unknown.item3);
          hash = CombineHash(hash, unknown.item2);
          hash = CombineHash(hash, unknown.item1);
          return hash;
        }
        // Any tag outside 1 to 11, including 0, hashes to 0 without looking at fields.
        default:
          return 0;
      }
    }

    internal static bool MultinameEqualsWithComparer(Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname @this, Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname that, System.Collections.IEqualityComparer comp, Microsoft.FSharp.Core.Unit unitVar)
    {
      switch (@this.Tag)
      {
        case 1:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName)that;
          // QName equality requires all four fields to match: item1 and item3 by value, the
          // namespace and optional name through comp.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, left.item2, right.item2)
            && left.item3 == right.item3
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, left.item4, right.item4);
        }
        case 2:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, left.item2, right.item2)
            && left.item3 == right.item3
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, left.item4, right.item4);
        }
        case 3:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName)that;
          // RTQName compares its int, then its optional string. Two None names are both null and
          // count as equal.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, left.item2, right.item2);
        }
        case 4:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, left.item2, right.item2);
        }
        // Tags 5 and 6 have no case here. Having no fields, they reach the default branch and
        // return true.
        case 7:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname)that;
          // Multiname compares item1, the optional string, item3, then the namespace set through
          // comp. Set equality is whatever AbcNamespaceSet's structural comparison decides.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, left.item2, right.item2)
            && left.item3 == right.item3
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(comp, left.item4, right.item4);
        }
        case 8:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, left.item2, right.item2)
            && left.item3 == right.item3
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(comp, left.item4, right.item4);
        }
        case 9:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL)that;
          // MultinameL compares only its int and its namespace set.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(comp, left.item2, right.item2);
        }
        case 10:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(comp, left.item2, right.item2);
        }
        case 11:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3 left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3 right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3)that;
          // Unknown3 compares three ints directly. comp is not used in this case.
          return left.item1 == right.item1
            && left.item2 == right.item2
            && left.item3 == right.item3;
        }
        // Tags 5, 6, 0 and any other tag not listed are treated as equal once the caller has
        // matched the tags.
        default:
          return true;
      }
    }

    /// <summary>
    /// Resolves a stored namespace index. For 0 it builds an AbcNamespace of kind Any from 0, an
    /// empty string and strings. For any other n it returns namespaces[n - 1]. Index 0 gets a new
    /// object on every call, while other indices return the shared array element. An index above
    /// namespaces.Length throws IndexOutOfRangeException. Example: index 2 returns namespaces[1].
    /// </summary>
    internal static Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace GetNamespace(string[] strings, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace[] namespaces, int index)
    {
      switch (index)
      {
        case 0:
          // A new instance per call means two lookups of index 0 are never the same reference.
          // Compare the results structurally, not by reference.
          return new Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace(Garnevo.Utilities.SwfLibrary.Abc.NamespaceKind.Any, 0, "", strings);
        default:
          return namespaces[index - 1];
      }
    }

    /// <summary>
    /// Resolves a stored namespace-set index. For 0 it builds an empty set with no indices and no
    /// namespaces, tied to the given namespaces array. For any other n it returns namespaceSets[n -
    /// 1]. As with GetNamespace, index 0 gets a new object each call.
    /// </summary>
    internal static Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet GetNamespaceSet(Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace[] namespaces, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet[] namespaceSets, int index)
    {
      switch (index)
      {
        case 0:
          return new Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet(new int[0], new Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace[0], namespaces);
        default:
          return namespaceSets[index - 1];
      }
    }

    /// <summary>
    /// Resolves a stored string index into an option. 0 gives null, which is FSharpOption's
    /// representation of None, and n gives Some(strings[n - 1]). Example: index 3 returns
    /// Some(strings[2]). An index above strings.Length throws IndexOutOfRangeException.
    /// </summary>
    internal static Microsoft.FSharp.Core.FSharpOption<string> GetString(string[] strings, int index)
    {
      switch (index)
      {
        case 0:
          return null;
        default:
          return Microsoft.FSharp.Core.FSharpOption<string>.Some(strings[index - 1]);
      }
    }

    /// <summary>
    /// Turns an optional string back into a stored index. None gives 0. If the value equals the
    /// entry at defaultIndex, defaultIndex itself is returned, so a value read from a later
    /// duplicate slot keeps that slot. Otherwise Array.IndexOf finds the first match and 1 is
    /// added. Example with strings {"a", "b", "a"}: Some "a" with defaultIndex 3 gives 3, with
    /// defaultIndex 0 gives 1, and Some "z" gives -1 + 1 = 0.
    /// </summary>
    internal static int IndexOfString(string[] strings, Microsoft.FSharp.Core.FSharpOption<string> stringValue, int defaultIndex)
    {
      if (stringValue != null)
      {
        Microsoft.FSharp.Core.FSharpOption<string> defaultValue;
        // defaultIndex is decoded the same way GetString does it, so the comparison below is
        // between two options. defaultIndex 0 becomes None, which can never equal the non-null
        // stringValue here.
        switch (defaultIndex)
        {
          case 0:
            defaultValue = null;
            break;
          default:
            defaultValue = Microsoft.FSharp.Core.FSharpOption<string>.Some(strings[defaultIndex - 1]);
            break;
        }
        // Generic equality compares the option contents, so two different string instances with
        // the same characters match. When there is no match, Array.IndexOf uses string equality
        // and returns -1 for a missing string. After adding 1, a missing string therefore yields
        // 0, the same index that None yields.
        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(stringValue, defaultValue))
        {
          return defaultIndex;
        }
        else
          return System.Array.IndexOf<string>(strings, stringValue.Value) + 1;
      }
      else
        return 0;
    }

    /// <summary>
    /// Turns a namespace back into a stored index. defaultIndex 0 returns 0 whatever namespaceValue
    /// is, so a reference read as index 0 is written back as 0. Otherwise the namespace at
    /// defaultIndex - 1 is tried first. If it does not match, the first match found by
    /// Array.IndexOf plus 1 is returned, which is 0 when the namespace is absent. Example: with
    /// defaultIndex 2 and namespaces[1] structurally equal to namespaceValue, the result is 2 even
    /// if namespaces[0] is also equal.
    /// </summary>
    internal static int IndexOfNamespace(Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace[] namespaces, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace namespaceValue, int defaultIndex)
    {
      switch (defaultIndex)
      {
        case 0:
          return 0;
        default:
          // Structural generic equality, not reference equality, so a rebuilt namespace still
          // matches the entry it was read from.
          if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(namespaceValue, namespaces[defaultIndex - 1]))
          {
            return defaultIndex;
          }
          else
            return System.Array.IndexOf<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(namespaces, namespaceValue) + 1;
      }
    }

    /// <summary>
    /// Same preference for defaultIndex as IndexOfNamespace, but with no separate case for 0.
    /// defaultIndex must lie between 1 and namespaceSets.Length, because it is read directly at
    /// defaultIndex - 1. When the entry there differs, the first structurally equal set plus 1 is
    /// returned, or 0 if none matches.
    /// </summary>
    internal static int IndexOfNamespaceSet(Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet[] namespaceSets, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet namespaceSetValue, int defaultIndex)
    {
      if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(namespaceSetValue, namespaceSets[defaultIndex - 1]))
      {
        return defaultIndex;
      }
      else
        return System.Array.IndexOf<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(namespaceSets, namespaceSetValue) + 1;
    }

    /// <summary>
    /// Serializes aValue against this pool's m_Namespaces, m_NamespaceSets and m_Strings, so the
    /// indices it writes refer to this pool's tables. The pool arrays must already hold every
    /// namespace, set and string the multiname uses.
    /// </summary>
    internal static void WriteMultiname(Garnevo.Utilities.SwfLibrary.Abc.ConstantPool @this, System.IO.BinaryWriter output, Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname aValue)
    {
      aValue.WriteTo(output, @this.m_Namespaces, @this.m_NamespaceSets, @this.m_Strings);
    }

    /// <summary>
    /// Same case-by-case comparison as MultinameEqualsWithComparer, with the same need for matching
    /// tags and the same field order. Nested namespaces, namespace sets and optional strings are
    /// compared with GenericEqualityERIntrinsic and no comparer argument. Ints still use ==, and
    /// tags 5, 6 and any unlisted tag reach the default branch and return true.
    /// </summary>
    internal static bool MultinameEquals(Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname @this, Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname obj, Microsoft.FSharp.Core.Unit unitVar)
    {
      switch (@this.Tag)
      {
        case 1:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QName)obj;
          // All four QName fields must match. The int checks run first, so the nested namespace
          // comparison is skipped when they differ.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(left.item2, right.item2)
            && left.item3 == right.item3
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(left.item4, right.item4);
        }
        case 2:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.QNameA)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(left.item2, right.item2)
            && left.item3 == right.item3
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(left.item4, right.item4);
        }
        case 3:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQName)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(left.item2, right.item2);
        }
        case 4:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.RTQNameA)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(left.item2, right.item2);
        }
        case 7:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Multiname)obj;
          // Multiname compares both ints and the optional string before comparing the namespace
          // set.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(left.item2, right.item2)
            && left.item3 == right.item3
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(left.item4, right.item4);
        }
        case 8:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameA)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(left.item2, right.item2)
            && left.item3 == right.item3
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(left.item4, right.item4);
        }
        case 9:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameL)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(left.item2, right.item2);
        }
        case 10:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.MultinameLA)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>(left.item2, right.item2);
        }
        case 11:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3 left = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3 right = (Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.Unknown3)obj;
          // Only ints are involved, so this case behaves the same as in the comparer version.
          return left.item1 == right.item1
            && left.item2 == right.item2
            && left.item3 == right.item3;
        }
        default:
          return true;
      }
    }

    /// <summary>
    /// Hashes a constant value with the same scheme as GetMultinameHashCode: seed with the tag,
    /// then combine fields from item2 down to item1. Tag 0 has no case of its own. It reaches the
    /// default branch, which casts to OptionalInt and seeds with 0, matching tag 0 being
    /// OptionalInt in the equality methods. Tags 5 and 6 return their tag alone. Double,
    /// optional-string and namespace payloads are hashed through comp, and ints directly.
    /// </summary>
    internal static int GetConstantValueHashCode(System.Collections.IEqualityComparer comp, Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue @this, Microsoft.FSharp.Core.Unit unitVar)
    {
      int hash;
      switch (@this.Tag)
      {
        case 1:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt uintValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt)@this;
          hash = 1;
          // The uint payload is cast to int, which keeps its bits in an unchecked context. For
          // example 4294967295 becomes -1, and that is then combined like any int.
          hash = CombineHash(hash, (int)uintValue.item2);
          hash = CombineHash(hash, uintValue.item1);
          return hash;
        }
        case 2:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble doubleValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble)@this;
          hash = 2;
          // The double is hashed through comp, so how NaN and negative zero hash is up to comp.
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, doubleValue.item2));
          hash = CombineHash(hash, doubleValue.item1);
          return hash;
        }
        case 3:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString stringValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString)@this;
          hash = 3;
          // An optional string payload that is None (null) is still handed to comp.
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, stringValue.item2));
          hash = CombineHash(hash, stringValue.item1);
          return hash;
        }
        case 4:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean booleanValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean)@this;
          hash = 4;
          // OptionalBoolean has a single field named item, mixed in as 1 for true and 0 for false.
          hash = CombineHash(hash, booleanValue.item ? 1 : 0);
          return hash;
        }
        // Tags 5 and 6 carry no payload, so their hash is the constant tag.
        case 5:
          return 5;
        case 6:
          return 6;
        case 7:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace namespaceValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace)@this;
          hash = 7;
          // Tags 7 to 13 all hold an int (item1) and an AbcNamespace (item2). They differ only in
          // the seed, so equal fields under different namespace kinds start from different values.
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, namespaceValue.item2));
          hash = CombineHash(hash, namespaceValue.item1);
          return hash;
        }
        case 8:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace namespaceValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace)@this;
          hash = 8;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, namespaceValue.item2));
          hash = CombineHash(hash, namespaceValue.item1);
          return hash;
        }
        case 9:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs namespaceValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs)@this;
          hash = 9;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, namespaceValue.item2));
          hash = CombineHash(hash, namespaceValue.item1);
          return hash;
        }
        case 10:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs namespaceValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs)@this;
          hash = 10;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, namespaceValue.item2));
          hash = CombineHash(hash, namespaceValue.item1);
          return hash;
        }
        case 11:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace namespaceValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace)@this;
          hash = 11;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, namespaceValue.item2));
          hash = CombineHash(hash, namespaceValue.item1);
          return hash;
        }
        case 12:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs namespaceValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs)@this;
          hash = 12;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, namespaceValue.item2));
          hash = CombineHash(hash, namespaceValue.item1);
          return hash;
        }
        case 13:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs namespaceValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs)@this;
          hash = 13;
          hash = CombineHash(hash, Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, namespaceValue.item2));
          hash = CombineHash(hash, namespaceValue.item1);
          return hash;
        }
        // Any tag not listed, including 0, is cast to OptionalInt. A value of another class with
        // an unlisted tag would make this cast throw InvalidCastException.
        default:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt intValue = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt)@this;
          hash = 0;
          // OptionalInt combines its int payload (item2) and then item1, both without comp.
          hash = CombineHash(hash, intValue.item2);
          hash = CombineHash(hash, intValue.item1);
          return hash;
        }
      }
    }

    internal static bool ConstantValueEqualsWithComparer(Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue @this, Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue that, System.Collections.IEqualityComparer comp, Microsoft.FSharp.Core.Unit unitVar)
    {
      switch (@this.Tag)
      {
        case 0:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt)that;
          // OptionalInt compares its two ints directly. comp is not consulted.
          return left.item1 == right.item1 && left.item2 == right.item2;
        }
        case 1:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt)that;
          // OptionalUInt: item2 is a uint compared by value, so no sign conversion happens here,
          // unlike in the hash.
          return left.item1 == right.item1 && left.item2 == right.item2;
        }
        case 2:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble)that;
          // Plain == on doubles: NaN never equals NaN, and 0.0 equals -0.0.
          return left.item1 == right.item1 && left.item2 == right.item2;
        }
        case 3:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString)that;
          // The optional string goes through comp. Two None payloads are both null.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(comp, left.item2, right.item2);
        }
        case 4:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean)that;
          // Booleans compare directly through their single field named item.
          return left.item == right.item;
        }
        case 7:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace)that;
          // Namespace-valued cases compare the int first, then the namespace structurally through
          // comp.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, left.item2, right.item2);
        }
        case 8:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, left.item2, right.item2);
        }
        case 9:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, left.item2, right.item2);
        }
        case 10:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, left.item2, right.item2);
        }
        case 11:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, left.item2, right.item2);
        }
        case 12:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, left.item2, right.item2);
        }
        case 13:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs)that;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(comp, left.item2, right.item2);
        }
        // Payload-free tags 5 and 6, and any tag not listed, are treated as equal.
        default:
          return true;
      }
    }

    internal static bool ConstantValueEquals(Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue @this, Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue obj, Microsoft.FSharp.Core.Unit unitVar)
    {
      switch (@this.Tag)
      {
        case 0:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalInt)obj;
          return left.item1 == right.item1 && left.item2 == right.item2;
        }
        case 1:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalUInt)obj;
          return left.item1 == right.item1 && left.item2 == right.item2;
        }
        case 2:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalDouble)obj;
          // item1 is compared first. A mismatch returns before the double payloads are examined.
          if (left.item1 != right.item1)
            return false;
          double leftValue = left.item2;
          double rightValue = right.item2;
          // Two NaNs count as equal, so a constant with a NaN payload equals itself. Without this
          // branch, == would report a NaN constant unequal to its own copy.
          if (double.IsNaN(leftValue) && double.IsNaN(rightValue))
          {
            return true;
          }
          // Non-NaN payloads fall back to ==, so 0.0 and -0.0 still compare equal. One NaN against
          // a number is unequal.
          return leftValue == rightValue;
        }
        case 3:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalString)obj;
          // The optional string payload is compared with the ER form of generic equality, not
          // through a comparer.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Core.FSharpOption<string>>(left.item2, right.item2);
        }
        case 4:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalBoolean)obj;
          return left.item == right.item;
        }
        case 7:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalNamespace)obj;
          // Namespace-valued cases 7 to 13 compare the int and then the namespace with ER generic
          // equality.
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(left.item2, right.item2);
        }
        case 8:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageNamespace)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(left.item2, right.item2);
        }
        case 9:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPackageInternalNs)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(left.item2, right.item2);
        }
        case 10:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalProtectedNs)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(left.item2, right.item2);
        }
        case 11:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalExplicitNamespace)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(left.item2, right.item2);
        }
        case 12:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalStaticProtectedNs)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(left.item2, right.item2);
        }
        case 13:
        {
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs left = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs)@this;
          Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs right = (Garnevo.Utilities.SwfLibrary.Abc.AvmConstantKindValue.OptionalPrivateNs)obj;
          return left.item1 == right.item1
            && Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(left.item2, right.item2);
        }
        default:
          return true;
      }
    }

    /// <summary>
    /// F# predicate closure over ints. Invoke returns true only for an argument equal to theKind,
    /// for example KindFilter(3) accepts 3 and rejects everything else.
    /// </summary>
    [System.Serializable]
    internal class KindFilter : Microsoft.FSharp.Core.FSharpFunc<int, bool>
    {
      /// <summary>
      /// The value to match. It is public and mutable, so a change after construction affects later
      /// calls.
      /// </summary>
      public int theKind;

      internal KindFilter(int theKind)
      {
        this.theKind = theKind;
      }

      public override bool Invoke(int x)
      {
        return x == theKind;
      }
    }

    /// <summary>
    /// Adapts a string -&gt; string closure by forwarding each Invoke to clo2 unchanged. It does
    /// not transform the input or the output.
    /// </summary>
    [System.Serializable]
    internal class StringFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> clo2;

      internal StringFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<string, string> clo2)
      {
        this.clo2 = clo2;
      }

      public override string Invoke(string arg20)
      {
        return clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Curried two-string function. Invoke applies clo1 to the first string and wraps the resulting
    /// function in a StringFuncWrapper, so the second string is supplied when that wrapper is
    /// invoked. clo1 runs once per call of Invoke, and its result is not cached.
    /// </summary>
    [System.Serializable]
    internal class CurriedStringFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1;

      internal CurriedStringFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1)
      {
        this.clo1 = clo1;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string arg10)
      {
        // Partial application happens here. Any work clo1 does on the first argument runs now,
        // before the second argument is known.
        Microsoft.FSharp.Core.FSharpFunc<string, string> inner = clo1.Invoke(arg10);
        return new AbcHelpers.StringFuncWrapper(inner);
      }
    }

    /// <summary>
    /// Lazy int sequence that reads count U30 values from input and yields each one minus 1,
    /// turning stored one-based indices into zero-based positions. It reads count values, not count
    /// - 1 like the pool readers below. A stored 0 yields -1. Reads happen inside MoveNext, so the
    /// reader must sit at the first value when enumeration starts. Nothing else may move it until
    /// the last element has been read.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Runtime.CompilerServices.SpecialName]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class IndexSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<int>
    {
      /// <summary>
      /// Reader shared with the caller. Enumerating advances its position, and a second enumeration
      /// continues from wherever it stands.
      /// </summary>
      public System.IO.BinaryReader input;
      /// <summary>
      /// Number of values to read. 0 or less produces an empty sequence and reads nothing.
      /// </summary>
      public int count;
      /// <summary>
      /// matchValue holds the current loop counter taken from the range enumerator. The value read
      /// from input does not depend on it.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int matchValue;
      /// <summary>
      /// Enumerator over 1..count that decides how many reads happen. It is null before the first
      /// step and again after the end.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Collections.Generic.IEnumerator<int> @enum;
      /// <summary>
      /// State of the machine: 0 not started, 1 range enumerator created, 2 an element was just
      /// produced, 3 finished.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int pc;
      /// <summary>
      /// The element most recently produced, returned through LastGenerated.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int current;

      public IndexSequence(System.IO.BinaryReader input, int count, int matchValue, System.Collections.Generic.IEnumerator<int> @enum, int pc, int current)
      {
        this.input = input;
        this.count = count;
        this.matchValue = matchValue;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// Performs one step of the state machine. It returns 1 after placing the next element in
      /// current and 0 once the sequence has ended. The next parameter is never assigned, because
      /// this sequence only produces plain values.
      /// </summary>
      public override int GenerateNext(ref System.Collections.Generic.IEnumerable<int> next)
      {
        bool advance = true;
        switch (pc)
        {
          // Entering with pc 1 skips MoveNext and drops straight to the end state.
          case 1:
            advance = false;
            break;
          // After producing an element, the loop counter is cleared and control falls through to
          // MoveNext for the next one.
          case 2:
            matchValue = 0;
            break;
          // Once finished, every further call reports the end without touching input again.
          case 3:
            current = 0;
            return 0;
          // First call: create the range enumerator. For count 3 the range is 1, 2, 3, so exactly
          // three values are read.
          default:
            @enum = Microsoft.FSharp.Core.Operators.OperatorIntrinsics.RangeInt32(1, 1, count).GetEnumerator();
            pc = 1;
            break;
        }
        // MoveNext runs only when advance is still true. The && keeps the pc 1 path from consuming
        // another range element.
        if (advance && @enum.MoveNext())
        {
          matchValue = @enum.Current;
          pc = 2;
          // The U30 is read as a uint, cast to int, and reduced by 1. For example a stored 5
          // yields 4.
          current = (int)TypeEncoding.ReadU30Value(input) - 1;
          return 1;
        }
        // End state: pc becomes 3 first, then the range enumerator is disposed and released, so a
        // later Close finds nothing left to do.
        pc = 3;
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
        @enum = null;
        current = 0;
        return 0;
      }

      /// <summary>
      /// Stops the sequence before it has finished. It loops until pc is 3. If the range was
      /// started it disposes the enumerator, setting pc to 3 first, so a Dispose that throws still
      /// ends the loop. A caught exception is kept, unwrapped from RuntimeWrappedException when a
      /// non-CLS object was thrown, and rethrown after the loop.
      /// </summary>
      public override void Close()
      {
        System.Exception error = null;
        while (pc != 3)
        {
          try
          {
            // pc 0 means the range enumerator was never created, so there is nothing to dispose.
            if (pc != 0)
            {
              pc = 3;
              Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
            }
            pc = 3;
            current = 0;
          }
          catch (System.Exception e)
          {
            // RuntimeWrappedException wraps objects thrown that are not Exception instances. Its
            // WrappedException is rethrown in that case, and any other exception is rethrown as
            // caught.
            error = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
          }
        }
        if (error != null)
          throw error;
      }

      /// <summary>
      /// True only while the range enumerator is live, which tells the base class that Close has
      /// work to do.
      /// </summary>
      public override bool CheckClose
      {
        get { return pc != 0 && pc != 3; }
      }

      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int LastGenerated
      {
        get { return current; }
      }

      /// <summary>
      /// A fresh enumerator starts at pc 0 over the same input. It does not rewind the reader, so
      /// it reads whatever follows the last consumed byte.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override System.Collections.Generic.IEnumerator<int> GetFreshEnumerator()
      {
        return new AbcHelpers.IndexSequence(input, count, 0, null, 0, 0);
      }
    }

    /// <summary>
    /// Two-argument function taking a namespace and a zero-based position nId. It returns a
    /// one-based index into the set's own abcNamespaces: nId + 1 when that position already holds
    /// an equal namespace, otherwise the first structural match plus 1, or 0 when the namespace is
    /// absent. Example with abcNamespaces {A, B}: Invoke(B, 1) returns 2, and Invoke(B, 0) finds A
    /// there, searches, and also returns 2.
    /// </summary>
    [System.Serializable]
    internal class NamespaceIndexFinder : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace, int, int>
    {
      /// <summary>
      /// The namespace set searched by Invoke. It must be assigned before the first call, and nId
      /// must be a valid position in its abcNamespaces or indexing throws.
      /// </summary>
      public Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet @this;

      public override int Invoke(Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace n, int nId)
      {
        // The position the caller supplies is checked first, so a duplicate namespace keeps its
        // own position instead of the first equal one.
        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(n, this.@this.abcNamespaces[nId]))
        {
          return nId + 1;
        }
        else
          return System.Array.IndexOf<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(this.@this.abcNamespaces, n) + 1;
      }
    }

    /// <summary>
    /// Forwards a string -&gt; string call to clo2 unchanged. It is used as the second stage of
    /// CurriedIndexedStringFuncWrapper.
    /// </summary>
    [System.Serializable]
    internal class IndexedStringFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> clo2;

      internal IndexedStringFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<string, string> clo2)
      {
        this.clo2 = clo2;
      }

      public override string Invoke(string arg20)
      {
        return clo2.Invoke(arg20);
      }
    }

    /// <summary>
    /// Curried function taking an int and then a string. Invoke applies clo1 to the int and wraps
    /// the returned function in an IndexedStringFuncWrapper. clo1 runs again on every Invoke, and
    /// its results are not cached.
    /// </summary>
    [System.Serializable]
    internal class CurriedIndexedStringFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1;

      internal CurriedIndexedStringFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1)
      {
        this.clo1 = clo1;
      }

      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(int arg10)
      {
        // Partial application: the int argument is fixed here, and the string argument reaches
        // clo1's result later through the wrapper.
        Microsoft.FSharp.Core.FSharpFunc<string, string> inner = clo1.Invoke(arg10);
        return new AbcHelpers.IndexedStringFuncWrapper(inner);
      }
    }

    /// <summary>
    /// Fold step for comparing two namespace sequences element by element. The state stays true
    /// while every pair so far has been structurally equal. After the first mismatch it stays false
    /// and skips further comparisons.
    /// </summary>
    [System.Serializable]
    internal class NamespacesEqualFolder : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<bool, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace, bool>
    {

      internal NamespacesEqualFolder()
      {
      }

      public override bool Invoke(bool state, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace ns1, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace ns2)
      {
        // A false state short-circuits, so once a mismatch is found no more
        // GenericEqualityIntrinsic calls are made.
        if (state)
        {
          return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>(ns1, ns2);
        }
        else
          return false;
      }
    }

    /// <summary>
    /// Lazy sequence of intCount - 1 U30 values from input, each cast to int. intCount 4 reads
    /// three values, and intCount 0 or 1 reads none. The state machine, Close and CheckClose behave
    /// as in IndexSequence: reads happen during MoveNext and consume the shared reader.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Runtime.CompilerServices.SpecialName]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class IntSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<int>
    {
      /// <summary>
      /// Reader consumed during enumeration. It must be positioned at the first value.
      /// </summary>
      public System.IO.BinaryReader input;
      /// <summary>
      /// Count as stored before the values. One fewer value than this is read.
      /// </summary>
      public int intCount;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int matchValue;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Collections.Generic.IEnumerator<int> @enum;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int pc;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int current;

      /// <summary>
      /// Takes the full state so GetFreshEnumerator can reset it to pc 0.
      /// </summary>
      public IntSequence(System.IO.BinaryReader input, int intCount, int matchValue, System.Collections.Generic.IEnumerator<int> @enum, int pc, int current)
      {
        this.input = input;
        this.intCount = intCount;
        this.matchValue = matchValue;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// One step of the state machine, with the same pc meanings and return values as
      /// IndexSequence.GenerateNext.
      /// </summary>
      public override int GenerateNext(ref System.Collections.Generic.IEnumerable<int> next)
      {
        bool advance = true;
        switch (pc)
        {
          case 1:
            advance = false;
            break;
          case 2:
            matchValue = 0;
            break;
          case 3:
            current = 0;
            return 0;
          default:
            // Range 1..intCount - 1. For intCount 1 the upper bound is 0, so the range is empty
            // and the first call ends the sequence.
            @enum = Microsoft.FSharp.Core.Operators.OperatorIntrinsics.RangeInt32(1, 1, intCount - 1).GetEnumerator();
            pc = 1;
            break;
        }
        if (advance && @enum.MoveNext())
        {
          matchValue = @enum.Current;
          pc = 2;
          // ReadU30Value returns a uint, which is cast to int here, with no subtraction, unlike
          // IndexSequence.
          current = (int)TypeEncoding.ReadU30Value(input);
          return 1;
        }
        pc = 3;
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
        @enum = null;
        current = 0;
        return 0;
      }

      /// <summary>
      /// Same early shutdown as IndexSequence.Close: dispose the range if started, force pc to 3,
      /// and rethrow any caught error after the loop.
      /// </summary>
      public override void Close()
      {
        System.Exception error = null;
        while (pc != 3)
        {
          try
          {
            if (pc != 0)
            {
              pc = 3;
              Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
            }
            pc = 3;
            current = 0;
          }
          catch (System.Exception e)
          {
            error = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
          }
        }
        if (error != null)
          throw error;
      }

      /// <summary>
      /// True only between the first step and the end, when the range enumerator needs disposing.
      /// </summary>
      public override bool CheckClose
      {
        get { return pc != 0 && pc != 3; }
      }

      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int LastGenerated
      {
        get { return current; }
      }

      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override System.Collections.Generic.IEnumerator<int> GetFreshEnumerator()
      {
        // New enumeration over the same reader, starting from its current position.
        return new AbcHelpers.IntSequence(input, intCount, 0, null, 0, 0);
      }
    }

    /// <summary>
    /// Lazy sequence of uintCount - 1 U30 values read from input and kept as uint, so values above
    /// int.MaxValue stay positive. It follows the same state machine and shutdown as IntSequence.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Runtime.CompilerServices.SpecialName]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class UIntSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<uint>
    {
      /// <summary>
      /// Reader consumed during enumeration. It must be positioned at the first value.
      /// </summary>
      public System.IO.BinaryReader input;
      /// <summary>
      /// Count as stored, one more than the number of values read. For example 5 reads four.
      /// </summary>
      public int uintCount;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int matchValue;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Collections.Generic.IEnumerator<int> @enum;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int pc;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public uint current;

      /// <summary>
      /// Full-state constructor, used by GetFreshEnumerator with pc 0 and current 0u.
      /// </summary>
      public UIntSequence(System.IO.BinaryReader input, int uintCount, int matchValue, System.Collections.Generic.IEnumerator<int> @enum, int pc, uint current)
      {
        this.input = input;
        this.uintCount = uintCount;
        this.matchValue = matchValue;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// One step of the state machine. It returns 1 with a value in current, or 0 at the end.
      /// </summary>
      public override int GenerateNext(ref System.Collections.Generic.IEnumerable<uint> next)
      {
        bool advance = true;
        switch (pc)
        {
          case 1:
            advance = false;
            break;
          case 2:
            matchValue = 0;
            break;
          case 3:
            current = 0u;
            return 0;
          default:
            // Range 1..uintCount - 1 sets how many values are read.
            @enum = Microsoft.FSharp.Core.Operators.OperatorIntrinsics.RangeInt32(1, 1, uintCount - 1).GetEnumerator();
            pc = 1;
            break;
        }
        if (advance && @enum.MoveNext())
        {
          matchValue = @enum.Current;
          pc = 2;
          // The U30 value is stored as read, with no cast.
          current = TypeEncoding.ReadU30Value(input);
          return 1;
        }
        pc = 3;
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
        @enum = null;
        current = 0u;
        return 0;
      }

      /// <summary>
      /// Same early shutdown as the other sequences, resetting current to 0u.
      /// </summary>
      public override void Close()
      {
        System.Exception error = null;
        while (pc != 3)
        {
          try
          {
            if (pc != 0)
            {
              pc = 3;
              Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
            }
            pc = 3;
            current = 0u;
          }
          catch (System.Exception e)
          {
            error = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
          }
        }
        if (error != null)
          throw error;
      }

      public override bool CheckClose
      {
        get { return pc != 0 && pc != 3; }
      }

      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override uint LastGenerated
      {
        get { return current; }
      }

      /// <summary>
      /// Starts a new enumeration over the same reader, without rewinding.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override System.Collections.Generic.IEnumerator<uint> GetFreshEnumerator()
      {
        return new AbcHelpers.UIntSequence(input, uintCount, 0, null, 0, 0u);
      }
    }

    /// <summary>
    /// Lazy sequence of doubleCount - 1 doubles read from input with BinaryReader.ReadDouble.
    /// doubleCount 3 reads two doubles, 16 bytes in all. It uses the same state machine and
    /// shutdown as the other pool sequences.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Runtime.CompilerServices.SpecialName]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class DoubleSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<double>
    {
      /// <summary>
      /// Reader consumed eight bytes per element during enumeration.
      /// </summary>
      public System.IO.BinaryReader input;
      /// <summary>
      /// Count as stored, one more than the number of doubles read.
      /// </summary>
      public int doubleCount;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int matchValue;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Collections.Generic.IEnumerator<int> @enum;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int pc;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public double current;

      public DoubleSequence(System.IO.BinaryReader input, int doubleCount, int matchValue, System.Collections.Generic.IEnumerator<int> @enum, int pc, double current)
      {
        this.input = input;
        this.doubleCount = doubleCount;
        this.matchValue = matchValue;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// One step of the state machine, with the same pc meanings as IndexSequence.
      /// </summary>
      public override int GenerateNext(ref System.Collections.Generic.IEnumerable<double> next)
      {
        bool advance = true;
        switch (pc)
        {
          case 1:
            advance = false;
            break;
          case 2:
            matchValue = 0;
            break;
          case 3:
            current = 0d;
            return 0;
          default:
            // Range 1..doubleCount - 1. doubleCount 0 or 1 yields nothing.
            @enum = Microsoft.FSharp.Core.Operators.OperatorIntrinsics.RangeInt32(1, 1, doubleCount - 1).GetEnumerator();
            pc = 1;
            break;
        }
        if (advance && @enum.MoveNext())
        {
          matchValue = @enum.Current;
          pc = 2;
          // ReadDouble reads eight bytes in little-endian order. A stream that ends early makes it
          // throw EndOfStreamException during enumeration.
          current = input.ReadDouble();
          return 1;
        }
        pc = 3;
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
        @enum = null;
        current = 0d;
        return 0;
      }

      /// <summary>
      /// Same early shutdown as the other sequences, resetting current to 0d.
      /// </summary>
      public override void Close()
      {
        System.Exception error = null;
        while (pc != 3)
        {
          try
          {
            if (pc != 0)
            {
              pc = 3;
              Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
            }
            pc = 3;
            current = 0d;
          }
          catch (System.Exception e)
          {
            error = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
          }
        }
        if (error != null)
          throw error;
      }

      public override bool CheckClose
      {
        get { return pc != 0 && pc != 3; }
      }

      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override double LastGenerated
      {
        get { return current; }
      }

      /// <summary>
      /// Starts a new enumeration over the same reader, without rewinding.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override System.Collections.Generic.IEnumerator<double> GetFreshEnumerator()
      {
        return new AbcHelpers.DoubleSequence(input, doubleCount, 0, null, 0, 0d);
      }
    }

    /// <summary>
    /// Lazy sequence of stringCount - 1 strings, each read with TypeEncoding.ReadStringInfo. The
    /// array built from it holds the strings for stored indices 1 and up, which GetString resolves
    /// as strings[n - 1]. For example, stringCount 4 reads three strings, reached through indices 1
    /// to 3.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Runtime.CompilerServices.SpecialName]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class StringSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<string>
    {
      /// <summary>
      /// Reader consumed during enumeration. The next pool section can only be read after this
      /// sequence has been fully enumerated.
      /// </summary>
      public System.IO.BinaryReader input;
      /// <summary>
      /// Count as stored, one more than the number of strings read.
      /// </summary>
      public int stringCount;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int matchValue;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Collections.Generic.IEnumerator<int> @enum;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int pc;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public string current;

      public StringSequence(System.IO.BinaryReader input, int stringCount, int matchValue, System.Collections.Generic.IEnumerator<int> @enum, int pc, string current)
      {
        this.input = input;
        this.stringCount = stringCount;
        this.matchValue = matchValue;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// One step of the state machine. It returns 1 with the string in current, or 0 at the end.
      /// </summary>
      public override int GenerateNext(ref System.Collections.Generic.IEnumerable<string> next)
      {
        bool advance = true;
        switch (pc)
        {
          case 1:
            advance = false;
            break;
          case 2:
            matchValue = 0;
            break;
          case 3:
            current = null;
            return 0;
          default:
            // Range 1..stringCount - 1 fixes the number of ReadStringInfo calls.
            @enum = Microsoft.FSharp.Core.Operators.OperatorIntrinsics.RangeInt32(1, 1, stringCount - 1).GetEnumerator();
            pc = 1;
            break;
        }
        if (advance && @enum.MoveNext())
        {
          matchValue = @enum.Current;
          pc = 2;
          // Each call consumes one encoded string from input.
          current = TypeEncoding.ReadStringInfo(input);
          return 1;
        }
        pc = 3;
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
        @enum = null;
        // current is cleared to null at the end, so a finished sequence does not keep the last
        // string alive.
        current = null;
        return 0;
      }

      /// <summary>
      /// Same early shutdown as the other sequences, resetting current to null.
      /// </summary>
      public override void Close()
      {
        System.Exception error = null;
        while (pc != 3)
        {
          try
          {
            if (pc != 0)
            {
              pc = 3;
              Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
            }
            pc = 3;
            current = null;
          }
          catch (System.Exception e)
          {
            error = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
          }
        }
        if (error != null)
          throw error;
      }

      public override bool CheckClose
      {
        get { return pc != 0 && pc != 3; }
      }

      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override string LastGenerated
      {
        get { return current; }
      }

      /// <summary>
      /// Starts a new enumeration over the same reader, without rewinding.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override System.Collections.Generic.IEnumerator<string> GetFreshEnumerator()
      {
        return new AbcHelpers.StringSequence(input, stringCount, 0, null, 0, null);
      }
    }

    /// <summary>
    /// Lazy sequence of namespaceCount - 1 namespaces, each read with AbcNamespace.ReadFrom against
    /// strings. The string array must therefore be complete before enumeration begins. The
    /// resulting array serves stored indices 1 and up, through GetNamespace.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Runtime.CompilerServices.SpecialName]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class NamespaceSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace>
    {
      /// <summary>
      /// Reader consumed during enumeration. It must be positioned at the first namespace entry.
      /// </summary>
      public System.IO.BinaryReader input;
      /// <summary>
      /// String table the namespaces are resolved against. It must already hold every string a
      /// namespace refers to.
      /// </summary>
      public string[] strings;
      /// <summary>
      /// Count as stored, one more than the number of namespaces read.
      /// </summary>
      public int namespaceCount;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int matchValue;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Collections.Generic.IEnumerator<int> @enum;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int pc;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace current;

      public NamespaceSequence(System.IO.BinaryReader input, string[] strings, int namespaceCount, int matchValue, System.Collections.Generic.IEnumerator<int> @enum, int pc, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace current)
      {
        this.input = input;
        this.strings = strings;
        this.namespaceCount = namespaceCount;
        this.matchValue = matchValue;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// One step of the state machine, with the same pc meanings and return values as the other
      /// sequences.
      /// </summary>
      public override int GenerateNext(ref System.Collections.Generic.IEnumerable<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace> next)
      {
        bool advance = true;
        switch (pc)
        {
          case 1:
            advance = false;
            break;
          case 2:
            matchValue = 0;
            break;
          case 3:
            current = null;
            return 0;
          default:
            // Range 1..namespaceCount - 1. A count of 0 or 1 reads no namespaces.
            @enum = Microsoft.FSharp.Core.Operators.OperatorIntrinsics.RangeInt32(1, 1, namespaceCount - 1).GetEnumerator();
            pc = 1;
            break;
        }
        if (advance && @enum.MoveNext())
        {
          matchValue = @enum.Current;
          pc = 2;
          // ReadFrom consumes one namespace entry and resolves it with strings.
          current = Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace.ReadFrom(input, strings);
          return 1;
        }
        pc = 3;
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
        @enum = null;
        current = null;
        return 0;
      }

      /// <summary>
      /// Same early shutdown as the other sequences, resetting current to null.
      /// </summary>
      public override void Close()
      {
        System.Exception error = null;
        while (pc != 3)
        {
          try
          {
            if (pc != 0)
            {
              pc = 3;
              Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
            }
            pc = 3;
            current = null;
          }
          catch (System.Exception e)
          {
            error = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
          }
        }
        if (error != null)
          throw error;
      }

      public override bool CheckClose
      {
        get { return pc != 0 && pc != 3; }
      }

      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace LastGenerated
      {
        get { return current; }
      }

      /// <summary>
      /// Starts a new enumeration over the same reader and string table, without rewinding.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override System.Collections.Generic.IEnumerator<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace> GetFreshEnumerator()
      {
        return new AbcHelpers.NamespaceSequence(input, strings, namespaceCount, 0, null, 0, null);
      }
    }

    /// <summary>
    /// Lazy sequence of nsSetCount - 1 namespace sets, each read with AbcNamespaceSet.ReadFrom
    /// against namespaces. The namespace array must be complete first. The resulting array serves
    /// stored indices 1 and up, through GetNamespaceSet.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Runtime.CompilerServices.SpecialName]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class NamespaceSetSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet>
    {
      /// <summary>
      /// Reader consumed during enumeration. It must be positioned at the first namespace-set
      /// entry.
      /// </summary>
      public System.IO.BinaryReader input;
      /// <summary>
      /// Namespace table each set refers to. It must be fully read before this sequence runs.
      /// </summary>
      public Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace[] namespaces;
      /// <summary>
      /// Count as stored, one more than the number of sets read.
      /// </summary>
      public int nsSetCount;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int matchValue;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Collections.Generic.IEnumerator<int> @enum;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int pc;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet current;

      public NamespaceSetSequence(System.IO.BinaryReader input, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace[] namespaces, int nsSetCount, int matchValue, System.Collections.Generic.IEnumerator<int> @enum, int pc, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet current)
      {
        this.input = input;
        this.namespaces = namespaces;
        this.nsSetCount = nsSetCount;
        this.matchValue = matchValue;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// One step of the state machine. It returns 1 with a set in current, or 0 at the end.
      /// </summary>
      public override int GenerateNext(ref System.Collections.Generic.IEnumerable<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet> next)
      {
        bool advance = true;
        switch (pc)
        {
          case 1:
            advance = false;
            break;
          case 2:
            matchValue = 0;
            break;
          case 3:
            current = null;
            return 0;
          default:
            // Range 1..nsSetCount - 1 fixes how many sets are read.
            @enum = Microsoft.FSharp.Core.Operators.OperatorIntrinsics.RangeInt32(1, 1, nsSetCount - 1).GetEnumerator();
            pc = 1;
            break;
        }
        if (advance && @enum.MoveNext())
        {
          matchValue = @enum.Current;
          pc = 2;
          // ReadFrom consumes one set entry and resolves its members with namespaces.
          current = Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet.ReadFrom(input, namespaces);
          return 1;
        }
        pc = 3;
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
        @enum = null;
        current = null;
        return 0;
      }

      /// <summary>
      /// Same early shutdown as the other sequences, resetting current to null.
      /// </summary>
      public override void Close()
      {
        System.Exception error = null;
        while (pc != 3)
        {
          try
          {
            if (pc != 0)
            {
              pc = 3;
              Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
            }
            pc = 3;
            current = null;
          }
          catch (System.Exception e)
          {
            error = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
          }
        }
        if (error != null)
          throw error;
      }

      public override bool CheckClose
      {
        get { return pc != 0 && pc != 3; }
      }

      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet LastGenerated
      {
        get { return current; }
      }

      /// <summary>
      /// Starts a new enumeration over the same reader and namespace table, without rewinding.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override System.Collections.Generic.IEnumerator<Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet> GetFreshEnumerator()
      {
        return new AbcHelpers.NamespaceSetSequence(input, namespaces, nsSetCount, 0, null, 0, null);
      }
    }

    /// <summary>
    /// Lazy sequence of multiNameCount - 1 multinames, each read with AbcMultiname.ReadFrom. It
    /// needs the string, namespace and namespace-set tables, so it must run after all three have
    /// been read. The resulting array serves stored indices 1 and up.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Runtime.CompilerServices.SpecialName]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
    internal sealed class MultinameSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname>
    {
      /// <summary>
      /// Reader consumed during enumeration. It must be positioned at the first multiname entry.
      /// </summary>
      public System.IO.BinaryReader input;
      /// <summary>
      /// String table used to resolve name indices inside each multiname.
      /// </summary>
      public string[] strings;
      /// <summary>
      /// Namespace table used by the QName-style entries.
      /// </summary>
      public Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace[] namespaces;
      /// <summary>
      /// Namespace-set table used by the Multiname-style entries.
      /// </summary>
      public Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet[] namespaceSets;
      /// <summary>
      /// Count as stored, one more than the number of multinames read.
      /// </summary>
      public int multiNameCount;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int matchValue;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public System.Collections.Generic.IEnumerator<int> @enum;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public int pc;
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname current;

      public MultinameSequence(System.IO.BinaryReader input, string[] strings, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespace[] namespaces, Garnevo.Utilities.SwfLibrary.Abc.AbcNamespaceSet[] namespaceSets, int multiNameCount, int matchValue, System.Collections.Generic.IEnumerator<int> @enum, int pc, Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname current)
      {
        this.input = input;
        this.strings = strings;
        this.namespaces = namespaces;
        this.namespaceSets = namespaceSets;
        this.multiNameCount = multiNameCount;
        this.matchValue = matchValue;
        this.@enum = @enum;
        this.pc = pc;
        this.current = current;
      }

      /// <summary>
      /// One step of the state machine, with the same pc meanings and return values as the other
      /// sequences.
      /// </summary>
      public override int GenerateNext(ref System.Collections.Generic.IEnumerable<Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname> next)
      {
        bool advance = true;
        switch (pc)
        {
          case 1:
            advance = false;
            break;
          case 2:
            matchValue = 0;
            break;
          case 3:
            current = null;
            return 0;
          default:
            // Range 1..multiNameCount - 1. A count of 0 or 1 reads no multinames.
            @enum = Microsoft.FSharp.Core.Operators.OperatorIntrinsics.RangeInt32(1, 1, multiNameCount - 1).GetEnumerator();
            pc = 1;
            break;
        }
        if (advance && @enum.MoveNext())
        {
          matchValue = @enum.Current;
          pc = 2;
          // ReadFrom takes namespaces, namespaceSets and then strings, an order that differs from
          // the field order here, so keep the argument order when editing.
          current = Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname.ReadFrom(input, namespaces, namespaceSets, strings);
          return 1;
        }
        pc = 3;
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
        @enum = null;
        current = null;
        return 0;
      }

      /// <summary>
      /// Same early shutdown as the other sequences, resetting current to null.
      /// </summary>
      public override void Close()
      {
        System.Exception error = null;
        while (pc != 3)
        {
          try
          {
            if (pc != 0)
            {
              pc = 3;
              Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.Dispose<System.Collections.Generic.IEnumerator<int>>(@enum);
            }
            pc = 3;
            current = null;
          }
          catch (System.Exception e)
          {
            error = e is System.Runtime.CompilerServices.RuntimeWrappedException ? (System.Exception)((System.Runtime.CompilerServices.RuntimeWrappedException)e).WrappedException : e;
          }
        }
        if (error != null)
          throw error;
      }

      public override bool CheckClose
      {
        get { return pc != 0 && pc != 3; }
      }

      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname LastGenerated
      {
        get { return current; }
      }

      /// <summary>
      /// Starts a new enumeration over the same reader and the same three tables, without
      /// rewinding.
      /// </summary>
      [System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override System.Collections.Generic.IEnumerator<Garnevo.Utilities.SwfLibrary.Abc.AbcMultiname> GetFreshEnumerator()
      {
        return new AbcHelpers.MultinameSequence(input, strings, namespaces, namespaceSets, multiNameCount, 0, null, 0, null);
      }
    }
  }
}
