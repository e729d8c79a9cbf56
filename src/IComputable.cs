namespace MatlabRuntimeLibrary
{
    using SMath.Manager;

    /// <summary>
    /// What every [Computable] class has in common: the description of its term for an argument
    /// count. Evaluation, where a class has any, is reached by name (see MatlabRuntimePlugin).
    /// </summary>
    public interface IComputable
    {
        TermInfo GetTermInfo(Term term, string lang);
    }
}
