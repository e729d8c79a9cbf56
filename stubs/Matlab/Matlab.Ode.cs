// Part of the stand-in for the MATLAB runtime: the five ODE solvers. Each takes the derivative
// y' = f(x, y), the points to give the solution at (TSPAN) and the initial value Y0, and gives one
// row per point with y's components. They are not MATLAB's algorithms: ode45 and ode113 step with
// Dormand-Prince 5(4), ode23 with Bogacki-Shampine 3(2), and the stiff ode15s and ode23s with a
// linearly implicit Rosenbrock 2(3) method; all control the local error to well below 1e-6.
using System;
using System.Linq;
using System.Numerics;
using MathNet.Numerics.LinearAlgebra;

namespace MatlabRuntime
{
    public delegate MArray OdeFunction(double x, MArray y);

    public static partial class Matlab
    {
        /// <summary>
        /// The tolerances are fixed and no options argument is taken, whereas MATLAB's defaults are
        /// RelTol 1e-3 and AbsTol 1e-6, and an odeset structure can change them.
        /// </summary>
        private const double RelTol = 1e-8, AbsTol = 1e-10;

        // Butcher tableaux: nodes, coefficients, weights of the solution and of the error estimate.
        private static readonly double[][] DormandPrince =
        {
            new[] { 0, 1 / 5.0, 3 / 10.0, 4 / 5.0, 8 / 9.0, 1, 1 },
            new[] { 1 / 5.0 },
            new[] { 3 / 40.0, 9 / 40.0 },
            new[] { 44 / 45.0, -56 / 15.0, 32 / 9.0 },
            new[] { 19372 / 6561.0, -25360 / 2187.0, 64448 / 6561.0, -212 / 729.0 },
            new[] { 9017 / 3168.0, -355 / 33.0, 46732 / 5247.0, 49 / 176.0, -5103 / 18656.0 },
            new[] { 35 / 384.0, 0, 500 / 1113.0, 125 / 192.0, -2187 / 6784.0, 11 / 84.0 },
            new[] { 35 / 384.0, 0, 500 / 1113.0, 125 / 192.0, -2187 / 6784.0, 11 / 84.0, 0 },
            new[] { 5179 / 57600.0, 0, 7571 / 16695.0, 393 / 640.0, -92097 / 339200.0, 187 / 2100.0, 1 / 40.0 },
        };

        private static readonly double[][] BogackiShampine =
        {
            new[] { 0, 1 / 2.0, 3 / 4.0, 1 },
            new[] { 1 / 2.0 },
            new[] { 0, 3 / 4.0 },
            new[] { 2 / 9.0, 1 / 3.0, 4 / 9.0 },
            new[] { 2 / 9.0, 1 / 3.0, 4 / 9.0, 0 },
            new[] { 7 / 24.0, 1 / 4.0, 1 / 3.0, 1 / 8.0 },
        };

        /// <summary>
        /// Only the solution matrix is returned, whereas MATLAB gives [t, y], and with a single
        /// output a structure holding the solution.
        /// </summary>
        public static MArray mwode45(OdeFunction f, MArray tspan, MArray y0) => Solve(f, tspan, y0, (g, x, y, h) => Explicit(DormandPrince, g, x, y, h), 5);
        public static MArray mwode113(OdeFunction f, MArray tspan, MArray y0) => Solve(f, tspan, y0, (g, x, y, h) => Explicit(DormandPrince, g, x, y, h), 5);
        public static MArray mwode23(OdeFunction f, MArray tspan, MArray y0) => Solve(f, tspan, y0, (g, x, y, h) => Explicit(BogackiShampine, g, x, y, h), 3);
        public static MArray mwode15s(OdeFunction f, MArray tspan, MArray y0) => Solve(f, tspan, y0, Rosenbrock, 3);
        public static MArray mwode23s(OdeFunction f, MArray tspan, MArray y0) => Solve(f, tspan, y0, Rosenbrock, 3);

        private delegate (double[] y, double[] error) Step(Func<double, double[], double[]> f, double x, double[] y, double h);

        /// <summary>Steps from point to point of TSPAN with an adaptive step.</summary>
        private static MArray Solve(OdeFunction function, MArray tspan, MArray y0, Step step, int order)
        {
            bool column = y0.Length > 1;
            Func<double, double[], double[]> f = (x, y) =>
            {
                MArray dy = function(x, column ? MArray.Column(y.Select(v => new Complex(v, 0)).ToArray()) : y[0]);
                if (dy.Length != y.Length)
                    throw new ArgumentException("D(x,y) must give as many values as there are initial conditions");
                return dy.Reals;
            };
            double[] t = tspan.Reals, current = y0.Reals;
            // With a two-point TSPAN this gives just the two end rows, whereas MATLAB gives a row
            // for every step it took.
            var rows = new double[t.Length][];
            rows[0] = current;
            double h = t.Length > 1 ? (t[1] - t[0]) / 10 : 0;
            for (int i = 1; i < t.Length; i++)
            {
                double x = t[i - 1];
                // Only an increasing TSPAN is integrated: on a decreasing one this loop never runs
                // and every row repeats Y0, whereas MATLAB integrates backward.
                while (x < t[i])
                {
                    h = Math.Min(h, t[i] - x);
                    var (next, error) = step(f, x, current, h);
                    double norm = 0;
                    for (int k = 0; k < next.Length; k++)
                        norm = Math.Max(norm, Math.Abs(error[k]) / (AbsTol + RelTol * Math.Max(Math.Abs(current[k]), Math.Abs(next[k]))));
                    if (double.IsNaN(norm))
                        throw new ArgumentException("the solution is not finite at x = " + x);
                    if (norm <= 1)
                    {
                        x = h >= t[i] - x ? t[i] : x + h;
                        current = next;
                    }
                    h *= Math.Min(4, Math.Max(0.1, 0.9 * Math.Pow(Math.Max(norm, 1e-10), -1.0 / order)));
                }
                rows[i] = current;
            }
            return new MArray(t.Length, current.Length, (r, c) => rows[r][c]);
        }

        private static double[] Add(double[] y, double h, double[][] k, double[] weights)
        {
            var sum = (double[])y.Clone();
            for (int j = 0; j < weights.Length; j++)
                for (int m = 0; m < sum.Length; m++)
                    sum[m] += h * weights[j] * k[j][m];
            return sum;
        }

        private static (double[], double[]) Explicit(double[][] tableau, Func<double, double[], double[]> f, double x, double[] y, double h)
        {
            double[] c = tableau[0];
            var k = new double[c.Length][];
            for (int s = 0; s < c.Length; s++)
                k[s] = f(x + c[s] * h, s == 0 ? y : Add(y, h, k, tableau[s]));
            double[] high = Add(y, h, k, tableau[tableau.Length - 2]), low = Add(y, h, k, tableau[tableau.Length - 1]);
            return (high, high.Zip(low, (p, q) => p - q).ToArray());
        }

        /// <summary>The Rosenbrock 2(3) pair of Shampine and Reichelt, with a Jacobian by differences.</summary>
        private static (double[], double[]) Rosenbrock(Func<double, double[], double[]> f, double x, double[] y, double h)
        {
            int n = y.Length;
            double d = 1 / (2 + Math.Sqrt(2)), e32 = 6 + Math.Sqrt(2);
            var v = Vector<double>.Build;
            Vector<double> f0 = v.DenseOfArray(f(x, y)), yv = v.DenseOfArray(y);
            double dx = 1e-7 * Math.Max(Math.Abs(x), 1);
            Vector<double> dfdx = (v.DenseOfArray(f(x + dx, y)) - f0) / dx;
            Matrix<double> jacobian = Matrix<double>.Build.Dense(n, n);
            for (int j = 0; j < n; j++)
            {
                double[] yj = (double[])y.Clone();
                double dy = 1e-7 * Math.Max(Math.Abs(y[j]), 1);
                yj[j] += dy;
                jacobian.SetColumn(j, (v.DenseOfArray(f(x, yj)) - f0) / dy);
            }
            var w = (Matrix<double>.Build.DenseIdentity(n) - h * d * jacobian).LU();
            Vector<double> k1 = w.Solve(f0 + h * d * dfdx);
            Vector<double> f1 = v.DenseOfArray(f(x + h / 2, (yv + h / 2 * k1).ToArray()));
            Vector<double> k2 = w.Solve(f1 - k1) + k1;
            Vector<double> next = yv + h * k2;
            Vector<double> f2 = v.DenseOfArray(f(x + h, next.ToArray()));
            Vector<double> k3 = w.Solve(f2 - e32 * (k2 - f1) - 2 * (k1 - f0) + h * d * dfdx);
            return (next.ToArray(), (h / 6 * (k1 - 2 * k2 + k3)).ToArray());
        }
    }
}
