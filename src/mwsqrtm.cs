/*
 * Registers the one-argument mwsqrtm function with SMath, giving help text for the principal
 * matrix square root and one ROW argument slot for A, while its evaluation hook returns no result.
 */
using System;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwsqrtm", new Int32[] { 1 })]
	public class mwsqrtm : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			String description = "(A) is the principal square root of the matrix A, i.e. X*X = A. X is the unique square root for which every eigenvalue has nonnegative real part.  If A has any eigenvalues with negative real parts then a complex result is produced.  If A is singular then A may not have a square root.";

			ArgumentInfo[] args = new ArgumentInfo[] {
				new ArgumentInfo(ArgumentSections.ROW),
			};

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args);
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only satisfies the out parameter; false means no matrix root is
			// computed in this method.
			result = null;
			return false;
		}

		#endregion
	}
}
