/*
 * Gives UsageAstBuilder nodes structural hashing and structural equality. Each method switches on
 * Tag and casts the node to the case class for that tag. It then hashes or compares only that
 * case's fields, recursing into child nodes and lists through their own hash and equality methods.
 * The hash folds each field into a running int with one shared mix step, seeded with the case
 * number. Two equality variants exist: one passes an IEqualityComparer down, and one uses default
 * F# ER equality and plain Equals. Two stateless F# function objects wrap the ContainsOnlyOptions
 * property and the Build method so they can be passed as function values.
 */
using System;
using System.Collections.Generic;
using Fake.Core.CommandLineParsing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace App.UsageAst {
    static class UsageAstStructure {
        /// <summary>
        /// Starts num at the case number and folds each field in as num = -1640531527 + (fieldHash
        /// + ((num &lt;&lt; 6) + (num &gt;&gt; 2))); the unitVar argument is not read. Child nodes
        /// hash through their own GetHashCode(comp), so a tree is hashed recursively. String fields
        /// use string.GetHashCode, with null mapped to 0, instead of comp. On .NET Core string
        /// hashes vary between processes, so these values should not be persisted.
        /// </summary>
        internal static int GetStructuralHash(System.Collections.IEqualityComparer comp, Fake.Core.CommandLineParsing.UsageAstBuilder _this, Microsoft.FSharp.Core.Unit unitVar) {
            int num = 0;
            switch (_this.Tag) {
                case 0:
                    // Cases 0, 7 and 12 and any tag past 12 read no fields and return the _tag
                    // field as the whole hash.
                    return _this._tag;
                case 1: {
                    var uAstBuilder1 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ano) _this;
                    // The case number is the seed, so equal field hashes under different cases
                    // still give different results.
                    num = 1;
                    // The fold order is part of the value: options are mixed in before the title.
                    // Swapping the two steps changes every hash for this case.
                    num = -1640531527 + (LanguagePrimitives.HashCompare
                            .GenericHashWithComparerIntrinsic<Fake.Core.CommandLineParsing.SafeOptions>(comp,
                                uAstBuilder1.options) + ((num << 6) + (num >> 2)));
                    // A null title adds 0, which matches StructuralEquals treating two null titles
                    // as equal.
                    string str = uAstBuilder1._title;
                    int num2;
                    if (str != null) {
                        num2 = str.GetHashCode();
                    }
                    else {
                        num2 = 0;
                    }

                    // The int arithmetic is unchecked, so overflow wraps instead of throwing.
                    // Because >> is an arithmetic shift, a negative num keeps its sign bits in the
                    // mix.
                    num = -1640531527 + (num2 + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 2: {
                    var uAstBuilder2 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sop) _this;
                    num = 2;
                    // Worked example: num = 2, 2 << 6 = 128, 2 >> 2 = 0, so the result is
                    // -1640531527 + h + 128, where h is the options hash computed with comp.
                    num = -1640531527 + (LanguagePrimitives.HashCompare
                            .GenericHashWithComparerIntrinsic<Fake.Core.CommandLineParsing.SafeOptions>(comp,
                                uAstBuilder2.options) + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 3: {
                    var uAstBuilder3 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Lop) _this;
                    num = 3;
                    // The option is hashed with comp, so a custom comparer reaches nested values
                    // here too.
                    num = -1640531527 + (uAstBuilder3.option.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 4: {
                    var uAstBuilder4 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sqb) _this;
                    num = 4;
                    // Sqb and Req hash content the same way and differ only by seed: 4 gives 256 +
                    // 1 = 257, and 5 gives 320 + 1 = 321. Identical content therefore hashes
                    // differently under the two cases.
                    num = -1640531527 + (uAstBuilder4.content.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 5: {
                    var uAstBuilder5 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Req) _this;
                    num = 5;
                    // Req must stay a separate case with seed 5, or it would collide with Sqb for
                    // the same content.
                    num = -1640531527 + (uAstBuilder5.content.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 6: {
                    var uAstBuilder6 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Arg) _this;
                    num = 6;
                    // Worked example with a null name: num = 6, 6 << 6 = 384, 6 >> 2 = 1, so the
                    // result is -1640531527 + 0 + 385 = -1640531142.
                    string str = uAstBuilder6.name;
                    int num2;
                    if (str != null) {
                        num2 = str.GetHashCode();
                    }
                    else {
                        num2 = 0;
                    }

                    num = -1640531527 + (num2 + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 7:
                    // Case 7 compares equal on tag alone in both equality methods, so returning
                    // _tag alone keeps hash and equality consistent.
                    return _this._tag;
                case 8: {
                    var uAstBuilder7 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Xor) _this;
                    num = 8;
                    // right is folded in before left, the reverse of the order StructuralEquals
                    // compares them in. Equal nodes still hash equal, but reordering these two
                    // lines changes the hash values.
                    num = -1640531527 + (uAstBuilder7.right.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    // The right step starts from seed 8 and adds 512 + 2 = 514. Its result then
                    // becomes the num mixed with the left hash.
                    num = -1640531527 + (uAstBuilder7.left.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 9: {
                    var uAstBuilder8 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Seq) _this;
                    num = 9;
                    // The cells list is hashed through its own structural GetHashCode with comp.
                    num = -1640531527 + (uAstBuilder8.cells.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 10: {
                    var uAstBuilder9 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Cmd) _this;
                    num = 10;
                    string str = uAstBuilder9.name;
                    int num2;
                    if (str != null) {
                        num2 = str.GetHashCode();
                    }
                    else {
                        num2 = 0;
                    }

                    // Worked example: seed 10 adds 640 + 2 = 642. A Cmd and an Arg with the same
                    // name hash differently, since Arg's seed adds 385.
                    num = -1640531527 + (num2 + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 11: {
                    var uAstBuilder10 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ell) _this;
                    num = 11;
                    // Seed 11 adds 704 + 2 = 706 to the content hash.
                    num = -1640531527 + (uAstBuilder10.content.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                }
                case 12:
                    return _this._tag;
                default:
                    // Unknown tags fall back to the _tag field, matching StructuralEquals
                    // returning true for them.
                    return _this._tag;
            }
        }

        /// <summary>
        /// Expects that to be non-null with the same Tag as _this. Both are cast to the case class
        /// chosen by _this.Tag, so a different case in that makes the cast throw
        /// InvalidCastException. Options and child nodes are compared through comp, while title and
        /// name strings always use ordinal string.Equals regardless of comp. The unitVar argument
        /// is not read.
        /// </summary>
        internal static bool StructuralEquals(Fake.Core.CommandLineParsing.UsageAstBuilder _this,
            Fake.Core.CommandLineParsing.UsageAstBuilder that,
            System.Collections.IEqualityComparer comp,
            Microsoft.FSharp.Core.Unit unitVar) {
            switch (_this.Tag) {
                case 0:
                    // No fields are read here, so a matching tag alone means equal, in line with
                    // the hash returning only _tag.
                    return true;
                case 1: {
                    var uAstBuilder1 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ano) _this;
                    var uAstBuilder2 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ano) that;
                    // Titles compare ordinally and null equals null. The options are only compared
                    // when the titles match.
                    if (string.Equals(uAstBuilder1._title, uAstBuilder2._title))
                        return LanguagePrimitives.HashCompare
                            .GenericEqualityWithComparerIntrinsic<Fake.Core.CommandLineParsing.SafeOptions>(comp,
                                uAstBuilder1.options, uAstBuilder2.options);
                    return false;
                }
                case 2: {
                    var uAstBuilder3 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sop) _this;
                    var uAstBuilder4 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sop) that;
                    // Options are compared with generic structural equality using comp.
                    return LanguagePrimitives.HashCompare
                        .GenericEqualityWithComparerIntrinsic<Fake.Core.CommandLineParsing.SafeOptions>(comp,
                            uAstBuilder3.options, uAstBuilder4.options);
                }
                case 3: {
                    var uAstBuilder5 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Lop) _this;
                    var uAstBuilder6 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Lop) that;
                    // The option's comparer-taking Equals passes comp on to the nested values.
                    return uAstBuilder5.option.Equals(uAstBuilder6.option, comp);
                }
                case 4: {
                    var uAstBuilder7 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sqb) _this;
                    var uAstBuilder8 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sqb) that;
                    return uAstBuilder7.content.Equals(uAstBuilder8.content, comp);
                }
                case 5: {
                    var uAstBuilder9 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Req) _this;
                    var uAstBuilder10 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Req) that;
                    return uAstBuilder9.content.Equals(uAstBuilder10.content, comp);
                }
                case 6: {
                    var uAstBuilder11 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Arg) _this;
                    var uAstBuilder12 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Arg) that;
                    // Ordinal comparison: two nulls are equal, and null against a non-null name is
                    // false.
                    return string.Equals(uAstBuilder11.name, uAstBuilder12.name);
                }
                case 7:
                    return true;
                case 8: {
                    var uAstBuilder13 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Xor) _this;
                    var uAstBuilder14 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Xor) that;
                    // left is checked first, and right is only compared when left matches.
                    if (uAstBuilder13.left.Equals(uAstBuilder14.left, comp)) {
                        return uAstBuilder13.right.Equals(uAstBuilder14.right, comp);
                    }
                    return false;
                }
                case 9: {
                    var uAstBuilder15 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Seq) _this;
                    var uAstBuilder16 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Seq) that;
                    // The cells lists are compared with the list's structural Equals and comp.
                    return uAstBuilder15.cells.Equals(uAstBuilder16.cells, comp);
                }
                case 10: {
                    var uAstBuilder17 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Cmd) _this;
                    var uAstBuilder18 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Cmd) that;
                    return string.Equals(uAstBuilder17.name, uAstBuilder18.name);
                }
                case 11: {
                    var uAstBuilder19 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ell) _this;
                    var uAstBuilder20 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ell) that;
                    return uAstBuilder19.content.Equals(uAstBuilder20.content, comp);
                }
                case 12:
                    return true;
                default:
                    // Unknown tags count as equal, mirroring the hash fallback to _tag.
                    return true;
            }
        }

        /// <summary>
        /// Has the same shape and the same tag precondition on obj as StructuralEquals, but takes
        /// no comparer. Options and the Seq list use F# ER generic equality, under which NaN equals
        /// NaN. Child nodes use their plain Equals, and strings use ordinal string.Equals.
        /// </summary>
        internal static bool StructuralEqualsDefault(Fake.Core.CommandLineParsing.UsageAstBuilder _this,
            Fake.Core.CommandLineParsing.UsageAstBuilder obj, Microsoft.FSharp.Core.Unit unitVar) {
            switch (_this.Tag) {
                case 0:
                    return true;
                case 1: {
                    var uAstBuilder1 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ano) _this;
                    var uAstBuilder2 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ano) obj;
                    if (string.Equals(uAstBuilder1._title, uAstBuilder2._title))
                        return LanguagePrimitives.HashCompare
                            .GenericEqualityERIntrinsic<Fake.Core.CommandLineParsing.SafeOptions>(uAstBuilder1.options,
                                uAstBuilder2.options);
                    return false;
                }
                case 2: {
                    var uAstBuilder3 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sop) _this;
                    var uAstBuilder4 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sop) obj;
                    return LanguagePrimitives.HashCompare
                        .GenericEqualityERIntrinsic<Fake.Core.CommandLineParsing.SafeOptions>(uAstBuilder3.options,
                            uAstBuilder4.options);
                }
                case 3: {
                    var uAstBuilder5 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Lop) _this;
                    var uAstBuilder6 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Lop) obj;
                    // Calls the plain Equals overload, so no comparer is passed to nested values.
                    return uAstBuilder5.option.Equals(uAstBuilder6.option);
                }
                case 4: {
                    var uAstBuilder7 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sqb) _this;
                    var uAstBuilder8 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Sqb) obj;
                    return uAstBuilder7.content.Equals(uAstBuilder8.content);
                }
                case 5: {
                    var uAstBuilder9 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Req) _this;
                    var uAstBuilder10 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Req) obj;
                    return uAstBuilder9.content.Equals(uAstBuilder10.content);
                }
                case 6: {
                    var uAstBuilder11 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Arg) _this;
                    var uAstBuilder12 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Arg) obj;
                    return string.Equals(uAstBuilder11.name, uAstBuilder12.name);
                }
                case 7:
                    return true;
                case 8: {
                    var uAstBuilder13 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Xor) _this;
                    var uAstBuilder14 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Xor) obj;
                    // Short-circuits: when left differs, right is not compared and the result is
                    // false.
                    if (uAstBuilder13.left.Equals(uAstBuilder14.left)) {
                        return uAstBuilder13.right.Equals(uAstBuilder14.right);
                    }
                    return false;
                }
                case 9: {
                    var uAstBuilder15 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Seq) _this;
                    var uAstBuilder16 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Seq) obj;
                    // Here Seq uses ER generic equality on the list, unlike StructuralEquals,
                    // which calls cells.Equals with comp.
                    return LanguagePrimitives.HashCompare
                        .GenericEqualityERIntrinsic<FSharpList<UsageAstCell>>(uAstBuilder15.cells, uAstBuilder16.cells);
                }
                case 10: {
                    var uAstBuilder17 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Cmd) _this;
                    var uAstBuilder18 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Cmd) obj;
                    return string.Equals(uAstBuilder17.name, uAstBuilder18.name);
                }
                case 11: {
                    var uAstBuilder19 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ell) _this;
                    var uAstBuilder20 = (Fake.Core.CommandLineParsing.UsageAstBuilder.Ell) obj;
                    return uAstBuilder19.content.Equals(uAstBuilder20.content);
                }
                case 12:
                    return true;
                default:
                    // Like every other method in this class, unknown tags are treated as equal.
                    return true;
            }
        }

        /// <summary>
        /// An F# function object with no fields, so one instance can serve any number of calls.
        /// Serializable lets it be serialized along with objects that hold it.
        /// </summary>
        [global::System.Serializable]
        internal sealed class ContainsOnlyOptionsFunc : Microsoft.FSharp.Core.FSharpFunc<Fake.Core.CommandLineParsing.UsageAst, bool> {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal ContainsOnlyOptionsFunc() { }

            public override bool Invoke(Fake.Core.CommandLineParsing.UsageAst t) {
                // Reads the property afresh on each call. A null t throws NullReferenceException.
                return t.ContainsOnlyOptions;
            }
        }

        /// <summary>
        /// An F# function object with no fields that maps a UsageAstCell to a UsageAst.
        /// </summary>
        [global::System.Serializable]
        internal sealed class BuildAstFunc : Microsoft.FSharp.Core.FSharpFunc<Fake.Core.CommandLineParsing.UsageAstCell, Fake.Core.CommandLineParsing.UsageAst> {
            [global::System.Diagnostics.DebuggerNonUserCode]
            internal BuildAstFunc() { }

            public override Fake.Core.CommandLineParsing.UsageAst Invoke(
                Fake.Core.CommandLineParsing.UsageAstCell ast) {
                // Calls Build on every Invoke; this class caches nothing, and a null cell throws
                // NullReferenceException.
                return ast.Build();
            }
        }
    }
}
