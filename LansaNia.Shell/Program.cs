/*
 * Runs the application with ShellForm as main window on an STA thread, as WinForms needs.
 */
using System;
using Microsoft.Practices.CompositeUI.WinForms;

namespace LansaNia.Shell
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            new FormShellApplication<ShellForm>().Run();
        }
    }
}
