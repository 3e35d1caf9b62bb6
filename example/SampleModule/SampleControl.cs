/*
 * Exports a user control as an IControl so a MEF container can find it; its single label shows the
 * module name and service logic name, but only once SetTitle is called.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using ModuleInterface;

namespace SampleModule
{
    /// <summary>
    /// 示例模块
    /// </summary>
    [Export(typeof(IControl))]
    public class SampleControl : UserControl, IControl
    {
        private readonly Label label = new Label { AutoSize = true };

        public SampleControl()
        {
            Controls.Add(label);
        }

        public string DllName => "Sample";

        public string ServiceLogicName { get; set; }

        public object ServiceLogic { get; set; }

        public void SetTitle()
        {
            label.Text = DllName + ": " + ServiceLogicName;
        }
    }
}
