// Part of the stand-in for the MATLAB runtime that the plug-in's native library called: a MATLAB
// array, rows by columns of complex numbers in column order, or a text (a char row).
using System;
using System.Linq;
using System.Numerics;

namespace MatlabRuntime
{
    public sealed class MArray
    {
        public MArray(int rows, int cols, Complex[] data)
        {
            Rows = rows;
            Cols = cols;
            Data = data;
        }

        public MArray(int rows, int cols, Func<int, int, Complex> item)
            : this(rows, cols, new Complex[rows * cols])
        {
            for (int c = 0; c < cols; c++)
                for (int r = 0; r < rows; r++)
                    Data[r + c * rows] = item(r, c);
        }

        public MArray(string text)
            : this(1, text.Length, text.Select(ch => new Complex(ch, 0)).ToArray())
        {
            Text = text;
        }

        public static implicit operator MArray(double x) => new MArray(1, 1, new Complex[] { x });
        public static implicit operator MArray(Complex x) => new MArray(1, 1, new[] { x });

        public int Rows { get; }
        public int Cols { get; }
        public Complex[] Data { get; }
        /// <summary>Set where the array is a text.</summary>
        public string Text { get; }

        public int Length => Data.Length;
        public Complex this[int i] => Data[i];
        public Complex this[int r, int c] => Data[r + c * Rows];

        /// <summary>The first item as a real number, for arguments that are one number.</summary>
        public double Scalar => Data.Length > 0 ? Data[0].Real : throw new ArgumentException("a number is expected");

        public double[] Reals => Data.Select(z => z.Real).ToArray();

        public static MArray Column(params Complex[] data) => new MArray(data.Length, 1, data);
        public static MArray Row(params Complex[] data) => new MArray(1, data.Length, data);

        /// <summary>A vector shaped like this one (a row stays a row), or a column.</summary>
        public MArray Like(Complex[] data) => Rows == 1 ? Row(data) : Column(data);

        public string Size => Rows + "x" + Cols;
    }
}
