/*
 * Registers mwrand with one- and two-argument forms, builds its help text and argument slots from
 * the call's child count, and passes numeric evaluation to the shared MatlabRuntimePlugin.Compute.
 */
using System;
using System.Collections.Generic;

using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;
using SMath.Math.Symbolic;

namespace MatlabRuntimeLibrary
{
	[Computable("mwrand", new Int32[] { 1, 2 })]
	public class mwrand : IComputable
	{
		#region IComputable Members

		public TermInfo GetTermInfo(SMath.Manager.Term term, string lang)
		{
			List<ArgumentInfo> args = new List<ArgumentInfo>();
			String description;

			// Two children mean the N-by-M form with two NONE slots; any other count is treated as
			// the square N form with one slot.
			if (term.ChildCount == 2)
			{
				description = "(N,M) are N-by-M matrices with random entries, chosen from a uniform distribution on the interval (0.0,1.0).";
				args.Add(new ArgumentInfo(ArgumentSections.NONE));
				args.Add(new ArgumentInfo(ArgumentSections.NONE));
			}
			else
			{
				description = "(N) is an N-by-N matrix with random entries, chosen from a uniform distribution on the interval (0.0,1.0).";
				args.Add(new ArgumentInfo(ArgumentSections.NONE));
			}

			return new TermInfo(term.Text, term.Type, description, FunctionSections.NONE, true, args.ToArray());
		}

		public bool NumericEvaluation(Term value, TNumber[] args, out TNumber result)
		{
			// The term and its numeric arguments go straight to Compute, and true is returned
			// whatever Compute gives back; an exception from Compute is not caught here.
			result = MatlabRuntimePlugin.Compute(value, args);
			return true;
		}

		#endregion
	}
}
