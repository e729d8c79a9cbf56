/*
 * Registers mwlogm as a one-argument function whose help describes the matrix logarithm, the
 * inverse of EXPM. Evaluation in this class always returns false, so the class contributes only
 * metadata.
 */
using System;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwlogm", 1)]
    public class mwlogm : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Declares a single simple-expression argument for the matrix A and passes the term's text
        /// and type through.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            string desc = "(A) is the matrix logarithm of A, the inverse of EXPM(A). Complex results are produced if A has negative eigenvalues.";
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

		/// <summary>
		/// Returns false for every input, and result is never assigned.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
