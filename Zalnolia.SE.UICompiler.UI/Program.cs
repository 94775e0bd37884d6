/*
 * Creates the main form, starts the shared controller on it, then runs its message loop.
 */
using System;
using System.Windows.Forms;

namespace Zalnolia.SE.UICompiler.UI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var mainForm = new MainForm();
            UIController.Instance.Start(mainForm);
            Application.Run(mainForm);
        }
    }
}
