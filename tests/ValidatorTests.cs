/*
 * Exercises the formula functions that form rules are written in, against the sample template
 * opened on a shown window through TestEnv. Before each test a two-row list "L" is added, the
 * "_typOsoby" property and the "meno" field are set, and the logger is cleared. Evaluate is called
 * with "DEF" as its default: working formulas must return their value with no logged error, and
 * faulty ones must return "DEF" and log an error. Tokenizer splitting and the resave and resubmit
 * checks for a custom extension are tested alongside.
 */
using System;
using System.Linq;
using Xunit;

namespace NorviTec.Tests
{
    /// <summary>
    /// The formula functions that the forms' rules are written in, and their error paths.
    /// </summary>
    public class ValidatorTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own window and
        /// document, and Dispose closes that window.
        /// </summary>
        private readonly TestEnv.Host host = new TestEnv.Host();
        private readonly DataFormUI ui;

        public ValidatorTests()
        {
            ui = TestEnv.Open(host, CoreTests.Sample);
            // The first row holds the column names Kod and Popis. Key 3 is absent, so listval
            // returns "" without an error, while an unknown list X or column Neni is logged.
            ui.Data.Lists.Add(DataList.LoadFromString("L", "Kod;Popis\n1;Jedna\n2;Dvě"));
            ui.Data.SetProperty("_typOsoby", "FO");
            ui.SetValue(ui.Data.Items.First(x => x.Name == "meno"), "Jana");
            // Setup may log events, so the logger is cleared here and the assertions see only the
            // formula under test.
            Logger.Clear();
        }

        public void Dispose()
        {
            host.Dispose();
        }

        [Theory]
        [InlineData("'a, (b)'", "a, (b)")]
        [InlineData("concat('a', c(b), f(meno))", "abJana")]
        [InlineData("s(_typOsoby)", "FO")]
        [InlineData("eq('a', 'a')", "1")]
        [InlineData("eq('a', 'A')", "0")]
        [InlineData("greater('10', '9')", "1")]
        [InlineData("greater('x', '1')", "0")]
        [InlineData("less('', '1')", "0")]
        [InlineData("if(eq(s(_typOsoby), c(FO)), 'fyzická', 'právnická')", "fyzická")]
        [InlineData("if('true', 'a', 'b')", "b")]
        [InlineData("and(true, nnt(' '))", "0")]
        [InlineData("or(false, nt(''))", "1")]
        [InlineData("left('abcdef', '3')", "abc")]
        [InlineData("left('ab', '3')", "")]
        [InlineData("firstchar('xyz')", "x")]
        [InlineData("anyint('-3')", "1")]
        [InlineData("positiveint('0')", "0")]
        [InlineData("isdate('31.12.2019')", "1")]
        [InlineData("isdate('31.13.2019')", "0")]
        [InlineData("ismatch('12345', '^\\d{5}$')", "1")]
        [InlineData("divi('100', '5', '2')", "10")]
        [InlineData("divi('1', '0')", "0")]
        [InlineData("minus('10', '3', '2')", "5")]
        [InlineData("plus('2', 'x')", "0")]
        [InlineData("mult('2', '3', '4')", "24")]
        [InlineData("specPrum('1', '9', '3', '7', '5')", "5")]
        [InlineData("specPrum('1', '2', '3', '0', '0')", "2")]
        [InlineData("specPrum('0', '0', '0', '0', '0')", "0")]
        [InlineData("intervalle(c(15), c(10), 'a', c(20), 'b', 'c')", "b")]
        [InlineData("intervalle(c(25), c(10), 'a', c(20), 'b', 'c')", "c")]
        [InlineData("intervalle(c(5), c(x), 'a', c(20), 'b', 'c')", "c")]
        [InlineData("listval(c(L), c(2), c(Popis))", "Dvě")]
        [InlineData("listval(c(L), c(3), c(Popis))", "")]
        public void FunctionsGiveTheirResults(string formula, string expected)
        {
            // Some inputs fall back quietly: divi('1', '0') and plus('2', 'x') both return "0",
            // and neither may log an error.
            Assert.Equal(expected, Validator.Evaluate("test", formula, "DEF"));
            Assert.DoesNotContain(Logger.Events, e => e.Lvl == LoggerEvent.Level.Error);
        }

        [Theory]
        [InlineData("nope('a')")]
        [InlineData("eq('a')")]
        [InlineData("#neni")]
        [InlineData("f(neni)")]
        [InlineData("listval(c(X), c(1), c(Popis))")]
        [InlineData("listval(c(L), c(1), c(Neni))")]
        [InlineData("intervalle(c(1), c(2), 'a', 'b', 'c')")]
        [InlineData("concat('a', 'b)")]
        [InlineData("eq('a'")]
        [InlineData("r(Neni)")]
        public void FaultyFormulasGiveTheDefaultAndAreLogged(string formula)
        {
            // Unknown functions, wrong argument counts, missing items and unbalanced quotes or
            // brackets must all give the default.
            Assert.Equal("DEF", Validator.Evaluate("test", formula, "DEF"));
            Assert.Contains(Logger.Events, e => e.Lvl == LoggerEvent.Level.Error);
        }

        [Fact]
        public void EvaluateBoolFallsBackToTheDefaultOnOtherResults()
        {
            Assert.True(Validator.EvaluateBool("test", "c(true)", false));
            Assert.False(Validator.EvaluateBool("test", "c(0)", true));
            // "ano" is neither a true nor a false value here, so the default true comes back and a
            // warning is logged.
            Assert.True(Validator.EvaluateBool("test", "c(ano)", true));
            Assert.Contains(Logger.Events, e => e.Lvl == LoggerEvent.Level.Warn);
            Assert.False(Validator.EvaluateBool("test", "", false));
        }

        [Fact]
        public void TokenizerSplitsOnlyOutsideBracketsAndQuotes()
        {
            // Leading spaces are trimmed and quotes are kept. Commas inside brackets or quotes do
            // not split.
            Assert.Equal(new[] { "a", "f(b,c)", "\"x,y\"", "'p, q'" }, TokenPar.Tokenize(" a, f(b,c), \"x,y\", 'p, q'"));
            // An empty token between two commas is kept, while the trailing comma in the next case
            // adds nothing.
            Assert.Equal(new[] { "a", "", "b" }, TokenPar.Tokenize("a,,b"));
            Assert.Equal(new[] { "a" }, TokenPar.Tokenize("a,"));
            Assert.Throws<ApplicationException>(() => TokenPar.Tokenize("f(a"));
            Assert.Throws<ApplicationException>(() => TokenPar.Tokenize("a)"));
            Assert.Throws<ApplicationException>(() => TokenPar.Tokenize("'a"));
        }

        [Fact]
        public void ResaveAndResubmitAreRefusedOnlyForTheCustomExtension()
        {
            DataForm data = ui.Data;
            data.CSVCustomExtension = ".syrerel";
            data.CSVOptions = DataForm.CSVOption.DisableResaveForCustomExtension;
            // The extension match ignores case, so ".syrerel" refuses "x.SYREREL". A null path is
            // allowed, and resubmit stays allowed because only the resave option is set.
            Assert.False(data.CheckResaveAllowed("x.SYREREL"));
            Assert.True(data.CheckResaveAllowed("x.xml"));
            Assert.True(data.CheckResaveAllowed(null));
            Assert.True(data.CheckResubmitAllowed("x.syrerel"));
        }
    }
}
