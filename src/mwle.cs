/*
 * Registers mwle as a two-argument function whose help text describes A <= B. It supplies only
 * metadata, because evaluation here always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwle", 2)]
    public class mwle : IComputable
    {
        #region IComputable Members

        /// <summary>
        /// Declares two simple-expression operands, A then B, and copies the name and type from the
        /// term.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression),
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            string desc = "A <= B.";
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

		/// <summary>
		/// Always returns false and leaves result unchanged.
		/// </summary>
		public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
