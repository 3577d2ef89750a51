/*
 * Runs the form's background jobs and keeps its controls in step. A build starts from
 * btnBuildThread_Click, which collects the configured projects and hands them to
 * validateAndStartBuild. That method checks for missing tools and the password, disables the
 * controls and starts workerBuildApp. Its DoWork builds a free and a paid app from each settings
 * file and drives the SDK toolchain through buildWithReport, gathering one text report that the
 * completion handler scans for "ERROR -> ". Installing to a device follows the same worker pattern
 * with adb. The rest toggles option panels, lists picture names and draws font previews straight
 * onto picture boxes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;


namespace zalromex
{
    public partial class frmAutoTool : Form
    {
        /// <summary>
        /// The project tree is rebuilt on every click of the tab, not only when the working folder
        /// changes.
        /// </summary>
        private void tabGeneral_Click(object sender, EventArgs e)
        {
            createProjectTree();
        }

        /// <summary>
        /// Opens the folder browser on the current working folder when that folder still exists.
        /// </summary>
        private void btnChangeWorkFolder_Click(object sender, EventArgs e)
        {
            if (mWorking_Dir != null && Directory.Exists(mWorking_Dir.FullName))
                folderBrowser.SelectedPath = mWorking_Dir.FullName;
            diagResult = folderBrowser.ShowDialog();

            if (diagResult == DialogResult.OK)
            {
                btnChangeWorkFolder.Text = folderBrowser.SelectedPath;
                mWorking_Dir = getDirectoryInfo(folderBrowser.SelectedPath);
                // The button text and mWorking_Dir are updated before the save. If saveConfig
                // returns false, the handler stops there and the tree is not rebuilt, even though
                // both already show the new folder.
                if (!saveConfig()) return;
                createProjectTree();
            }
        }

        /// <summary>
        /// The selection drawing reads the checkbox itself, so a redraw is all this handler needs.
        /// </summary>
        private void chkSwitchSelectionRectangleColor_CheckedChanged(object sender, EventArgs e)
        {
            drawImageSelection();
        }
        


        private void workerInstallApp_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument must be a list with the apk path at index 0 and the Android SDK folder
            // at index 1.
            List<Object> argList = (List<Object>)e.Argument;
            String appPath = (string)argList[0];
            string androidSDK = (string)argList[1];

            Process p = new Process();
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.FileName = combine(androidSDK, @"platform-tools\adb.exe");
            // "install -r" asks adb to replace an app that is already installed. The path is
            // wrapped in quotes so that spaces in it survive.
            p.StartInfo.Arguments = "install -r \"" + appPath + "\"";
            string error = "";

            p.Start();
            p.WaitForExit();
            // Only standard error is redirected, and it is read once the process has exited.
            error = p.StandardError.ReadToEnd();
            p.Dispose();

            // Output on standard error alone is not treated as failure, because adb's transfer
            // summary contains "KB/s" or "bytes in". A line like "512 KB/s (40000 bytes in
            // 0.078s)" gives "OK". Any other non-empty text gives a result that begins with
            // "ERROR".
            if (!error.Equals("") && error.IndexOf("KB/s") == -1 && error.IndexOf("bytes in") == -1)
                e.Result = "ERROR\n\n" + error;
            else
                e.Result = "OK";
        }

        /// <summary>
        /// Runs on the UI thread after DoWork finishes, and re-enables the controls first whatever
        /// the outcome. e.Error holds an exception thrown inside DoWork. Otherwise e.Result holds
        /// the string set there.
        /// </summary>
        private void workerInstallApp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            enableControls(true);
            if (e.Error != null)
            {
                lblBackgroundWorkerPrompt.Visible = false;
                MessageBox.Show("An error occured while installing your application to an Android Virtual Device.\n\n" + e.Error.ToString());
            }
            else
            {
                // With a null result the handler returns without hiding the working prompt.
                if (e.Result == null)
                {
                    MessageBox.Show("Result is null");
                    return;
                }
                // IndexOf(...) == 0 is a prefix test that matches the "ERROR\n\n" marker written
                // by workerInstallApp_DoWork.
                if (e.Result.ToString().IndexOf("ERROR") == 0)
                {
                    lblBackgroundWorkerPrompt.Visible = false;
                    MessageBox.Show("Error trying to install your application to an Android Virtual Device.\nMake sure that an AVD is running before attempting to intall your app.\nYou can create and run AVDs using the AVD Manager accessed via Tools & Settings tab.\n\n" + e.Result.ToString(), "Installation error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // On success the prompt shows the message for 1.5 seconds and then hides.
                    hideThreadWorkingDialog("Installation complete");
                }
            }

        }

        /// <summary>
        /// The argument is the array of settings files from getConfiguredProjectsList. Each file
        /// yields two builds, one per entry in isFree, so the run makes twice as many apps as there
        /// are files. An exception in any step ends the whole run, and it reaches the completion
        /// handler as e.Error.
        /// </summary>
        private void workerBuildApp_DoWork(object sender, DoWorkEventArgs e)
        {
            FileInfo[] configedFilesList = (FileInfo[])e.Argument;
            string[] settings = null;
            string appName = "";
            string packageName = "";
            string appPath = "";

            // Version code and name are read once and shared by every app built in this run.
            string versionCode = getVersionCode();
            string versionName = getVersionName();

            // Each value both chooses the app name suffix and is passed on to refactorTemplate.
            string[] isFree = {"true",  "false"};
            int buildCount = 1;
            
            ArrayList jFiles;
            string buildReport = "";

            buildReport = log(buildReport, "");
            buildReport = log(buildReport, "=====  Starting  =====");
            buildReport = log(buildReport, "");

            foreach (FileInfo settingsFile in configedFilesList)
            {
                for (int i = 0; i < isFree.Length; i++)
                {
                    // The settings file is read again for each variant. settings[0] is the base
                    // name, so "Snow" builds "Snow LWP Free" and then "Snow LWP".
                    settings = readSettingsFile(settingsFile.FullName);
                    if (isFree[i].Equals("true"))
                        appName = settings[0] + " LWP Free";
                    else if (isFree[i].Equals("false"))
                        appName = settings[0] + " LWP";

                    packageName = getAppPackageName(appName);
                    appPath = getAppArchivePath(appName);
                    createAppArchiveDir(appPath);

                    buildReport = log(buildReport, "=========");
                    // The counter runs across all builds: with 3 settings files it prints "(1\6)"
                    // up to "(6\6)". The separator is a literal backslash.
                    buildReport = log(buildReport, "Building: (" + buildCount + @"\" + configedFilesList.Length * isFree.Length + ")  " + appName);
                    buildReport = log(buildReport, "=========");
                    buildReport = log(buildReport, "       -> Preparing images");

                    prepImages(settings, appPath, settingsFile.FullName);

                    buildReport = log(buildReport, "       -> Copying template");
                    copyTemplate(appName, appPath, PATH_BUILD_TEMPLATES + @"\" + mBuild_TemplateDir);
                    // The project's own strings file, settings[7] relative to the working folder,
                    // overwrites the template's strings.xml. The font names below are then read
                    // from this copy.
                    File.Copy(combine(mWorking_Dir.FullName, settings[7]), combine(appPath, @"source\res\values\strings.xml"), true);

                    string[] fontNames = new string[3];
                    XPathDocument doc = new XPathDocument(combine(appPath, @"source\res\values\strings.xml"));
                    XPathNavigator nav = doc.CreateNavigator();
                    // SelectSingleNode returns null when a name is absent, and calling ToString on
                    // it throws. That ends the run through e.Error.
                    fontNames[0] = nav.SelectSingleNode("/resources/string[@name='font_name_streak']").ToString();
                    fontNames[1] = nav.SelectSingleNode("/resources/string[@name='font_name_pop']").ToString();
                    fontNames[2] = nav.SelectSingleNode("/resources/string[@name='font_name_streakPop']").ToString();
                    nav = null;
                    doc = null;

                    // Each font name gets ".ttf" appended and is copied from FONTS_FOLDER into the
                    // app's assets\fonts folder, overwriting any file already there.
                    foreach (string fontName in fontNames)
                        File.Copy(combine(FONTS_FOLDER, fontName + ".ttf"), combine(appPath, @"source\assets\fonts\" + fontName + ".ttf"), true);

                    buildReport = log(buildReport, "       -> Refactoring");

                    // The Java file list returned here is what buildWithReport passes to javac.
                    jFiles = refactorTemplate(appName, packageName, appPath, versionCode, versionName, isFree[i]);

                    buildReport = log(buildReport, "       -> Copying images");

                    copyImages(appName, appPath, settings);

                    buildReport = log(buildReport, "       -> Packaging ");

                    // When a tool fails, buildWithReport returns early with an "ERROR -> " line.
                    // The loop still logs "Completed" and moves on to the next app.
                    buildReport = buildWithReport(appName, packageName, appPath, jFiles, buildReport);

                    buildReport = log(buildReport, "==========");
                    buildReport = log(buildReport, "Completed: " + appName);
                    buildReport = log(buildReport, "==========");

                    buildCount++;

                    // The intermediate images and source folders are removed after each app. Any
                    // failure to delete is ignored, and the other outputs in appPath stay.
                    try
                    {
                        System.IO.Directory.Delete(appPath + @"\images", true);
                        System.IO.Directory.Delete(appPath + @"\source", true);
                    }
                    catch { }
                }
            }

            buildReport = log(buildReport, "");
            buildReport = log(buildReport, "=====  Finished  =====");
            buildReport = log(buildReport, "");

            // Trim drops the blank lines logged at the start and end of the report.
            e.Result = buildReport.Trim();
        }





        /// <summary>
        /// Runs the SDK toolchain in a fixed order where each step reads the previous step's
        /// output: aapt makes R.java and resources.ap_, javac compiles the sources, dx produces
        /// classes.dex, apkbuilder packs an unsigned apk, jarsigner signs it and zipalign aligns
        /// it. The process object is reused for every step, and each step's standard error is
        /// appended to the report through logError; a step that fails ends the build there.
        /// </summary>
        private string buildWithReport(string appName, string packageName, string packagePath, ArrayList jFiles, string buildReport)
        {
            // The using block disposes the process on every early return as well as at the end.
            // The one StartInfo is rewritten for each tool.
            using (Process p = new Process())
            {
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                string args;
                string appSourcePath = combine(packagePath, "source");

                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;

                //AAPT - Asset Packaging Tool
                //Generates the files that will bind your resources such as layouts.
                buildReport = log(buildReport, "              -> Generating resource files");
                p.StartInfo.FileName = combine(mAndroid_SDK_Dir.FullName, @"platform-tools\aapt.exe");
                // aapt: -f overwrites outputs, -M names the manifest, -F writes the packaged
                // resources to bin\resources.ap_, -I links against the android-7 platform jar, -S
                // and -A give the res and assets folders, and -J with -m writes R.java under gen
                // in package folders.
                args = "package -f -M \"" + appSourcePath + @"\AndroidManifest.xml"" -F """ + appSourcePath + @"\bin\resources.ap_"" -I """ + mAndroid_SDK_Dir.FullName + @"\platforms\android-7\android.jar"" -S """ + appSourcePath + @"\res"" -A """ + appSourcePath + @"\assets"" -m -J """ + appSourcePath + @"\gen""";
                p.StartInfo.Arguments = args;
                p.Start();
                // The error reader is held in a variable so that each later step can dispose the
                // previous stream before taking the new one.
                StreamReader errorReader = p.StandardError;
                // Both streams are read to their end before the wait, so a tool that writes more
                // than a pipe holds cannot block; a tool that exits with an error stops the build.
                Task<string> errors = errorReader.ReadToEndAsync();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                buildReport = logError(buildReport, errors.Result);
                // Exit codes are read only after WaitForExit. A non-zero code skips every later
                // tool and the cleanup of intermediate files.
                if (p.ExitCode != 0) return logError(buildReport, "exit code " + p.ExitCode);

                //Java
                //Compiles java code.
                buildReport = log(buildReport, "              -> Compiling resources");
                p.StartInfo.FileName = combine(mJDK_Dir.FullName, @"bin\javac.exe");
                // javac writes classes to bin and searches src and gen for sources, with android-7
                // as the boot classpath. It compiles R.java plus every file in jFiles, joined with
                // spaces and quoted by flattenUrlArray. The R.java path comes from the package
                // name, so "com.example.snow" gives gen\com\example\snow\R.java.
                args = "-d \"" + appSourcePath + @"\bin"" -classpath """ + appSourcePath + @"\bin"" -sourcepath """ + appSourcePath + @"\src"";"""+ appSourcePath + @"\gen"" -target 1.6 -bootclasspath """ + mAndroid_SDK_Dir.FullName + @"\platforms\android-7\android.jar"" """ + combine(appSourcePath, @"\gen\" + packageName.Replace(".", @"\")) + @"\R.java"" " + flattenUrlArray(jFiles, " ", "\"");
                p.StartInfo.Arguments = args;
                p.Start();
                errorReader.Dispose();
                errorReader = p.StandardError;
                errors = errorReader.ReadToEndAsync();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                buildReport = logError(buildReport, errors.Result);
                if (p.ExitCode != 0) return logError(buildReport, "exit code " + p.ExitCode);

            

                // DEX - Dalvik Executable
                // Will convert compiled java to the format Android devices understand.
                buildReport = log(buildReport, "              -> Converting to Dalvik");
                p.StartInfo.FileName = combine(mJDK_Dir.FullName, @"bin\java.exe");
                // dx.jar runs under the JDK's java.exe and turns the class files in bin into
                // bin\classes.dex, the file apkbuilder packs next.
                args = "-jar \"" + combine(mAndroid_SDK_Dir.FullName, @"platform-tools\lib\dx.jar") + "\" --dex --output=\"" + combine(appSourcePath, @"bin\classes.dex") + "\" \"" + combine(appSourcePath, @"bin") + "\"";
                p.StartInfo.Arguments = args;
                p.Start();
                errorReader.Dispose();
                errorReader = p.StandardError;
                errors = errorReader.ReadToEndAsync();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                buildReport = logError(buildReport, errors.Result);
                if (p.ExitCode != 0) return logError(buildReport, "exit code " + p.ExitCode);

                //APK Unsigned - Generate unsigned Android package
                string apkFilePath = combine(packagePath, appName + "_unsigned.apk");
                // The unsigned apk is named appName + "_unsigned.apk" in the package folder. It is
                // deleted at the end only if every step succeeds.
                buildReport = log(buildReport, "              -> Generating un-signed apk");
                p.StartInfo.FileName = combine(mAndroid_SDK_Dir.FullName, @"tools\apkbuilder.bat");
                args = "\"" + apkFilePath + "\" -u -z \"" + combine(appSourcePath, @"bin\resources.ap_") + "\" -f \"" + combine(appSourcePath, @"bin\classes.dex") + "\"";
                p.StartInfo.Arguments = args;
                // -u .. create unsigned output
                // -z .. path to resources, *.ap_
                // -f .. path to class.dex
                p.Start();
                errorReader.Dispose();
                errorReader = p.StandardError;
                errors = errorReader.ReadToEndAsync();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                buildReport = logError(buildReport, errors.Result);
                if (p.ExitCode != 0) return logError(buildReport, "exit code " + p.ExitCode);


                //Sign - Signs your app with key
                string signedAndroidPackageFilePath = combine(packagePath, appName + "unaligned.apk");
                // The keystore and the signing credentials come from mBuild_Keyname, mPass and
                // mAlias, which are set outside this method.
                string keystorePath = "";
                // A key name whose second and third characters are ":\", or that starts with '/', is taken
                // as an absolute path, and anything else is resolved against the application folder. The
                // name must be at least three characters long, or Substring throws.
                if (mBuild_Keyname.Substring(1, 2).Equals(@":\") || mBuild_Keyname.StartsWith("/"))
                    keystorePath = mBuild_Keyname;
                else
                    keystorePath = combine(Application.StartupPath, mBuild_Keyname);
                
                buildReport = log(buildReport, "              -> Signing");
                p.StartInfo.FileName = combine(mJDK_Dir.FullName, @"bin\jarsigner.exe");
                // jarsigner signs the unsigned apk into appName + "unaligned.apk" with the given
                // keystore and alias. The password and alias go through quoteArgument, while the
                // paths are wrapped in plain quotes.
                args = "-keystore \"" + keystorePath + "\" -storepass " + quoteArgument(mPass) + " -signedjar \"" + signedAndroidPackageFilePath + "\" \"" + apkFilePath + "\" " + quoteArgument(mAlias);
                p.StartInfo.Arguments = args;
                p.Start();
                errorReader.Dispose();
                errorReader = p.StandardError;
                errors = errorReader.ReadToEndAsync();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                buildReport = logError(buildReport, errors.Result);
                if (p.ExitCode != 0) return logError(buildReport, "exit code " + p.ExitCode);

                //Zip align - A zip align utlity makes data access more efficient on Android and must be run after signing
                string zippedAndroidPackageFilePath = combine(packagePath, appName + ".apk");
                buildReport = log(buildReport, "              -> Aligning");
                p.StartInfo.FileName = combine(mAndroid_SDK_Dir.FullName, @"tools\zipalign.exe");
                // zipalign -f overwrites an existing output and aligns to 4 bytes. It reads the
                // signed file and writes the final appName + ".apk".
                args = "-f 4 \"" + signedAndroidPackageFilePath + "\" \"" + zippedAndroidPackageFilePath + "\"";
                p.StartInfo.Arguments = args;
                p.Start();
                errorReader.Dispose();
                errorReader = p.StandardError;
                errors = errorReader.ReadToEndAsync();
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                buildReport = logError(buildReport, errors.Result);
                if (p.ExitCode != 0) return logError(buildReport, "exit code " + p.ExitCode);

                //Clean up (delete) compilation processing files
                File.Delete(signedAndroidPackageFilePath);
                // Only the aligned apk is left in the package folder. These deletes run only when
                // all six tools exited with 0.
                File.Delete(apkFilePath);

                return buildReport;
            }
        }

        /// <summary>
        /// Every report line ends with "\n". Callers must keep the returned string, because the
        /// report is rebuilt rather than changed in place.
        /// </summary>
        private string log(string logText, string appendText)
        {
            return logText + appendText + "\n";
        }

        private string logError(string logText, string error)
        {
            // Empty or whitespace-only error output, and that one exact deprecation notice, add
            // nothing to the report. Any other text on standard error is logged as "ERROR -> ",
            // even from a tool that exited with 0, and that alone makes the completion handler
            // report a failed build.
            if (error.Trim().Equals("THIS TOOL IS DEPRECATED. See --help for more information.") || error.Trim().Equals(""))
                return logText;
            return logText + "ERROR -> " + error + "\n";
        }

        /// <summary>
        /// Returns one line for every toolchain file that buildWithReport needs and cannot find. An
        /// empty string means every file is present.
        /// </summary>
        private string validateAllBuildDependanciesExist()
        {
            // The paths checked match the tools that buildWithReport runs. <ANDROID> and <JAVA>
            // stand in for the configured SDK and JDK folders in the listing shown to the user.
            string reportErrors = "";
            string AndroidSDK = mAndroid_SDK_Dir.FullName;
            string JavaSDK = mJDK_Dir.FullName;

            if (!File.Exists(AndroidSDK + @"\platform-tools\aapt.exe")) reportErrors += @"<ANDROID>\platform-tools\aapt.exe" + "\n";
            if (!File.Exists(AndroidSDK + @"\platforms\android-7\android.jar")) reportErrors += @"<ANDROID>\platforms\android-7\android.jar" + "\n";
            if (!File.Exists(JavaSDK + @"\bin\javac.exe")) reportErrors += @"<JAVA>\bin\javac.exe" + "\n";
            if (!File.Exists(JavaSDK + @"\bin\java.exe")) reportErrors += @"<JAVA>\bin\java.exe" + "\n";
            if (!File.Exists(AndroidSDK + @"\platform-tools\lib\dx.jar")) reportErrors += @"<ANDROID>\platform-tools\lib\dx.jar" + "\n";
            if (!File.Exists(AndroidSDK + @"\tools\apkbuilder.bat")) reportErrors += @"<ANDROID>\tools\apkbuilder.bat" + "\n";
            if (!File.Exists(JavaSDK + @"\bin\jarsigner.exe")) reportErrors += @"<JAVA>\bin\jarsigner.exe" + "\n";
            if (!File.Exists(AndroidSDK + @"\tools\zipalign.exe")) reportErrors += @"<ANDROID>\tools\zipalign.exe" + "\n";
            
            return reportErrors;
        }

        /// <summary>
        /// Runs on the UI thread and re-enables the controls first. An exception from DoWork puts
        /// its full text in the log box. Otherwise the whole report goes there, and it is checked
        /// for error lines.
        /// </summary>
        private void workerBuildApp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            enableControls(true);

            if (e.Error != null)
            {
                lblBackgroundWorkerPrompt.Visible = false;
                txtLog.Text = e.Error.ToString();
                showError("A type 1 build error occured while trying to build your application. Full error report under Build Log tab.\n\n" + e.Error.ToString().Substring(0, 100) + "...\n.\n.\n.\n(...)", "Installation error");
            }
            else
            {
                if (e.Result == null)
                {
                    MessageBox.Show("Build report is null.");
                    return;
                }
                
                txtLog.Text = e.Result.ToString();
                
                // One "ERROR -> " line anywhere marks the whole run as failed, even when other
                // apps in it built fully.
                if (e.Result.ToString().IndexOf("ERROR -> ") != -1)
                {
                    lblBackgroundWorkerPrompt.Visible = false;
                    showError("A type 2 build error occured while trying to build your application. Full error report under Build Log tab.\n\n" + e.Result.ToString().Substring(0, 100) + "...\n.\n.\n.\n(...)", "Installation error");
                }
                else
                {
                    // On success the tree is rebuilt and the prompt shows "Build complete" for 1.5
                    // seconds.
                    createProjectTree();
                    hideThreadWorkingDialog("Build complete");
                }
                
            }
        }
        

        private void lblpanelFallingCount_Click(object sender, EventArgs e)
        {

        }

       


       private void btnBuildThread_Click(object sender, EventArgs e)
        {
            // Builds every project in the tree that has a settings file, whether or not it is
            // checked.
            validateAndStartBuild(getConfiguredProjectsList(BUILD_TYPE.ALL));
        }

        /// <summary>
        /// The guards run in order: nothing to build, missing tools, then the password prompt. The
        /// controls are disabled and the worker started only when all three pass. The prompt reads
        /// "(1 project)" for one file and "(3 projects)" for three.
        /// </summary>
        private void validateAndStartBuild(FileInfo[] configuredProjectsList)
        {
            if (configuredProjectsList.Length == 0)
            {
                MessageBox.Show("You have not specified any projects to be built or the projects you have specified have not been configured yet.", "No projects to build", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string reportErrors = validateAllBuildDependanciesExist();
            if (!reportErrors.Equals(""))
            {
                showError("The following files required for building cannot be found: \n\n" + reportErrors + "\nMake sure that you have installed correct versions of JAVA and Android SDKs. Once you install, go to the settings tab and configure the SDK paths.", "Missing Build Files");
                return;
            }

            if (!PromptForPass())
                return;

            enableControls(false);
            showThreadWorkingDialog("Building...\n(" + configuredProjectsList.Length + @" project" + (configuredProjectsList.Length > 1 ? "s" : "") + ")");
            workerBuildApp.RunWorkerAsync(configuredProjectsList);
        }



        /// <summary>
        /// Only the direct children of the first root node are looked at, and nodes whose
        /// getBuildSettingsFile returns null are skipped. BUILD_TYPE.ONE always returns an empty
        /// array, and CHECKED keeps only checked nodes.
        /// </summary>
        private FileInfo[] getConfiguredProjectsList(BUILD_TYPE buildType)
        {
            List<FileInfo> configedFiles = new List<FileInfo>();
            if (buildType == BUILD_TYPE.ONE)
            {}
            else if (buildType == BUILD_TYPE.CHECKED)
            {
                TreeNode n;
                foreach (Object o in tree.Nodes[0].Nodes)
                {
                    n = (TreeNode)o;
                    if (n.Checked)
                    {
                        FileInfo cfg = getBuildSettingsFile(n.Name);
                        if (cfg != null)
                            configedFiles.Add(cfg);
                    }
                }
            }
            else if (buildType == BUILD_TYPE.ALL)
            {
                TreeNode n;
                foreach (Object o in tree.Nodes[0].Nodes)
                {
                    n = (TreeNode)o;
                    FileInfo cfg = getBuildSettingsFile(n.Name);
                    if (cfg != null)
                        configedFiles.Add(cfg);
                }
            }

            return configedFiles.ToArray();
        }

        private void showThreadWorkingDialog(string message)
        {
            lblBackgroundWorkerPrompt.Enabled = true;
            lblBackgroundWorkerPrompt.ForeColor = COLOR_BLUE;
            lblBackgroundWorkerPrompt.Text = message;
            lblBackgroundWorkerPrompt.Visible = true;
            lblBackgroundWorkerPrompt.BringToFront();
            // Refresh repaints the tab at once, so the prompt shows before the worker starts.
            tabGeneral.Refresh();
        }

        private void hideThreadWorkingDialog(string message)
        {
            lblBackgroundWorkerPrompt.Text = message;
            lblBackgroundWorkerPrompt.Refresh();
            // Sleep blocks the UI thread for 1.5 seconds with the message visible. It is called
            // from the completion handlers, which run on that thread.
            Thread.Sleep(1500);
            lblBackgroundWorkerPrompt.Visible = false;
        }

        private static void showWarning(string longMessage, string shortMessage)
        {
            MessageBox.Show(longMessage, shortMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void showInfo(string longMessage, string shortMessage)
        {
            MessageBox.Show(longMessage, shortMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static void showError(string longMessage, string shortMessage)
        {
            MessageBox.Show(longMessage, shortMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// Turning the action off forces the "none" pop mode and disables every control in the
        /// action panel. The text box is enabled only when actions are on and the mode is neither
        /// image nor none. The popping panel is light only when actions are on and the mode is
        /// neither text nor none.
        /// </summary>
        private void chkDisableAction_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDisableAction.Checked)
                radPop_None.Checked = true;

            bool enabled = !chkDisableAction.Checked;
            foreach (Control c in panelActionStyle.Controls)
                c.Enabled = enabled;

            txtTextItems.Enabled = enabled && !radPop_Image.Checked && !radPop_None.Checked;
            panelPopping.BackColor = enabled && !radPop_Text.Checked && !radPop_None.Checked ? Color.WhiteSmoke : Color.DarkGray;
        }


        private void radPop_Text_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the radio button that loses the check as well as the one
            // that gains it, so each handler here also undoes its effect when its mode is left.
            bool enabled = !radPop_Text.Checked;
            panelPopping.BackColor = enabled ? Color.WhiteSmoke : Color.DarkGray;
        }

        private void radPop_Image_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !radPop_Image.Checked;
            txtTextItems.Enabled = enabled;
        }

        private void radPop_None_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !radPop_None.Checked;
            panelPopping.BackColor = enabled ? Color.WhiteSmoke : Color.DarkGray;
            txtTextItems.Enabled = enabled;
        }

        /// <summary>
        /// Counts the PictureBox children of the panel and numbers them from 1. Prefix "bg" with
        /// three picture boxes among other controls gives "bg1,bg2,bg3", and a panel with none
        /// gives "".
        /// </summary>
        public string getListOfPanelImageNames(string prefix, Panel panel)
        {
            string list = "";
            int count = 1;
            foreach (Control c in panel.Controls)
            {
                PictureBox p = null;
                try
                {
                    // A control that is not a PictureBox throws on the cast. The exception is
                    // swallowed, p stays null and the control is skipped.
                    p = (PictureBox)c;
                }
                catch { }
                if (p != null)
                {
                    list += "," + prefix + count;
                    count++;
                }
            }
            if (list.Length > 0)
                return list.Substring(1);
            else
                return list;
        }

        public static string getFileNameWithoutExtension(string fullFilename)
        {
            // The first '.' after the last backslash is taken as the start of the extension, so
            // "C:\a.b\pic.png" gives "pic" and "pic.png" gives "pic".
            int start = fullFilename.LastIndexOf( @"\" );
            int extPosn = fullFilename.IndexOf('.', start + 1);
            // A name with no '.' after its last backslash gives "", so "C:\a.b\pic" returns "". A
            // path with no backslash gives start -1, so the search begins at index 0.
            if (extPosn == -1)
                return "";
            return fullFilename.Substring( start + 1, extPosn - start - 1);
        }

        public static string getFileNameWithExtension(string fullFilename)
        {
            // The dot test covers the whole path, not only the file name. "C:\a.b\pic" returns
            // "pic", while "C:\dir\pic" returns "".
            int extPosn = fullFilename.IndexOf('.');
            if (extPosn == -1)
                return "";
            int start = fullFilename.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar });
            return fullFilename.Substring(start + 1);
        }


        private void frmAutoTool_Load(object sender, EventArgs e)
        {
            
        }

        private void btnOpenImportKeyDialog_Click(object sender, EventArgs e)
        {
            // The dialog starts in C:/ when that folder exists, and the chosen file's path is
            // shown in the label.
            string folder = "C:/";
            if (Directory.Exists(folder))
                openFile.InitialDirectory = folder;
            DialogResult diagResult = openFile.ShowDialog();

            if (diagResult == DialogResult.OK)
            {
                lblImportKeyFilename.Text = openFile.FileName;
            }
        }

        private void radCreateKey_New_CheckedChanged(object sender, EventArgs e)
        {
            // Making a new key and importing one are exclusive: each radio button enables its own
            // control and disables the other.
            btnOpenImportKeyDialog.Enabled = false;
            panelNewKey.Enabled = true;
        }

        private void radCreateKey_Import_CheckedChanged(object sender, EventArgs e)
        {
            btnOpenImportKeyDialog.Enabled = true;
            panelNewKey.Enabled = false;
        }

        private void radPop_Both_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// previewType must be "action", "streak" or "counter", or p stays null and CreateGraphics
        /// throws. The point size is 20 scaled by the percent box: 150 gives 30 and 50 gives 10.
        /// With no font selected, the box is only cleared to white.
        /// </summary>
        private void drawFontPreview(string previewType)
        {
            Font f = null;
            Brush b = null;
            PictureBox p = null;
            if (previewType.Equals("action"))
            {
                if (cmbPopTextFont.SelectedIndex != -1)
                    f = new Font(((Item)cmbPopTextFont.SelectedItem).Name, Convert.ToInt32(20 * Convert.ToInt32(txtPopTextFontSize.Value) / 100.0f));
                b = new SolidBrush(lblPopTextFontColor.BackColor);
                p = pbFontPreview_Action;
            }
            else if (previewType.Equals("streak"))
            {
                if (cmbPopStreakFont.SelectedIndex != -1)
                    f = new Font(((Item)cmbPopStreakFont.SelectedItem).Name, Convert.ToInt32(20 * Convert.ToInt32(txtPopStreakFontSize.Value) / 100.0f));
                b = new SolidBrush(lblPopStreakFontColor.BackColor);
                p = pbFontPreview_Streak;
            }
            else if (previewType.Equals("counter"))
            {
                if (cmbCounterFont.SelectedIndex != -1)
                    f = new Font(((Item)cmbCounterFont.SelectedItem).Name, Convert.ToInt32(20 * Convert.ToInt32(txtCounterFontSize.Value) / 100.0f));
                b = new SolidBrush(lblCounterFontColor.BackColor);
                p = pbFontPreview_Counter;
            }
            // The text is drawn straight onto the control's surface and not kept, so a repaint
            // erases it. The tab handlers below draw all three previews again whenever the tab is
            // shown.
            using (Graphics g = p.CreateGraphics())
            using (b)
            using (f)
            {
                g.Clear(Color.White);
                if (f == null)
                    return;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.DrawString("ABCDEFG", f, b, new PointF(0, 0));
            }
        }

        private void cmbCounterFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A font or size change redraws both the image selection and the matching preview.
            drawImageSelection();
            drawFontPreview("counter");
        }

        private void txtPopStreakFontSize_ValueChanged(object sender, EventArgs e)
        {
            drawImageSelection();
            drawFontPreview("streak");
        }

        private void txtCounterFontSize_ValueChanged(object sender, EventArgs e)
        {
            drawImageSelection();
            drawFontPreview("counter");
        }

        private void btnRefreshFonts_Click(object sender, EventArgs e)
        {
            // The selected names are saved before the lists are filled again, and are then matched
            // back by name. A font no longer present gets whatever index getIndexFromName returns
            // for a missing name.
            string p = cmbPopTextFont.SelectedIndex != -1 ? ((Item)cmbPopTextFont.SelectedItem).Name : "";
            string s = cmbPopStreakFont.SelectedIndex != -1 ? ((Item)cmbPopStreakFont.SelectedItem).Name : "";
            string c = cmbCounterFont.SelectedIndex != -1 ? ((Item)cmbCounterFont.SelectedItem).Name : "";
            populateFontsList();
            cmbPopTextFont.SelectedIndex = getIndexFromName(cmbPopTextFont, p);
            cmbPopStreakFont.SelectedIndex = getIndexFromName(cmbPopStreakFont, s);
            cmbCounterFont.SelectedIndex = getIndexFromName(cmbCounterFont, c);
        }

        private void tabsGeneral_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab index 1 of tabsGeneral holds the three preview boxes, so all of them are redrawn
            // when it is selected.
            if (tabsGeneral.SelectedIndex == 1)
            {
                Console.Write("HEHEHE");
                drawFontPreview("action");
                drawFontPreview("streak");
                drawFontPreview("counter");
            }
        }

        private void tabConfigTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same redraw runs when tab index 2 of tabConfigTabs is selected.
            if (tabConfigTabs.SelectedIndex == 2)
            {
                Console.Write("HEHEHE");
                drawFontPreview("action");
                drawFontPreview("streak");
                drawFontPreview("counter");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
