/*
 * Registers the one-argument mwtrace function with SMath, giving its help text and one ROW
 * argument slot for A, while its evaluation hook returns no result.
 */
using System;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwtrace", new Int32[] { 1 })]
	public class mwtrace : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			String description = "(A) is the sum of the diagonal elements of A, which is also the sum of the eigenvalues of A.";

			ArgumentInfo[] args = new ArgumentInfo[] {
				new ArgumentInfo(ArgumentSections.ROW),
			};

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args);
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only fills the out parameter; returning false means no trace is
			// computed here.
			result = null;
			return false;
		}

		#endregion
	}
}
