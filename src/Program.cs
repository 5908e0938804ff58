/*
 * Starts the application by running SpectrumViewerForm as the main window on a single-threaded
 * apartment thread.
 */
using System;
using System.Windows.Forms;

namespace SpectrumViewerSpace
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new SpectrumViewerForm());
        }
    }
}
