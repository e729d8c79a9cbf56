/*
 * Registers mwnnz as a one-argument function whose help text counts nonzero elements. Evaluation
 * here always returns false, so only metadata is supplied.
 */
using System;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwnnz", 1)]
    public class mwnnz : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Declares one simple-expression argument S and reuses the term's name and type.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            string desc = "(S) is the number of nonzero elements in S.";
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

		/// <summary>
		/// Always returns false and writes nothing to result.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
