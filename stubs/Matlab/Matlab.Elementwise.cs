// Part of the stand-in for the MATLAB runtime that the plug-in's native library called: one
// function per worksheet function, named as the term, taking MATLAB arrays. This part holds the
// shared array helpers and the elementwise maths, comparisons, logic, bits and coordinates.
using System;
using System.Linq;
using System.Numerics;
using MathNet.Numerics;

namespace MatlabRuntime
{
    public static partial class Matlab
    {
        // ---- helpers ----

        internal static MArray Map(MArray x, Func<Complex, Complex> f) => new MArray(x.Rows, x.Cols, x.Data.Select(f).ToArray());

        internal static MArray MapReal(MArray x, Func<double, double> f) => Map(x, z => new Complex(f(z.Real), f(z.Imaginary)));

        /// <summary>Elementwise over two arrays of one size, or an array and a scalar.</summary>
        internal static MArray Map(MArray x, MArray y, Func<Complex, Complex, Complex> f)
        {
            if (x.Length == 1 && y.Length != 1)
                return Map(y, b => f(x[0], b));
            if (y.Length == 1)
                return Map(x, a => f(a, y[0]));
            if (x.Rows != y.Rows || x.Cols != y.Cols)
                throw new ArgumentException("nonconformant arguments (op1 is " + x.Size + ", op2 is " + y.Size + ")");
            return new MArray(x.Rows, x.Cols, x.Data.Zip(y.Data, f).ToArray());
        }

        internal static MArray Map(MArray x, MArray y, MArray z, Func<Complex, Complex, Complex, Complex> f)
        {
            MArray shape = Map(Map(x, y, (a, b) => 0), z, (a, b) => 0);
            Complex At(MArray m, int i) => m.Length == 1 ? m[0] : m[i];
            return new MArray(shape.Rows, shape.Cols, Enumerable.Range(0, shape.Length).Select(i => f(At(x, i), At(y, i), At(z, i))).ToArray());
        }

        internal static Complex Bool(bool b) => b ? 1 : 0;

        internal static bool True(Complex z) => z != Complex.Zero;

        /// <summary>The dimension that MATLAB reduces along: DIM where given, else the first that is not 1.</summary>
        internal static int Dim(MArray x, MArray[] a, int index)
        {
            if (a.Length > index)
                return (int)a[index].Scalar;
            return x.Rows != 1 ? 1 : 2;
        }

        /// <summary>Reduces each column (dim 1) or each row (dim 2) to one value.</summary>
        internal static MArray Reduce(MArray x, int dim, Func<Complex[], Complex> f)
        {
            if (dim == 1)
                return new MArray(1, x.Cols, (r, c) => f(Enumerable.Range(0, x.Rows).Select(i => x[i, c]).ToArray()));
            if (dim == 2)
                return new MArray(x.Rows, 1, (r, c) => f(Enumerable.Range(0, x.Cols).Select(j => x[r, j]).ToArray()));
            return x.Length == 0 ? x : Map(x, z => f(new[] { z }));
        }

        // ---- elementwise maths ----

        public static MArray mwabs(MArray[] a) => Map(a[0], z => Complex.Abs(z));
        public static MArray mwsign(MArray[] a) => Map(a[0], z => z.Imaginary == 0 ? Math.Sign(z.Real) : z / Complex.Abs(z));
        public static MArray mwsqrt(MArray[] a) => Map(a[0], Complex.Sqrt);
        public static MArray mwexp(MArray[] a) => Map(a[0], Complex.Exp);
        public static MArray mwlog(MArray[] a) => Map(a[0], Complex.Log);
        public static MArray mwreal(MArray[] a) => Map(a[0], z => z.Real);
        public static MArray mwimag(MArray[] a) => Map(a[0], z => z.Imaginary);
        public static MArray mwconj(MArray[] a) => Map(a[0], Complex.Conjugate);
        public static MArray mwangle(MArray[] a) => Map(a[0], z => z.Phase);
        public static MArray mwceil(MArray[] a) => MapReal(a[0], Math.Ceiling);
        public static MArray mwfloor(MArray[] a) => MapReal(a[0], Math.Floor);
        public static MArray mwfix(MArray[] a) => MapReal(a[0], Math.Truncate);
        public static MArray mwround(MArray[] a) => MapReal(a[0], x => Math.Round(x, MidpointRounding.AwayFromZero));

        public static MArray mwsin(MArray[] a) => Map(a[0], Complex.Sin);
        public static MArray mwcos(MArray[] a) => Map(a[0], Complex.Cos);
        public static MArray mwtan(MArray[] a) => Map(a[0], Complex.Tan);
        public static MArray mwsec(MArray[] a) => Map(a[0], Trig.Sec);
        public static MArray mwcsc(MArray[] a) => Map(a[0], Trig.Csc);
        public static MArray mwcot(MArray[] a) => Map(a[0], Trig.Cot);
        public static MArray mwsinh(MArray[] a) => Map(a[0], Complex.Sinh);
        public static MArray mwcosh(MArray[] a) => Map(a[0], Complex.Cosh);
        public static MArray mwtanh(MArray[] a) => Map(a[0], Complex.Tanh);
        public static MArray mwsech(MArray[] a) => Map(a[0], Trig.Sech);
        public static MArray mwcsch(MArray[] a) => Map(a[0], Trig.Csch);
        public static MArray mwcoth(MArray[] a) => Map(a[0], Trig.Coth);

        // Real where the argument is real and in [-1, 1], as in MATLAB.
        private static Complex Asin(Complex z) => z.Imaginary == 0 && Math.Abs(z.Real) <= 1 ? Math.Asin(z.Real) : Trig.Asin(z);
        private static Complex Acos(Complex z) => z.Imaginary == 0 && Math.Abs(z.Real) <= 1 ? Math.Acos(z.Real) : Trig.Acos(z);

        public static MArray mwasin(MArray[] a) => Map(a[0], Asin);
        public static MArray mwacos(MArray[] a) => Map(a[0], Acos);
        public static MArray mwatan(MArray[] a) => Map(a[0], Trig.Atan);
        public static MArray mwasec(MArray[] a) => Map(a[0], z => Acos(1 / z));
        public static MArray mwacsc(MArray[] a) => Map(a[0], z => Asin(1 / z));
        public static MArray mwacot(MArray[] a) => Map(a[0], z => Trig.Atan(1 / z));
        public static MArray mwasinh(MArray[] a) => Map(a[0], Trig.Asinh);
        public static MArray mwacosh(MArray[] a) => Map(a[0], Trig.Acosh);
        public static MArray mwatanh(MArray[] a) => Map(a[0], Trig.Atanh);
        public static MArray mwasech(MArray[] a) => Map(a[0], z => Trig.Acosh(1 / z));
        public static MArray mwacsch(MArray[] a) => Map(a[0], z => Trig.Asinh(1 / z));
        public static MArray mwacoth(MArray[] a) => Map(a[0], z => Trig.Atanh(1 / z));
        public static MArray mwatan2(MArray[] a) => Map(a[0], a[1], (y, x) => Math.Atan2(y.Real, x.Real));

        public static MArray mwmod(MArray[] a) => Map(a[0], a[1], (x, y) => y == 0 ? x : x.Real - Math.Floor(x.Real / y.Real) * y.Real);
        public static MArray mwrem(MArray[] a) => Map(a[0], a[1], (x, y) => y == 0 ? double.NaN : x.Real - Math.Truncate(x.Real / y.Real) * y.Real);

        public static MArray mwnextpow2(MArray[] a) => MapReal(a[0], x =>
        {
            if (x == 0)
                return 0;
            double p = Math.Ceiling(Math.Log(Math.Abs(x), 2));
            return Math.Pow(2, p - 1) >= Math.Abs(x) ? p - 1 : p;
        });

        // ---- comparisons and logic: 1 and 0 ----

        public static MArray mweq(MArray[] a) => Map(a[0], a[1], (x, y) => Bool(x == y));
        public static MArray mwneq(MArray[] a) => Map(a[0], a[1], (x, y) => Bool(x != y));
        public static MArray mwlt(MArray[] a) => Map(a[0], a[1], (x, y) => Bool(x.Real < y.Real));
        public static MArray mwle(MArray[] a) => Map(a[0], a[1], (x, y) => Bool(x.Real <= y.Real));
        public static MArray mwgt(MArray[] a) => Map(a[0], a[1], (x, y) => Bool(x.Real > y.Real));
        public static MArray mwge(MArray[] a) => Map(a[0], a[1], (x, y) => Bool(x.Real >= y.Real));
        public static MArray mwand(MArray[] a) => Map(a[0], a[1], (x, y) => Bool(True(x) && True(y)));
        public static MArray mwor(MArray[] a) => Map(a[0], a[1], (x, y) => Bool(True(x) || True(y)));
        public static MArray mwxor(MArray[] a) => Map(a[0], a[1], (x, y) => Bool(True(x) != True(y)));
        public static MArray mwnot(MArray[] a) => Map(a[0], x => Bool(!True(x)));
        /// <summary>
        /// A 0-by-0 input gives a 1-by-0 result here, since Dim picks 1 and Reduce makes one value
        /// per column. MATLAB gives 1 for all([]) and 0 for any([]).
        /// </summary>
        public static MArray mwall(MArray[] a) => Reduce(a[0], Dim(a[0], a, 1), v => Bool(v.All(True)));
        public static MArray mwany(MArray[] a) => Reduce(a[0], Dim(a[0], a, 1), v => Bool(v.Any(True)));

        // ---- bits, on non-negative whole numbers ----

        private static MArray Bits(MArray[] a, Func<ulong, ulong, ulong> f) => Map(a[0], a[1], (x, y) => f((ulong)x.Real, (ulong)y.Real));

        /// <summary>
        /// Arguments are cast to ulong without a check here. MATLAB's bit functions instead reject
        /// negative or non-whole values with an error.
        /// </summary>
        public static MArray mwbitand(MArray[] a) => Bits(a, (x, y) => x & y);
        public static MArray mwbitor(MArray[] a) => Bits(a, (x, y) => x | y);
        public static MArray mwbitxor(MArray[] a) => Bits(a, (x, y) => x ^ y);
        public static MArray mwbitcmp(MArray[] a) => Bits(a, (x, n) => ~x & ((1UL << (int)n) - 1));
        public static MArray mwbitget(MArray[] a) => Bits(a, (x, bit) => (x >> (int)(bit - 1)) & 1);

        public static MArray mwbin2dec(MArray[] a) =>
            a[0].Text.Where(ch => ch != ' ').Aggregate(0.0, (n, ch) => ch == '0' || ch == '1' ? 2 * n + (ch - '0')
                : throw new ArgumentException("binary string may consist only of characters 0 and 1"));

        // ---- coordinates: several results ----

        public static MArray[] mwcart2pol(MArray[] a)
        {
            var th = Map(a[0], a[1], (x, y) => Math.Atan2(y.Real, x.Real));
            var r = Map(a[0], a[1], (x, y) => Math.Sqrt(x.Real * x.Real + y.Real * y.Real));
            return a.Length == 3 ? new[] { th, r, Map(a[2], a[0], (z, x) => z) } : new[] { th, r };
        }

        public static MArray[] mwcart2sph(MArray[] a)
        {
            var hypot = Map(a[0], a[1], (x, y) => Math.Sqrt(x.Real * x.Real + y.Real * y.Real));
            return new[]
            {
                Map(a[0], a[1], (x, y) => Math.Atan2(y.Real, x.Real)),
                Map(hypot, a[2], (h, z) => Math.Atan2(z.Real, h.Real)),
                Map(hypot, a[2], (h, z) => Math.Sqrt(h.Real * h.Real + z.Real * z.Real)),
            };
        }
    }
}
