using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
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

        /// <summary>Clicks a menu item of the control window, answering the dialogs it opens.</summary>
        private static List<string> Click(Form form, string name, params Action<Form>[] answers)
        {
            return Ui.Answer(() => Menu(form, name).PerformClick(), answers);
        }

        /// <summary>Selects the given rows in a pick box and presses OK.</summary>
        private static Action<Form> Select(params string[] rows)
        {
            return f =>
            {
                ListBox list = ((ViewerScreen.frmPickBox)f).listBox1;
                foreach (string row in rows)
                    list.SetSelected(list.Items.IndexOf(row), true);
                Ui.Click(f, "btnOK");
            };
        }

        /// <summary>Copies the rows a pick box lists, then presses OK.</summary>
        private static Action<Form> Read(List<string> rows)
        {
            return f => { rows.AddRange(((ViewerScreen.frmPickBox)f).listBox1.Items.Cast<string>()); Ui.Click(f, "btnOK"); };
        }

        /// <summary>Clears the picks, then picks the given "index,   name" rows from the list.</summary>
        private static List<string> Pick(Form form, params string[] rows)
        {
            Click(form, "resetAllToolStripMenuItem", Ui.Ok);
            return Click(form, "pickFromListToolStripMenuItem", Select(rows), Ui.Ok);
        }

        private static Matrix4d ViewOf(Form form)
        {
            return (Matrix4d)typeof(Viewer3Dcontrol.Form1).GetField("mAccumulator", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static Vector3d OnScreen(Form form, Vector3d axis)
        {
            return Vector3d.TransformVector(axis, ViewOf(form)).Normalized();
        }

        [Fact]
        public void Start_WithoutFile_LoadsTheSeventeenSamplePoints()
        {
            Viewer();
            Assert.Equal(new[] { "P0", "P+x", "P-x", "P+y", "P-y", "P+z", "P-z", "P+x+y+z", "P-x+y+z", "P+x-y-z", "P-x-y-z", "D+x+y+z", "D-x-y-z", "C1", "C2", "C3", "C4" },
                         GlobalVars.VarsList.vertName.Take(17));
            Assert.Equal(new Vector3d(100.002f, 0.002f, 0.002f), GlobalVars.VarsList.vertCoord[1]);
        }

        [Fact]
        public void ViewBack_AfterZoomExtents_BringsThePlanViewBack()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Click(form, "lookDownAxisYToolStripMenuItem");
                Matrix4d plan = ViewOf(form);
                Click(form, "zoom_resetToolStripMenuItem");
                Assert.NotEqual(plan, ViewOf(form));
                Click(form, "ViewBack_ToolStripMenuItem");
                Assert.Equal(plan, ViewOf(form));
            });
        }

        [Fact]
        public void PlanView_LooksDownAxis1_AndFlipTurnsItAround()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Click(form, "lookDownAxisXToolStripMenuItem");
                Vector3d x = OnScreen(form, Vector3d.UnitX);
                Assert.Equal(1, Math.Abs(x.Z), 6);
                Click(form, "aroundHorizontalToolStripMenuItem");
                Assert.Equal(-x.Z, OnScreen(form, Vector3d.UnitX).Z, 6);
            });
        }

        [Fact]
        public void ViewColor_SetsTheScreenBackColor_FromOneSelection()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                var shown = Click(form, "colorToolStripMenuItem", Select("Cyan"), Ui.Ok);
                Assert.Equal("Viewer Screen BackColor will be set to: CYAN", shown.Last());
                Assert.Equal(System.Drawing.Color.LightCyan, GlobalVars.VarsList.ViewerScrnColor);
                shown = Click(form, "colorToolStripMenuItem", Select("White", "Blue"), Ui.Ok);
                Assert.Equal("A Single Color Selection is expected; Procedure Terminated.", shown.Last());
                Assert.Equal(System.Drawing.Color.LightCyan, GlobalVars.VarsList.ViewerScrnColor);
            });
        }

        [Fact]
        public void ShowNames_HideByInput_HidesExactlyThoseNames()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Click(form, "toolStripMenuItem2", f =>
                {
                    foreach (string b in new[] { "rbNew", "rbHide", "rbNameText", "rbAll", "rbInput_select" })
                        ((RadioButton)f.Controls.Find(b, true)[0]).Checked = true;
                    Ui.Answer(() => Ui.Click(f, "btnContinue"), Ui.Type("p+x, P-Y"), Ui.Ok);
                });
                var hidden = GlobalVars.VarsList.vertName.Where((n, i) => GlobalVars.VarsList.vertShowPtName[i] == 0);
                Assert.Equal(new[] { "P+x", "P-y" }, hidden);
            });
        }

        [Fact]
        public void PointSize_IncreaseAddsTheEnteredIncrement()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Func<int> size = () => int.Parse(System.Text.RegularExpressions.Regex.Match(Menu(form, "pointSizeToolStripMenuItem").Text, @"\{(\d+)\}").Groups[1].Value);
                int before = size();
                Click(form, "pointsize_incrementToolStripMenuItem", Ui.Type("3"), Ui.Ok);
                Click(form, "pointsize_incToolStripMenuItem");
                Assert.Equal(before + 3, size());
            });
        }

        [Fact]
        public void PickFromList_PicksTheChosenNames_PropertiesListThem_AndResetAllClearsThem()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                var shown = Pick(form, "1,   P+x", "4,   P-y");
                Assert.Contains("2 of your 2 Listed items added to PICKs.", shown.Last());
                Assert.Equal(new[] { "P+x", "P-y" }, GlobalVars.VarsList.pPickedPointsName);
                Assert.Equal(new[] { 1, 4 }, Enumerable.Range(0, 17).Where(i => GlobalVars.VarsList.vertColor[i] == GlobalVars.VarsList.vertPickColor));

                var rows = new List<string>();
                Click(form, "pickedPropertiesToolStripMenuItem", Read(rows));
                Assert.Equal(3, rows.Count);
                Assert.StartsWith("1,  P+x,", rows[1]);
                Assert.StartsWith("2,  P-y,", rows[2]);

                shown = Click(form, "resetAllToolStripMenuItem", Ui.Ok);
                Assert.StartsWith("2 'Re-Set Picks' found;", shown.Single());
                Assert.Empty(GlobalVars.VarsList.pPickedPointsName);
                Assert.DoesNotContain(GlobalVars.VarsList.vertPickColor, GlobalVars.VarsList.vertColor);
            });
        }

        [Fact]
        public void Distance_BetweenPickedPoints_MatchesHandArithmetic_AndNeedsTwoPicks()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Pick(form, "0,   P0", "7,   P+x+y+z");
                var rows = new List<string>();
                Click(form, "distanceToolStripMenuItem", Read(rows));
                // (100.008 - 0.001) on each axis, times the square root of 3
                Assert.Equal(" --> P+x+y+z, 173.217, 100.007, 100.007, 100.007", rows.Last());

                Pick(form, "0,   P0");
                var shown = Click(form, "distanceToolStripMenuItem", Ui.Ok);
                Assert.StartsWith("Less than 2 Picked Points found.", shown.Single());
            });
        }

        [Fact]
        public void DrawLines_DrawsALineBetweenTwoPickedPoints_AndErasesIt()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Click(form, "linesToolStripMenuItem");
                var lines = form.OwnedForms.OfType<Viewer3D.frmDrawLines>().Single();
                Action pickBoth = () =>
                {
                    // as the pick code lists a picked point; the user keeps both checked
                    foreach (int i in new[] { 1, 4 })
                    {
                        Vector3d c = GlobalVars.VarsList.vertCoord[i];
                        lines.clbPicked.Items.Add(GlobalVars.VarsList.vertName[i].ToUpper() + ", " + Convert.ToString(c.X) + ", " + Convert.ToString(c.Y) + ", " + Convert.ToString(c.Z));
                        lines.clbPicked.SetItemChecked(lines.clbPicked.Items.Count - 1, true);
                    }
                };
                pickBoth();
                Ui.Click(lines, "btnDraw");
                Assert.Equal(new[] { "P+X", "P-Y" }, GlobalVars.VarsList.UserLineVertName);
                Assert.Equal(-100.005, GlobalVars.VarsList.UserLineVertCoord[1].Y, 3);
                pickBoth();
                Ui.Click(lines, "btnErase");
                Assert.Empty(GlobalVars.VarsList.UserLineVertCoord);
                lines.Close();
            });
        }

        [Fact]
        public void Help_AboutGeneralAndInstallHardKey_ShowTheirTexts()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Assert.StartsWith("This Application:   Viewer3D", Click(form, "aboutToolStripMenuItem", Ui.Ok).Single());
                Assert.StartsWith("Viewer3D is designed for viewing 3D Coordinate Points", Click(form, "generalToolStripMenuItem", Ui.Ok).Single());
                Assert.EndsWith("Install.exe", Click(form, "installHardKeyToolStripMenuItem", Ui.Ok).Single());
            });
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

        /// <summary>
        /// Starts the viewer as the control software does, on a transfer file holding these
        /// records, through the Harness; step, if given, runs once the data is loaded, under the
        /// given language (LANG), if any.
        /// </summary>
        private static string[] RunViewer(string step, string language, params string[] records)
        {
            string dir = Path.Combine(Path.GetTempPath(), "viewer tests");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "Viewer3DTransferFile.csv");
            File.WriteAllLines(file, records);
            var run = new ProcessStartInfo("mono", "\"" + typeof(Harness).Assembly.Location + "\" \"" + file.Replace(' ', '\u0015') + "\" LH X Y Z")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            if (step != null)
                run.EnvironmentVariables["VIEWER_STEP"] = step;
            if (language != null)
                run.EnvironmentVariables["LANG"] = language;
            using (var child = Process.Start(run))
            {
                var all = child.StandardOutput.ReadToEndAsync();
                bool ended = child.WaitForExit(60000);
                if (!ended)
                    child.Kill();
                Assert.True(ended, "the viewer did not end by File > Exit");
                return all.Result.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            }
        }

        [Fact]
        public void TransferFile_FromControlSoftware_LoadsPointsVectorsAndLines_LeftHanded()
        {
            // a comma is the decimal separator in German, and the field separator here
            string[] output = RunViewer(null, "de_DE.UTF-8",
                "A1,1,2.5,3",
                "<|VECTOR|>,0,0,1,3,4,13,13",
                "SHORT,5,6",
                "<|LINE|>,1,2,3,4,5,6",
                "\"A2\"\t7\t8\t-9");
            Assert.Contains("HAND -1", output);
            Assert.Contains("PT 0 [A1] 1 2.5 -3", output);
            Assert.Contains("PT 4 [A2] 7 8 9", output);
            Assert.Contains("VEC 0 0 -1 3 4 -13 13", output);
            Assert.Contains("LINE 1 2 -3 4 5 -6", output);
            // the short record is kept as a blank record at the origin, and the user is told
            Assert.Contains("PT 2 [] 0 0 0", output);
            Assert.Contains(output, l => l.StartsWith("MSG ") && l.Contains("1 records contain UnExpected or Blank Format"));
        }

        [Fact]
        public void Vectors_DecimalPlacesSetTheStatsFormat_AndNOfMaxMagnitudeHidesTheShorter()
        {
            string[] output = RunViewer(nameof(VectorOptionsStep), null,
                "A1,1,2,3",
                "<|VECTOR|>,0,0,0,3,4,0,5",
                "<|VECTOR|>,0,0,1,3,4,13,13",
                "<|VECTOR|>,1,1,1,2,1,1,1");
            Assert.Contains("MAX 13.0", output);
            Assert.Equal(new[] { "VEC 0 0 -1 3 4 -13 13" }, output.Where(l => l.StartsWith("VEC ")));
        }

        /// <summary>Run by the Harness in the viewer: one decimal place, then show 1 vector of max magnitude.</summary>
        internal static void VectorOptionsStep(Form form)
        {
            Click(form, "decimalPlacesToolStripMenuItem", Ui.Type("1"), Ui.Ok);
            Click(form, "optionsToolStripMenuItem", f =>
            {
                Application.DoEvents();
                Console.WriteLine("MAX " + f.Controls.Find("lblVectorMaxValue", true)[0].Text);
                ((CheckBox)f.Controls.Find("chkbxShowNMagMax", true)[0]).Checked = true;
                f.Controls.Find("txtNMagMax", true)[0].Text = "1";
                Ui.Click(f, "btnOK");
            });
        }
    }
}
