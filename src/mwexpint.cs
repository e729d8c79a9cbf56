/*
 * Declares the one-argument mwexpint function: GetTermInfo describes one separated argument with
 * the exponential integral help text, and TryEvaluateExpression declines every call by returning
 * false.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One argument count, matching the one-element array built in GetTermInfo.
    /// </summary>
    [Computable("mwexpint", new int[] { 1 })]
    public class mwexpint : IComputable
    {
        //exponential integral function.
        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[1];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "(X) is the exponential integral function for each element of X.  The exponential integral is defined as: EXPINT(x) = integral from X to Inf of (exp(-t)/t) dt, for x > 0. By analytic continuation, EXPINT is a single-valued function in the complex plane cut along the negative real axis.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // The ref result is never assigned, so the caller's entry stays as it was passed in.
            return false;
        }
    }
}
