/*
 * Registers the one-argument mwroots function with SMath, giving its polynomial help text and one
 * ROW slot for the coefficient vector, while its evaluation hook returns no result.
 */
using System;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwroots", new Int32[] { 1 })]
	public class mwroots : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			String description = "(C) computes the roots of the polynomial whose coefficients are the elements of the vector C. If C has N+1 components, the polynomial is C(1)*X^N + ... + C(N)*X + C(N+1).";

			ArgumentInfo[] args = new ArgumentInfo[]
			{
				new ArgumentInfo(ArgumentSections.ROW),
			};

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args);
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only satisfies the out parameter; false means no roots are computed
			// here.
			result = null;
			return false;
		}

		#endregion
	}
}
