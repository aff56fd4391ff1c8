using System;
using System.Windows.Forms;

namespace Viewer3Dcontrol
{
    /// <summary>
    /// The viewer's start. Arguments, tab-separated as the compare program passes them: the file
    /// spec (spaces sent as '\u0015'), the hand (LH or RH), then the X, Y and Z axis names.
    /// </summary>
    static class GetCoord
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length >= 1)
                GlobalVars.VarsList.strCommandLineFileSpec = args[0].Replace('\u0015', ' ');
            if (args.Length >= 2)
                GlobalVars.VarsList.strCommandLineLHRH = args[1];
            if (args.Length >= 5)
            {
                GlobalVars.VarsList.strCommandLineAxis1Name = args[2];
                GlobalVars.VarsList.strCommandLineAxis2Name = args[3];
                GlobalVars.VarsList.strCommandLineAxis3Name = args[4];
            }
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
