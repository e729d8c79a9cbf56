/*
 * Describes the mwones function to the SMath host: the attribute registers one- and two-argument
 * forms, GetTermInfo builds help text and argument slots to match the call, and
 * TryEvaluateExpression computes nothing.
 */
using System;
using System.Collections.Generic;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwones", new Int32[] { 1,2 })]
	public class mwones : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			List<ArgumentInfo> args = new List<ArgumentInfo>();

			string description;

			// Exactly two children select the N-by-M form with two NONE slots; any other count
			// falls to the square N form with one slot.
			if (term.ChildCount == 2)
			{
				description = "(N,M) is an N-by-M matrix of ones.";
				args.Add(new ArgumentInfo(ArgumentSections.NONE));
				args.Add(new ArgumentInfo(ArgumentSections.NONE));
			}
			else
			{
				description = "(N) is an N-by-N matrix of ones.";
				args.Add(new ArgumentInfo(ArgumentSections.NONE));
			}

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args.ToArray());
		}

		public bool TryEvaluateExpression(Entry value, Store context, out Entry result)
		{
			// The out parameter must be assigned before returning, so result is set to null;
			// returning false gives no value from this method.
			result = null;
			return false;
		}

		#endregion
	}
}
