/*
 * Supplies two MEF-exported test modules, A and B, on a shared base that holds the service logic
 * settings and whose SetTitle copies the module name into the control's Text.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using ModuleInterface;

namespace ModuleInterface.Tests
{
    public abstract class TestModule : UserControl, IControl
    {
        public abstract string DllName { get; }
        public string ServiceLogicName { get; set; }
        public object ServiceLogic { get; set; }

        public void SetTitle()
        {
            // Until this runs, Text keeps its default empty value.
            Text = DllName;
        }
    }

    [Export(typeof(IControl))]
    public class ModuleA : TestModule
    {
        public override string DllName => "A";
    }

    [Export(typeof(IControl))]
    public class ModuleB : TestModule
    {
        public override string DllName => "B";
    }
}
