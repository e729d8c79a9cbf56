/*
 * Describes a set of functions to SMath, one class for each function, and each class is marked
 * with a Computable attribute that gives a name and a list of integer counts. Each class
 * implements IComputable with two methods. GetTermInfo builds the help text and the per-argument
 * kinds for a term. TryEvaluateExpression is the evaluation hook. GetTermInfo reads only the
 * term's Text and Type, plus ChildCount in the three classes whose attribute lists two counts.
 * Every description is built fresh on each call, and the classes share no state. Every
 * TryEvaluateExpression returns false and leaves result as it was passed in.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;

namespace MatlabRuntimeLibrary
{
    /// <summary>
    /// The single count 3 matches the three ArgumentInfo slots built below, so change both together
    /// if the arity ever changes.
    /// </summary>
    [Computable("mwbetainc", new int[] { 3 })]
    public class mwbetainc : IComputable
    {
        // Builds a new description string and argument array on every call, taking only Text and
        // Type from the term, so the returned TermInfo shares nothing with other terms.
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(X,Z,W) computes the incomplete beta function for corresponding elements of X, Z, and W.  The elements of X must be in the closed interval [0,1]. The arguments X, Z and W must all be the same size (or any of them can be scalar).";
            ArgumentInfo[] array = new ArgumentInfo[3];
            // Only the first slot is declared as ComplexNumber, while the second and third are
            // Matrix, so the editor hints differ between slots even though the description treats
            // X, Z and W alike.
            array[0] = new(ArgumentSections.ComplexNumber);
            array[1] = new ArgumentInfo(ArgumentSections.Matrix);
            array[2] = new ArgumentInfo(ArgumentSections.Matrix);
            // FunctionSections.Unknown and the literal true are passed unchanged by every class in
            // this file, so only the text and the argument array vary from class to class.
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        // MarshalAs U1 makes the bool marshal as a single byte when this method is reached through
        // native interop, and it changes nothing for managed callers.
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            // Returning false leaves result exactly as the caller passed it, so this class
            // supplies term information only and computes no value here.
            return false;
        }
    }


    /// <summary>
    /// Two Matrix slots, and the attribute count and the array length both stay at 2.
    /// </summary>
    [Computable("mwbetaln", new int[] { 2 })]
    public class mwbetaln : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(Z,W) computes the natural logarithm of the beta function for corresponding elements of Z and W. The arrays Z and W must be the same size (or either can be scalar). BETALN is defined as: BETALN = LOG(BETA(Z,W)) and is obtained without computing BETA(Z,W). Since the beta function can range over very large or very small values, its logarithm is sometimes more useful";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.Matrix);
            array[1] = new ArgumentInfo(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            // Declines evaluation in the same way as mwbetainc, returning false with result
            // untouched.
            return false;
        }
    }


    /// <summary>
    /// Takes one argument and is the only class in this file that declares it as String, not
    /// Matrix, ComplexNumber or ColumnVector.
    /// </summary>
    [Computable("mwbin2dec", new int[] { 1 })]
    public class mwbin2dec : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "convert binary string to decimal integer.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.String);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            // With evaluation declined, no string parsing happens in this class, whatever text the
            // argument holds.
            return false;
        }
    }


    /// <summary>
    /// The bit-wise classes bitand, bitcmp, bitget, bitor and bitxor share one layout of two Matrix
    /// slots, and they differ only in the help text.
    /// </summary>
    [Computable("mwbitand", new int[] { 2 })]
    public class mwbitand : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            // The BITMAX limit appears only in this text, and nothing in this class checks
            // argument values against it.
            string text = "(A,B) returns the bit-wise AND of the two arguments A and B. Both A and B must contain non-negative integers between 0 and BITMAX.";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.Matrix);
            array[1] = new ArgumentInfo(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// Uses the same two-Matrix layout, and the width N in the second slot is still declared as
    /// Matrix, not as a scalar kind.
    /// </summary>
    [Computable("mwbitcmp", new int[] { 2 })]
    public class mwbitcmp : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(A,N) returns the bit-wise complement of A as an N-bit non-negative integer.";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.Matrix);
            array[1] = new ArgumentInfo(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// BIT is declared as Matrix just like A, and the position limits stated in the description are
    /// not enforced anywhere in this class.
    /// </summary>
    [Computable("mwbitget", new int[] { 2 })]
    public class mwbitget : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(A,BIT) returns the value of the bit at position BIT in A.  A must contain non-negative integers and BIT must be a number between 1 and the number of bits in a floating point integer (52 for IEEE machines).";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.Matrix);
            array[1] = new ArgumentInfo(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    [Computable("mwbitor", new int[] { 2 })]
    public class mwbitor : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(A,B) returns the bit-wise OR of the two arguments A and B. Both A and B must contain non-negative integers between 0 and BITMAX.";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.Matrix);
            array[1] = new ArgumentInfo(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// Same layout as mwbitand and mwbitor, and only the description string changes.
    /// </summary>
    [Computable("mwbitxor", new int[] { 2 })]
    public class mwbitxor : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(A,B) returns the bit-wise exclusive OR of the two arguments A and B. Both A and B must contain non-negative integers between 0 and BITMAX.";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.Matrix);
            array[1] = new ArgumentInfo(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// The attribute lists both 2 and 3, and GetTermInfo chooses between the two descriptions from
    /// the term's ChildCount.
    /// </summary>
    [Computable("mwcart2pol", new int[] { 2, 3 })]
    public class mwcart2pol : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string text;
            // The test is not-equal-3, so ChildCount 2 gives two Matrix slots and ChildCount 3
            // gives three. Any other count, such as 1 or 4, also falls into the two-slot branch.
            if (term.ChildCount != 3)
            {
                text = "(X,Y) transforms corresponding elements of data stored in Cartesian coordinates X,Y to polar coordinates (angle TH and radius R).  The arrays X and Y must be the same size (or either can be scalar). TH is returned in radians.";
                list.Add(new ArgumentInfo(ArgumentSections.Matrix));
                list.Add(new ArgumentInfo(ArgumentSections.Matrix));
            }
            else
            {
                text = "(X,Y,Z) transforms corresponding elements of data stored in Cartesian coordinates X,Y,Z to cylindrical coordinates (angle TH, radius R, and height Z).  The arrays X,Y, and Z must be the same size (or any of them can be scalar).  TH is returned in radians.";
                list.Add(new ArgumentInfo(ArgumentSections.Matrix));
                list.Add(new ArgumentInfo(ArgumentSections.Matrix));
                list.Add(new ArgumentInfo(ArgumentSections.Matrix));
            }

            // ToArray turns the list into the ArgumentInfo array passed to TermInfo, and its
            // length follows the branch taken, 2 or 3.
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, list.ToArray());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// Offers only the three-argument form, unlike mwcart2pol, which also takes a two-argument
    /// form, so there is no ChildCount branch here.
    /// </summary>
    [Computable("mwcart2sph", new int[] { 3 })]
    public class mwcart2sph : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            // Both angles are described in radians, and no unit conversion happens in this class.
            string text = "(X,Y,Z) transforms corresponding elements of data stored in Cartesian coordinates X,Y,Z to spherical coordinates (azimuth TH, elevation PHI, and radius R).  The arrays X,Y, and Z must be the same size (or any of them can be scalar). TH and PHI are returned in radians. TH is the counterclockwise angle in the xy plane measured from the positive x axis.  PHI is the elevation angle from the xy plane";
            ArgumentInfo[] array = new ArgumentInfo[3];
            array[0] = new(ArgumentSections.Matrix);
            array[1] = new(ArgumentSections.Matrix);
            array[2] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// Single-argument elementwise functions like this one declare exactly one Matrix slot.
    /// </summary>
    [Computable("mwceil", new int[] { 1 })]
    public class mwceil : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(X) rounds the elements of X to the nearest integers towards infinity.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// The slot is a general Matrix, and the squareness and positive definiteness that the
    /// description requires are not checked in this class.
    /// </summary>
    [Computable("mwchol", new int[] { 1 })]
    public class mwchol : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(X) uses only the diagonal and upper triangle of X. The lower triangular is assumed to be the (complex conjugate) transpose of the upper.  If X is positive definite, then R = CHOL(X) produces an upper triangular R so that R'*R = X. If X is not positive definite, an error message is printed.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// One Matrix slot, with the conjugate rule given only in the description text.
    /// </summary>
    [Computable("mwconj", new int[] { 1 })]
    public class mwconj : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(X) is the complex conjugate of X. For a complex X, CONJ(X) = REAL(X) - i*IMAG(X).";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// Both slots are ColumnVector, not Matrix. For lengths 3 and 4 the description gives a result
    /// of 3 + 4 - 1 = 6 entries.
    /// </summary>
    [Computable("mwconv", new int[] { 2 })]
    public class mwconv : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(A, B) convolves vectors A and B.  The resulting vector is length LENGTH(A)+LENGTH(B)-1. If A and B are vectors of polynomial coefficients, convolving them is equivalent to multiplying the two polynomials.";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.ColumnVector);
            array[1] = new ArgumentInfo(ArgumentSections.ColumnVector);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// Two Matrix slots. For sizes [2,3] and [2,2] the described result size is [2+2-1, 3+2-1] =
    /// [3,4].
    /// </summary>
    [Computable("mwconv2", new int[] { 2 })]
    public class mwconv2 : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(A, B) performs the 2-D convolution of matrices A and B.   If [ma,na] = size(A) and [mb,nb] = size(B), then size(C) = [ma+mb-1,na+nb-1].";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.Matrix);
            array[1] = new ArgumentInfo(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// The counts 1 and 2 match the two forms built in GetTermInfo below.
    /// </summary>
    [Computable("mwcorrcoef", new int[] { 1, 2 })]
    public class mwcorrcoef : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string text;
            // The test is not-equal-2, so ChildCount 1 gives one Matrix slot and ChildCount 2
            // gives two ColumnVector slots. Any other count, such as 3, falls back to the one-slot
            // form.
            if (term.ChildCount != 2)
            {
                text = "(X) calculates a matrix R of correlation coefficients for an array X, in which each row is an observation and each column is a variable.";
                list.Add(new ArgumentInfo(ArgumentSections.Matrix));
            }
            else
            {
                text = "(X,Y), where X and Y are column vectors, is the same as R=CORRCOEF([X Y]).";
                list.Add(new ArgumentInfo(ArgumentSections.ColumnVector));
                list.Add(new ArgumentInfo(ArgumentSections.ColumnVector));
            }

            // The array length is 1 or 2 depending on the branch, so the editor shows as many
            // slots as the chosen description names.
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, list.ToArray());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// The trigonometric and hyperbolic classes from here on (cos, cosh, cot, coth, csc, csch) each
    /// declare one Matrix slot and a short description of a word or two.
    /// </summary>
    [Computable("mwcos", new int[] { 1 })]
    public class mwcos : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "cosine.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    [Computable("mwcosh", new int[] { 1 })]
    public class mwcosh : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "hyperbolic cosine.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// Same single-slot layout as mwcos, and only the description text differs.
    /// </summary>
    [Computable("mwcot", new int[] { 1 })]
    public class mwcot : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "cotangent.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    [Computable("mwcoth", new int[] { 1 })]
    public class mwcoth : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "hyperbolic cotangent.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// The counts 1 and 2 match the branch below, in the same way as mwcorrcoef.
    /// </summary>
    [Computable("mwcov", new int[] { 1, 2 })]
    public class mwcov : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            List<ArgumentInfo> list = new List<ArgumentInfo>();
            string text;
            // ChildCount 2 selects the pair of ColumnVector slots. Every other count, 1 included,
            // selects the single Matrix slot and the variance or covariance description.
            if (term.ChildCount != 2)
            {
                text = "(X), if X is a vector, returns the variance.  For matrices, where each row is an observation, and each column a variable, COV(X) is the covariance matrix.";
                list.Add(new ArgumentInfo(ArgumentSections.Matrix));
            }
            else
            {
                text = "(X,Y), where X and Y are vectors of equal length, is equivalent to COV([X(:) Y(:)]).";
                list.Add(new ArgumentInfo(ArgumentSections.ColumnVector));
                list.Add(new ArgumentInfo(ArgumentSections.ColumnVector));
            }

            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, list.ToArray());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            // Declines evaluation like the other classes, so neither the variance nor the
            // covariance form is computed here.
            return false;
        }
    }


    [Computable("mwcsc", new int[] { 1 })]
    public class mwcsc : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "cosecant.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    [Computable("mwcsch", new int[] { 1 })]
    public class mwcsch : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "hyperbolic cosecant.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// Declares two ColumnVector slots, as mwconv does. The description names two results, q and r,
    /// but no result is produced here because evaluation is declined.
    /// </summary>
    [Computable("mwdeconv", new int[] { 2 })]
    public class mwdeconv : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(U, V) deconvolves a vector v out of a vector u using long division, and returns the quotient q and remainder r such that u = conv(v,q)+r. If u and v are vectors of polynomial coefficients, then deconvolving them is equivalent to dividing the polynomial represented by u by the polynomial represented by v.";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.ColumnVector);
            array[1] = new ArgumentInfo(ArgumentSections.ColumnVector);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// One Matrix slot, and the square-matrix requirement stated in the description is not checked
    /// in this class.
    /// </summary>
    [Computable("mwdet", new int[] { 1 })]
    public class mwdet : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "(X) is the determinant of the square matrix X.";
            ArgumentInfo[] array = new ArgumentInfo[1];
            array[0] = new(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            return false;
        }
    }


    /// <summary>
    /// Exposes equality as a named function with two Matrix slots, and its description is just the
    /// operator form.
    /// </summary>
    [Computable("mweq", new int[] { 2 })]
    public class mweq : IComputable
    {
        public virtual TermInfo GetTermInfo(Term term, string? lang)
        {
            string text = "A == B.";
            ArgumentInfo[] array = new ArgumentInfo[2];
            array[0] = new ArgumentInfo(ArgumentSections.Matrix);
            array[1] = new ArgumentInfo(ArgumentSections.Matrix);
            return new TermInfo(term.Text, term.Type, text, FunctionSections.Unknown, true, array);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, Store? context, ref Entry result)
        {
            // Like every class above, it returns false and leaves result as it was received.
            return false;
        }
    }
}
