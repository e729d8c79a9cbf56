/*
 * Registers mwisprime as a one-argument function and gives it a help text about marking prime
 * elements. Evaluation in this class always declines, so the class supplies only metadata.
 */
using System;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwisprime", 1)]
    public class mwisprime : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Takes the name and type from the incoming term and declares one simple-expression
        /// argument.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            string desc = "(X) is 1 for the elements of X that are prime, 0 otherwise.";
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

		/// <summary>
		/// Returns false without touching result.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
