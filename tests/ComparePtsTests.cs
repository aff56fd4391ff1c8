/*
 * Checks the compare window from outside by showing it, clicking buttons by name and supplying the
 * dialog answers in order. The files it reads are written to a shared temp folder, and its
 * transfer file is read back from beside the assembly. One test also finds the viewer process the
 * window starts and stops it. Covered are refusal of short records, the transfer file written
 * under a comma-decimal culture, the hand and axis arguments, an unknown hand, a compare without
 * selected files, and the help text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ComparePtsTests
    {
        /// <summary>
        /// Overwrites any file of the same name, so reruns reuse the same paths. Returns the full
        /// path.
        /// </summary>
        private static string WriteFile(string name, params string[] lines)
        {
            string dir = Path.Combine(Path.GetTempPath(), "compare_tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>Shows the compare window, clicks the named buttons in turn and closes it.</summary>
        private static List<string> Clicking(string[] buttons, params Action<Form>[] answers)
        {
            return Ui.Answering(() =>
            {
                var form = new ComparePts.ComparePts();
                form.Show();
                foreach (string button in buttons)
                    Ui.Click(form, button);
                form.Dispose();
            }, answers);
        }

        /// <summary>
        /// Both selects must come before Compare. The answer lists that use this give a file and an
        /// Ok for each select, then the hand.
        /// </summary>
        private static readonly string[] SelectBothAndCompare = { "btnSelectFile1", "btnSelectFile2", "btnCompare" };

        /// <summary>
        /// The transfer file sits beside the assembly, with every period in the file name turned
        /// into an underscore. For example "ComparePts.exe" gives "ComparePts_exe.Viewer3D".
        /// </summary>
        private static string TransferFile()
        {
            string exe = typeof(ComparePts.ComparePts).Assembly.Location;
            return Path.Combine(Path.GetDirectoryName(exe), Path.GetFileName(exe).Replace(".", "_") + ".Viewer3D");
        }

        [Fact]
        public void SelectFile_RefusesRecordsWithFewerThanFourFields()
        {
            // "P1,1,2" has only three fields, so the record must be refused.
            string file = WriteFile("short.txt", "P1,1,2");
            Form form = null;
            var shown = Ui.Answering(() =>
            {
                form = new ComparePts.ComparePts();
                form.Show();
                Ui.Click(form, "btnSelectFile1");
            }, Ui.PickFile(file), Ui.Ok);
            Assert.Contains("Unexpected Format: less than 4 fields found in a populated record", shown.Last());
            // An empty lblPathFile1 after the refusal shows the file was not taken as file 1.
            Ui.Run(() => { Assert.Equal("", form.Controls.Find("lblPathFile1", true)[0].Text); form.Dispose(); });
        }

        /// <remarks>
        /// The tests run from a folder whose name holds a period (see Tests.csproj), as an install
        /// folder may, and under a culture whose decimal separator is a comma.
        /// </remarks>
        [Fact]
        public void Compare_WritesVectorFile_AndStartsViewerWithFileHandAndAxes()
        {
            // Records appear out of order, with a blank line, tab separators and spaces after
            // commas. File 2 writes p1 in lower case.
            string file1 = WriteFile("base.txt", "P2, 1, 1, 1", "P1, 0, 0, 0.5", "", "Q\t5\t5\t5");
            string file2 = WriteFile("other.txt", "p1,3,4,12.5", "P2,1,1,1");
            // Deleting the old file first ensures the read below sees only this run's output.
            File.Delete(TransferFile());
            CultureInfo culture = null;
            // The de-DE culture uses a comma as its decimal separator. The old culture is put back
            // in the finally block.
            Ui.Run(() => { culture = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE"); });
            List<string> shown;
            // " rh " must come out as "RH" in the viewer arguments, so the hand is trimmed and
            // upper-cased.
            try { shown = Clicking(SelectBothAndCompare, Ui.PickFile(file1), Ui.Ok, Ui.PickFile(file2), Ui.Ok, Ui.Type(" rh ")); }
            finally { Ui.Run(() => Thread.CurrentThread.CurrentCulture = culture); }

            Assert.Contains("Coordinate System HAND (LH or RH):", shown.Last());
            // P1 matches p1 and gives base (0,0,0.5), head (3,4,12.5) and magnitude √(3²+4²+12²) =
            // √169 = 13. P2 gives 0, and Q, found only in file 1, gets no vector. Decimals stay
            // "0.5" despite the culture.
            Assert.Equal(new[]
            {
                "<|VECTOR|>,0,0,0.5,3,4,12.5,13",
                "<|VECTOR|>,1,1,1,1,1,1,0",
                "P1,0,0,0.5", "P2,1,1,1", "Q,5,5,5",
            }, File.ReadAllLines(TransferFile()));

            // the viewer is started from the same folder: file, hand, X, Y, Z as separate arguments
            string expected = string.Join("\0", Path.Combine(Path.GetDirectoryName(TransferFile()), "Viewer3D.exe"),
                                          TransferFile(), "RH", "X", "Y", "Z");
            // /proc/<pid>/cmdline separates arguments with NUL, hence the "\0" join. The search
            // makes up to 50 tries 100 ms apart, about 5 seconds.
            string viewer = null;
            for (int i = 0; i < 50 && viewer == null; i++)
            {
                // A process may exit or be unreadable while it is being read; either case counts
                // as no match.
                viewer = Directory.GetDirectories("/proc").Where(d => File.Exists(d + "/cmdline"))
                    .FirstOrDefault(d => { try { return File.ReadAllText(d + "/cmdline").Contains(expected); } catch { return false; } });
                System.Threading.Thread.Sleep(100);
            }
            Assert.NotNull(viewer);
            // The /proc directory name is the process id, and killing that process keeps the
            // viewer from outliving the test.
            Process.GetProcessById(int.Parse(Path.GetFileName(viewer))).Kill();
        }

        [Fact]
        public void Compare_EndsOnUnknownHand()
        {
            string file1 = WriteFile("hand1.txt", "P1,0,0,0");
            string file2 = WriteFile("hand2.txt", "P1,1,1,1");
            // "?H" is neither LH nor RH, so Compare stops after asking.
            var shown = Clicking(SelectBothAndCompare, Ui.PickFile(file1), Ui.Ok, Ui.PickFile(file2), Ui.Ok, Ui.Type("?H"), Ui.Ok);
            Assert.Equal("RH or LH not defined;\nCompare procedure terminated.", shown.Last());
        }

        [Fact]
        public void Compare_WithoutSelectedFiles_IsRefused()
        {
            // The refusal must be the only message, so nothing else runs first.
            var shown = Clicking(new[] { "btnCompare" }, Ui.Ok);
            Assert.Equal(new[] { "Missing Select file(s); Compare procedure terminated." }, shown);
        }

        [Fact]
        public void Help_ShowsThePointFileRequirements()
        {
            // The help text must be the only entry shown.
            var shown = Clicking(new[] { "btnHelp" }, Ui.Ok);
            Assert.Contains("Each Record contains 4 Fields minimum", shown.Single());
        }
    }
}
