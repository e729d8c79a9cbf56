/*
 * Static state for funm callbacks: Init stores the function entry, its first item as the bound
 * variable, and the store, and callbacks read them afterwards.
 */
using System;
namespace MatlabRuntimeLibrary
{
    public class FunmContext
    {
        public static SMath.Math.Store store = null;
        public static SMath.Manager.Entry func;
        public static SMath.Manager.Term x;
        public static void Init(SMath.Manager.Entry func, SMath.Math.Store store)
        {
            FunmContext.x = func.Items[0].ToTerm();
            FunmContext.func = func;
            FunmContext.store = store;
        }
    }
}
