/*
 * Registers mwlt as a two-argument function whose help text describes A < B. Only metadata is
 * supplied, because evaluation here always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwlt", 2)]
    public class mwlt : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Declares two simple-expression operands in the order A, B and reuses the term's name and
        /// type.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression),
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            string desc = "A < B.";
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

		/// <summary>
		/// Always returns false and leaves result as it was.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
