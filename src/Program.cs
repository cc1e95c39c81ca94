using System;
using System.Windows.Forms;
using FileViewer.Views;

namespace FileViewer
{
    /// <summary>
    /// Entry point of FileViewer.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Starts the main window; recording files given on the command line are loaded at once.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm(args));
        }
    }
}
