// Part of the stand-in for the MATLAB runtime: matrices, linear algebra and matrix functions, and
// signals. MathNet.Numerics does the Fourier transforms (FourierOptions.Matlab), Cholesky,
// determinants, eigen decompositions and solves; expm, logm, sqrtm, funm, balance, conv and the
// fftshifts are this file's own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using MathNet.Numerics;
using MathNet.Numerics.IntegralTransforms;
using MathNet.Numerics.LinearAlgebra;

namespace MatlabRuntime
{
    public static partial class Matlab
    {
        private static readonly Random random = new Random();

        // ---- construction and shape ----

        private static MArray Sized(MArray[] a, Func<int, int, Complex> item)
        {
            int n = (int)a[0].Scalar, m = a.Length > 1 ? (int)a[1].Scalar : n;
            return new MArray(n, m, item);
        }

        public static MArray mweye(MArray[] a) => Sized(a, (r, c) => Bool(r == c));
        public static MArray mwones(MArray[] a) => Sized(a, (r, c) => 1);
        public static MArray mwrand(MArray[] a) => Sized(a, (r, c) => 1 - random.NextDouble());
        public static MArray mwrandn(MArray[] a) => Sized(a, (r, c) => MathNet.Numerics.Distributions.Normal.Sample(random, 0, 1));
        public static MArray mwsize(MArray[] a) => MArray.Row(a[0].Rows, a[0].Cols);

        public static MArray mwrot90(MArray[] a)
        {
            MArray x = a[0];
            int k = ((a.Length > 1 ? (int)a[1].Scalar : 1) % 4 + 4) % 4;
            for (int i = 0; i < k; i++)
            {
                MArray y = x;
                x = new MArray(y.Cols, y.Rows, (r, c) => y[c, y.Cols - 1 - r]);
            }
            return x;
        }

        public static MArray mwtril(MArray[] a)
        {
            int k = a.Length > 1 ? (int)a[1].Scalar : 0;
            return new MArray(a[0].Rows, a[0].Cols, (r, c) => c - r <= k ? a[0][r, c] : 0);
        }

        public static MArray mwtriu(MArray[] a)
        {
            int k = a.Length > 1 ? (int)a[1].Scalar : 0;
            return new MArray(a[0].Rows, a[0].Cols, (r, c) => c - r >= k ? a[0][r, c] : 0);
        }

        public static MArray mwfind(MArray[] a) =>
            a[0].Like(Enumerable.Range(0, a[0].Length).Where(i => True(a[0][i])).Select(i => new Complex(i + 1, 0)).ToArray());

        public static MArray mwnnz(MArray[] a) => a[0].Data.Count(True);
        public static MArray mwnonzeros(MArray[] a) => MArray.Column(a[0].Data.Where(True).ToArray());
        public static MArray mwtrace(MArray[] a) => Enumerable.Range(0, Math.Min(a[0].Rows, a[0].Cols)).Aggregate(Complex.Zero, (s, i) => s + a[0][i, i]);

        // ---- linear algebra ----

        private static Matrix<Complex> ToMatrix(MArray x) => Matrix<Complex>.Build.Dense(x.Rows, x.Cols, (Complex[])x.Data.Clone());

        private static MArray FromMatrix(Matrix<Complex> m) => new MArray(m.RowCount, m.ColumnCount, m.ToColumnMajorArray());

        private static Matrix<Complex> Square(MArray x)
        {
            if (x.Rows != x.Cols)
                throw new ArgumentException("Matrix must be square.");
            return ToMatrix(x);
        }

        public static MArray mwdet(MArray[] a) => Square(a[0]).Determinant();

        /// <summary>R with R'*R = X, from the diagonal and upper triangle of X.</summary>
        public static MArray mwchol(MArray[] a)
        {
            Matrix<Complex> x = Square(a[0]);
            Matrix<Complex> upper = x.UpperTriangle();
            Matrix<Complex> h = upper + upper.ConjugateTranspose() - Matrix<Complex>.Build.DenseDiagonal(x.RowCount, x.RowCount, i => x[i, i]);
            try
            {
                return FromMatrix(h.Cholesky().Factor.ConjugateTranspose());
            }
            catch (ArgumentException)
            {
                throw new ArgumentException("Matrix must be positive definite.");
            }
        }

        /// <summary>Diagonal scaling by powers of 2 so that each row and column have a like norm.</summary>
        public static MArray mwbalance(MArray[] a)
        {
            Matrix<Complex> x = Square(a[0]);
            int n = x.RowCount;
            for (bool converged = false; !converged;)
            {
                converged = true;
                for (int i = 0; i < n; i++)
                {
                    double c = x.Column(i).L2Norm(), r = x.Row(i).L2Norm();
                    if (c == 0 || r == 0)
                        continue;
                    double g = r / 2, f = 1, s = c + r;
                    while (c < g)
                    {
                        f *= 2; c *= 2; r /= 2; g /= 2;
                    }
                    g = c / 2;
                    while (g >= r)
                    {
                        f /= 2; c /= 2; g /= 2; r *= 2;
                    }
                    if (c + r >= 0.95 * s)
                        continue;
                    converged = false;
                    x.SetRow(i, x.Row(i) / f);
                    x.SetColumn(i, x.Column(i) * f);
                }
            }
            return FromMatrix(x);
        }

        /// <summary>Scaling and squaring with a [6/6] Pade approximant.</summary>
        public static MArray mwexpm(MArray[] a) => FromMatrix(Expm(Square(a[0])));

        private static Matrix<Complex> Expm(Matrix<Complex> x)
        {
            int s = Math.Max(0, (int)Math.Ceiling(Math.Log(x.L1Norm() / 0.5, 2)));
            x = x / Math.Pow(2, s);
            Matrix<Complex> id = Matrix<Complex>.Build.DenseIdentity(x.RowCount), power = x;
            const int q = 6;
            double c = 0.5;
            Matrix<Complex> e = id + c * x, d = id - c * x;
            for (int k = 2; k <= q; k++)
            {
                c = c * (q - k + 1) / (k * (2 * q - k + 1));
                power = x * power;
                e += c * power;
                d += (k % 2 == 0 ? c : -c) * power;
            }
            e = d.Solve(e);
            for (int k = 0; k < s; k++)
                e = e * e;
            return e;
        }

        /// <summary>
        /// Through the eigenvalues; where X has no full set of eigenvectors, by Denman-Beavers
        /// iteration, which converges there too.
        /// </summary>
        public static MArray mwsqrtm(MArray[] a) => ByEigenvalues(Square(a[0]), Complex.Sqrt, 1e8) ?? FromMatrix(Sqrtm(Square(a[0])));

        private static Matrix<Complex> Sqrtm(Matrix<Complex> x)
        {
            Matrix<Complex> y = x, z = Matrix<Complex>.Build.DenseIdentity(x.RowCount);
            for (int k = 0; k < 100; k++)
            {
                Matrix<Complex> next = (y + z.Inverse()) / 2;
                z = (z + y.Inverse()) / 2;
                bool done = (next - y).L1Norm() <= 1e-15 * next.L1Norm();
                y = next;
                if (done)
                    break;
            }
            return y;
        }

        /// <summary>
        /// Through the eigenvalues; where X has no full set of eigenvectors, by inverse scaling and
        /// squaring: square roots until X is near I, then the series of log.
        /// </summary>
        public static MArray mwlogm(MArray[] a)
        {
            MArray byEigenvalues = ByEigenvalues(Square(a[0]), Complex.Log, 1e8);
            if (byEigenvalues != null)
                return byEigenvalues;
            Matrix<Complex> x = Square(a[0]), id = Matrix<Complex>.Build.DenseIdentity(x.RowCount);
            int k = 0;
            for (; (x - id).L1Norm() > 0.25 && k < 60; k++)
                x = Sqrtm(x);
            // log X = 2 (Y + Y^3/3 + Y^5/5 + ...), Y = (X - I)(X + I)^-1
            Matrix<Complex> y = (x - id) * (x + id).Inverse(), y2 = y * y, term = y, sum = y;
            for (int j = 3; j < 200 && term.L1Norm() > 1e-18; j += 2)
            {
                term = term * y2;
                sum += term / j;
            }
            return FromMatrix(sum * (2 * Math.Pow(2, k)));
        }

        /// <summary>
        /// FUN(A) through the eigen decomposition of A: FUN is called on each eigenvalue; where A has no
        /// full set of eigenvectors, through the Cauchy integral.
        /// </summary>
        public static MArray mwfunm(MArray a, Func<Complex, Complex> fun) => ByEigenvalues(Square(a), fun, 1e8) ?? ByCauchyIntegral(Square(a), fun);

        /// <summary>
        /// V f(D) V^-1, real where X is real and the answer is; null where the eigenvectors' condition
        /// number passes the limit, as where X has no full set of them.
        /// </summary>
        private static MArray ByEigenvalues(Matrix<Complex> x, Func<Complex, Complex> f, double limit)
        {
            var (values, vectors) = Eigen(x);
            if (vectors.ConditionNumber().Real > limit)
                return null;
            var d = Matrix<Complex>.Build.DenseDiagonal(x.RowCount, x.RowCount, i => f(values[i]));
            return RealWhereReal(x, vectors * d * vectors.Inverse());
        }

        private static MArray RealWhereReal(Matrix<Complex> x, Matrix<Complex> fx)
        {
            bool real = x.Enumerate().All(z => z.Imaginary == 0) && fx.Enumerate().All(z => Math.Abs(z.Imaginary) <= 1e-12 * (1 + Complex.Abs(z)));
            return real ? Map(FromMatrix(fx), z => z.Real) : FromMatrix(fx);
        }

        /// <summary>
        /// The eigenvalues and eigenvectors. A real X goes through the real decomposition, as the complex
        /// one throws or never returns on some matrices without a full set of eigenvectors, such as
        /// [0, 1; 0, 0]; there columns j and j + 1 hold the real and imaginary parts of a complex pair's.
        /// </summary>
        private static (Vector<Complex> Values, Matrix<Complex> Vectors) Eigen(Matrix<Complex> x)
        {
            if (x.Enumerate().Any(z => z.Imaginary != 0))
            {
                var evd = x.Evd();
                return (evd.EigenValues, evd.EigenVectors);
            }
            var real = Matrix<double>.Build.Dense(x.RowCount, x.ColumnCount, (r, c) => x[r, c].Real).Evd();
            Vector<Complex> values = real.EigenValues;
            Matrix<double> v = real.EigenVectors;
            return (values, Matrix<Complex>.Build.Dense(v.RowCount, v.ColumnCount, (r, c) => values[c].Imaginary > 0 ? new Complex(v[r, c], v[r, c + 1])
                : values[c].Imaginary < 0 ? new Complex(v[r, c - 1], -v[r, c]) : v[r, c]));
        }

        /// <summary>
        /// f(X) = the integral of f(z) (zI - X)^-1 dz / 2 pi i, by the trapezoidal rule on a circle round
        /// each group of eigenvalues (a Jordan block's come out spread a little): f is called only at
        /// points. A circle's radius is at most 1 and half the way to the other groups and to 0, where
        /// sqrt and log have their branch points, and at least twice its group's spread.
        /// </summary>
        private static MArray ByCauchyIntegral(Matrix<Complex> x, Func<Complex, Complex> f)
        {
            const int points = 64;
            double tolerance = 1e-2 * x.L1Norm();
            var groups = new List<List<Complex>>();
            foreach (Complex value in Eigen(x).Values)
            {
                List<Complex> group = groups.Find(g => Complex.Abs(g[0] - value) <= tolerance);
                if (group == null)
                    groups.Add(group = new List<Complex>());
                group.Add(value);
            }
            var centres = groups.Select(g => g.Aggregate(Complex.Zero, (s, z) => s + z) / g.Count).ToList();
            Matrix<Complex> id = Matrix<Complex>.Build.DenseIdentity(x.RowCount), fx = Matrix<Complex>.Build.Dense(x.RowCount, x.RowCount);
            for (int i = 0; i < groups.Count; i++)
            {
                Complex c = centres[i];
                double gap = centres.Append(Complex.Zero).Select(p => Complex.Abs(p - c)).Where(d => d > tolerance).DefaultIfEmpty(double.PositiveInfinity).Min();
                double r = Math.Max(2 * groups[i].Max(z => Complex.Abs(z - c)), Math.Min(1, gap / 2));
                for (int k = 0; k < points; k++)
                {
                    Complex z = c + Complex.FromPolarCoordinates(r, 2 * Math.PI * k / points);
                    fx += f(z) * (z - c) / points * (z * id - x).Inverse();
                }
            }
            return RealWhereReal(x, fx);
        }

        // ---- signals ----

        private static Complex[] Fft(Complex[] v, int n, bool inverse)
        {
            var x = new Complex[n];
            Array.Copy(v, x, Math.Min(n, v.Length));
            // MATLAB gives a real answer where the input is real (forward: the mean and Nyquist
            // terms) or conjugate symmetric (inverse).
            double scale = x.Max(z => Complex.Abs(z));
            bool real = inverse
                ? Enumerable.Range(0, n).All(k => Complex.Abs(x[k] - Complex.Conjugate(x[(n - k) % n])) <= 1e-14 * scale)
                : x.All(z => z.Imaginary == 0);
            if (inverse)
                Fourier.Inverse(x, FourierOptions.Matlab);
            else
                Fourier.Forward(x, FourierOptions.Matlab);
            if (real && inverse)
                return x.Select(z => new Complex(z.Real, 0)).ToArray();
            if (real && n > 0)
            {
                x[0] = x[0].Real;
                if (n % 2 == 0)
                    x[n / 2] = x[n / 2].Real;
            }
            return x;
        }

        /// <summary>Along the columns, or along a row vector; N pads or cuts.</summary>
        private static MArray Fft(MArray[] a, bool inverse)
        {
            bool row = a[0].Rows == 1;
            return Columns(a[0], inverse, row, a.Length > 1 ? (int)a[1].Scalar : row ? a[0].Cols : a[0].Rows);
        }

        private static MArray Transpose(MArray x) => new MArray(x.Cols, x.Rows, (r, c) => x[c, r]);

        public static MArray mwfft(MArray[] a) => Fft(a, false);
        public static MArray mwifft(MArray[] a) => Fft(a, true);
        public static MArray mwfft2(MArray[] a) => Columns(Columns(a[0], false, false, a[0].Rows), false, true, a[0].Cols);
        public static MArray mwifft2(MArray[] a) => Columns(Columns(a[0], true, false, a[0].Rows), true, true, a[0].Cols);

        // The transform of length n of each column, or with rows of each row.
        private static MArray Columns(MArray x, bool inverse, bool rows, int n)
        {
            MArray t = rows ? Transpose(x) : x;
            var columns = Enumerable.Range(0, t.Cols).Select(c => Fft(t.Data.Skip(c * t.Rows).Take(t.Rows).ToArray(), n, inverse)).ToArray();
            MArray y = new MArray(n, t.Cols, (r, c) => columns[c][r]);
            return rows ? Transpose(y) : y;
        }

        /// <summary>Moves each item by the shift along dimension 1, 2, or both where no DIM is given.</summary>
        private static MArray Shift(MArray[] a, Func<int, int> shift)
        {
            MArray x = a[0];
            int dim = a.Length > 1 ? (int)a[1].Scalar : 0;
            bool rows = dim == 1 || dim == 0 && x.Rows > 1, cols = dim == 2 || dim == 0 && x.Cols > 1;
            int sr = rows ? shift(x.Rows) : 0, sc = cols ? shift(x.Cols) : 0;
            return new MArray(x.Rows, x.Cols, (r, c) => x[((r - sr) % x.Rows + x.Rows) % x.Rows, ((c - sc) % x.Cols + x.Cols) % x.Cols]);
        }

        public static MArray mwfftshift(MArray[] a) => Shift(a, n => n / 2);
        public static MArray mwifftshift(MArray[] a) => Shift(a, n => -(n / 2));

        public static MArray mwconv(MArray[] a)
        {
            MArray u = a[0], v = a[1];
            var w = new Complex[u.Length + v.Length - 1];
            for (int i = 0; i < u.Length; i++)
                for (int j = 0; j < v.Length; j++)
                    w[i + j] += u[i] * v[j];
            return u.Length == 1 ? v.Like(w) : u.Like(w);
        }

        public static MArray mwconv2(MArray[] a)
        {
            MArray x = a[0], y = a[1];
            var w = new Complex[x.Rows + y.Rows - 1, x.Cols + y.Cols - 1];
            for (int i = 0; i < x.Rows; i++)
                for (int j = 0; j < x.Cols; j++)
                    for (int k = 0; k < y.Rows; k++)
                        for (int l = 0; l < y.Cols; l++)
                            w[i + k, j + l] += x[i, j] * y[k, l];
            return new MArray(w.GetLength(0), w.GetLength(1), (r, c) => w[r, c]);
        }

        /// <summary>[Q, R]: U = conv(V, Q) + R, by long division.</summary>
        public static MArray[] mwdeconv(MArray[] a)
        {
            MArray u = a[0], v = a[1];
            if (v.Length == 0 || v[0] == 0)
                throw new ArgumentException("First coefficient of A must be non-zero.");
            if (u.Length < v.Length)
                return new[] { (MArray)0, u };
            Complex[] r = (Complex[])u.Data.Clone();
            var q = new Complex[u.Length - v.Length + 1];
            for (int i = 0; i < q.Length; i++)
            {
                q[i] = r[i] / v[0];
                for (int j = 0; j < v.Length; j++)
                    r[i + j] -= q[i] * v[j];
            }
            return new[] { u.Like(q), u.Like(r) };
        }

        /// <summary>The eigenvalues of the companion matrix of P.</summary>
        public static MArray mwroots(MArray[] a)
        {
            List<Complex> p = a[0].Data.SkipWhile(z => z == 0).ToList();
            int zeros = 0;
            for (; p.Count > 0 && p[p.Count - 1] == 0; zeros++)
                p.RemoveAt(p.Count - 1);
            var roots = new List<Complex>();
            int n = p.Count - 1;
            if (n > 0)
            {
                var companion = Matrix<Complex>.Build.Dense(n, n, (r, c) => r == 0 ? -p[c + 1] / p[0] : Bool(r == c + 1));
                roots.AddRange(companion.Evd().EigenValues.OrderByDescending(z => z.Real).ThenByDescending(z => z.Imaginary));
            }
            roots.AddRange(Enumerable.Repeat(Complex.Zero, zeros));
            return MArray.Column(roots.ToArray());
        }
    }
}
