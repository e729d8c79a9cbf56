/*
 * Runs worksheet expressions through the example host's session, parser and store, and gives tests
 * helpers to evaluate, define, compare results and read errors. Comparison walks matrices element
 * by element and checks numbers within a relative tolerance, or text exactly.
 */
using System;
using System.Numerics;
using Example;
using SMath.Math.Numeric;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A worksheet as the example host runs it: the plug-in started, calls evaluated through the host's flow.</summary>
    public class Worksheet
    {
        public readonly Session Session = new Session();

        /// <summary>
        /// Parses the whole expression and evaluates it directly in the session's store, returning
        /// the value rather than output text.
        /// </summary>
        public TNumber Eval(string expression) => Session.Store.Evaluate(new Parser(expression).ParseAll());

        /// <summary>
        /// A definition produces no output line, so any output, such as an error, fails the test.
        /// </summary>
        public void Define(string line) => Assert.Null(Session.Run(line));

        /// <summary>The call gives the value written as worksheet input, to 1e-9 relative.</summary>
        public void Check(string expression, string expected, double tolerance = 1e-9) =>
            AssertClose(Eval(expected), Eval(expression), tolerance, expression);

        /// <summary>
        /// The expected value decides the shape: a matrix needs a matrix of the same size, and text
        /// needs equal text.
        /// </summary>
        public static void AssertClose(TNumber expected, TNumber actual, double tolerance, string what)
        {
            Assert.True(actual != null, what + " was not evaluated");
            if (expected is TMatrix e)
            {
                var a = Assert.IsType<TMatrix>(actual);
                Assert.True(e.Rows == a.Rows && e.Cols == a.Cols, what + " gave " + a);
                for (int r = 0; r < e.Rows; r++)
                    for (int c = 0; c < e.Cols; c++)
                        AssertClose(e.Items[r, c], a.Items[r, c], tolerance, what);
                return;
            }
            var x = (TDouble)expected;
            var y = Assert.IsType<TDouble>(actual);
            if (x.IsText)
            {
                Assert.Equal(x.Text, y.Text);
                return;
            }
            // The tolerance is relative, scaled by max(1, |expected|), so for values below 1 in
            // size it acts as an absolute bound.
            Assert.True(!y.IsText && Complex.Abs(x.Value - y.Value) <= tolerance * Math.Max(1, Complex.Abs(x.Value)), what + " gave " + y + ", not " + x);
        }

        public static double Real(TMatrix m, int r, int c) => ((TDouble)m.Items[r, c]).Value.Real;

        public string Error(string expression)
        {
            string output = Session.Run(expression);
            Assert.StartsWith("error: ", output);
            // 7 is the length of the "error: " prefix, so only the message is returned.
            return output.Substring(7);
        }
    }
}
