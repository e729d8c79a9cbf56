/*
 * Checks special functions, number theory and statistics by evaluating each call and its expected
 * value as worksheet input and comparing them within a relative tolerance. Each expected value
 * goes through the same parser, so matrices, complex numbers and column vectors are written in
 * worksheet syntax.
 */
using Xunit;

namespace Tests
{
    public class SpecialFunctionTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own worksheet.
        /// </summary>
        private readonly Worksheet w = new Worksheet();

        [Fact]
        public void BesselBetaAndExpint()
        {
            w.Check("mwbesselj(0.5, 2)", "0.513016136561828");
            w.Check("mwbessely(1, 2)", "-0.107032431540938");
            w.Check("mwbesseli(1, 1)", "0.565159103992485");
            w.Check("mwbesselk(0, 1)", "0.421024438240708");
            // The regularized incomplete beta at x = 0.5 with a = 2, b = 3 is the exact fraction
            // 11/16.
            w.Check("mwbetainc(0.5, 2, 3)", "0.6875");
            w.Check("mwbetaln(2, 3)", "-2.484906649788");
            w.Check("mwexpint(1)", "0.219383934395521");
        }

        [Fact]
        public void ComplexAndNegativeArguments()
        {
            w.Check("mwbesselj(0, 1+1i)", "0.937608476806029-0.496529947609122i");
            // The Hankel function of kind 1 is J + iY and kind 2 is J − iY, so these two results
            // are conjugates.
            w.Check("mwbesselh(0, 1, 1)", "0.765197686557966+0.088256964215677i");
            w.Check("mwbesselh(0, 2, 1)", "0.765197686557966-0.088256964215677i");
            // A matrix argument is applied element by element and keeps its row shape.
            w.Check("mwbesselj(0, [1, 2])", "[0.765197686557967, 0.223890779141236]");
            // A negative argument gives a complex result whose imaginary part is −π.
            w.Check("mwexpint(-1)", "-1.89511781635594-3.14159265358979i");
        }

        [Fact]
        public void NumberTheory()
        {
            w.Check("mwisprime([2, 4, 7, 9])", "[1, 0, 1, 0]");
            w.Check("mwprimes(20)", "[2, 3, 5, 7, 11, 13, 17, 19]");
            w.Check("mwfactor(60)", "[2, 2, 3, 5]");
            // Both a fraction and a negative number are refused, with the same message.
            Assert.Contains("positive integer", w.Error("mwfactor(2.5)"));
            Assert.Contains("positive integer", w.Error("mwfactor(-3)"));
        }

        [Fact]
        public void StatisticsAlongColumnsVectorsAndDim()
        {
            // With no dimension, a matrix is reduced along its columns: 1+3 = 4, 2+4 = 6; a row
            // vector like the next-but-one call is reduced to a scalar.
            w.Check("mwsum([1, 2; 3, 4])", "[4, 6]");
            w.Check("mwsum([1, 2; 3, 4], 2)", "[3; 7]");
            w.Check("mwsum([1, 2, 3])", "6");
            w.Check("mwmean([1; 2; 4])", "2.33333333333333");
            w.Check("mwmedian([3, 1; 2, 5; 1, 4])", "[2, 4]");
            // With dimension 2 each row is reduced: [3, 1] → 2, [2, 5] → 3.5, [1, 4] → 2.5.
            w.Check("mwmedian([3, 1; 2, 5; 1, 4], 2)", "[2; 3.5; 2.5]");
        }

        [Fact]
        public void StdFlagAndDim()
        {
            // For 1..4 the mean is 2.5 and the squared deviations sum to 5; dividing by n−1 = 3
            // gives √1.667, and flag 1 below divides by n = 4, giving √1.25.
            w.Check("mwstd([1; 2; 3; 4])", "1.29099444873581");
            w.Check("mwstd([1; 2; 3; 4], 1)", "1.11803398874989");
            w.Check("mwstd([1, 2; 3, 6], 0, 2)", "[0.707106781186548; 2.12132034355964]");
        }

        [Fact]
        public void CovarianceOfOneMatrixOrTwoColumns()
        {
            w.Check("mwcov([1; 2; 3; 4])", "1.66666666666667");
            w.Check("mwcov([1, 2; 2, 4; 3, 7])", "[1, 2.5; 2.5, 6.33333333333333]");
            // Two column vectors are treated as two variables: each has variance 1, and the
            // deviation products (−1·−1 + 0·1 + 1·0)/2 give covariance 0.5.
            w.Check("mwcov([1; 2; 3], [1; 3; 2])", "[1, 0.5; 0.5, 1]");
            w.Check("mwcorrcoef([1, 2; 2, 4; 3, 7])", "[1, 0.993399267798783; 0.993399267798783, 1]");
            w.Check("mwcorrcoef([1; 2; 3], [1; 3; 2])", "[1, 0.5; 0.5, 1]");
        }
    }
}
