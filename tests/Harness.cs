using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Starts the viewer through its own entry point with the given arguments (so they are this
    /// process's command line), answers its message boxes, and once Form1 has loaded its data
    /// runs the test step named by VIEWER_STEP, if any, prints what landed in GlobalVars.VarsList,
    /// then leaves by File > Exit.
    /// </summary>
    public static class Harness
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form modal = Ui.Dialogs().FirstOrDefault();
                if (modal != null)
                {
                    Console.WriteLine("MSG " + Ui.TextOf(modal).Replace("\n", " | "));
                    modal.DialogResult = DialogResult.OK;
                    return;
                }
                Form viewer = Application.OpenForms.OfType<Viewer3Dcontrol.Form1>().FirstOrDefault();
                if (viewer == null || (int)typeof(Viewer3Dcontrol.Form1).GetField("BeenHere3", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer) != 1)
                    return;
                timer.Stop();
                string step = Environment.GetEnvironmentVariable("VIEWER_STEP");
                if (step != null)
                    typeof(ViewerTests).GetMethod(step, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { viewer });
                Dump();
                // File > Exit, as a user leaves; the test fails if the program does not end
                var items = viewer.Controls.OfType<MenuStrip>().First().Items.OfType<ToolStripMenuItem>();
                items.First().DropDownItems.Find("closeToolStripMenuItem", false)[0].PerformClick();
            };
            timer.Start();
            typeof(Viewer3Dcontrol.Form1).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        private static void Dump()
        {
            Func<double, string> n = d => d.ToString("R", CultureInfo.InvariantCulture);
            Console.WriteLine("HAND " + GlobalVars.VarsList.aLhRhValue);
            for (int i = 0; i < GlobalVars.VarsList.vertName.Length; i++)
            {
                var p = GlobalVars.VarsList.vertCoord[i];
                Console.WriteLine("PT " + i + " [" + GlobalVars.VarsList.vertName[i] + "] " + n(p.X) + " " + n(p.Y) + " " + n(p.Z));
            }
            for (int i = 0; i < GlobalVars.VarsList.intVectShow.Length; i++)
            {
                if (GlobalVars.VarsList.intVectShow[i] != 1)
                    continue;
                var b = GlobalVars.VarsList.vectCoordBase[i];
                var h = GlobalVars.VarsList.vectCoordHead[i];
                Console.WriteLine("VEC " + n(b.X) + " " + n(b.Y) + " " + n(b.Z) + " " + n(h.X) + " " + n(h.Y) + " " + n(h.Z) + " " + n(GlobalVars.VarsList.vectMagnitude[i]));
            }
            for (int i = 0; i < GlobalVars.VarsList.lineCoord1.Length; i++)
            {
                var a = GlobalVars.VarsList.lineCoord1[i];
                var b = GlobalVars.VarsList.lineCoord2[i];
                if (a != b)
                    Console.WriteLine("LINE " + n(a.X) + " " + n(a.Y) + " " + n(a.Z) + " " + n(b.X) + " " + n(b.Y) + " " + n(b.Z));
            }
        }
    }
}
