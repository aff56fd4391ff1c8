/*
 * Starts the compare window on a single-threaded apartment thread, with visual styles enabled
 * first.
 */
using System;
using System.Windows.Forms;

namespace ComparePts
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ComparePts());
        }
    }
}
