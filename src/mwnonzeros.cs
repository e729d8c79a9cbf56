/*
 * Registers mwnonzeros as a one-argument function whose help describes collecting nonzero elements
 * into a column vector. Evaluation in this class always declines.
 */
using System;
using SMath.Manager;
using SMath.Math.Symbolic;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    [Computable("mwnonzeros", 1)]
    public class mwnonzeros : IComputable
    {
        #region IComputable Members
        
        /// <summary>
        /// Declares a single simple-expression argument and copies the name and type from the term.
        /// </summary>
        public TermInfo GetTermInfo(Term term, string lang)
        {
            var args = new[] { 
                new ArgumentInfo(ArgumentSections.SimpleExpression)
            };
            string desc = "(S) is a full column vector of the nonzero elements of S.";
            
            return new TermInfo(term.Text, term.Type, desc, FunctionSections.None, true, args);
        }

        /// <summary>
        /// Returns false for any argument, so result stays unassigned.
        /// </summary>
        public bool TryEvaluateExpression(Entry value, Store context, ref Entry result)
        {
            return false;
        }

        #endregion
    }
}
