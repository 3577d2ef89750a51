/*
 * Drives whole builds and installs through the form's own handlers, against the JDK and Android
 * SDK under stubs that Harness writes into the settings. StartWithProject lays out one keyed
 * company, one font, one item folder and the Sky project. Build clicks a handler and answers the
 * password prompt. RunWorker waits for the named BackgroundWorker while pumping messages, so that
 * prompts get answered and completion runs. Each test then checks the apks with jarsigner,
 * zipalign and aapt, or checks the message boxes and log the form produced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using zalromex.upload;
using Xunit;

namespace zalromex.Tests
{
    public class BuildTests
    {
        /// <summary>
        /// Settings line for sky.jpg. Its sixth and seventh fields name files under items/stars,
        /// which Configure and StartWithProject write. Its last field names the template that
        /// AddSettings writes.
        /// </summary>
        const string Sky = "Sky;sky.jpg;100,50,1080,960;20,30,700,525;10,20,30;stars\\star.png;stars\\palette.png;sky_template.xml";

        static frmAutoTool StartWithProject()
        {
            Harness.Configure();
            Harness.AddCompanyWithKey("Acme");
            Harness.AddFont("Dejavu");
            // The palette is saved as a 60 square 8-bit indexed PNG; the star item itself comes
            // from Configure.
            using (Bitmap palette = new Bitmap(60, 60, System.Drawing.Imaging.PixelFormat.Format8bppIndexed))
                palette.Save(Harness.At("items/stars/palette.png"), System.Drawing.Imaging.ImageFormat.Png);
            Harness.AddPicture("sky.jpg", 1400, 1200, Color.SkyBlue);
            Harness.AddSettings("sky.jpg", Sky);
            return Harness.Start();
        }

        /// <summary>
        /// Runs a build from a button or menu, answering the password prompt.
        /// </summary>
        static List<string> Build(frmAutoTool form, string handler, string password = "secret123", DialogResult prompt = DialogResult.OK)
        {
            // Every modal window is answered: the password prompt is filled in and returns prompt,
            // and any other window is closed with OK.
            return RunWorker(form, "workerBuildApp", handler, open =>
            {
                SplashScreen splash = open as SplashScreen;
                if (splash == null) return DialogResult.OK;
                // The prompt must offer the project's company.
                Assert.Equal("Acme", splash.Company);
                splash.Password = password;
                // "walls" and the default password match the key AddCompanyWithKey put into Acme's
                // keystore; any other password fails at signing.
                splash.Alias = "walls";
                return prompt;
            });
        }

        /// <summary>
        /// Builds write to archive/&lt;company&gt;/&lt;app&gt;/&lt;app&gt;.apk, and Acme is the
        /// only company here.
        /// </summary>
        static string Apk(string app)
        {
            return Harness.At("archive/Acme/" + app + "/" + app + ".apk");
        }

        [Fact]
        public void BuildAllMakesASignedAlignedFreeAndFullAppFromTheTemplate()
        {
            frmAutoTool form = StartWithProject();

            List<string> shown = Build(form, "btnBuild_Click");

            // Only the password prompt may appear; an error box would also be recorded in this
            // list.
            Assert.Equal(new[] { "SplashScreen" }, shown);
            string log = Harness.Get<RichTextBox>(form, "txtLog").Text;
            Assert.DoesNotContain("ERROR -> ", log);
            Assert.Contains("Completed: Sky LWP Free", log);
            // The newline tells the full app's line apart from "Completed: Sky LWP Free".
            Assert.Contains("Completed: Sky LWP\n", log);
            foreach (string app in new[] { "Sky LWP", "Sky LWP Free" })
            {
                Assert.Contains("jar verified.", Harness.Run("jarsigner", "-verify \"" + Apk(app) + "\""));
                Assert.Contains("Verification successful", Harness.Run("zipalign", "-c -v 4 \"" + Apk(app) + "\""));
                // The package is the company plus the app name, lowercased and without spaces, so
                // "Sky LWP Free" gives Acme.skylwpfree.
                string package = "Acme." + app.Replace(" ", "").ToLower();
                // No version was typed, so both apps carry the defaults 1 and 1.0.
                Assert.Contains("package: name='" + package + "' versionCode='1' versionName='1.0'", Harness.Run("aapt", "dump badging \"" + Apk(app) + "\""));
                string files = Harness.Run("aapt", "list \"" + Apk(app) + "\"");
                // Each entry is matched together with its newline, so a longer name that merely
                // starts with it does not pass.
                foreach (string file in new[] { "AndroidManifest.xml", "classes.dex", "assets/fonts/Dejavu.ttf", "res/drawable/icon.png", "res/drawable/screen_item1.png",
                                                "res/drawable/action_item1.png", "res/drawable-normal-hdpi-v4/icon.png", "res/drawable-normal-mdpi-v4/screen_item1.png",
                                                "res/drawable-nodpi-v4/wallpaper_hdpi.jpg", "res/drawable-nodpi-v4/wallpaper_mdpi.jpg", "res/xml/lwp_resource.xml" })
                    Assert.Contains(file + "\n", files);
                string values = Harness.Run("aapt", "dump --values resources \"" + Apk(app) + "\"");
                Assert.Contains("\"" + app + "\"", values);
                // The free app's values must hold "true" and the full app's values "false".
                Assert.Contains(app.EndsWith("Free") ? "\"true\"" : "\"false\"", values);
                Assert.Contains("http://schemas.android.com/apk/res/" + package, Harness.Run("aapt", "dump xmltree \"" + Apk(app) + "\" res/xml/lwp_resource.xml"));
                // The app folder must hold just the apk and the preview; sorted descending, "Sky
                // LWP.apk" comes before "512.jpg" because 'S' sorts after '5'.
                Assert.Equal(new[] { app + ".apk", "512.jpg" }, Directory.GetFileSystemEntries(Harness.At("archive/Acme/" + app)).Select(Path.GetFileName).OrderByDescending(f => f));
            }
            // After a successful build, the project's node takes exactly this colour.
            Assert.Equal(Color.FromArgb(96, 184, 14), Harness.Get<TreeView>(form, "tree").Nodes[0].Nodes[0].ForeColor);
            form.Close();
        }

        [Fact]
        public void BuildCheckedAndTheProjectMenuBuildOnlyTheirProjects()
        {
            frmAutoTool form = StartWithProject();
            Harness.AddPicture("sea.jpg", 1400, 1200, Color.Navy);
            // A second project whose settings line is Sky's with "Sea;sea" and "sea_" in place of
            // "Sky;sky" and "sky_"; the refresh makes its node appear in the tree.
            Harness.AddSettings("sea.jpg", Sky.Replace("Sky;sky", "Sea;sea").Replace("sky_", "sea_"));
            Harness.Click(form, "btnRefresh_Click");
            TreeNode sea = Harness.Get<TreeView>(form, "tree").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Sea");
            // Only Sea is checked, so Build Checked must build it and leave Sky unbuilt.
            sea.Checked = true;

            Build(form, "btnBuildChecked_Click");
            Assert.True(File.Exists(Apk("Sea LWP")));
            Assert.False(File.Exists(Apk("Sky LWP")));

            Harness.Select(form, "sky.jpg");
            // The menu builds the selected node's project, and the free apk shows that it ran for
            // Sky.
            Build(form, "menuItem_Build_Click");
            Assert.True(File.Exists(Apk("Sky LWP Free")));
            form.Close();
        }

        [Fact]
        public void BuildRefusesOrReportsWhatStopsIt()
        {
            frmAutoTool form = StartWithProject();
            // Without its settings file the project counts as unconfigured, so the build is
            // refused before any prompt.
            File.Delete(Harness.At("work/sky_settings.txt"));
            Assert.Equal(new[] { "No projects to build: You have not specified any projects to be built or the projects you have specified have not been configured yet." },
                Build(form, "btnBuild_Click"));
            Harness.AddSettings("sky.jpg", Sky);

            // The work folder holds none of the tools, so the build lists every missing file, with
            // the SDK folder shown as <ANDROID>.
            Harness.Set(form, "mAndroid_SDK_Dir", new DirectoryInfo(Harness.At("work")));
            List<string> shown = Build(form, "btnBuild_Click");
            Assert.Single(shown);
            Assert.StartsWith("Missing Build Files: The following files required for building cannot be found: \n\n<ANDROID>\\platform-tools\\aapt.exe\n<ANDROID>\\platforms\\android-7\\android.jar\n" +
                "<ANDROID>\\platform-tools\\lib\\dx.jar\n<ANDROID>\\tools\\apkbuilder.bat\n<ANDROID>\\tools\\zipalign.exe\n\n", shown[0]);
            Harness.Set(form, "mAndroid_SDK_Dir", new DirectoryInfo(Harness.Sdk));

            // Cancelling the password prompt must leave the archive empty.
            Assert.Equal(new[] { "SplashScreen" }, Build(form, "btnBuild_Click", prompt: DialogResult.Cancel));
            Assert.Empty(Directory.GetFileSystemEntries(Harness.At("archive")));

            // A wrong password passes the prompt and fails at signing. The second box reports a
            // type 2 error, the log carries jarsigner's message, and no apk is left.
            shown = Build(form, "btnBuild_Click", "wrong-password");
            Assert.Equal(2, shown.Count);
            Assert.StartsWith("Installation error: A type 2 build error occured while trying to build your application.", shown[1]);
            Assert.Contains("ERROR -> jarsigner error: java.lang.RuntimeException: keystore load: keystore password was incorrect", Harness.Get<RichTextBox>(form, "txtLog").Text);
            Assert.False(File.Exists(Apk("Sky LWP")));

            // A tool that writes more than a pipe holds and then fails stops the build, reported.
            string faulty = Harness.At("faulty-sdk");
            // An old copy is removed first, because cp -r into an existing folder would nest the
            // SDK inside it.
            if (Directory.Exists(faulty)) Directory.Delete(faulty, true);
            Harness.Run("cp", "-r \"" + Harness.Sdk + "\" \"" + faulty + "\"");
            // zipalign is replaced by a script that writes 100000 "x" characters and exits with 1.
            File.WriteAllText(Path.Combine(faulty, "tools/zipalign.exe"), "#!/bin/sh\nhead -c 100000 /dev/zero | tr '\\0' x\nexit 1\n");
            Harness.Set(form, "mAndroid_SDK_Dir", new DirectoryInfo(faulty));
            shown = Build(form, "btnBuild_Click");
            Assert.StartsWith("Installation error: A type 2 build error", shown[1]);
            // The failure is logged right after the aligning step, as its exit code.
            Assert.Contains("-> Aligning\nERROR -> exit code 1\n", Harness.Get<RichTextBox>(form, "txtLog").Text);
            Assert.False(File.Exists(Apk("Sky LWP")));
            form.Close();
        }

        [Fact]
        public void InstallSendsABuiltAppToTheEmulator()
        {
            frmAutoTool form = StartWithProject();
            // TMPDIR is pointed at a fresh folder, where the installed apk is looked for later,
            // and is set back near the end.
            string emulator = Harness.At("emulator");
            if (Directory.Exists(emulator)) Directory.Delete(emulator, true);
            string tmp = Environment.GetEnvironmentVariable("TMPDIR");
            Environment.SetEnvironmentVariable("TMPDIR", emulator);
            TreeView tree = Harness.Get<TreeView>(form, "tree");
            ContextMenuStrip menu = Harness.Get<ContextMenuStrip>(form, "menuInstall");
            // The right click lands two pixels inside the project's node, so tree_MouseDown picks
            // that node.
            Rectangle node = tree.Nodes[0].Nodes[0].Bounds;
            Harness.Call(form, "tree_MouseDown", tree, Harness.Mouse(MouseButtons.Right, node.X + 2, node.Y + 2));
            // Before a build there is no apk, so both install items stay disabled.
            Assert.False(menu.Items["menuInstallFull"].Enabled);
            Assert.False(menu.Items["menuInstallFree"].Enabled);
            // The menu is closed after each check so it is not left open.
            menu.Close();

            Build(form, "btnBuild_Click");
            Harness.Call(form, "tree_MouseDown", tree, Harness.Mouse(MouseButtons.Right, node.X + 2, node.Y + 2));
            Assert.True(menu.Items["menuInstallFull"].Enabled);
            Assert.True(menu.Items["menuInstallFree"].Enabled);
            menu.Close();
            // A successful install shows no message box, only the label text.
            Assert.Empty(Install(form, "menuInstallFree_Click"));
            Assert.Equal("Installation complete", Harness.Get<Label>(form, "lblBackgroundWorkerPrompt").Text);
            // The free app is expected under the folder that TMPDIR names.
            Assert.True(File.Exists(Path.Combine(emulator, "android-emulator/data/app/Sky LWP Free.apk")));

            File.WriteAllText(Harness.At("work/not.apk"), "text");
            // The install paths are replaced with a text file and an empty string, so the full
            // install is handed something that is not an apk.
            Harness.Set(form, "m_InstallApkPaths", new[] { Harness.At("work/not.apk"), "" });
            List<string> shown = Install(form, "menuInstallFull_Click");
            Assert.Single(shown);
            // The error box carries the install tool's failure text.
            Assert.StartsWith("Installation error: Error trying to install your application to an Android Virtual Device.", shown[0]);
            Assert.Contains("Failure [INSTALL_PARSE_FAILED_NOT_APK]", shown[0]);
            Environment.SetEnvironmentVariable("TMPDIR", tmp);
            form.Close();
        }

        static List<string> Install(frmAutoTool form, string handler)
        {
            // Installs ask nothing, so every window that appears is closed with OK.
            return RunWorker(form, "workerInstallApp", handler, null);
        }

        /// <summary>
        /// Clicks a handler that starts a worker and waits until the worker has reported back.
        /// </summary>
        static List<string> RunWorker(frmAutoTool form, string workerName, string handler, Func<Form, DialogResult> answer)
        {
            // The worker is read from the form's private field so that its IsBusy can be polled.
            BackgroundWorker worker = Harness.Get<BackgroundWorker>(form, workerName);
            return Dialogs.Answer(() =>
            {
                // The handler starts the worker and returns. The loop below keeps pumping messages
                // so that Dialogs' timer and the worker's completion both run; the completion is
                // posted to this thread through the context that Harness.Start set.
                Harness.Click(form, handler);
                // A two-minute limit keeps a hung worker from stopping the run, and the assert
                // then names the worker.
                DateTime end = DateTime.Now.AddMinutes(2);
                while (worker.IsBusy && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
                Assert.False(worker.IsBusy, workerName + " did not end");
            }, answer);
        }
    }
}
