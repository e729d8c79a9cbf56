/*
 * Checks that mwode45 and mwode23s hand their three- and four-argument form to the ODE plug-in.
 * The plug-in is found in the static list SMath.Controls.Worksheet.CustomRegionPlugins. The
 * constructor clears OdeBase's cached plug-in type through reflection and empties the shared list
 * before making the Worksheet. The test that expects no plug-in clears the list again. A missing
 * or disabled plug-in leaves the call unevaluated.
 */
using System.Reflection;
using MathcadToolbox;
using MatlabRuntimeLibrary;
using SMath.Controls;
using Xunit;

namespace Tests
{
    public class OdePluginTests
    {
        private const string Call = "mwode45(sys(y'(x) = y(x), y(0) = 1), y(x), 1, 10)";
        private readonly Worksheet w;

        public OdePluginTests()
        {
            // OdeBase keeps the plug-in's type once found; each test starts as the host does.
            typeof(OdeBase).GetField("ODEBaseType", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            // The list is static and shared by every test, so entries left by another test are
            // removed here.
            SMath.Controls.Worksheet.CustomRegionPlugins.Clear();
            w = new Worksheet();
        }

        [Theory]
        [InlineData("mwode45")]
        [InlineData("mwode23s")]
        public void HandsTheEquationsToThePluginAndGetsTheFiveArgumentAnswer(string solver)
        {
            w.Define("D(x,y) := y");
            // With D(x,y) := y, the expected call is the five-argument form ODEBase builds. It has
            // initial value 1, x0 = 0, end 1 and 10 steps.
            w.Check(solver + "(sys(y'(x) = y(x), y(0) = 1), y(x), 1, 10)", solver + "(1, 0, 1, 10, D(x,y))");
            // u' = cos t with u(0) = 2 gives u = 2 + sin t. Two steps over [0, pi] yield rows [t,
            // u] at 0, pi/2 and pi, matched to 1e-6.
            w.Check("mwode45(sys(u'(t) = mwcos(t), u(0) = 2), u(t), 3.14159265358979, 2)", "[0, 2; 1.5707963267949, 3; 3.14159265358979, 2]", 1e-6);
        }

        [Fact]
        public void StaysUnevaluatedWithNoPluginOrADisabledOne()
        {
            SMath.Controls.Worksheet.CustomRegionPlugins.Clear();
            Assert.Null(w.Eval(Call));
            SMath.Controls.Worksheet.CustomRegionPlugins.Add(new RegionPlugin(OdePlugin.Guid, new OdePlugin(), false));
            Assert.Null(w.Eval(Call));
        }

        [Fact]
        public void AnOdeThePluginCannotReadGivesItsMessage()
        {
            // No equation for y' is present, so ODEBase throws its message about the expected sys
            // form.
            Assert.StartsWith("ode must be sys(y'(x)", w.Error("mwode45(sys(y(x) = 1, y(0) = 1), y(x), 1)"));
        }
    }
}
