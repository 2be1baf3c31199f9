/*
 * Models a three-valued outcome (Success, Warning or Failed) as a class whose only state is an
 * integer tag. Each value has one shared instance, which callers get through the static properties
 * and test with the Is* properties or Tag. Equality, ordering and hashing all look only at the
 * tag, so Success sorts before Warning, and Warning before Failed. Text forms come from F#
 * structured printf formatting.
 */
namespace Fake.Core
{

    [global::System.Serializable, global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.RequireQualifiedAccess]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public sealed class TagStatus : global::System.IEquatable<global::Fake.Core.TagStatus>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Fake.Core.TagStatus>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Fake.Core.TagStatus _unique_Success = new global::Fake.Core.TagStatus(0);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Fake.Core.TagStatus _unique_Warning = new global::Fake.Core.TagStatus(1);

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Fake.Core.TagStatus _unique_Failed = new global::Fake.Core.TagStatus(2);

        [global::System.Diagnostics.DebuggerNonUserCode]
        internal TagStatus(int _tag)
        {
            this._tag = _tag;
        }


        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Fake.Core.TagStatus Success
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
            get
            {
                return global::Fake.Core.TagStatus._unique_Success;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsSuccess
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                // Reads the public Tag property rather than the field, which gives the same value.
                return this.Tag == 0;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Fake.Core.TagStatus Warning
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
            get
            {
                return global::Fake.Core.TagStatus._unique_Warning;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsWarning
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == 1;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Fake.Core.TagStatus Failed
        {
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
            get
            {
                return global::Fake.Core.TagStatus._unique_Failed;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsFailed
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this.Tag == 2;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return this._tag;
            }
        }


        [global::System.Runtime.CompilerServices.SpecialName]
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // Called by the DebuggerDisplay attribute on the class to build the text the debugger
            // shows for an instance.
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Fake.Core.TagStatus, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Fake.Core.TagStatus, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            // Uses F# "%A" structured formatting, so the text is produced by FSharp.Core printing
            // rather than built by hand here.
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<global::Fake.Core.TagStatus, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::Fake.Core.TagStatus, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::Fake.Core.TagStatus>("%+A")).Invoke(this);
        }

        public int CompareTo(global::Fake.Core.TagStatus obj)
        {
            // Orders instances by tag and places null before any instance. For example, Warning
            // (1) against Failed (2) gives -1, Failed against Success gives 1, and any instance
            // against a null argument gives 1.
            return (this != null) ? ((obj != null) ? ((this._tag == obj._tag) ? 0 : (this._tag < obj._tag ? -1 : 1)) : 1) : ((obj != null) ? -1 : 0);
        }

        public int CompareTo(object obj)
        {
            // The direct cast throws InvalidCastException for an object of another type. A null
            // argument casts cleanly and gets the null rule of the typed overload.
            return this.CompareTo((global::Fake.Core.TagStatus)obj);
        }

        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            // The comparer argument is never used, so this overload orders exactly like the typed
            // CompareTo.
            global::Fake.Core.TagStatus tagStatus = (global::Fake.Core.TagStatus)obj;
            return (this != null) ? ((tagStatus != null) ? ((this._tag == tagStatus._tag) ? 0 : (this._tag < tagStatus._tag ? -1 : 1)) : 1) : ((tagStatus != null) ? -1 : 0);
        }

        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            // The hash is the tag itself: Success hashes to 0, Warning to 1 and Failed to 2. The
            // comparer argument plays no part.
            return (this == null) ? 0 : this._tag;
        }

        public sealed override int GetHashCode()
        {
            // Passes the F# generic equality comparer on, but the overload it calls ignores it, so
            // the result is still just the tag.
            return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            // Returns false for null or for an object that is not a TagStatus. Otherwise the two
            // tags decide.
            return (this != null) ? ((obj as global::Fake.Core.TagStatus) != null && this._tag == ((global::Fake.Core.TagStatus)obj)._tag) : (obj == null);
        }

        public bool Equals(global::Fake.Core.TagStatus obj)
        {
            // Two instances with the same tag are equal even if they are different objects.
            return (this != null) ? (obj != null && this._tag == obj._tag) : (obj == null);
        }

        public sealed override bool Equals(object obj)
        {
            // The "as" cast turns an object of another type into null, and the typed overload
            // reports null as unequal to an instance.
            return this.Equals(obj as global::Fake.Core.TagStatus);
        }
    }
}
