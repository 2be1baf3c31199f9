/*
 * Models a choice among four named debug-information modes (Full, PdbOnly, Portable, NoDebug) as
 * shared instances that differ only by an integer tag. Each case property hands back one
 * preallocated static instance, and the Is properties test the tag. Equality, hashing and ordering
 * all look at the tag alone, so cases sort in tag order: Full, PdbOnly, Portable, NoDebug. Text
 * forms go through F# printf structured formatting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
namespace Obtano.FSharp.Scripting
{
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType | SourceConstructFlags.NonPublicRepresentation)]
  internal sealed class DebugMode : IEquatable<DebugMode>, IComparable<DebugMode>, IStructuralEquatable, IComparable, IStructuralComparable
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Int32 _tag;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DebugMode _unique_Full = new DebugMode(0);
    [DebuggerNonUserCode]
    internal DebugMode(Int32 _tag)
    {
      this._tag = _tag;
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal static DebugMode Full
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get
      {
        return _unique_Full;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal bool IsFull
    {
      [DebuggerNonUserCode]
      get
      {
        // Compares the tag, not the reference, so an instance built separately with tag 0 also
        // counts as Full.
        return _tag == 0;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DebugMode _unique_PdbOnly = new DebugMode(1);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal static DebugMode PdbOnly
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get
      {
        return _unique_PdbOnly;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal bool IsPdbOnly
    {
      [DebuggerNonUserCode]
      get
      {
        return _tag == 1;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DebugMode _unique_Portable = new DebugMode(2);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal static DebugMode Portable
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      get
      {
        return _unique_Portable;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal bool IsPortable
    {
      [DebuggerNonUserCode]
      get
      {
        return _tag == 2;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly DebugMode _unique_NoDebug = new DebugMode(3);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal static DebugMode NoDebug
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
      get
      {
        return _unique_NoDebug;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal bool IsNoDebug
    {
      [DebuggerNonUserCode]
      get
      {
        return _tag == 3;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    internal Int32 Tag
    {
      [DebuggerNonUserCode]
      get
      {
        return _tag;
      }
    }
    [DebuggerNonUserCode]
    [SpecialName]
    internal Object __DebugDisplay()
    {
      // The %A specifier renders the value with F# structured printing. The result feeds the
      // DebuggerDisplay attribute on the type.
      var format = new PrintfFormat<FSharpFunc<DebugMode, String>, Unit, String, String, String>(@"%+0.8A");
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DebugMode, String>>(format).Invoke(this);
    }
    public override string ToString()
    {
      // Same structured %A rendering as the debugger display, returned as the string form.
      var format = new PrintfFormat<FSharpFunc<DebugMode, String>, Unit, String, String, DebugMode>(@"%+A");
      return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<DebugMode, String>>(format).Invoke(this);
    }
    public Int32 CompareTo(DebugMode obj)
    {
      if (this != null)
      {
        // A null argument sorts before any instance, so comparing a case with null gives 1.
        if (obj != null)
        {
          Int32 tag1 = _tag;
          Int32 tag2 = obj._tag;
          if (tag1 == tag2)
          {
            return 0;
          }
          else
          {
            // The tag difference is returned, not just -1 or 1. For example, Full (0) against
            // Portable (2) gives -2, so callers must read only the sign.
            return tag1 - tag2;
          }
        }
        else
        {
          return 1;
        }
      }
      else if (obj != null)
      {
        return -1;
      }
      else
      {
        return 0;
      }
    }
    public Int32 CompareTo(object obj)
    {
      // The cast throws InvalidCastException when obj is some other type. Null casts to null and
      // follows the null ordering above.
      return CompareTo((DebugMode)obj);
    }
    public Int32 CompareTo(object obj, IComparer comp)
    {
      // The comparer argument is not used, so ordering is the same tag order as the typed
      // overload.
      var that = (DebugMode)obj;
      if (this != null)
      {
        if (that != null)
        {
          Int32 tag1 = _tag;
          Int32 tag2 = that._tag;
          if (tag1 == tag2)
          {
            return 0;
          }
          else
          {
            return tag1 - tag2;
          }
        }
        else
        {
          return 1;
        }
      }
      else if (that != null)
      {
        return -1;
      }
      else
      {
        return 0;
      }
    }
    public Int32 GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        // The hash is the tag itself. For example, Portable hashes to 2, and equal tags give equal
        // hashes, as Equals requires.
        return _tag;
      }
      else
      {
        return 0;
      }
    }
    public sealed override Int32 GetHashCode()
    {
      // Routes through the structural overload so both hash paths agree.
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public Boolean Equals(object obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        // The as cast yields null for a value of another type, so a mismatched type compares
        // unequal instead of throwing.
        DebugMode that = obj as DebugMode;
        if (!(that is null))
        {
          return _tag == that._tag;
        }
        else
        {
          return false;
        }
      }
      else
      {
        return (obj == null);
      }
    }
    public Boolean Equals(DebugMode obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          return _tag == obj._tag;
        }
        else
        {
          return false;
        }
      }
      else
      {
        return (obj == null);
      }
    }
    public sealed override bool Equals(object obj)
    {
      // Filters out null and foreign types before delegating to the typed Equals, which then
      // compares tags.
      var that = obj as DebugMode;
      if (that is null)
      {
        return false;
      }
      return Equals(that);
    }
  }
}
