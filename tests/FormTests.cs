/*
 * Tests the configuration form end to end by writing mu.ini beside the test runner, opening the
 * form, driving its controls and reading back the form or the saved file. Each test goes through
 * Open, which writes the ini, installs a WinForms synchronization context and pumps messages until
 * the latest-version label no longer ends in "checking...". The network tests use one PatchServer
 * shared by the class, and the others point patch_url at a local address that the tests expect to
 * fail. Tests in one class share mu.ini and the working folder, so their order matters only
 * through that file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Config.Tests
{
    /// <summary>
    /// Starts the patch-server stand-in from stubs/ for the tests of the version check and update.
    /// </summary>
    public class PatchServer : IDisposable
    {
        public string Url { get; private set; }
        private readonly Process _process;

        public PatchServer()
        {
            // The script path is resolved four levels up from the runner's folder.
            string script = Path.Combine(FormTests.Dir, "..", "..", "..", "..", "stubs", "patch-server", "serve.py");
            _process = Process.Start(new ProcessStartInfo("python3", "-u \"" + script + "\" 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the script prints its first line, which is taken as the server's base
            // URL.
            Url = _process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // Ends the script when xUnit disposes the fixture after the last test of the class.
            _process.Kill();
        }
    }

    /// <summary>
    /// The form reads mu.ini and lang/config.txt beside the runner and works in its folder, so
    /// these tests share one class and never run at the same time.
    /// </summary>
    public class FormTests : IClassFixture<PatchServer>
    {
        public static string Dir => Path.GetDirectoryName(Application.ExecutablePath);
        private static string IniPath => Path.Combine(Dir, "mu.ini");
        /// <summary>
        /// The tests expect a request to this address to fail, and assert "????" for the latest
        /// version.
        /// </summary>
        private const string Unreachable = "http://127.0.0.1:9/";
        private readonly PatchServer _server;

        public FormTests(PatchServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Overwrites mu.ini with a [game] section holding patchUrl and the extra lines, so each
        /// test starts from only what it passes.
        /// </summary>
        private static frmTest Open(string patchUrl, params string[] lines)
        {
            File.WriteAllText(IniPath, "[game]\npatch_url = " + patchUrl + "\n" + string.Join("\n", lines) + "\n");
            // The form works in the current directory, so it is set to the runner's folder first.
            Directory.SetCurrentDirectory(Dir);
            // Anything the form posts through the current synchronization context is then
            // delivered by the message loop that PumpUntil drives.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Application.EnableVisualStyles();
            var form = new frmTest();
            form.Show();
            // Returns only once the version check has finished, whether it succeeded or failed.
            PumpUntil(() => !Find<Label>(form, "lblLatestVersion").Text.EndsWith("checking..."));
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too and takes the first match, so a missing name throws
            // rather than returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void PumpUntil(Func<bool> done)
        {
            // Gives up after 30 seconds; each pass handles pending messages and then sleeps 10 ms.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void StartShowsLabelsFromLanguageFileAndValuesFromIni()
        {
            var form = Open(Unreachable, "patch = 1", "bgm_volume = 100", "screen_rate_w = 2.0", "kb_a = 30", "joy_b = 128", "joy_num = 3");
            Assert.Equal("Screen mode", Find<Label>(form, "lblScreenMode").Text);
            Assert.Equal("Pad number", Find<Label>(form, "lblPadNum").Text);
            Assert.Equal("Current version: 1", Find<Label>(form, "lblCurrentVersion").Text);
            Assert.Equal(100m, Find<NumericUpDown>(form, "nudBgmVolum").Value);
            // Combo boxes are compared by their string SelectedValue, so "2.0" must match the text
            // form of the item.
            Assert.Equal("2.0", Find<ComboBox>(form, "cbResolution").SelectedValue);
            Assert.Equal("30", Find<ComboBox>(form, "cbKeyShot").SelectedValue);
            Assert.Equal("128", Find<ComboBox>(form, "cbPadCancel").SelectedValue);
            Assert.Equal("3", Find<ComboBox>(form, "cbPadNum").SelectedValue);
            form.Close();
        }

        [Fact]
        public void SaveAndExitWritesChosenValues()
        {
            var form = Open(Unreachable, "title = Murasaki");
            Find<NumericUpDown>(form, "nudSeVolum").Value = 10;
            Find<ComboBox>(form, "cbScreenMode").SelectedValue = "2";
            Find<ComboBox>(form, "cbKeyPause").SelectedValue = "57";
            Find<ComboBox>(form, "cbPadNum").SelectedValue = "5";
            Find<Button>(form, "btnSaveAndExit").PerformClick();

            // Saving closes and disposes the form.
            Assert.True(form.IsDisposed);
            SettingData saved = new SettingLoader().Load(IniPath);
            Assert.Equal(10, saved.se_volume);
            Assert.Equal(2, saved.full_screen);
            Assert.Equal(57, saved.kb_c);
            Assert.Equal(5, saved.joy_num);
            // Keys the form has no control for, such as title and patch_url, must survive the
            // save.
            Assert.Equal("Murasaki", saved.title);
            Assert.Equal(Unreachable, saved.patch_url);
        }

        [Fact]
        public void CancelAndExitLeavesIniUnchanged()
        {
            var form = Open(Unreachable, "se_volume = 30");
            string before = File.ReadAllText(IniPath);
            Find<NumericUpDown>(form, "nudSeVolum").Value = 10;
            Find<Button>(form, "btnCancelAndExit").PerformClick();

            Assert.True(form.IsDisposed);
            // The whole file text must be unchanged, not just the edited key.
            Assert.Equal(before, File.ReadAllText(IniPath));
        }

        [Fact]
        public void RevertToDefaultShowsDefaults()
        {
            var form = Open(Unreachable, "full_screen = 1", "bgm_volume = 3", "screen_rate_w = 0.5", "kb_a = 30", "joy_a = 4096", "joy_num = 9");
            Find<Button>(form, "btnRevertoDefault").PerformClick();

            SettingData defaults = new SettingLoader().GetDefaultValues();
            Assert.Equal(defaults.full_screen.ToString(), Find<ComboBox>(form, "cbScreenMode").SelectedValue);
            Assert.Equal(defaults.bgm_volume, (int)Find<NumericUpDown>(form, "nudBgmVolum").Value);
            Assert.Equal(defaults.screen_rate_w, Find<ComboBox>(form, "cbResolution").SelectedValue);
            // At start full_screen = 1 leaves this combo disabled, so the test expects revert to
            // enable it again.
            Assert.True(Find<ComboBox>(form, "cbResolution").Enabled);
            Assert.Equal(defaults.kb_a.ToString(), Find<ComboBox>(form, "cbKeyShot").SelectedValue);
            Assert.Equal(defaults.joy_a.ToString(), Find<ComboBox>(form, "cbPadShot").SelectedValue);
            Assert.Equal(defaults.joy_num.ToString(), Find<ComboBox>(form, "cbPadNum").SelectedValue);
            form.Close();
        }

        [Fact]
        public void ResolutionIsEnabledOnlyInWindowMode()
        {
            var form = Open(Unreachable, "full_screen = 1");
            var resolution = Find<ComboBox>(form, "cbResolution");
            Assert.False(resolution.Enabled);
            // Switching to mode "0" must enable the combo at once, with no save needed.
            Find<ComboBox>(form, "cbScreenMode").SelectedValue = "0";
            Assert.True(resolution.Enabled);
            form.Close();
        }

        [Fact]
        public void VersionCheckShowsLatestAndUpdateButton()
        {
            var form = Open(_server.Url, "patch = 1");
            Assert.Equal("Latest version: 2", Find<Label>(form, "lblLatestVersion").Text);
            Assert.True(Find<Button>(form, "btnUpdate").Visible);
            form.Close();
        }

        [Fact]
        public void UnreachablePatchServerLeavesQuestionMarks()
        {
            var form = Open(Unreachable);
            Assert.Equal("Latest version: ????", Find<Label>(form, "lblLatestVersion").Text);
            Assert.False(Find<Button>(form, "btnUpdate").Visible);
            form.Close();
        }

        [Fact]
        public void UpdateUnpacksPatchAndWritesVersion()
        {
            // Removing patch/2 first means the readme check below proves this run unpacked it.
            string patchDir = Path.Combine(Dir, "patch", "2");
            if (Directory.Exists(patchDir))
            {
                Directory.Delete(patchDir, true);
            }
            var form = Open(_server.Url, "patch = 1");
            var update = Find<Button>(form, "btnUpdate");
            update.PerformClick();
            // The update runs in the background, and the button text "Updated" marks its end.
            PumpUntil(() => update.Text == "Updated");

            Assert.True(File.Exists(Path.Combine(patchDir, "readme.txt")));
            // The new version is written back to mu.ini as well as shown in the label.
            Assert.Equal(2, new SettingLoader().Load(IniPath).patch);
            Assert.False(update.Enabled);
            Assert.Equal("Current version: 2", Find<Label>(form, "lblCurrentVersion").Text);
            form.Close();
        }

        [Fact]
        public void MissingIniGivesConfigExceptionNamingTheFile()
        {
            File.Delete(IniPath);
            // The constructor alone must fail when mu.ini is absent, before Show is ever called.
            var ex = Assert.Throws<ConfigException>(() => new frmTest());
            Assert.Contains(IniPath, ex.Message.Replace('\\', '/'));
        }
    }
}
