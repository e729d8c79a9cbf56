/*
 * Declares members for term info, per-language term info, and evaluating an entry or numeric
 * arguments, each evaluation returning a Boolean and its value through a ref parameter.
 */
using System;
using System.Runtime.InteropServices;
using SMath.Manager;
using SMath.Math;
using SMath.Math.Numeric;

namespace MatlabRuntimeLibrary
{
    public interface IFunction
    {
        Term Info
        {
            get;
        }

        TermInfo GetTermInfo(string lang);

        /// <summary>
        /// Marshals the Boolean as a one-byte value for unmanaged callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        Boolean TryEvaluateExpression(Entry value, Store context, ref Entry result);

        [return: MarshalAs(UnmanagedType.U1)]
        Boolean NumericEvaluation(Term value, TNumber[] args, ref TNumber result);
    }
}
