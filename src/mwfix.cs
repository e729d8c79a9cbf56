/*
 * Declares mwfix, rounding toward zero, as a one-argument function with one separated argument;
 * TryEvaluateExpression returns false on every call, so no rounding is done here.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwfix", new int[] { 1 })]
    public class mwfix : IComputable
    {
        //round towards zero.

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[1];
            args[0] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "(X) rounds the elements of X to the nearest integers towards zero.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // Declines; no value is written to result.
            return false;
        }
    }
}
