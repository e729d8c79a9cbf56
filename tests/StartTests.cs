/*
 * Checks that the plug-in registers every computable function it declares, that the function
 * descriptions follow the host's language, and that the ODE solvers give help text and accurate
 * solutions. Function classes are found by reflection over the plug-in's assembly and compared
 * with the terms a started session reports.
 */
using System;
using System.Linq;
using MatlabRuntimeLibrary;
using SMath.Math.Numeric;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void FunctionListHasEveryFunctionWithEachArgumentCount()
        {
            // Each type is paired with its Computable attribute, and only attributed types are
            // kept.
            var computables = typeof(MatlabRuntimePlugin).Assembly.GetTypes()
                .Select(t => (Type: t, Attribute: (ComputableAttribute)Attribute.GetCustomAttribute(t, typeof(ComputableAttribute))))
                .Where(c => c.Attribute != null).ToList();
            Assert.Equal(115, computables.Count);
            // A type with the attribute but without IComputable fails with its name.
            Assert.All(computables, c => Assert.True(typeof(IComputable).IsAssignableFrom(c.Type), c.Type.Name));

            var terms = new Worksheet().Session.Plugin.TermsHandled;
            // Each attribute names its function once per allowed argument count, so one class can
            // give several terms.
            var expected = computables.SelectMany(c => c.Attribute.Arguments.Select(n => c.Attribute.Text + "(" + n + ")")).OrderBy(s => s);
            // Both lists are sorted before comparing, so order doesn't matter, but a missing,
            // extra or duplicated term fails.
            Assert.Equal(expected, terms.Select(t => t.Text + "(" + t.ArgsCount + ")").OrderBy(s => s));
            Assert.All(terms, t => Assert.False(string.IsNullOrWhiteSpace(t.Description)));
            Assert.Equal("(ics,xmin,xmax,steps,D(x,y)) solve non-stiff differential equations, medium order method.",
                terms.Single(t => t.Text == "mwode45" && t.ArgsCount == 5).Description);
        }

        [Theory]
        [InlineData("RUS", "возвращает абсолютное значение")]
        [InlineData("XYZ", "returns absolute value.")]
        public void FunctionListIsInTheHostsLanguage(string lang, string description)
        {
            // The language is static host state, so it is restored in the finally block even when
            // the assertion fails.
            SMath.Controls.Worksheet.Language = lang;
            try
            {
                // The unknown language code falls back to the English description.
                Assert.Equal(description, new Worksheet().Session.Plugin.TermsHandled.Single(t => t.Text == "mwabs").Description);
            }
            finally
            {
                SMath.Controls.Worksheet.Language = "ENG";
            }
        }

        [Fact]
        public void OdeHelpGivesTheListingAndOtherTextStaysUnevaluated()
        {
            var w = new Worksheet();
            string listing = string.Join(Environment.NewLine, "mwode23(cmd)", "mwode23(ode,y(x),xmax)", "mwode23(ode,y(x),xmax,steps)", "mwode23(ics,xmin,xmax,steps,D(x,y))");
            // Help text is matched after surrounding spaces are dropped; the listing is returned
            // as a text value, so it carries quotes.
            Assert.Equal("\"" + listing + "\"", ((TDouble)w.Eval("mwode23(\" Help \")")).Text);
            Assert.StartsWith("\"mwode45(cmd)", ((TDouble)w.Eval("mwode45(\"?\")")).Text);
            // Text that is not a help request leaves the call unevaluated, so the output echoes
            // the call on both sides.
            Assert.Equal("mwode45(\"x\") = mwode45(\"x\")", w.Session.Run("mwode45(\"x\")"));
        }

        [Theory]
        [InlineData("mwode45")]
        [InlineData("mwode23")]
        [InlineData("mwode113")]
        [InlineData("mwode15s")]
        [InlineData("mwode23s")]
        public void OdeFiveArgumentFormSolvesWithEachSolver(string solver)
        {
            var w = new Worksheet();
            // y' = y from y(0) = 1 gives e^x.
            w.Define("D(x,y) := y");
            // Rotating [y1; y2] by 180° gives [y2; y1], so y1' = y2 and y2' = y1, and from [1; 0]
            // the solution is cosh and sinh.
            w.Define("E(x,y) := mwrot90(y, 2)");
            // y' = cos x from 0 gives sin x.
            w.Define("F(x,y) := mwcos(x)");
            var exp = (TMatrix)w.Eval(solver + "(1, 0, 1, 10, D(x,y))");
            // 10 steps from 0 to 1 give 11 rows, one for each x = 0, 0.1, …, 1.
            Assert.Equal(11, exp.Rows);
            for (int i = 0; i <= 10; i++)
            {
                Assert.Equal(i / 10.0, Worksheet.Real(exp, i, 0), 12);
                Assert.Equal(Math.Exp(i / 10.0), Worksheet.Real(exp, i, 1), 4);
            }
            var cosh = (TMatrix)w.Eval(solver + "([1; 0], 0, 1, 10, E(x,y))");
            // Column 0 holds x and the next two hold the two components, hence 3 columns.
            Assert.Equal((11, 3), (cosh.Rows, cosh.Cols));
            Assert.Equal(Math.Cosh(1), Worksheet.Real(cosh, 10, 1), 4);
            Assert.Equal(Math.Sinh(1), Worksheet.Real(cosh, 10, 2), 4);
            var sin = (TMatrix)w.Eval(solver + "(0, 0, 3.14159265358979, 4, F(x,y))");
            for (int i = 0; i <= 4; i++)
                Assert.Equal(Math.Sin(i * Math.PI / 4), Worksheet.Real(sin, i, 1), 4);
        }

        [Theory]
        [InlineData("mwode15s")]
        [InlineData("mwode23s")]
        public void StiffSolversStayStable(string solver)
        {
            var w = new Worksheet();
            // For a scalar y this is y' = −1000y, whose value at x = 1 is practically zero; an
            // unstable method would blow up with 10 steps of 0.1.
            w.Define("S(x,y) := mwconv(-1000, y)");
            var y = (TMatrix)w.Eval(solver + "(1, 0, 1, 10, S(x,y))");
            Assert.InRange(Worksheet.Real(y, 10, 1), -1e-6, 1e-6);
        }

        [Fact]
        public void OdeDerivativeOfTheWrongSizeIsAnError()
        {
            var w = new Worksheet();
            // The derivative returns twice as many rows as the initial conditions have.
            w.Define("D(x,y) := [y; y]");
            Assert.Contains("initial conditions", w.Error("mwode45(1, 0, 1, 10, D(x,y))"));
        }
    }
}
