// What runs without the service: language files, the DNS service data, the title bar and the package cards.
using JEU_CONTROLS;
using JEU_CONTROLS.Model;
using JEU_CONTROLS.ViewModel;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace WELMEZA.Tests
{
    public class LocalTests
    {
        /// <summary>
        /// Each call makes a new folder under the temp path and returns it with a trailing
        /// separator. That is the form these tests give Constants.LocalPath and
        /// Constants.DnsServicePath.
        /// </summary>
        private static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "welmeza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        [Theory]
        [InlineData("WelmeZa_en.tsv", "Enter a website to block")]
        [InlineData("WelmeZa_fr.tsv", "Saisissez un site web à bloquer")]
        public void Language_LoadedFileGivesItsText(string file, string text)
        {
            // A fresh LocalPath per case means the file created there is the one that gets loaded.
            Constants.LocalPath = TempFolder();
            LanguageClass.CreateLanguageFile(file);
            LanguageClass.GetDataFromFiles(file);
            Assert.Equal(text, Constants.GetNameByLanguage("AddWebsiteURL"));
        }

        [Fact]
        public void Language_EveryKeyInTheSourcesHasTextInBothFiles()
        {
            // Walks up from the test assembly's folder until it reaches the one holding
            // WELMEZA.sln, so every project's sources are scanned.
            string root = Path.GetDirectoryName(new Uri(typeof(LocalTests).Assembly.CodeBase).LocalPath);
            while (!File.Exists(Path.Combine(root, "WELMEZA.sln")))
            {
                root = Path.GetDirectoryName(root);
            }
            char sep = Path.DirectorySeparatorChar;
            // Collects each literal key written as GetNameByLanguage("...") in the .cs files
            // outside bin and obj. A key passed as a variable is not matched. This file's own
            // "AddWebsiteURL" is among the keys.
            List<string> keys = Directory.GetFiles(root, "*.cs", SearchOption.AllDirectories)
                .Where(f => !f.Contains(sep + "bin" + sep) && !f.Contains(sep + "obj" + sep))
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "GetNameByLanguage\\(\"([^\"]+)\"\\)").Cast<Match>())
                .Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.NotEmpty(keys);

            Constants.LocalPath = TempFolder();
            List<string> missing = new List<string>();
            foreach (string file in new[] { "WelmeZa_en.tsv", "WelmeZa_fr.tsv" })
            {
                LanguageClass.CreateLanguageFile(file);
                List<LanguageClass> texts = LanguageClass.GetDataFromSpecificFiles(file);
                // A key counts as missing from a file when no entry has that Key with a non-blank
                // Value. Each miss is reported as "file key".
                missing.AddRange(keys.Where(k => !texts.Any(l => l.Key == k && l.Value.Trim() != "")).Select(k => file + " " + k));
            }
            Assert.Empty(missing);
        }

        [Fact]
        public void WriteServiceData_HoldsFlagsAndDnsServers()
        {
            // The fresh folder is needed because the test reads back the single file that
            // WriteServiceData leaves there. The 192.0.2.x addresses are reserved documentation
            // addresses.
            Constants.DnsServicePath = TempFolder();
            Constants.DefaultDNS1 = "192.0.2.1";
            Constants.DefaultDNS2 = "192.0.2.2";
            Constants.DefaultDNS3 = "192.0.2.3";
            Constants.WriteServiceData(true, false);

            JObject data = JObject.Parse(File.ReadAllText(Directory.GetFiles(Constants.DnsServicePath).Single()));
            Assert.True((bool)data["IsPinRequired"]);
            Assert.False((bool)data["IsVpn"]);
            Assert.Equal("127.0.0.1", (string)data["VpnDns"]);
            Assert.Equal("192.0.2.1", (string)data["DefaultDNS1"]);
            Assert.Equal("192.0.2.2", (string)data["DefaultDNS2"]);
            Assert.Equal("192.0.2.3", (string)data["DefaultDNS3"]);
        }

        [Fact]
        public void FormControlBox_MaximizesRestoresMinimizesAndCloses()
        {
            // IsAppClose is static and the close button sets it, so it is reset both before and
            // after the test.
            Constants.IsAppClose = false;
            bool closed = false;
            // Mono on X11 reads a top-level window's maximized state back as Normal; an MDI child keeps its own state.
            using (Form host = new Form { IsMdiContainer = true })
            {
                host.Show();
                Form form = new Form { MdiParent = host };
                FormControlBox box = new FormControlBox();
                form.Controls.Add(box);
                form.FormClosed += (s, e) => closed = true;
                form.Show();

                box.lblMaximize_Click(box, EventArgs.Empty);
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                // A second click on the maximize label toggles the form back to Normal.
                box.lblMaximize_Click(box, EventArgs.Empty);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                box.lblMinimize_Click(box, EventArgs.Empty);
                Assert.Equal(FormWindowState.Minimized, form.WindowState);

                box.lblClose_Click(box, EventArgs.Empty);
                // DoEvents lets queued window messages run before the FormClosed flag is checked.
                Application.DoEvents();
                Assert.True(closed);
                Assert.True(Constants.IsAppClose);
            }
            Constants.IsAppClose = false;
        }

        [Fact]
        public void PackageModel_SelectionSwitchesColoursAndRaisesTheirChanges()
        {
            PackageModel package = new PackageModel();
            List<string> raised = new List<string>();
            package.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            package.IsSelected = false;
            // Even on a new model, setting false raises all four changes, the three colours first
            // and IsSelected last.
            Assert.Equal(new[] { "#FFFFFF", "#000000", "#0C1C8C" }, new[] { package.package_bg, package.duration_bg, package.price_bg });
            Assert.Equal(new[] { "package_bg", "duration_bg", "price_bg", "IsSelected" }, raised);

            raised.Clear();
            package.IsSelected = true;
            Assert.Equal(new[] { "#FF885A", "#FFFFFF", "#FFFFFF" }, new[] { package.package_bg, package.duration_bg, package.price_bg });
            Assert.Equal(new[] { "package_bg", "duration_bg", "price_bg", "IsSelected" }, raised);
        }
    }
}
