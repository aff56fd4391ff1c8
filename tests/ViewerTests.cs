using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenTK;
using Xunit;

namespace Tests
{
    public class ViewerTests
    {
        private static Viewer3Dcontrol.Form1 viewer;

        /// <summary>The control window as the program shows it, with the built-in sample points.</summary>
        private static Viewer3Dcontrol.Form1 Viewer()
        {
            Ui.Answering(() =>
            {
                if (viewer != null)
                    return;
                viewer = new Viewer3Dcontrol.Form1();
                viewer.Show();
                Application.DoEvents();
            });
            return viewer;
        }

        private static ToolStripMenuItem Menu(Form form, string name)
        {
            return Find(form.Controls.OfType<MenuStrip>().First().Items, name);
        }

        private static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem found = item.Name == name ? item : Find(item.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void FileOpen_WithoutHardKey_StopsInDemonstrationMode()
        {
            var form = Viewer();
            var shown = Ui.Answering(() => Menu(form, "openToolStripMenuItem").PerformClick(), Ui.Ok);
            Assert.StartsWith("Viewer3D is presently in Demonstration Mode.", shown.Single());
            Ui.Run(() => Assert.False(Menu(form, "openToolStripMenuItem").Enabled));
        }

        [Fact]
        public void DrawPoints_EntersUserPoint_RefusesBadCoordinate_AndErasesPickedPoint()
        {
            var form = Viewer();
            int before = GlobalVars.VarsList.vertName.Length;
            Viewer3D.frmDrawPoints points = null;
            Ui.Run(() =>
            {
                Menu(form, "pointsToolStripMenuItem").PerformClick();
                points = form.OwnedForms.OfType<Viewer3D.frmDrawPoints>().Single();
            });
            var shown = Ui.Answering(() => Ui.Click(points, "btnAddPoint"), Ui.Type("up1, 1, 2, 3"));
            Assert.Contains("NAME, X, Y, Z", shown.Single());
            string name = GlobalVars.VarsList.UserPointPrefixChar + "UP1";
            Assert.Equal(new[] { name }, GlobalVars.VarsList.UserPointsVertName);
            Assert.Equal(name, GlobalVars.VarsList.vertName.Last());
            Assert.Equal(new Vector3d(1, 2, 3), GlobalVars.VarsList.vertCoord.Last());
            Assert.Equal(1, GlobalVars.VarsList.vertShowPtName.Last());

            shown = Ui.Answering(() => Ui.Click(points, "btnAddPoint"), Ui.Type("up2, one, 2, 3"), Ui.Ok);
            Assert.StartsWith("User Point entry not understood", shown.Last());
            Assert.Equal(before + 1, GlobalVars.VarsList.vertName.Length);

            Ui.Run(() =>
            {
                // as the pick code lists a picked user point
                points.clbPickedErasePts.Items.Add(name + ", 1, 2, 3", CheckState.Checked);
                Ui.Click(points, "btnErase");
                Assert.Empty(GlobalVars.VarsList.UserPointsVertName);
                Assert.Equal(before, GlobalVars.VarsList.vertName.Length);
                Assert.DoesNotContain(name, GlobalVars.VarsList.vertName);
                points.Close();
                Assert.True(form.Enabled);
            });
        }

        [Fact]
        public void TransferFile_FromControlSoftware_LoadsPointsVectorsAndLines_LeftHanded()
        {
            string dir = Path.Combine(Path.GetTempPath(), "viewer tests");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "Viewer3DTransferFile.csv");
            File.WriteAllLines(file, new[]
            {
                "A1,1,2,3",
                "<|VECTOR|>,0,0,1,3,4,13,13",
                "SHORT,5,6",
                "<|LINE|>,1,2,3,4,5,6",
                "\"A2\"\t7\t8\t-9",
            });
            var run = new ProcessStartInfo("mono", "\"" + typeof(Harness).Assembly.Location + "\" \"" + file.Replace(' ', '\u0015') + "\" LH X Y Z")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            string[] output;
            using (var child = Process.Start(run))
            {
                var all = child.StandardOutput.ReadToEndAsync();
                bool ended = child.WaitForExit(60000);
                if (!ended)
                    child.Kill();
                Assert.True(ended, "the viewer did not end by File > Exit");
                output = all.Result.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            }
            Assert.Contains("HAND -1", output);
            Assert.Contains("PT 0 [A1] 1 2 -3", output);
            Assert.Contains("PT 4 [A2] 7 8 9", output);
            Assert.Contains("VEC 0 0 -1 3 4 -13 13", output);
            Assert.Contains("LINE 1 2 -3 4 5 -6", output);
            // the short record is kept as a blank record at the origin, and the user is told
            Assert.Contains("PT 2 [] 0 0 0", output);
            Assert.Contains(output, l => l.StartsWith("MSG ") && l.Contains("1 records contain UnExpected or Blank Format"));
        }
    }
}
