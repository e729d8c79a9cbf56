namespace MatlabRuntimeLibrary
{
    using MatlabRuntime;
    using SMath.Manager;
    using SMath.Math;

    // The five-argument form (ics, xmin, xmax, steps, D(x,y)) of each ODE function: the solver of
    // the function's name in the MATLAB runtime, through OdeBase.Calculate.

    public partial class mwode45
    {
        private bool Calculate(Entry value, Store context, ref Entry result) => OdeBase.Calculate(value, context, ref result, Matlab.mwode45);
    }

    public partial class mwode23
    {
        private bool Calculate(Entry value, Store context, ref Entry result) => OdeBase.Calculate(value, context, ref result, Matlab.mwode23);
    }

    public partial class mwode113
    {
        private bool Calculate(Entry value, Store context, ref Entry result) => OdeBase.Calculate(value, context, ref result, Matlab.mwode113);
    }

    public partial class mwode15s
    {
        private bool Calculate(Entry value, Store context, ref Entry result) => OdeBase.Calculate(value, context, ref result, Matlab.mwode15s);
    }

    public partial class mwode23s
    {
        private bool Calculate(Entry value, Store context, ref Entry result) => OdeBase.Calculate(value, context, ref result, Matlab.mwode23s);
    }
}
