/*
 * Checks elementwise functions that take numbers, evaluated on a new Worksheet per test and
 * compared by printed result. The areas covered are rounding and remainders, and real inputs whose
 * results are complex. Comparisons and logic along a dimension are included, as are bit operations
 * and text. Several results are stacked as a column, a scalar is expanded against a matrix, and
 * mismatched sizes produce an error. A call whose argument does not evaluate is checked to stay
 * unevaluated.
 */
using Xunit;

namespace Tests
{
    public class NumericPathTests
    {
        private readonly Worksheet w = new Worksheet();

        [Fact]
        public void ElementwiseMaths()
        {
            // Halves round away from zero: -2.5 gives -3.
            w.Check("mwround([-2.5, 2.5, 1.4])", "[-3, 3, 1]");
            // mod follows the divisor's sign and rem the dividend's, so -7 gives 2 and -1
            // respectively.
            w.Check("mwmod([-7, 7], 3)", "[2, 1]");
            w.Check("mwrem([-7, 7], 3)", "[-1, 1]");
            // 2^7 = 128 is the first power of two that is at least 100.
            w.Check("mwnextpow2(100)", "7");
            w.Check("mwsec(1)", "1.85081571768093");
            w.Check("mwasech(0.5)", "1.31695789692482");
            w.Check("mwacoth(2)", "0.549306144334055");
        }

        [Fact]
        public void RealArgumentsOutsideTheRealDomainGiveComplexResults()
        {
            // sqrt(-4) = 2i, log(-1) = i*pi, and acos(2) = i*acosh(2) = 1.3169...i.
            w.Check("mwsqrt(-4)", "2i");
            w.Check("mwlog(-1)", "3.14159265358979i");
            w.Check("mwacos(2)", "1.31695789692482i");
            w.Check("mwasin(0.5)", "0.523598775598299");
        }

        [Fact]
        public void ComparisonsAndLogicAlongDim()
        {
            w.Check("mwle([1, 2, 3], 2)", "[1, 1, 0]");
            w.Check("mwneq([1, 2, 3], 2)", "[1, 0, 1]");
            w.Check("mwxor([0, 1, 1], [0, 0, 1])", "[0, 1, 0]");
            w.Check("mwnot([0, 2])", "[1, 0]");
            // With no DIM, all works down each column: [1; 1] gives 1 and [0; 1] gives 0. With DIM
            // 2 it works along rows, so the result is a column.
            w.Check("mwall([1, 0; 1, 1])", "[1, 0]");
            w.Check("mwall([1, 0; 1, 1], 2)", "[0; 1]");
            w.Check("mwany([0, 0; 0, 1], 2)", "[0; 1]");
        }

        [Fact]
        public void BitsAndText()
        {
            w.Check("mwbitand(12, 10)", "8");
            w.Check("mwbitxor(12, 10)", "6");
            // The 4-bit complement of 0101 is 1010, that is 10.
            w.Check("mwbitcmp(5, 4)", "10");
            // Bit 3, counted from 1 at the least significant end, of 101 is 1.
            w.Check("mwbitget(5, 3)", "1");
            w.Check("mwbin2dec(\"1010\")", "10");
            Assert.Contains("0 and 1", w.Error("mwbin2dec(\"102\")"));
        }

        [Fact]
        public void SeveralResultsComeAsAColumn()
        {
            // theta = pi/4 and rho = sqrt(2) come back as one column. A given z is passed through
            // as the third item.
            w.Check("mwcart2pol(1, 1)", "[0.785398163397448; 1.4142135623731]");
            w.Check("mwcart2pol(0, 2, 5)", "[1.5707963267949; 2; 5]");
            // Elevation is atan(1/sqrt(2)) = 0.6155 and r = sqrt(3).
            w.Check("mwcart2sph(1, 1, 1)", "[0.785398163397448; 0.615479708670387; 1.73205080756888]");
        }

        [Fact]
        public void ScalarExpansionAndComplexAndMatrixArguments()
        {
            // The scalar -1 is expanded to [-1, -1]; atan2(1, -1) = 3*pi/4.
            w.Check("mwatan2([1, 1], -1)", "[2.35619449019234, 2.35619449019234]");
            w.Check("mwconj([3+4i, 1; -2i, 0])", "[3-4i, 1; 2i, 0]");
            w.Check("mwangle(3+4i)", "0.927295218001612");
        }

        [Fact]
        public void ArgumentsOfDisagreeingSizeAreAnError()
        {
            Assert.Equal("nonconformant arguments (op1 is 1x2, op2 is 1x3)", w.Error("mwatan2([1, 2], [1, 2, 3])"));
        }

        [Fact]
        public void CallsWithUnevaluatedArgumentsStayUnevaluated()
        {
            // z has no value yet, so the whole call gives null instead of a number.
            Assert.Null(w.Eval("mwsin(z)"));
            w.Define("z := 0");
            // Once z := 0 is defined, the nested call mwcos(z) inside the matrix also evaluates:
            // sin(cos 0) = sin 1.
            w.Check("mwsin([mwcos(z); z])", "[0.841470984807897; 0]");
        }
    }
}
