/*
 * xUnit tests that pin the behaviour of the TagStatus and DebugMode cases and of the usage-tree
 * types. For the cases they check case tests, ordering, equality, hashing, ToString, and the
 * handling of null and of the other type. For the trees they check structural equality of whole
 * UsageAstCell trees, one fixed hash, and the ContainsOnlyOptions result of built trees. Tree
 * rebuilds the same tree on every call, with the title and argument name swappable so that a test
 * can change a node deep inside it.
 */
using System;
using System.Collections;
using Fake.Core;
using Fake.Core.CommandLineParsing;
using Microsoft.FSharp.Collections;
using Obtano.FSharp.Scripting;
using Xunit;

namespace App.Tests
{
    public class AppTests
    {
        private static UsageAstCell Cell(UsageAstBuilder builder)
        {
            // Each call makes fresh objects, so comparing two Tree() results tests structural
            // comparison, never reference identity.
            return new UsageAstCell(builder);
        }

        // Seq[Ano(title, [-v/--verbose]); Xor(Cmd build, Arg <file>); Sqb(Lop --force)]
        private static UsageAstCell Tree(string title = "options:", string file = "<file>")
        {
            var options = new SafeOptions(ListModule.OfArray(new[] { new SafeOption("-v", "--verbose") }));
            return Cell(new UsageAstBuilder.Seq(ListModule.OfArray(new[]
            {
                Cell(new UsageAstBuilder.Ano(title, options)),
                Cell(new UsageAstBuilder.Xor(Cell(new UsageAstBuilder.Cmd("build")), Cell(new UsageAstBuilder.Arg(file)))),
                Cell(new UsageAstBuilder.Sqb(Cell(new UsageAstBuilder.Lop(new SafeOption(null, "--force"))))),
            })));
        }

        [Fact]
        public void TagStatusChecksOrdersComparesAndPrintsItsCases()
        {
            Assert.True(TagStatus.Warning.IsWarning);
            Assert.False(TagStatus.Warning.IsSuccess || TagStatus.Warning.IsFailed);
            var sorted = new[] { TagStatus.Failed, TagStatus.Success, TagStatus.Warning };
            Array.Sort(sorted);
            // Sorting must yield Success, Warning, Failed, whatever order the input lists them in.
            Assert.Equal(new[] { TagStatus.Success, TagStatus.Warning, TagStatus.Failed }, sorted);
            // A newly constructed case with 1 equals the shared Warning, and Warning's hash is
            // that same 1.
            Assert.True(TagStatus.Warning.Equals(new TagStatus(1)));
            Assert.False(TagStatus.Warning.Equals(TagStatus.Failed));
            Assert.Equal(1, TagStatus.Warning.GetHashCode());
            Assert.Equal("Warning", TagStatus.Warning.ToString());
        }

        [Fact]
        public void DebugModeChecksOrdersComparesAndPrintsItsCases()
        {
            Assert.True(DebugMode.Portable.IsPortable);
            Assert.False(DebugMode.Portable.IsFull || DebugMode.Portable.IsPdbOnly || DebugMode.Portable.IsNoDebug);
            // Expects exactly -3, not just any negative number, so a change in how the cases
            // compare shows up here.
            Assert.Equal(-3, DebugMode.Full.CompareTo(DebugMode.NoDebug));
            // The object overload with a null comparer must still compare the two cases.
            Assert.Equal(1, DebugMode.Portable.CompareTo((object)DebugMode.PdbOnly, null));
            Assert.True(DebugMode.Portable.Equals(new DebugMode(2)));
            Assert.False(DebugMode.Portable.Equals(DebugMode.NoDebug));
            Assert.Equal(2, DebugMode.Portable.GetHashCode());
            Assert.Equal("Portable", DebugMode.Portable.ToString());
        }

        [Fact]
        public void NullSortsBeforeAnyValueAndOtherTypesThrowOnCompareButAreUnequal()
        {
            // CompareTo(null) gives 1, so null sorts before any case.
            Assert.Equal(1, TagStatus.Success.CompareTo((TagStatus)null));
            Assert.Equal(1, TagStatus.Success.CompareTo((object)null, null));
            Assert.Equal(1, DebugMode.Full.CompareTo((DebugMode)null));
            Assert.Equal(1, DebugMode.Full.CompareTo((object)null, null));
            // Comparing with a value of the other type throws InvalidCastException, while Equals
            // on the same pair returns false.
            Assert.Throws<InvalidCastException>(() => TagStatus.Success.CompareTo((object)DebugMode.Full));
            Assert.Throws<InvalidCastException>(() => DebugMode.Full.CompareTo((object)TagStatus.Success));
            Assert.False(TagStatus.Success.Equals((object)DebugMode.Full));
            Assert.False(DebugMode.Full.Equals((object)TagStatus.Success));
            Assert.False(TagStatus.Success.Equals(DebugMode.Full, StructuralComparisons.StructuralEqualityComparer));
        }

        [Fact]
        public void TreesBuiltFromTheSameInputAreEqualAndHashAlike()
        {
            IEqualityComparer comp = StructuralComparisons.StructuralEqualityComparer;
            Assert.True(Tree().Equals(Tree()));
            Assert.True(Tree().Equals(Tree(), comp));
            Assert.Equal(Tree().GetHashCode(), Tree().GetHashCode());
            Assert.Equal(Tree().GetHashCode(comp), Tree().GetHashCode(comp));
            // Only the Ano title differs, and that alone must make the trees unequal under both
            // Equals forms.
            Assert.False(Tree().Equals(Tree("flags:")));
            Assert.False(Tree().Equals(Tree("flags:"), comp));
        }

        [Fact]
        public void AChangeDeepInTheTreeOrInAnOptionMakesItUnequal()
        {
            IEqualityComparer comp = StructuralComparisons.StructuralEqualityComparer;
            // The changed Arg sits inside the Xor, two levels below the Seq, so this checks that
            // equality reaches nested nodes.
            Assert.False(Tree().Equals(Tree(file: "<dir>")));
            Assert.False(Tree().Equals(Tree(file: "<dir>"), comp));
            var verbose = Cell(new UsageAstBuilder.Lop(new SafeOption("-v", "--verbose")));
            var quiet = Cell(new UsageAstBuilder.Lop(new SafeOption("-v", "--quiet")));
            // Same short name, different long name: SafeOption must compare both names.
            Assert.False(verbose.Equals(quiet));
            Assert.False(verbose.Equals(quiet, comp));
        }

        [Fact]
        public void NodesOfDifferentCasesAreUnequalWithoutThrowing()
        {
            // Eps is a builder and Tree() is a cell, so this passes another type and expects false
            // rather than an exception.
            Assert.False(UsageAstBuilder.Eps.Equals(Tree()));
            Assert.False(Cell(UsageAstBuilder.Eps).Equals(Tree(), StructuralComparisons.StructuralEqualityComparer));
            // Sdh and Dsh are both fieldless cases, and their tags differ, so they are unequal.
            Assert.False(UsageAstBuilder.Sdh.Equals(UsageAstBuilder.Dsh));
        }

        [Fact]
        public void ANullArgumentHashesToTheWorkedExample()
        {
            // Pins the exact hash of an Arg with a null name, so any change to the hashing scheme
            // fails here.
            Assert.Equal(-1640531142, new UsageAstBuilder.Arg(null).GetHashCode());
        }

        [Fact]
        public void ABuiltTreeContainsOnlyOptionsWhenNoArgumentOrCommandIsInIt()
        {
            // The Xor in Tree holds a Cmd and an Arg, so the built tree reports false.
            Assert.False(Tree().Build().ContainsOnlyOptions);
            var force = Cell(new UsageAstBuilder.Sqb(Cell(new UsageAstBuilder.Lop(new SafeOption(null, "--force")))));
            // An Sqb around a Lop and a childless Eps both pass, so the Seq reports true.
            Assert.True(Cell(new UsageAstBuilder.Seq(ListModule.OfArray(new[] { force, Cell(UsageAstBuilder.Eps) }))).Build().ContainsOnlyOptions);
        }
    }
}
