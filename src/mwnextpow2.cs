/*
 * Registers mwnextpow2 as a one-argument function with help text about the smallest power-of-two
 * exponent. Evaluation in this class always returns false.
 */
using System;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
    [Computable("mwnextpow2", 1)]
    public class mwnextpow2 : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Declares one simple-expression argument, which may be a scalar N or a vector X.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            // Under this rule, N = 5 gives P = 3, because 2^2 = 4 < 5 and 2^3 = 8 >= 5.
            string desc = "(N) returns the first P such that 2^P >= abs(N). It is often useful for finding the nearest power of two sequence length for FFT operations. NEXTPOW2(X), if X is a vector, is the same as NEXTPOW2(LENGTH(X)).";
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

		/// <summary>
		/// Declines every call by returning false, without setting result.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
