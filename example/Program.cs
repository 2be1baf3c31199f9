/*
 * Runs a console walk-through of the usage-pattern types. It sorts and prints TagStatus cases,
 * then builds usage trees out of UsageAstCell wrappers around UsageAstBuilder nodes. Two trees
 * built from the same title compare equal, and one with another title does not. Finally it builds
 * trees into UsageAst values and asks whether each holds only options.
 */
using System;
using Fake.Core;
using Fake.Core.CommandLineParsing;
using Microsoft.FSharp.Collections;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            var statuses = new[] { TagStatus.Failed, TagStatus.Success, TagStatus.Warning };
            Array.Sort(statuses);
            // The cast selects the object-array overload of string.Join, so each case is printed
            // through its ToString.
            Console.WriteLine("TagStatus sorted: " + string.Join(", ", (object[])statuses));

            UsageAstCell first = Usage("options:");
            UsageAstCell second = Usage("options:");
            UsageAstCell other = Usage("flags:");
            // The two trees are separate objects, so True here comes from structural comparison of
            // the builders, not from reference identity.
            Console.WriteLine("same input: equal " + first.Equals(second) + ", hash alike " + (first.GetHashCode() == second.GetHashCode()));
            Console.WriteLine("other title: equal " + first.Equals(other));

            UsageAstCell force = Cell(new UsageAstBuilder.Sqb(Cell(new UsageAstBuilder.Lop(new SafeOption(null, "--force")))));
            UsageAstCell onlyOptions = Cell(new UsageAstBuilder.Seq(ListModule.OfArray(new[] { force, Cell(UsageAstBuilder.Eps) })));
            // Prints True: the Sqb's only child is a Lop, which counts as an option, and Eps has
            // no children, so both parts pass.
            Console.WriteLine("[--force] contains only options: " + onlyOptions.Build().ContainsOnlyOptions);
            // Prints False, because the Xor in this tree holds a Cmd and an Arg.
            Console.WriteLine("options: (build | <file>) [--force] contains only options: " + first.Build().ContainsOnlyOptions);
        }

        private static UsageAstCell Cell(UsageAstBuilder builder)
        {
            return new UsageAstCell(builder);
        }

        // Seq[Ano(title, [-v/--verbose]); Xor(Cmd build, Arg <file>); Sqb(Lop --force)]
        private static UsageAstCell Usage(string title)
        {
            var options = new SafeOptions(ListModule.OfArray(new[] { new SafeOption("-v", "--verbose") }));
            return Cell(new UsageAstBuilder.Seq(ListModule.OfArray(new[]
            {
                Cell(new UsageAstBuilder.Ano(title, options)),
                Cell(new UsageAstBuilder.Xor(Cell(new UsageAstBuilder.Cmd("build")), Cell(new UsageAstBuilder.Arg("<file>")))),
                Cell(new UsageAstBuilder.Sqb(Cell(new UsageAstBuilder.Lop(new SafeOption(null, "--force"))))),
            })));
        }
    }
}
