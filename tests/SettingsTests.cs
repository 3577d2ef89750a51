/*
 * Checks the settings buttons on a form started with no saved settings. The first test picks the
 * Java and SDK folders through the shared folder browser, saves them, and then switches the work
 * folder to a new one holding one picture. The second test shows that saving is refused while no
 * work folder exists, even after the Java and SDK folders are chosen, and that choosing a work
 * folder writes the settings file by itself.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zalromex.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void JavaAndSdkFoldersAreSavedAndTheWorkFolderChanged()
        {
            Harness.Reset();
            frmAutoTool form = Harness.Start();
            FolderBrowserDialog folderBrowser = Harness.Get<FolderBrowserDialog>(form, "folderBrowser");

            // The chosen path is placed in the form's own folder browser before each click, so the
            // handler picks it up as the user's choice.
            folderBrowser.SelectedPath = Harness.Jdk;
            Dialogs.Answer(() => Harness.Click(form, "btnJavaDir_Click"));
            folderBrowser.SelectedPath = Harness.Sdk;
            Dialogs.Answer(() => Harness.Click(form, "btnSdkDir_Click"));
            List<string> saved = Dialogs.Answer(() => Harness.Click(form, "btnSave_Click"));

            Assert.Equal(new[] { "Success: Configuration saved successfully!" }, saved);
            string settings = File.ReadAllText(Harness.At("settings/settings.txt"));
            // Each setting is written as NAME=value followed by a Windows line ending.
            Assert.Contains("JDK_DIR=" + Harness.Jdk + "\r\n", settings);
            Assert.Contains("ANDROID_SDK_DIR=" + Harness.Sdk + "\r\n", settings);

            string other = Harness.At("other_work");
            Directory.CreateDirectory(other);
            Harness.AddPicture("sunset.jpg", 100, 100, System.Drawing.Color.Blue);
            // The picture is moved into the new folder so the tree's count of 1 can only come from
            // the folder just chosen.
            File.Move(Harness.At("work/sunset.jpg"), Path.Combine(other, "sunset.jpg"));
            // The second argument answers the folder dialog by setting the new path and returning
            // OK.
            Dialogs.Answer(() => Harness.Click(form, "btnChangeWorkFolder_Click"), dialog => { folderBrowser.SelectedPath = other; return DialogResult.OK; });

            Assert.Contains("WORKING_DIR=" + other + "\r\n", File.ReadAllText(Harness.At("settings/settings.txt")));
            Assert.Equal("Work Folder (1)", Harness.Get<TreeView>(form, "tree").Nodes[0].Text);
            Directory.Delete(other, true);
            form.Close();
        }

        [Fact]
        public void SaveWithoutJavaSdkOrWorkFolderIsRefusedUntilAWorkFolderIsChosen()
        {
            Harness.Reset();
            // Removing the work folder is what makes both saves below fail.
            Directory.Delete(Harness.At("work"));
            frmAutoTool form = Harness.Start();
            FolderBrowserDialog folderBrowser = Harness.Get<FolderBrowserDialog>(form, "folderBrowser");

            List<string> shown = Dialogs.Answer(() => Harness.Click(form, "btnSave_Click"));
            folderBrowser.SelectedPath = Harness.Jdk;
            Dialogs.Answer(() => Harness.Click(form, "btnJavaDir_Click"));
            folderBrowser.SelectedPath = Harness.Sdk;
            Dialogs.Answer(() => Harness.Click(form, "btnSdkDir_Click"));
            shown.AddRange(Dialogs.Answer(() => Harness.Click(form, "btnSave_Click")));

            // Both the early save and the save after choosing Java and the SDK must be refused
            // with the same message.
            Assert.Equal(2, shown.Count);
            Assert.All(shown, message => Assert.StartsWith("Config Save Error: Cannot save configuration", message));
            Assert.False(File.Exists(Harness.At("settings/settings.txt")));

            string other = Harness.At("other_work");
            Directory.CreateDirectory(other);
            Dialogs.Answer(() => Harness.Click(form, "btnChangeWorkFolder_Click"), dialog => { folderBrowser.SelectedPath = other; return DialogResult.OK; });
            Assert.Contains("WORKING_DIR=" + other + "\r\n", File.ReadAllText(Harness.At("settings/settings.txt")));
            Directory.Delete(other, true);
            form.Close();
        }
    }
}
