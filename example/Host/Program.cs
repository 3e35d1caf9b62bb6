/*
 * Starts a Windows Forms host. Each command-line argument is looked up as a module through one
 * OperIoc, and every match is given the shared HTTP request service logic. Then every control the
 * container has loaded is laid out in one auto-sized window.
 */
using System;
using System.Windows.Forms;
using ModuleInterface;
using ModuleInterface.Implement;

namespace Host
{
    static class Program
    {
        /// <summary>
        /// Loads the modules named in args and shows them in one window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var ioc = new OperIoc();
            foreach (var name in args)
            {
                // The as cast turns a null result, or one that is not an IControl, into null, so
                // both cases print a message and are skipped.
                var control = ioc.GetUserControl(name) as IControl;
                if (control == null)
                {
                    Console.WriteLine(name + ": no such module");
                    continue;
                }
                control.ServiceLogicName = "HttpRequestLogic";
                control.ServiceLogic = HttpRequestLogic.Instance;
            }

            var panel = new FlowLayoutPanel { AutoSize = true };
            panel.Controls.AddRange(ioc.GetAllUserControls());
            var form = new Form { Text = "Host", AutoSize = true };
            form.Controls.Add(panel);
            Application.Run(form);
        }
    }
}
