/*
 * Declares the one-argument mwfactor prime-factor function: GetTermInfo describes a single
 * argument with help text about a sieve and an input bound, and TryEvaluateExpression returns
 * false, so no factoring happens in this class.
 */
namespace MatlabRuntimeLibrary
{
    using SMath.Manager;
    using SMath.Math.Numeric;
    using System;
    using System.Runtime.InteropServices;

    [Computable("mwfactor", new int[] { 1 })]
    public class mwfactor : IComputable
    {
        //prime factors. 

        public virtual TermInfo GetTermInfo(Term term, string lang)
        {
            ArgumentInfo[] args = new ArgumentInfo[1];
            // Unlike the elementwise functions here, N is declared with the Single section.
            args[0] = new ArgumentInfo(ArgumentSections.Single);
            return new TermInfo(term.Text, term.Type, "(N) returns a vector containing the prime factors of N. This function uses the simple sieve approach. It may require large memory allocation if the number given is too big. Technically it is possible to improve this algorithm, allocating less memory for most cases and resulting in a faster execution time. However, it will still have problems in the worst case, so we choose to impose an upper bound on the input number and error out for n > 2^32.", FunctionSections.None, true, args);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool TryEvaluateExpression(Entry value, SMath.Math.Store context, ref Entry result)
        {
            // False means the host gets no vector back from here.
            return false;
        }
    }
}
