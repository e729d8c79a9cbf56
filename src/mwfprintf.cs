/*
 * Declares the four-argument mwfprintf function and computes it numerically: NumericEvaluation
 * forwards the term and its numeric arguments to MatlabRuntimePlugin.Compute and returns that
 * value as the result.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwfprintf", new int[] { 4 })]
    public class mwfprintf : IComputable
    {
        //write formatted data to file.
        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[4];
            // file, perm and fmt use the Part section; only data is Separated.
            args[0] = new ArgumentInfo(ArgumentSections.Part);
            args[1] = new ArgumentInfo(ArgumentSections.Part);
            args[2] = new ArgumentInfo(ArgumentSections.Part);
            args[3] = new ArgumentInfo(ArgumentSections.Separated);
            return new TermInfo(term.Text, term.Type, "(file,perm,fmt,data) write formatted data to file.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool NumericEvaluation(Term value, TNumber[] args, ref TNumber result)
        {
            result = MatlabRuntimePlugin.Compute(value, args);
            // Reports success whatever Compute returned.
            return true;
        }
    }
}
