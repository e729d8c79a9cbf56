/*
 * Registers mwnot as a one-argument function with help text for logical negation. Evaluation in
 * this class always returns false, so it contributes only metadata.
 */
using System;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwnot", 1)]
    public class mwnot : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Declares one simple-expression argument and builds the TermInfo from the term's own text
        /// and type.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            string desc = "~A is a matrix whose elements are 1's where A has zero elements, and 0's where A has non-zero elements.";
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

		/// <summary>
		/// Declines every call by returning false without writing result.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
