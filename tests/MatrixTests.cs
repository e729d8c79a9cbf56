/*
 * Checks matrix construction, shape functions, linear algebra, matrix functions and signal
 * functions, each by evaluating a call on a new Worksheet. Results are compared with their printed
 * form, in which rows are split by ';' and items by ','. Random matrices cannot be compared by
 * value, so they are checked by size, by range and by two calls differing. Errors are checked by a
 * fragment of their message.
 */
using System.Linq;
using SMath.Math.Numeric;
using Xunit;

namespace Tests
{
    public class MatrixTests
    {
        private readonly Worksheet w = new Worksheet();

        [Fact]
        public void ConstructionAndShape()
        {
            w.Check("mweye(2, 3)", "[1, 0, 0; 0, 1, 0]");
            w.Check("mwones(2, 3)", "[1, 1, 1; 1, 1, 1]");
            w.Check("mwsize([1, 2, 3; 4, 5, 6])", "[2, 3]");
            // rot90 turns counterclockwise once by default, so the right column [2; 4] becomes the
            // top row.
            w.Check("mwrot90([1, 2; 3, 4])", "[2, 4; 1, 3]");
            w.Check("mwrot90([1, 2; 3, 4], 2)", "[4, 3; 2, 1]");
            // k = -1 keeps only what lies strictly below the main diagonal.
            w.Check("mwtril([1, 2, 3; 4, 5, 6; 7, 8, 9], -1)", "[0, 0, 0; 4, 0, 0; 7, 8, 0]");
            w.Check("mwtriu([1, 2, 3; 4, 5, 6; 7, 8, 9], 1)", "[0, 2, 3; 0, 0, 6; 0, 0, 0]");
            // Indices are linear and column-major. The items run 0, 5, 3, 0, so the nonzeros sit
            // at 2 and 3.
            w.Check("mwfind([0, 3; 5, 0])", "[2; 3]");
            // Nonzeros come out in the same column-major order: 5 before 3.
            w.Check("mwnonzeros([0, 3; 5, 0])", "[5; 3]");
            w.Check("mwnnz([0, 3; 5, 0])", "2");
        }

        [Theory]
        [InlineData("mwrand(2, 3)", 2, 3)]
        [InlineData("mwrandn(3)", 3, 3)]
        public void RandomMatricesHaveTheirSizeAndRange(string call, int rows, int cols)
        {
            var m = Assert.IsType<TMatrix>(w.Eval(call));
            Assert.Equal((rows, cols), (m.Rows, m.Cols));
            var items = m.Items.Cast<TDouble>().Select(d => d.Value.Real).ToList();
            // Only mwrand is bounded to the open interval (0, 1). "mwrandn(" does not match this
            // prefix, because of its n.
            if (call.StartsWith("mwrand("))
                Assert.All(items, x => Assert.InRange(x, double.Epsilon, 1 - double.Epsilon));
            // A second call must print differently. This relies on two random draws never
            // coinciding.
            Assert.NotEqual(m.ToString(), w.Eval(call).ToString());
        }

        [Fact]
        public void LinearAlgebra()
        {
            w.Check("mwtrace([1, 2; 3, 4])", "5");
            // 4*3 - 1*2 = 10.
            w.Check("mwdet([4, 1; 2, 3])", "10");
            // The upper factor R has R'R = A: R(1,1) = sqrt(4) = 2, R(1,2) = 2/2 = 1, and R(2,2) =
            // sqrt(3 - 1) = sqrt(2). Printed to 15 significant digits, that is 1.4142135623731.
            w.Check("mwchol([4, 2; 2, 3])", "[2, 1; 0, 1.4142135623731]");
            // The result equals D^-1 A D with a scale ratio of 64: 100/64 = 1.5625 and 0.01*64 =
            // 0.64.
            w.Check("mwbalance([1, 100; 0.01, 1])", "[1, 1.5625; 0.64, 1]");
        }

        [Fact]
        public void MatrixFunctionsIncludingDefectiveMatrices()
        {
            w.Check("mwexpm([1, 2; 3, 4])", "[51.968956198705, 74.7365645670033; 112.104846850505, 164.07380304921]");
            // [0, 1; 0, 0] squares to zero, so its exponential is just I + N.
            w.Check("mwexpm([0, 1; 0, 0])", "[1, 1; 0, 1]");
            w.Check("mwlogm([4, 1; 2, 3])", "[1.30400766847605, 0.305430243958052; 0.610860487916104, 0.998577424517996]");
            // (I + N) with N^2 = 0 has logarithm N and square root I + N/2, which are the next two
            // expected values.
            w.Check("mwlogm([1, 1; 0, 1])", "[0, 1; 0, 0]");
            w.Check("mwsqrtm([4, 1; 2, 3])", "[1.96211650579089, 0.273951471708898; 0.547902943417796, 1.68816503408199]");
            w.Check("mwsqrtm([1, 1; 0, 1])", "[1, 0.5; 0, 1]");
            // The eigenvalue -4 yields the square root 2i.
            w.Check("mwsqrtm([-4, 0; 0, 1])", "[2i, 0; 0, 1]");
        }

        [Fact]
        public void NotPositiveDefiniteAndNotSquareAreErrors()
        {
            Assert.Contains("positive definite", w.Error("mwchol([1, 2; 2, 1])"));
            Assert.Contains("square", w.Error("mwdet([1, 2, 3; 4, 5, 6])"));
        }

        [Fact]
        public void FunmCallsTheWorksheetFunctionOnTheEigenvalues()
        {
            // mwfunm takes the function as a call such as f(x) and applies the worksheet
            // definition to the eigenvalues. Its results must match mwexpm and mwsqrtm above.
            w.Define("f(x) := mwexp(x)");
            w.Define("g(t) := mwsqrt(t)");
            w.Check("mwfunm([1, 2; 3, 4], f(x))", "[51.968956198705, 74.7365645670033; 112.104846850505, 164.07380304921]");
            w.Check("mwfunm([4, 1; 2, 3], g(t))", "[1.96211650579089, 0.273951471708898; 0.547902943417796, 1.68816503408199]");
            // The exponential of [0, 1; -1, 0] is [cos 1, sin 1; -sin 1, cos 1].
            w.Check("mwfunm([0, 1; -1, 0], f(x))", "[0.54030230586814, 0.841470984807897; -0.841470984807897, 0.54030230586814]");
            // No full set of eigenvectors: [0, 1; 0, 0] once threw from the eigen decomposition.
            w.Check("mwfunm([0, 1; 0, 0], f(x))", "[1, 1; 0, 1]");
            // For the Jordan block with eigenvalue 2, exp gives e^2 * [1, 1; 0, 1], so f'(2) also
            // appears off the diagonal.
            w.Check("mwfunm([2, 1; 0, 2], f(x))", "[7.38905609893065, 7.38905609893065; 0, 7.38905609893065]");
            w.Check("mwfunm([1, 1; 0, 1], g(t))", "[1, 0.5; 0, 1]");
            // h has no definition, so the error names it.
            Assert.Equal("h does not evaluate to a number", w.Error("mwfunm([1, 2; 3, 4], h(x))"));
        }

        [Fact]
        public void Signals()
        {
            // [1; 2; 3] is padded with zeros to length 5; the first bin is the sum, 6.
            w.Check("mwfft([1; 2; 3], 5)", "[6; -0.809016994374947-3.66546878946773i; 0.309016994374947+1.67759904430051i; 0.309016994374947-1.67759904430051i; -0.809016994374947+3.66546878946773i]");
            // [1; 1] is padded to 4, and ifft divides by 4: the first item is 2/4 = 0.5.
            w.Check("mwifft([1; 1], 4)", "[0.5; 0.25+0.25i; 0; 0.25-0.25i]");
            w.Check("mwfft2([1, 2; 3, 4])", "[10, -2; -4, 0]");
            w.Check("mwifft2([10, -2; -4, 0])", "[1, 2; 3, 4]");
            // For odd length 5, the last two items move to the front.
            w.Check("mwfftshift([1; 2; 3; 4; 5])", "[4; 5; 1; 2; 3]");
            w.Check("mwfftshift([1, 2; 3, 4], 2)", "[2, 1; 4, 3]");
            // Along dimension 2 with length 3, ifftshift moves the first item to the end, the
            // inverse of fftshift for odd lengths.
            w.Check("mwifftshift([1, 2, 3; 4, 5, 6], 2)", "[2, 3, 1; 5, 6, 4]");
            // The full convolution of two 2x2 matrices is 3x3; its centre is the sum 1+2+3+4 = 10.
            w.Check("mwconv2([1, 2; 3, 4], [1, 1; 1, 1])", "[1, 3, 2; 4, 10, 6; 3, 7, 4]");
            // [1; 1] times [1; 2; 3] gives [1; 3; 5; 3]. The quotient and a remainder of four
            // zeros come back stacked as one column of two items.
            w.Check("mwdeconv([1; 3; 5; 3], [1; 1])", "[[1; 2; 3]; [0; 0; 0; 0]]");
            w.Check("mwroots([1; 0; 1])", "[i; -i]");
        }
    }
}
