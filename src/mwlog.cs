/*
 * Registers mwlog as a one-argument function with help text about the elementwise natural
 * logarithm. Evaluation in this class always returns false, so only the metadata is provided.
 */
using System;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwlog", 1)]
    public class mwlog : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Builds the TermInfo from the term's own text and type plus one simple-expression
        /// argument.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            string desc = "(X) is the natural logarithm of the elements of X. Complex results are produced if X is not positive.";
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

		/// <summary>
		/// Declines every call: returns false and writes no result.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion

    }
}
