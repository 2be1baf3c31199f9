/*
 * Models command-line usage patterns as a tree. UsageAstBuilder is a tagged node whose
 * field-carrying cases are nested subclasses, and UsageAstCell wraps one node so that nodes can
 * nest. Build turns a cell tree into UsageAst values, which keep only each node's tag and its
 * built children; ContainsOnlyOptions then walks that built tree. Equality and hashing are
 * structural all the way down: cells defer to builders, builders check tags and then defer to
 * UsageAstStructure, and option fields compare through SafeOption and SafeOptions. The tag numbers
 * are shared by the builder cases, Build's switch and ContainsOnlyOptions, so all three must stay
 * in step.
 */
using System;
using System.Collections;
using App.UsageAst;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Fake.Core.CommandLineParsing
{

    /// <summary>
    /// One node of a usage pattern. The tag says which case it is; cases with fields are the nested
    /// subclasses, and equality and hashing go through UsageAstStructure.
    /// </summary>
    [Serializable]
    public class UsageAstBuilder : IEquatable<UsageAstBuilder>, IStructuralEquatable
    {
        /// <summary>
        /// Fixed per case: 0 Eps, 1 Ano, 2 Sop, 3 Lop, 4 Sqb, 5 Req, 6 Arg, 7 Sdh, 8 Xor, 9 Seq, 10
        /// Cmd, 11 Ell, 12 Dsh.
        /// </summary>
        internal readonly int _tag;

        /// <summary>
        /// The fieldless cases are single shared instances, so every Eps is this one object;
        /// equality still goes by tag and structure, not by identity.
        /// </summary>
        internal static readonly UsageAstBuilder _unique_Eps = new UsageAstBuilder(0);

        internal static readonly UsageAstBuilder _unique_Sdh = new UsageAstBuilder(7);

        internal static readonly UsageAstBuilder _unique_Dsh = new UsageAstBuilder(12);

        /// <summary>
        /// Internal, so outside code reaches the fieldless cases only through the static properties
        /// and the other cases only through the subclasses, each of which passes its own tag.
        /// </summary>
        internal UsageAstBuilder(int _tag)
        {
            this._tag = _tag;
        }

        /// <summary>The empty pattern.</summary>
        public static UsageAstBuilder Eps
        {
            get
            {
                return _unique_Eps;
            }
        }

        /// <summary>A lone "-".</summary>
        public static UsageAstBuilder Sdh
        {
            get
            {
                return _unique_Sdh;
            }
        }

        /// <summary>"--".</summary>
        public static UsageAstBuilder Dsh
        {
            get
            {
                return _unique_Dsh;
            }
        }

        /// <summary>
        /// Callers branch on this number to know which subclass to cast to, as Build does.
        /// </summary>
        public int Tag
        {
            get
            {
                return this._tag;
            }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            return UsageAstStructure.GetStructuralHash(comp, this, null);
        }

        /// <summary>
        /// Sealed, so no case can change it; the value is that of GetHashCode(comp) called with
        /// F#'s generic equality comparer.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Checking the tag first is the precondition that StructuralEquals states.
            UsageAstBuilder that = obj as UsageAstBuilder;
            return that != null && this._tag == that._tag && UsageAstStructure.StructuralEquals(this, that, comp, null);
        }

        /// <summary>
        /// The null check and tag check run first, so a node of another case is rejected before
        /// StructuralEqualsDefault is reached.
        /// </summary>
        public bool Equals(UsageAstBuilder obj)
        {
            return obj != null && this._tag == obj._tag && UsageAstStructure.StructuralEqualsDefault(this, obj, null);
        }

        /// <summary>
        /// Anything that is not a UsageAstBuilder, a UsageAstCell for one, turns into null under
        /// the as-cast and compares unequal instead of throwing.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return this.Equals(obj as UsageAstBuilder);
        }

        /// <summary>An options section under its title.</summary>
        [Serializable]
        public sealed class Ano : UsageAstBuilder
        {
            internal readonly string _title;
            internal readonly SafeOptions options;

            public Ano(string _title, SafeOptions options) : base(1)
            {
                this._title = _title;
                this.options = options;
            }
        }

        /// <summary>Short options.</summary>
        [Serializable]
        public sealed class Sop : UsageAstBuilder
        {
            internal readonly SafeOptions options;

            public Sop(SafeOptions options) : base(2)
            {
                this.options = options;
            }
        }

        /// <summary>A long option.</summary>
        [Serializable]
        public sealed class Lop : UsageAstBuilder
        {
            internal readonly SafeOption option;

            public Lop(SafeOption option) : base(3)
            {
                this.option = option;
            }
        }

        /// <summary>"[...]".</summary>
        [Serializable]
        public sealed class Sqb : UsageAstBuilder
        {
            internal readonly UsageAstCell content;

            public Sqb(UsageAstCell content) : base(4)
            {
                this.content = content;
            }
        }

        /// <summary>"(...)".</summary>
        [Serializable]
        public sealed class Req : UsageAstBuilder
        {
            internal readonly UsageAstCell content;

            public Req(UsageAstCell content) : base(5)
            {
                this.content = content;
            }
        }

        [Serializable]
        public sealed class Arg : UsageAstBuilder
        {
            internal readonly string name;

            public Arg(string name) : base(6)
            {
                this.name = name;
            }
        }

        [Serializable]
        public sealed class Xor : UsageAstBuilder
        {
            internal readonly UsageAstCell left;
            internal readonly UsageAstCell right;

            public Xor(UsageAstCell left, UsageAstCell right) : base(8)
            {
                this.left = left;
                this.right = right;
            }
        }

        [Serializable]
        public sealed class Seq : UsageAstBuilder
        {
            /// <summary>
            /// The children of a sequence, in order; Build takes this list as it is.
            /// </summary>
            internal readonly FSharpList<UsageAstCell> cells;

            public Seq(FSharpList<UsageAstCell> cells) : base(9)
            {
                this.cells = cells;
            }
        }

        [Serializable]
        public sealed class Cmd : UsageAstBuilder
        {
            internal readonly string name;

            public Cmd(string name) : base(10)
            {
                this.name = name;
            }
        }

        /// <summary>"...".</summary>
        [Serializable]
        public sealed class Ell : UsageAstBuilder
        {
            internal readonly UsageAstCell content;

            public Ell(UsageAstCell content) : base(11)
            {
                this.content = content;
            }
        }
    }

    /// <summary>
    /// Holds one UsageAstBuilder; equality and hashing are those of the builder.
    /// </summary>
    [Serializable]
    public sealed class UsageAstCell : IStructuralEquatable
    {
        /// <summary>
        /// The cell has no state of its own, so two cells are equal exactly when their builders
        /// are.
        /// </summary>
        internal readonly UsageAstBuilder builder;

        public UsageAstCell(UsageAstBuilder builder)
        {
            this.builder = builder;
        }

        /// <summary>
        /// Builds the UsageAst of this cell's builder, with the child cells built in order.
        /// </summary>
        public UsageAst Build()
        {
            // Starts empty, so the leaf cases Eps, Ano, Sop, Lop, Arg, Sdh, Cmd and Dsh build with
            // no children.
            FSharpList<UsageAstCell> cells = FSharpList<UsageAstCell>.Empty;
            switch (this.builder.Tag)
            {
                case 4:
                    cells = FSharpList<UsageAstCell>.Cons(((UsageAstBuilder.Sqb)this.builder).content, cells);
                    break;
                case 5:
                    cells = FSharpList<UsageAstCell>.Cons(((UsageAstBuilder.Req)this.builder).content, cells);
                    break;
                case 8:
                    var xor = (UsageAstBuilder.Xor)this.builder;
                    // Left is consed in front of right, so the built Xor lists its branches left
                    // then right.
                    cells = FSharpList<UsageAstCell>.Cons(xor.left, FSharpList<UsageAstCell>.Cons(xor.right, cells));
                    break;
                case 9:
                    // The list is taken whole, keeping its order; an empty Seq builds with no
                    // children, like a leaf.
                    cells = ((UsageAstBuilder.Seq)this.builder).cells;
                    break;
                case 11:
                    cells = FSharpList<UsageAstCell>.Cons(((UsageAstBuilder.Ell)this.builder).content, cells);
                    break;
            }
            // BuildAstFunc turns each child cell into a UsageAst, and the new node keeps only the
            // tag, so titles, names and options do not survive building.
            return new UsageAst(this.builder.Tag, ListModule.Map(new UsageAstStructure.BuildAstFunc(), cells));
        }

        /// <summary>
        /// Both hash methods forward to the builder, so equal cells hash alike and hash-based
        /// collections agree with Equals.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            return this.builder.GetHashCode(comp);
        }

        public override int GetHashCode()
        {
            return this.builder.GetHashCode();
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            UsageAstCell that = obj as UsageAstCell;
            return that != null && this.builder.Equals(that.builder, comp);
        }

        public override bool Equals(object obj)
        {
            UsageAstCell that = obj as UsageAstCell;
            return that != null && this.builder.Equals(that.builder);
        }
    }

    /// <summary>
    /// A built usage pattern: the builder's tag and the built children.
    /// </summary>
    [Serializable]
    public sealed class UsageAst
    {
        internal readonly int _tag;
        internal readonly FSharpList<UsageAst> children;

        internal UsageAst(int _tag, FSharpList<UsageAst> children)
        {
            this._tag = _tag;
            this.children = children;
        }

        public bool ContainsOnlyOptions
        {
            get
            {
                // Ano, Sop and Lop are options and give true at once, while Arg, Sdh, Cmd and Dsh
                // give false. Every other case is true only when all its children are, and a
                // childless one such as Eps gives true because ForAll over an empty list is true.
                switch (this._tag)
                {
                    case 1:
                    case 2:
                    case 3:
                        return true;
                    case 6:
                    case 7:
                    case 10:
                    case 12:
                        return false;
                    default:
                        return ListModule.ForAll(new UsageAstStructure.ContainsOnlyOptionsFunc(), this.children);
                }
            }
        }
    }

    /// <summary>
    /// One option's short and long names; either may be null.
    /// </summary>
    [Serializable]
    public sealed class SafeOption : IStructuralEquatable
    {
        internal readonly string shortName;
        internal readonly string longName;

        public SafeOption(string shortName, string longName)
        {
            this.shortName = shortName;
            this.longName = longName;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // A null name contributes 0, and the short name is mixed in before the long one, so
            // swapping the two names can change the hash.
            int num = -1640531527 + (this.shortName == null ? 0 : this.shortName.GetHashCode());
            // The shifted copies of num spread the short name's bits before the long name's hash
            // is added; the comparer argument is not read.
            return -1640531527 + ((this.longName == null ? 0 : this.longName.GetHashCode()) + ((num << 6) + (num >> 2)));
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            SafeOption that = obj as SafeOption;
            // The static string.Equals compares ordinally and treats two nulls as equal, so two
            // SafeOption(null, "--force") values match.
            return that != null && string.Equals(this.shortName, that.shortName) && string.Equals(this.longName, that.longName);
        }

        public override bool Equals(object obj)
        {
            // Routes through the comparer overload, so both Equals forms give the same answer.
            return this.Equals(obj, LanguagePrimitives.GenericEqualityComparer);
        }
    }

    /// <summary>
    /// A list of options; equality and hashing are those of the list.
    /// </summary>
    [Serializable]
    public sealed class SafeOptions : IStructuralEquatable
    {
        /// <summary>
        /// Order counts: the F# list compares element by element, so [a; b] and [b; a] are unequal.
        /// </summary>
        internal readonly FSharpList<SafeOption> options;

        public SafeOptions(FSharpList<SafeOption> options)
        {
            this.options = options;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // Delegates to the list's structural hash, so lists that compare equal also hash
            // alike.
            return this.options.GetHashCode(comp);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            SafeOptions that = obj as SafeOptions;
            // Lists of different length, or with any option that differs, compare unequal.
            return that != null && this.options.Equals(that.options, comp);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj, LanguagePrimitives.GenericEqualityComparer);
        }
    }
}
