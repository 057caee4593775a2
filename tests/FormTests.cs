/*
 * Drives a shown Form1 through its named controls, the way a user would, and checks the text,
 * enabled state or files that result. Each test instance owns a Sandbox, which gives it a
 * temporary folder and saves the two add-in registry keys, and xUnit's call to Dispose puts both
 * back. A test shows the form, sets text boxes or presses buttons with PerformClick, and then
 * asserts on controls or on the disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CalsaTia.Tests
{
    /// <summary>
    /// Drives the shown main window as a user does. A path that reaches a MessageBox waits forever,
    /// so those stay in JobsTests.
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder and its own
        /// saved registry state.
        /// </summary>
        readonly Sandbox sandbox = new Sandbox();

        public void Dispose() => sandbox.Dispose();

        static Form1 Show()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// The search goes down into child containers. Single throws when the name matches no
        /// control or more than one, so a renamed or duplicated control fails the test.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        [Fact]
        public void StartShowsLogLevelAndDefaultFolder()
        {
            // Only the first add-in key holds Startup=Debug, and the test still expects both log
            // level boxes to show Debug.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\NorlaniaCrmAddIn", false);
            Registry.CurrentUser.CreateSubKey(@"Software\NorlaniaAddIn").SetValue("Startup", "Debug");
            using (var form = Show())
            {
                Assert.Equal("Debug", Find<TextBox>(form, "tLogLevel1").Text);
                Assert.Equal("Debug", Find<TextBox>(form, "tLogLevel2").Text);
                var folder = Find<TextBox>(form, "tOutputFolder");
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\bsi-software.com", folder.Text);

                var collect = Find<Button>(form, "bCollect");
                Assert.True(collect.Enabled);
                // Collect reacts as soon as the text changes: a blank folder disables it and an
                // existing folder enables it again.
                folder.Text = " ";
                Assert.False(collect.Enabled);
                folder.Text = sandbox.Dir;
                Assert.True(collect.Enabled);
            }
        }

        [Fact]
        public void LogLevelButtonsShowWhatWasSetWithBothAddInKeys()
        {
            // Both keys start at Info, so the Trace and Debug clicks must change them. The last
            // click, Info, proves nothing on its own.
            Sandbox.Keys.ForEach(name => Registry.CurrentUser.CreateSubKey(name).SetValue("Startup", "Info"));
            using (var form = Show())
            {
                foreach (var (button, level) in new[] { ("bSetLogTrace", "Trace"), ("bSetLogDebug", "Debug"), ("bSetLogInfo", "Info") })
                {
                    Find<Button>(form, button).PerformClick();
                    Assert.Equal(level, Find<TextBox>(form, "tLogLevel1").Text);
                    Assert.Equal(level, Find<TextBox>(form, "tLogLevel2").Text);
                }
            }
        }

        [Fact]
        public void CollectReplacesEarlierRunWithEveryPartsFile()
        {
            // The single main_1.log is collected into log-main.txt, grouped under its "main"
            // prefix.
            var logs = Path.Combine(sandbox.AddInFolder("NorlaniaAddIn"), "Logs");
            Directory.CreateDirectory(logs);
            File.WriteAllText(Path.Combine(logs, "main_1.log"), "started");
            var outDir = Path.Combine(sandbox.Dir, "out");
            Directory.CreateDirectory(outDir);
            File.WriteAllText(Path.Combine(outDir, "earlier.txt"), "earlier run");
            using (var form = Show())
            {
                Find<TextBox>(form, "tOutputFolder").Text = outDir;
                Find<Button>(form, "bCollect").PerformClick();
                Assert.Equal("Collection completed", Find<TextBox>(form, "tCollectStatus").Text);
            }
            // Exactly these five files must be present. The absence of earlier.txt shows that
            // Collect empties the output folder before it writes.
            Assert.Equal(
                new[] { "certificates.txt", "log-main.txt", "program-files.txt", "registry-related.txt", "registry-specific.txt" },
                Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(f => f));
        }

        [Fact]
        public void DeleteOutputFolderRemovesItWithItsContents()
        {
            var outDir = Path.Combine(sandbox.Dir, "out");
            // The nested folder with a file in it shows that the delete is recursive.
            Directory.CreateDirectory(Path.Combine(outDir, "sub"));
            File.WriteAllText(Path.Combine(outDir, "sub", "a.txt"), "a");
            using (var form = Show())
            {
                Find<TextBox>(form, "tOutputFolder").Text = outDir;
                Find<Button>(form, "bDeleteOutputFolder").PerformClick();
            }
            Assert.False(Directory.Exists(outDir));
            // A missing folder is no error.
            Jobs.DeleteDirectory(outDir);
        }
    }
}
