/*
 * Registers the one-argument mwprimes function with SMath, giving its help text and a single NONE
 * argument slot for N, while its evaluation hook returns no result.
 */
using System;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwprimes", new Int32[] { 1 })]
	public class mwprimes : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			String description = "(N) is a row vector of the prime numbers less than or equal to N.  A prime number is one that has no factors other than 1 and itself.";

			ArgumentInfo[] args = new ArgumentInfo[] {
				new ArgumentInfo(ArgumentSections.NONE),
			};

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args);
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The null result only fills the out parameter; returning false means no primes are
			// computed in this method.
			result = null;
			return false;
		}

		#endregion
	}
}
