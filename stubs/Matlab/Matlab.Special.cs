// Part of the stand-in for the MATLAB runtime: special functions (on MathNet.Numerics), number
// theory and statistics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using MathNet.Numerics;

namespace MatlabRuntime
{
    public static partial class Matlab
    {
        // ---- Bessel, Hankel, beta, exponential integral ----

        public static MArray mwbesselj(MArray[] a) => Map(a[0], a[1], (nu, z) => SpecialFunctions.BesselJ(nu.Real, z));
        public static MArray mwbessely(MArray[] a) => Map(a[0], a[1], (nu, z) => SpecialFunctions.BesselY(nu.Real, z));
        public static MArray mwbesseli(MArray[] a) => Map(a[0], a[1], (nu, z) => SpecialFunctions.BesselI(nu.Real, z));
        public static MArray mwbesselk(MArray[] a) => Map(a[0], a[1], (nu, z) => SpecialFunctions.BesselK(nu.Real, z));

        public static MArray mwbesselh(MArray[] a)
        {
            double k = a[1].Scalar;
            if (k != 1 && k != 2)
                throw new ArgumentException("K must be 1 or 2");
            return Map(a[0], a[2], (nu, z) => k == 1 ? SpecialFunctions.HankelH1(nu.Real, z) : SpecialFunctions.HankelH2(nu.Real, z));
        }

        public static MArray mwbeta(MArray[] a) => Map(a[0], a[1], (z, w) => SpecialFunctions.Beta(z.Real, w.Real));
        public static MArray mwbetaln(MArray[] a) => Map(a[0], a[1], (z, w) => SpecialFunctions.BetaLn(z.Real, w.Real));
        public static MArray mwbetainc(MArray[] a) => Map(a[0], a[1], a[2], (x, z, w) => SpecialFunctions.BetaRegularized(z.Real, w.Real, x.Real));

        /// <summary>E1(x); below zero, by analytic continuation, -Ei(-x) - i*pi.</summary>
        public static MArray mwexpint(MArray[] a) => Map(a[0], z =>
        {
            // Only the real part of each item is used here, unlike MATLAB's expint, which also
            // takes complex arguments and gives E1 of the complex value.
            double x = z.Real;
            if (x > 0)
                return SpecialFunctions.ExponentialIntegral(x, 1);
            if (x == 0)
                return double.PositiveInfinity;
            // Ei(t) = gamma + ln t + sum t^k / (k k!)
            double t = -x, term = 1, sum = 0;
            for (int k = 1; k < 1000 && Math.Abs(term) > 1e-17 * Math.Abs(sum) || k < 3; k++)
            {
                term *= t / k;
                sum += term / k;
            }
            return new Complex(-(Constants.EulerMascheroni + Math.Log(t) + sum), -Math.PI);
        });

        // ---- number theory ----

        private static bool IsPrime(double n)
        {
            if (n < 2 || n != Math.Floor(n))
                return false;
            for (double d = 2; d * d <= n; d++)
                if (n % d == 0)
                    return false;
            return true;
        }

        public static MArray mwisprime(MArray[] a) => Map(a[0], z => Bool(IsPrime(z.Real)));

        public static MArray mwprimes(MArray[] a)
        {
            int n = (int)Math.Floor(a[0].Scalar);
            return MArray.Row(Enumerable.Range(2, Math.Max(0, n - 1)).Where(k => IsPrime(k)).Select(k => new Complex(k, 0)).ToArray());
        }

        public static MArray mwfactor(MArray[] a)
        {
            double n = a[0].Scalar;
            if (a[0].Length != 1 || n < 1 || n != Math.Floor(n))
                throw new ArgumentException("N must be a real positive integer");
            var factors = new List<Complex>();
            for (double d = 2; d * d <= n; d++)
                for (; n % d == 0; n /= d)
                    factors.Add(d);
            if (n > 1 || factors.Count == 0)
                factors.Add(n);
            return MArray.Row(factors.ToArray());
        }

        // ---- statistics: along the first dimension that is not 1, or DIM ----

        public static MArray mwsum(MArray[] a) => Reduce(a[0], Dim(a[0], a, 1), Sum);
        public static MArray mwmean(MArray[] a) => Reduce(a[0], Dim(a[0], a, 1), v => Sum(v) / v.Length);

        public static MArray mwmedian(MArray[] a) => Reduce(a[0], Dim(a[0], a, 1), v =>
        {
            double[] s = v.Select(z => z.Real).OrderBy(x => x).ToArray();
            return s.Length % 2 == 1 ? s[s.Length / 2] : (s[s.Length / 2 - 1] + s[s.Length / 2]) / 2;
        });

        /// <summary>STD(X, FLAG, DIM): FLAG 0 normalises by N-1, 1 by N.</summary>
        public static MArray mwstd(MArray[] a)
        {
            bool byN = a.Length > 1 && a[1].Length > 0 && a[1].Scalar == 1;
            return Reduce(a[0], Dim(a[0], a, 2), v => Math.Sqrt(Variance(v, v, byN).Real));
        }

        private static Complex Sum(Complex[] v) => v.Aggregate(Complex.Zero, (s, z) => s + z);

        private static Complex Variance(Complex[] x, Complex[] y, bool byN)
        {
            Complex mx = Sum(x) / x.Length, my = Sum(y) / y.Length;
            Complex s = Sum(x.Zip(y, (p, q) => (p - mx) * Complex.Conjugate(q - my)).ToArray());
            int n = byN || x.Length == 1 ? x.Length : x.Length - 1;
            return s / n;
        }

        /// <summary>The variables: the columns of X (a vector is one variable), or X(:) and Y(:).</summary>
        private static Complex[][] Variables(MArray[] a)
        {
            if (a.Length == 2)
            {
                if (a[0].Length != a[1].Length)
                    throw new ArgumentException("X and Y must have the same number of elements");
                return new[] { a[0].Data, a[1].Data };
            }
            MArray x = a[0];
            if (x.Rows == 1)
                return new[] { x.Data };
            return Enumerable.Range(0, x.Cols).Select(c => x.Data.Skip(c * x.Rows).Take(x.Rows).ToArray()).ToArray();
        }

        public static MArray mwcov(MArray[] a)
        {
            Complex[][] v = Variables(a);
            return new MArray(v.Length, v.Length, (i, j) => Variance(v[i], v[j], false));
        }

        public static MArray mwcorrcoef(MArray[] a)
        {
            MArray c = mwcov(a);
            return new MArray(c.Rows, c.Cols, (i, j) => c[i, j] / Complex.Sqrt(c[i, i] * c[j, j]));
        }
    }
}
