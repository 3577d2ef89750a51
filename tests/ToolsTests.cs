/*
 * Checks the tools tab buttons. The first test puts a shell script named explorer.exe at the front
 * of PATH that appends its first argument to a log, clicks six open-folder buttons and compares
 * the logged folders. The second test checks that the SDK tools start without a message from the
 * configured SDK folder and that each shows one error once the SDK folder points at a folder
 * without them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace zalromex.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void OpenFolderButtonsRunExplorerWithTheirFolder()
        {
            Harness.Configure();
            frmAutoTool form = Harness.Start();
            string recorder = Harness.At("recorder");
            string log = Path.Combine(recorder, "opened");
            Directory.CreateDirectory(recorder);
            File.Delete(log);
            // The script writes its first argument on its own line, so each button click adds one
            // line naming the folder it opened.
            File.WriteAllText(Path.Combine(recorder, "explorer.exe"), "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + log + "'\n");
            Harness.Run("chmod", "+x " + Path.Combine(recorder, "explorer.exe"));
            string path = Environment.GetEnvironmentVariable("PATH");
            // A colon joins the PATH entries, as on Unix systems; the old PATH is put back in the
            // finally block.
            Environment.SetEnvironmentVariable("PATH", recorder + ":" + path);
            try
            {
                foreach (string button in new[] { "btnOpen_Root_Click", "btnOpen_Fonts_Click", "btnOpen_Working_Click", "btnOpen_Items_Click", "btnOpenWorkFolder_Click", "btnViewArchive_Click" })
                    Harness.Click(form, button);
                // The started processes write in the background, so the test waits for six lines,
                // up to 50 waits of 100 ms, or five seconds.
                for (int wait = 0; wait < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 6); wait++) Thread.Sleep(100);
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }

            string root = Harness.Root;
            // Lines are sorted ordinally because the click order need not match the finishing
            // order; two buttons open the work folder, so it is expected twice.
            Assert.Equal(new[] { root, root + "/archive", root + "/fonts", root + "/items", root + "/work", root + "/work" },
                File.ReadAllLines(log).Select(line => line.Replace('\\', '/')).OrderBy(line => line, StringComparer.Ordinal));
            form.Close();
        }

        [Fact]
        public void SdkToolsStartFromTheSdkFolderAndReportAMissingOne()
        {
            Harness.Configure();
            frmAutoTool form = Harness.Start();

            Assert.Empty(Dialogs.Answer(() => Harness.Click(form, "btnRun_SdkManager_Click")));
            Assert.Empty(Dialogs.Answer(() => Harness.Click(form, "btnRun_DDMS_Click")));

            // Pointing the SDK folder at the work folder leaves both tools unfound, so each click
            // should show its own error.
            Harness.Set(form, "mAndroid_SDK_Dir", new DirectoryInfo(Harness.At("work")));
            List<string> shown = Dialogs.Answer(() => Harness.Click(form, "btnRun_SdkManager_Click"));
            shown.AddRange(Dialogs.Answer(() => Harness.Click(form, "btnRun_DDMS_Click")));
            Assert.Equal(2, shown.Count);
            Assert.StartsWith("Error running SDK Manager: Error running SDK Manager.", shown[0]);
            Assert.StartsWith("Error running Dalvik Debug Monitor: Error running Dalvik Debug Monitor.", shown[1]);
            form.Close();
        }
    }
}
