using System;
using System.Windows.Forms;
using VelmeVio;

namespace Launcher
{
    /// <summary>
    /// Starts the Windows Forms application on an STA thread, which the interactive sign-in window
    /// requires.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
