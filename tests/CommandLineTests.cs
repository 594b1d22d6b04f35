/*
 * Checks the command-line parser against a four-entry specification: the prefixes /, - and --,
 * values given with = or : or as the next token, lookup that ignores case, repeated arguments, the
 * German error texts for bad input, a switch whose value is optional, the shared Instance and the
 * help line a specification prints. CreateInstance builds each parse and also stores it as the
 * static Instance, which one test clears again.
 */
using System;
using System.Collections.Generic;
using Galtania.Framework.CommandLine;
using Xunit;

namespace MiniWebShop.Tests
{
    public class CommandLineTests
    {
        /// <summary>
        /// After name, description and value label, the remaining arguments are the allowed values.
        /// Mode takes fast or slow, level takes nothing, 1 or 2, and verbose has no label, so it is
        /// a plain switch.
        /// </summary>
        private static List<CommandLineArgumentSpecification> Spec() => new()
        {
            new CommandLineArgumentSpecification("user", "Benutzername", "name"),
            new CommandLineArgumentSpecification("mode", "Modus", "modus", "fast", "slow"),
            new CommandLineArgumentSpecification("level", "Stufe", "stufe", "", "1", "2"),
            new CommandLineArgumentSpecification("verbose", "Ausführlich"),
        };

        [Fact]
        public void ParsesAllFormsAndLooksUpKeysIgnoringCase()
        {
            // One call covers every form: = after /USER, a colon after -mode, the value 2 as the
            // token after --level, the bare switch --verbose, and --, after which -x and file are
            // kept as NonArguments.
            var args = CommandLineArguments.CreateInstance(
                new[] { "/USER=bob", "-mode:fast", "--level", "2", "--verbose", "--", "-x", "file" }, Spec(), true);

            Assert.Same(args, CommandLineArguments.Instance);
            Assert.Equal(string.Empty, args.BadArgumentsErrorText);
            Assert.Equal("bob", args["user"]);
            // Verbose and MODE find the entries named verbose and mode, so keys are compared
            // without regard to case.
            Assert.True(args.IsSet("Verbose"));
            Assert.True(args.TryGetArgument("level", out var level) && level == "2");
            Assert.True(args.HasValue("MODE", "fast"));
            // This is false because mode holds fast, not slow.
            Assert.False(args.HasAnyValue("mode", new[] { "slow" }));
            Assert.Equal(new[] { "-x", "file" }, args.NonArguments);
        }

        [Fact]
        public void RepeatedArgumentCollectsValues()
        {
            // A null specification still takes user, and giving it twice keeps both values in
            // order.
            var args = CommandLineArguments.CreateInstance(new[] { "/user=a", "/user=b" }, null, false);

            var user = args.GetArgument("user");
            Assert.Equal(2, user.OccuranceCount);
            Assert.Equal("a", user.FirstValue);
            Assert.Equal("b", user.LastValue);
            // This matches because b, one of the candidates, is among the stored values.
            Assert.True(args.HasAnyValue("user", new[] { "x", "b" }));
        }

        [Theory]
        [InlineData("/unknown=1", "Unbekanntes Argument '/unknown=1'")]
        [InlineData("/verbose=1", "Unbekanntes Argument '/verbose=1'")]
        [InlineData("/user", "Unbekanntes Argument '/user'")]
        [InlineData("/mode=medium", "Erlaubte Werte:")]
        [InlineData("stray", "Ungültige Kommandozeilen-Daten (ohne Argument) gefunden:")]
        public void InvalidArgumentsAreReported(string arg, string expectedText)
        {
            // The expected errors cover an unknown name, a value for the valueless switch verbose,
            // and user without its value, each reported as an unknown argument that quotes the
            // token. They also cover a value outside mode's list, whose error lists the allowed
            // values, and a token with no prefix at all.
            var args = CommandLineArguments.CreateInstance(new[] { arg }, Spec(), false);

            Assert.Contains(expectedText, args.BadArgumentsErrorText);
        }

        [Fact]
        public void SwitchValueIsOptionalWhenEmptyValueAllowed()
        {
            // The empty string is among level's allowed values, so /level alone gives no error
            // text.
            var args = CommandLineArguments.CreateInstance(new[] { "/level" }, Spec(), false);

            Assert.Equal(string.Empty, args.BadArgumentsErrorText);
        }

        [Fact]
        public void InstanceBeforeCreateThrows()
        {
            // Clears the instance other tests stored, so reading Instance must throw until
            // CreateInstance runs again.
            CommandLineArguments.DisposeInstance();

            Assert.Throws<InvalidOperationException>(() => CommandLineArguments.Instance);
        }

        [Fact]
        public void SpecificationPrintsHelpLine()
        {
            // Because the empty string is allowed, the label is printed in brackets as optional,
            // and the line notes that the argument can be used as a switch. For verbose, which is
            // 8 characters, 16 spaces put the description after 24 characters.
            var text = new CommandLineArgumentSpecification("level", "Stufe", "stufe", "", "1").ToString();

            Assert.StartsWith("-level [<stufe>]", text);
            Assert.Contains("Stufe", text);
            Assert.Contains("(Verwendung als Schalter)", text);
            Assert.Equal("-verbose" + new string(' ', 16) + "Ausführlich", new CommandLineArgumentSpecification("verbose", "Ausführlich").ToString());
        }
    }
}
