/*
 * Drives the viewer's control window (Form1) through its menus, dialogs and GL control events,
 * then checks the results in GlobalVars.VarsList. The in-process tests share one Form1 made lazily
 * by Viewer(). They run their steps on the single UI thread through Ui.Run or Ui.Answering, and
 * click items through Ui.Answer so each modal dialog gets the next scripted answer and any extra
 * one is cancelled. The window, the view and GlobalVars outlive each test, so tests that change
 * picks, shown names or user points undo those changes before they end. The transfer-file tests
 * instead start a separate mono process that runs Harness on a CSV file, then check its console
 * lines (HAND, PT, VEC, LINE, MSG, and SIZE, SHOWN or MAX printed by a step named in VIEWER_STEP).
 * Private helpers read non-public Form1 fields by reflection.
 */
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
    /// <summary>
    /// xUnit makes a new instance per test, but every piece of state here is static. Tests run one
    /// at a time because Ui disables parallelization, but nothing here fixes their order, so each
    /// test must cope with whatever state the one before left.
    /// </summary>
    public class ViewerTests
    {
        /// <summary>
        /// Created on the UI thread by Viewer and never closed, so its view matrix, picks and shown
        /// names carry over from one test to the next.
        /// </summary>
        private static Viewer3Dcontrol.Form1 viewer;

        /// <summary>The control window as the program shows it, with the built-in sample points.</summary>
        private static Viewer3Dcontrol.Form1 Viewer()
        {
            // Made inside Ui.Answering so the form lives on the UI thread, and any dialog its
            // constructor or Show opens is cancelled, since no answers are given.
            Ui.Answering(() =>
            {
                // Only the first call creates the window; later calls just return the shared one.
                if (viewer != null)
                    return;
                viewer = new Viewer3Dcontrol.Form1();
                viewer.Show();
                // Lets the newly shown form handle its queued messages, such as Load, before any
                // test step runs.
                Application.DoEvents();
            });
            return viewer;
        }

        private static ToolStripMenuItem Menu(Form form, string name)
        {
            // Searches only the first MenuStrip on the form; a name that is not found gives null,
            // and a caller's PerformClick on it throws NullReferenceException.
            return Find(form.Controls.OfType<MenuStrip>().First().Items, name);
        }

        private static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            // OfType skips separators and other non-menu items, which cannot hold named drop-downs
            // here.
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                // Depth-first: an item whose own Name matches wins over its children; otherwise
                // its drop-down is searched recursively before its later siblings.
                ToolStripMenuItem found = item.Name == name ? item : Find(item.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Clicks a menu item of the control window, answering the dialogs it opens.</summary>
        private static List<string> Click(Form form, string name, params Action<Form>[] answers)
        {
            // Uses Ui.Answer rather than Answering, so the caller must already be on the UI thread
            // (inside Ui.Run or a Harness step).
            return Ui.Answer(() => Menu(form, name).PerformClick(), answers);
        }

        /// <summary>Selects the given rows in a pick box and presses OK.</summary>
        private static Action<Form> Select(params string[] rows)
        {
            return f =>
            {
                // The answered form must be a frmPickBox, or the cast throws.
                ListBox list = ((ViewerScreen.frmPickBox)f).listBox1;
                foreach (string row in rows)
                    list.SetSelected(list.Items.IndexOf(row), true);
                Ui.Click(f, "btnOK");
            };
        }

        /// <summary>Copies the rows a pick box lists, then presses OK.</summary>
        private static Action<Form> Read(List<string> rows)
        {
            // Copies every row, the first one included, so callers index from the start of the
            // whole list.
            return f => { rows.AddRange(((ViewerScreen.frmPickBox)f).listBox1.Items.Cast<string>()); Ui.Click(f, "btnOK"); };
        }

        /// <summary>Clears the picks, then picks the given "index,   name" rows from the list.</summary>
        private static List<string> Pick(Form form, params string[] rows)
        {
            // Reset All shows one message, answered by Ok, so picks left by an earlier test do not
            // add to these.
            Click(form, "resetAllToolStripMenuItem", Ui.Ok);
            // The pick box gets the Select answer and the summary message after it gets Ok; the
            // returned texts end with that summary.
            return Click(form, "pickFromListToolStripMenuItem", Select(rows), Ui.Ok);
        }

        private static T FieldOf<T>(Form form, string name)
        {
            // A wrong field name gives a null FieldInfo and a NullReferenceException; T must be
            // the field's exact type, because unboxing a boxed value does not convert it.
            return (T)typeof(Viewer3Dcontrol.Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static Matrix4d ViewOf(Form form)
        {
            // The matrix these tests treat as the current view: the view commands change it, View
            // Back restores it, and PixelOf and OnScreen transform through it.
            return FieldOf<Matrix4d>(form, "mAccumulator");
        }

        /// <summary>Raises a mouse or key event on the screen window's GL control, as a user's hand would.</summary>
        private static void Raise(string onEvent, EventArgs e)
        {
            // Calls Control's protected On* handler directly on glControl0, so the screen window's
            // handlers run at once on this thread with no real input; theFrmScreen must already
            // exist.
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Viewer3Dcontrol.Form1.theFrmScreen.glControl0, new object[] { e });
        }

        private static void Mouse(MouseButtons button, System.Drawing.Point from, System.Drawing.Point to)
        {
            // A drag is one down, a single move to the end point, and one up; passing the same
            // point twice gives a click with no movement.
            Raise("OnMouseDown", new MouseEventArgs(button, 1, from.X, from.Y, 0));
            Raise("OnMouseMove", new MouseEventArgs(button, 0, to.X, to.Y, 0));
            Raise("OnMouseUp", new MouseEventArgs(button, 1, to.X, to.Y, 0));
        }

        /// <summary>The pixel of the screen window where a model point is drawn (it may lie off the window).</summary>
        private static System.Drawing.Point PixelOf(Form form, Vector3d point)
        {
            var gl = Viewer3Dcontrol.Form1.theFrmScreen.glControl0;
            // OpenTK multiplies the row vector by the matrix, so the point goes through the view
            // first and LookAt second.
            Vector4d eye = Vector4d.Transform(new Vector4d(point, 1), ViewOf(form) * FieldOf<Matrix4d>(form, "LookAt"));
            // Eye X and Y are taken as pixel offsets from the control's centre, with Y flipped
            // because window rows grow downward; for example eye (10, 20) on a 400×300 control
            // gives pixel (210, 130).
            return new System.Drawing.Point((int)Math.Round(eye.X + gl.Width / 2.0), (int)Math.Round(gl.Height / 2.0 - eye.Y));
        }

        /// <summary>Holds P on the screen window and clicks at the pixel, as the Pick Points help says.</summary>
        private static void PickAt(System.Drawing.Point pixel)
        {
            // P is down only for the click and released afterward, so later plain clicks in other
            // tests are not taken as picks.
            Raise("OnKeyDown", new KeyEventArgs(Keys.P));
            Mouse(MouseButtons.Left, pixel, pixel);
            Raise("OnKeyUp", new KeyEventArgs(Keys.P));
        }

        /// <summary>Runs the Show/Hide dialog with the given choices, answering its input box, if any.</summary>
        private static void ShowHide(Form form, string input, params string[] choices)
        {
            // Each choice is a radio button Name, checked in the order given, so a later choice in
            // the same group overrides an earlier one.
            Click(form, "toolStripMenuItem2", f =>
            {
                foreach (string b in choices)
                    ((RadioButton)f.Controls.Find(b, true)[0]).Checked = true;
                // btnContinue opens further dialogs, so a nested Answer types the input into the
                // first of them and presses OK on the next; the outer Answer's timer started with
                // the Show/Hide dialog already counted as answered.
                Ui.Answer(() => Ui.Click(f, "btnContinue"), Ui.Type(input), Ui.Ok);
            });
        }

        private static int[] Picked()
        {
            // A point counts as picked when its colour equals vertPickColor; every vertex is
            // scanned, user-added ones included.
            return Enumerable.Range(0, GlobalVars.VarsList.vertColor.Length).Where(i => GlobalVars.VarsList.vertColor[i] == GlobalVars.VarsList.vertPickColor).ToArray();
        }

        private static Vector3d OnScreen(Form form, Vector3d axis)
        {
            // TransformVector ignores the matrix's translation, and Normalized removes scale,
            // leaving only the direction an axis points after the view.
            return Vector3d.TransformVector(axis, ViewOf(form)).Normalized();
        }

        [Fact]
        public void Start_WithoutFile_LoadsTheSeventeenSamplePoints()
        {
            Viewer();
            Assert.Equal(new[] { "P0", "P+x", "P-x", "P+y", "P-y", "P+z", "P-z", "P+x+y+z", "P-x+y+z", "P+x-y-z", "P-x-y-z", "D+x+y+z", "D-x-y-z", "C1", "C2", "C3", "C4" },
                         GlobalVars.VarsList.vertName.Take(17));
            // The expected values are float literals widened to double, so the check compares
            // against 100.002 as rounded to float precision, not the exact decimal.
            Assert.Equal(new Vector3d(100.002f, 0.002f, 0.002f), GlobalVars.VarsList.vertCoord[1]);
        }

        [Fact]
        public void ViewBack_AfterZoomExtents_BringsThePlanViewBack_AndTheHistoryKeepsTheNewestTen()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Click(form, "lookDownAxisYToolStripMenuItem");
                // The view looking down axis Y, kept so it can be compared after Extents and View
                // Back.
                Matrix4d plan = ViewOf(form);
                Click(form, "zoom_resetToolStripMenuItem");
                Assert.NotEqual(plan, ViewOf(form));
                // View Back must restore the earlier matrix exactly, not approximately.
                Click(form, "ViewBack_ToolStripMenuItem");
                Assert.Equal(plan, ViewOf(form));

                // eleven new views: the history keeps the newest ten, the oldest dropped
                string[] views = { "lookDownAxisXToolStripMenuItem", "aroundHorizontalToolStripMenuItem", "lookDownAxisYToolStripMenuItem", "aroundVerticalToolStripMenuItem", "lookDownAxisZToolStripMenuItem" };
                var seen = new List<Matrix4d>();
                // Eleven clicks cycle through five view commands, the first ones coming round
                // again.
                for (int i = 0; i < 11; i++)
                {
                    Click(form, views[i % views.Length]);
                    seen.Add(ViewOf(form));
                }
                // Eleven distinct matrices show that every click changed the view, so each one
                // added its own history entry.
                Assert.Equal(11, seen.Distinct().Count());
                // The history runs oldest first and ends with the current view: views 2 to 11 are
                // kept and the first of the eleven is dropped.
                Assert.Equal(seen.Skip(1), GlobalVars.VarsList.LastmAccumulator);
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
                // Looking down X puts the model X axis along screen Z, with either sign, to six
                // places.
                Assert.Equal(1, Math.Abs(x.Z), 6);
                Click(form, "aroundHorizontalToolStripMenuItem");
                // Flipping around the horizontal axis reverses which way X points along screen Z.
                Assert.Equal(-x.Z, OnScreen(form, Vector3d.UnitX).Z, 6);
            });
        }

        [Fact]
        public void ViewColor_SetsTheScreenBackColor_FromOneSelection()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                // The last text shown is the confirmation; Cyan maps to LightCyan as the stored
                // colour.
                var shown = Click(form, "colorToolStripMenuItem", Select("Cyan"), Ui.Ok);
                Assert.Equal("Viewer Screen BackColor will be set to: CYAN", shown.Last());
                Assert.Equal(System.Drawing.Color.LightCyan, GlobalVars.VarsList.ViewerScrnColor);
                // Selecting two colours is refused, so the colour set by the first step stays;
                // this check relies on that earlier step.
                shown = Click(form, "colorToolStripMenuItem", Select("White", "Blue"), Ui.Ok);
                Assert.Equal("A Single Color Selection is expected; Procedure Terminated.", shown.Last());
                Assert.Equal(System.Drawing.Color.LightCyan, GlobalVars.VarsList.ViewerScrnColor);
            });
        }

        [Fact]
        public void ShowNames_HideByInput_HidesExactlyThoseNames_AndANewShowInViewKeepsPickedDots()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                // The input uses a different case than the names P+x and P-y, yet both get hidden,
                // so the names match whatever the case.
                ShowHide(form, "p+x, P-Y", "rbNew", "rbHide", "rbNameText", "rbAll", "rbInput_select");
                var hidden = GlobalVars.VarsList.vertName.Where((n, i) => GlobalVars.VarsList.vertShowPtName[i] == 0);
                // Exactly these two names have vertShowPtName 0, so every other name must have
                // been shown when the test began.
                Assert.Equal(new[] { "P+x", "P-y" }, hidden);

                // a New Show of dots in view hides the other dots there, but a picked dot stays
                Click(form, "zoom_resetToolStripMenuItem");
                Pick(form, "1,   P+x");
                // A New Show of dots in view for P-y alone; P+x (index 1) has just been picked.
                ShowHide(form, "P-y", "rbNew", "rbShow", "rbPointPixels", "rbView", "rbInput_select");
                Assert.Equal(GlobalVars.VarsList.vertPickColor, GlobalVars.VarsList.vertColor[1]);
                // P+y (index 3) is in view but was not entered, so its dot takes the clear colour.
                Assert.Equal(GlobalVars.VarsList.vertClearColor, GlobalVars.VarsList.vertColor[3]);
                // Shows every name and dot again and clears the picks, returning shared state to
                // the default for later tests.
                ShowHide(form, "", "rbNew", "rbShow", "rbNameAndDot", "rbAll", "rbALL_select");
                Click(form, "resetAllToolStripMenuItem", Ui.Ok);
            });
        }

        [Fact]
        public void PointSize_IncreaseAddsTheEnteredIncrement()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                // The point size is read from the first brace-enclosed number in the menu item's
                // text.
                Func<int> size = () => int.Parse(System.Text.RegularExpressions.Regex.Match(Menu(form, "pointSizeToolStripMenuItem").Text, @"\{(\d+)\}").Groups[1].Value);
                int before = size();
                // Sets the increment to 3; the input box is followed by a confirmation that gets
                // Ok.
                Click(form, "pointsize_incrementToolStripMenuItem", Ui.Type("3"), Ui.Ok);
                // A single Increase click should add exactly the increment just entered.
                Click(form, "pointsize_incToolStripMenuItem");
                Assert.Equal(before + 3, size());
            });
        }

        [Fact]
        public void PickFromList_PicksTheChosenNames_PropertiesListThem_ResetAllClearsThem_AndALongListReachesItsLastPage()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                var shown = Pick(form, "1,   P+x", "4,   P-y");
                Assert.Contains("2 of your 2 Listed items added to PICKs.", shown.Last());
                // Picked names are stored in the order the pick box lists them.
                Assert.Equal(new[] { "P+x", "P-y" }, GlobalVars.VarsList.pPickedPointsName);
                // Among the 17 samples, only P+x (1) and P-y (4) carry the pick colour.
                Assert.Equal(new[] { 1, 4 }, Enumerable.Range(0, 17).Where(i => GlobalVars.VarsList.vertColor[i] == GlobalVars.VarsList.vertPickColor));

                var rows = new List<string>();
                Click(form, "pickedPropertiesToolStripMenuItem", Read(rows));
                // One row before the two picks, which are numbered from 1 with two spaces after
                // the comma.
                Assert.Equal(3, rows.Count);
                Assert.StartsWith("1,  P+x,", rows[1]);
                Assert.StartsWith("2,  P-y,", rows[2]);

                shown = Click(form, "resetAllToolStripMenuItem", Ui.Ok);
                // Reset All reports how many picks it found and shows nothing else.
                Assert.StartsWith("2 'Re-Set Picks' found;", shown.Single());
                Assert.Empty(GlobalVars.VarsList.pPickedPointsName);
                // Reset All also clears the pick colour from every point, not just the name list.
                Assert.DoesNotContain(GlobalVars.VarsList.vertPickColor, GlobalVars.VarsList.vertColor);

                // a list of 16 pages: the scroll bar reaches the last, which holds the last record
                var box = new ViewerScreen.frmPickBox { ListBoxRecord = Enumerable.Range(0, 800000).Select(i => i.ToString()).ToArray(), PickedListBoxRecord = new string[0] };
                // Shown non-modally, so no Answer timer treats it as a dialog, and it is disposed
                // by hand afterward.
                box.Show();
                var bar = (VScrollBar)box.Controls.Find("vsb50K", true)[0];
                // Scrolling by hand can take a scroll bar's Value no higher than Maximum -
                // LargeChange + 1, so this is its last page position.
                bar.Value = bar.Maximum - bar.LargeChange + 1;
                Ui.Click(box, "btnLoad50K");
                // The page loaded from that position must end with the final record, 799999.
                Assert.Equal("799999", box.listBox1.Items.Cast<string>().Last());
                box.Dispose();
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
                // The last row is for the second pick, giving the distance and then each axis
                // difference.
                Click(form, "distanceToolStripMenuItem", Read(rows));
                // (100.008 - 0.001) on each axis, times the square root of 3
                Assert.Equal(" --> P+x+y+z, 173.217, 100.007, 100.007, 100.007", rows.Last());

                // Pick clears the earlier picks first, so only P0 stays picked.
                Pick(form, "0,   P0");
                var shown = Click(form, "distanceToolStripMenuItem", Ui.Ok);
                // With one pick, one message appears and no list opens.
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
                // Lines opens frmDrawLines as a non-modal window owned by the control window, so
                // it is found through OwnedForms.
                var lines = form.OwnedForms.OfType<Viewer3D.frmDrawLines>().Single();
                Action pickBoth = () =>
                {
                    // as the pick code lists a picked point; the user keeps both checked
                    foreach (int i in new[] { 1, 4 })
                    {
                        Vector3d c = GlobalVars.VarsList.vertCoord[i];
                        // Names are upper-cased and coordinates written with Convert.ToString in
                        // the current culture.
                        lines.clbPicked.Items.Add(GlobalVars.VarsList.vertName[i].ToUpper() + ", " + Convert.ToString(c.X) + ", " + Convert.ToString(c.Y) + ", " + Convert.ToString(c.Z));
                        lines.clbPicked.SetItemChecked(lines.clbPicked.Items.Count - 1, true);
                    }
                };
                // [Pick], then P and a click on each end (down axis 3 no other point shares their pixels);
                // the picked ends turn pink
                Click(form, "lookDownAxisZToolStripMenuItem");
                // Starts picking for the lines window; the P clicks that follow then pick P+x and
                // P-y on screen.
                Ui.Click(lines, "btnPick");
                foreach (int i in new[] { 1, 4 })
                    PickAt(PixelOf(form, GlobalVars.VarsList.vertCoord[i]));
                // Lets the idle loop render the picks before Draw reads them.
                FrameWhenIdle();
                Ui.Click(lines, "btnDraw");
                // The drawn line's end names come through upper-cased.
                Assert.Equal(new[] { "P+X", "P-Y" }, GlobalVars.VarsList.UserLineVertName);
                // The second end is P-y, whose Y must be -100.005 to three places.
                Assert.Equal(-100.005, GlobalVars.VarsList.UserLineVertCoord[1].Y, 3);
                // the frame the idle loop leaves has the released ends in their names' colours, as one more
                // render draws them; the screen window's later resize and paint draw nothing, as in the
                // running program, where they come once the idle loop has stopped
                FieldInfo events = typeof(Viewer3Dcontrol.Form1).GetField("OnOffEvents", BindingFlags.Instance | BindingFlags.NonPublic);
                // OnOffEvents is set to "OFF" only while this frame is drawn and read, then set
                // back to "ON".
                events.SetValue(form, "OFF");
                byte[] drawn = FrameWhenIdle();
                events.SetValue(form, "ON");
                // Makes the idle loop render once more, so the next frame can be compared with the
                // one just read.
                GlobalVars.VarsList.ConstantRender = 1;
                Assert.Equal(FrameWhenIdle(), drawn);
                // there and back twice draws the same line three more times; it is kept once
                pickBoth();
                pickBoth();
                Ui.Click(lines, "btnDraw");
                // After drawing the same pair again, the list still holds that one line's two
                // names.
                Assert.Equal(new[] { "P+X", "P-Y" }, GlobalVars.VarsList.UserLineVertName);
                pickBoth();
                // Erase with both ends checked removes the line entirely.
                Ui.Click(lines, "btnErase");
                Assert.Empty(GlobalVars.VarsList.UserLineVertCoord);
                lines.Close();
            });
        }

        [Fact]
        public void PickPoints_PAndClick_PicksThePointThere_AndNeverAHiddenOne()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Click(form, "resetAllToolStripMenuItem", Ui.Ok);
                // No answers given, so any dialog the pick opens is cancelled; a P-click on P+x's
                // pixel picks it alone.
                Ui.Answer(() => PickAt(PixelOf(form, GlobalVars.VarsList.vertCoord[1])));
                Assert.Equal(new[] { 1 }, Picked());
                Assert.Equal(new[] { "P+x" }, GlobalVars.VarsList.pPickedPointsName);

                // with P0's dot hidden, a click far off to one side picks the nearest shown point
                Click(form, "resetAllToolStripMenuItem", Ui.Ok);
                // Hides only P0's dot, adding to the present setup instead of starting a new one.
                ShowHide(form, "P0", "rbAdd", "rbHide", "rbPointPixels", "rbAll", "rbInput_select");
                var gl = Viewer3Dcontrol.Form1.theFrmScreen.glControl0;
                // The click is twenty window-widths to the right, far off the window, so no point
                // lies under it.
                Ui.Answer(() => PickAt(new System.Drawing.Point(gl.Width * 20, gl.Height / 2)));
                // Read before P0 is shown again and the picks reset, so a failing assert still
                // leaves the shared state restored.
                int[] picked = Picked();
                ShowHide(form, "P0", "rbAdd", "rbShow", "rbPointPixels", "rbAll", "rbInput_select");
                Click(form, "resetAllToolStripMenuItem", Ui.Ok);
                Assert.Single(picked);
                // The nearest shown point is picked, never the hidden P0.
                Assert.NotEqual(0, picked[0]);
            });
        }

        [Fact]
        public void ResetInView_UnpicksEachPickedPointInView()
        {
            var form = Viewer();
            Viewer3D.frmDrawPoints points = null;
            Ui.Run(() =>
            {
                Menu(form, "pointsToolStripMenuItem").PerformClick();
                // The Draw Points window is owned by the control window and is not modal, so it is
                // opened and found inside Run.
                points = form.OwnedForms.OfType<Viewer3D.frmDrawPoints>().Single();
            });
            // the later point's name lies inside the earlier one's
            Ui.Answering(() => Ui.Click(points, "btnAddPoint"), Ui.Type("q10, 20, 20, 20"));
            // Each add runs in its own Answering so that its input box gets the typed text.
            Ui.Answering(() => Ui.Click(points, "btnAddPoint"), Ui.Type("q1, -20, 20, 20"));
            Ui.Run(() =>
            {
                points.Close();
                Click(form, "zoom_resetToolStripMenuItem");
                // q1 was added last, so it is the last vertex; its stored name is used as is,
                // prefix and all.
                int q1 = GlobalVars.VarsList.vertName.Length - 1;
                // A pick-box row is the index, a comma, three spaces, then the name.
                Pick(form, q1 + ",   " + GlobalVars.VarsList.vertName[q1]);
                // The reset in view asks first, answered Yes, and then reports its count, answered
                // Ok.
                var shown = Click(form, "resetToolStripMenuItem", f => f.DialogResult = DialogResult.Yes, Ui.Ok);
                // Read before the user points are erased, since erasing changes the vertex list.
                int[] picked = Picked();
                Menu(form, "pointsToolStripMenuItem").PerformClick();
                points = form.OwnedForms.OfType<Viewer3D.frmDrawPoints>().Single();
                // Erase All removes both user points, so later tests see only the samples; its
                // message gets Ok.
                Ui.Answer(() => Ui.Click(points, "btnEraseAll"), Ui.Ok);
                points.Close();
                // Only q1 was picked, so exactly one pick is found even though q10's name contains
                // "q1".
                Assert.StartsWith("1 'Re-Set Picks' found;", shown.Last());
                Assert.Empty(picked);
                Assert.Empty(GlobalVars.VarsList.pPickedPointsName);
            });
        }

        [Fact]
        public void ZoomBox_RightDragZoomsIn_AndABoxWithNoSizeKeepsTheView()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                Click(form, "zoom_resetToolStripMenuItem");
                var gl = Viewer3Dcontrol.Form1.theFrmScreen.glControl0;
                // The centre pixel of the GL control.
                var centre = new System.Drawing.Point(gl.Width / 2, gl.Height / 2);
                float scale = FieldOf<float>(form, "theScale");
                // A right drag from 50 left and 40 above the centre to the matching point below
                // right draws a 100×80 box.
                Ui.Answer(() => Mouse(MouseButtons.Right, new System.Drawing.Point(centre.X - 50, centre.Y - 40), new System.Drawing.Point(centre.X + 50, centre.Y + 40)));
                // Boxing a region smaller than the window zooms in, so the scale grows.
                Assert.True(FieldOf<float>(form, "theScale") > scale);

                scale = FieldOf<float>(form, "theScale");
                // A right click with no movement gives a box of zero size.
                Ui.Answer(() => Mouse(MouseButtons.Right, centre, centre));
                Assert.Equal(scale, FieldOf<float>(form, "theScale"));
                Matrix4d view = ViewOf(form);
                // All 16 entries of the view matrix must stay finite after the zero-size box.
                Assert.All(new[] { view.Row0, view.Row1, view.Row2, view.Row3 }.SelectMany(r => new[] { r.X, r.Y, r.Z, r.W }),
                           d => Assert.False(double.IsNaN(d) || double.IsInfinity(d)));

                // from the close view, one Extents leaves the frame a second Extents draws: names at the extents' size
                FrameWhenIdle();
                Click(form, "zoom_resetToolStripMenuItem");
                byte[] afterOne = FrameWhenIdle();
                Click(form, "zoom_resetToolStripMenuItem");
                Assert.Equal(FrameWhenIdle(), afterOne);
            });
        }

        /// <summary>Lets the idle loop draw until it stops, then reads the screen window's frame.</summary>
        private static byte[] FrameWhenIdle()
        {
            // Pumps messages and raises Idle for one second of wall time, so the program's
            // idle-time rendering runs as in the running program.
            for (DateTime until = DateTime.Now.AddSeconds(1); DateTime.Now < until; )
            {
                Application.DoEvents();
                Application.RaiseIdle(EventArgs.Empty);
            }
            var gl = Viewer3Dcontrol.Form1.theFrmScreen.glControl0;
            // Four bytes per pixel; a 400×300 control gives 480000 bytes.
            var frame = new byte[gl.Width * gl.Height * 4];
            // Reads from the GL context that is current on this thread, bottom row first as GL
            // stores it.
            OpenTK.Graphics.OpenGL.GL.ReadPixels(0, 0, gl.Width, gl.Height, OpenTK.Graphics.OpenGL.PixelFormat.Rgba, OpenTK.Graphics.OpenGL.PixelType.UnsignedByte, frame);
            return frame;
        }

        [Fact]
        public void Help_AboutGeneralAndInstallHardKey_ShowTheirTexts()
        {
            var form = Viewer();
            Ui.Run(() =>
            {
                // Each Help item shows one message, checked by how it starts or ends.
                Assert.StartsWith("This Application:   Viewer3D", Click(form, "aboutToolStripMenuItem", Ui.Ok).Single());
                Assert.StartsWith("Viewer3D is designed for viewing 3D Coordinate Points", Click(form, "generalToolStripMenuItem", Ui.Ok).Single());
                Assert.EndsWith("Install.exe", Click(form, "installHardKeyToolStripMenuItem", Ui.Ok).Single());
            });
        }

        [Fact]
        public void FileOpen_WithoutHardKey_StopsInDemonstrationMode()
        {
            var form = Viewer();
            // Called from the test thread: Answering runs the click on the UI thread itself.
            var shown = Ui.Answering(() => Menu(form, "openToolStripMenuItem").PerformClick(), Ui.Ok);
            Assert.StartsWith("Viewer3D is presently in Demonstration Mode.", shown.Single());
            // After the demonstration message, the Open item stays disabled.
            Ui.Run(() => Assert.False(Menu(form, "openToolStripMenuItem").Enabled));
        }

        [Fact]
        public void DrawPoints_EntersUserPoints_RefusesBadCoordinate_AndErasesThePointsPickedOnScreen()
        {
            var form = Viewer();
            // Read before any user point is added, to check the count afterward.
            int before = GlobalVars.VarsList.vertName.Length;
            Viewer3D.frmDrawPoints points = null;
            Ui.Run(() =>
            {
                Menu(form, "pointsToolStripMenuItem").PerformClick();
                points = form.OwnedForms.OfType<Viewer3D.frmDrawPoints>().Single();
            });
            // A valid entry shows only the input box, whose prompt names the fields.
            var shown = Ui.Answering(() => Ui.Click(points, "btnAddPoint"), Ui.Type("up1, 30, -40, 20"));
            Assert.Contains("NAME, X, Y, Z", shown.Single());
            // The stored name is upper-cased and starts with UserPointPrefixChar.
            string name = GlobalVars.VarsList.UserPointPrefixChar + "UP1";
            Assert.Equal(new[] { name }, GlobalVars.VarsList.UserPointsVertName);
            Assert.Equal(name, GlobalVars.VarsList.vertName.Last());
            Assert.Equal(new Vector3d(30, -40, 20), GlobalVars.VarsList.vertCoord.Last());
            // A new user point's name is shown.
            Assert.Equal(1, GlobalVars.VarsList.vertShowPtName.Last());

            // A non-numeric X brings a message after the input box, and no point is added.
            shown = Ui.Answering(() => Ui.Click(points, "btnAddPoint"), Ui.Type("up2, one, 2, 3"), Ui.Ok);
            Assert.StartsWith("User Point entry not understood", shown.Last());
            // Only the first, valid entry added a vertex.
            Assert.Equal(before + 1, GlobalVars.VarsList.vertName.Length);

            // a second point whose name begins the first one's
            Ui.Answering(() => Ui.Click(points, "btnAddPoint"), Ui.Type("up, -50, 60, 10"));
            Ui.Run(() =>
            {
                Ui.Answer(() =>
                {
                    Ui.Click(points, "btnPick");
                    // Plain left clicks, with no P held, pick in this mode, one click on each user
                    // point's pixel.
                    Mouse(MouseButtons.Left, PixelOf(form, new Vector3d(30, -40, 20)), PixelOf(form, new Vector3d(30, -40, 20)));
                    Mouse(MouseButtons.Left, PixelOf(form, new Vector3d(-50, 60, 10)), PixelOf(form, new Vector3d(-50, 60, 10)));
                });
                // each picked point is listed once, and picking one leaves the other's entry
                Assert.Equal(new[] { name + ",", GlobalVars.VarsList.UserPointPrefixChar + "UP," },
                             points.clbPickedErasePts.CheckedItems.Cast<string>().Select(s => s.Substring(0, s.IndexOf(',') + 1)));
                Ui.Click(points, "btnErase");
                Assert.Empty(GlobalVars.VarsList.UserPointsVertName);
                // Erasing both checked points brings the vertex count back to where it started.
                Assert.Equal(before, GlobalVars.VarsList.vertName.Length);
                Assert.DoesNotContain(name, GlobalVars.VarsList.vertName);
                points.Close();
                // Closing Draw Points must leave the control window enabled.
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
            // The temp folder's name contains a space on purpose.
            string dir = Path.Combine(Path.GetTempPath(), "viewer tests");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "Viewer3DTransferFile.csv");
            File.WriteAllLines(file, records);
            // Each space in the file's path is replaced by U+0015 before it is passed; the program
            // also gets LH X Y Z, under which the test expects HAND -1 and Z negated.
            var run = new ProcessStartInfo("mono", "\"" + typeof(Harness).Assembly.Location + "\" \"" + file.Replace(' ', '\u0015') + "\" LH X Y Z")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // Names the ViewerTests method that Harness runs once the data has loaded.
            if (step != null)
                run.EnvironmentVariables["VIEWER_STEP"] = step;
            if (language != null)
                run.EnvironmentVariables["LANG"] = language;
            using (var child = Process.Start(run))
            {
                // Starts reading output before waiting, so a full pipe cannot block the child.
                var all = child.StandardOutput.ReadToEndAsync();
                bool ended = child.WaitForExit(60000);
                // A viewer that has not exited within 60 seconds is killed, and the assert below
                // then fails.
                if (!ended)
                    child.Kill();
                Assert.True(ended, "the viewer did not end by File > Exit");
                // Splits the output into lines, trimming a trailing carriage return.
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
            // The test expects aLhRhValue of -1 for this run.
            Assert.Contains("HAND -1", output);
            // Every record, vector and line records included, takes a vertex index, so A1 is 0,
            // SHORT 2 and A2 4; Z is negated, so 3 becomes -3.
            Assert.Contains("PT 0 [A1] 1 2.5 -3", output);
            // The tab-separated record with a quoted name loads too, and its Z of -9 becomes 9.
            Assert.Contains("PT 4 [A2] 7 8 9", output);
            // Base (0,0,1) and head (3,4,13) get negated Z; 13 matches both the record's last
            // field and the length of (3,4,12).
            Assert.Contains("VEC 0 0 -1 3 4 -13 13", output);
            Assert.Contains("LINE 1 2 -3 4 5 -6", output);
            // the short record is kept as a blank record at the origin, and the user is told
            Assert.Contains("PT 2 [] 0 0 0", output);
            Assert.Contains(output, l => l.StartsWith("MSG ") && l.Contains("1 records contain UnExpected or Blank Format"));
        }

        /// <summary>The name the user chooses in the screenshot's save dialog.</summary>
        private static readonly string ScreenshotFile = Path.Combine(Path.GetTempPath(), "viewer tests", "chosen screen.bmp");

        [Fact]
        public void Screenshot_F12_SavesTheDrawingArea_UnderTheChosenName()
        {
            // Removes any image from an earlier run, so a stale file cannot pass.
            File.Delete(ScreenshotFile);
            string[] output = RunViewer(nameof(ScreenshotStep), null, "A1,1,2,3", "A2,4,5,6");
            // the image is the screen window's drawing area, no more
            using (var image = System.Drawing.Image.FromFile(ScreenshotFile))
                Assert.Contains("SIZE " + image.Width + " " + image.Height, output);
        }

        /// <summary>Run by the Harness in the viewer: F12 on the screen window, saved under another name.</summary>
        internal static void ScreenshotStep(Form form)
        {
            var screen = Viewer3Dcontrol.Form1.theFrmScreen;
            // Waits up to 100 tries of 50 ms each, about five seconds, for the screen window to
            // become active.
            screen.Activate();
            for (int i = 0; i < 100 && Form.ActiveForm != screen; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Console.WriteLine("SIZE " + screen.ClientSize.Width + " " + screen.ClientSize.Height);
            // F12 goes to the GL control as a key-up; the save dialog gets the chosen name and the
            // message after it gets Ok.
            Ui.Answer(() => Raise("OnKeyUp", new KeyEventArgs(Keys.F12)),
                      Ui.PickFile(ScreenshotFile), Ui.Ok);
        }

        [Fact]
        public void Vectors_DecimalPlacesSetTheStatsFormat_NoOptionHidesAll_AndNOfMaxMagnitudeHidesTheShorter()
        {
            string[] output = RunViewer(nameof(VectorOptionsStep), null,
                "A1,1,2,3",
                "<|VECTOR|>,0,0,0,3,4,0,5",
                "<|VECTOR|>,0,0,1,3,4,13,13",
                "<|VECTOR|>,1,1,1,2,1,1,1");
            // Printed after OK with no option checked.
            Assert.Contains("SHOWN 0", output);
            // The largest magnitude, 13, shown with the one decimal place set earlier.
            Assert.Contains("MAX 13.0", output);
            // The magnitudes are 5, 13 and 1, so showing 1 of the maximum keeps only the
            // magnitude-13 vector.
            Assert.Equal(new[] { "VEC 0 0 -1 3 4 -13 13" }, output.Where(l => l.StartsWith("VEC ")));
        }

        /// <summary>Run by the Harness in the viewer: one decimal place, then show 1 vector of max magnitude.</summary>
        internal static void VectorOptionsStep(Form form)
        {
            // text that is no number keeps the present setting
            Click(form, "decimalPlacesToolStripMenuItem", Ui.Type("one"), Ui.Ok);
            // One decimal place, used for the MAX label read later.
            Click(form, "decimalPlacesToolStripMenuItem", Ui.Type("1"), Ui.Ok);
            // OK with no option checked hides every vector
            Click(form, "optionsToolStripMenuItem", f =>
            {
                foreach (CheckBox option in Ui.All(f).OfType<CheckBox>())
                    option.Checked = false;
                Ui.Click(f, "btnOK");
            });
            Console.WriteLine("SHOWN " + GlobalVars.VarsList.intVectShow.Count(s => s == 1));
            Click(form, "optionsToolStripMenuItem", f =>
            {
                // Lets the options form fill its labels before lblVectorMaxValue is read.
                Application.DoEvents();
                Console.WriteLine("MAX " + f.Controls.Find("lblVectorMaxValue", true)[0].Text);
                ((CheckBox)f.Controls.Find("chkbxShowNMagMax", true)[0]).Checked = true;
                // Shows one vector, the one with the largest magnitude.
                f.Controls.Find("txtNMagMax", true)[0].Text = "1";
                Ui.Click(f, "btnOK");
            });
        }
    }
}
