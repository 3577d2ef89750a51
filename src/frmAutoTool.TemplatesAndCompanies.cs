/*
 * Lets the user keep display templates and company records, and start a few external tools. A
 * template is the XML text from buildXmlTemplate, saved as a file in the templates folder. The
 * combo lists those files, and picking one sets m_curXmlTemplateName, after which loadXmlTemplate
 * copies values read through getXmlValue into the controls. Company rows live in mCompanies, and
 * the add or edit handlers set isAddingCompanyData or isEditingCompanyData. btnCreateCompany_Click
 * reads those flags, may run keytool through createKey, writes the sales pitch file, updates the
 * row and the list, saves, and calls cancelEditingCompany to clear both flags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.XPath;
using System.Threading;
using System.Diagnostics;
using System.Text.RegularExpressions;

using mshtml;
using System.Runtime.InteropServices;

namespace zalromex
{
    public partial class frmAutoTool : Form
    {
        private void lblCounterFontColor_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the current colour means Cancel keeps it; only OK repaints
            // the image selection and the counter font preview.
            clrDialogFont.Color = lblCounterFontColor.BackColor;
            DialogResult result = clrDialogFont.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                lblCounterFontColor.BackColor = clrDialogFont.Color;
                drawImageSelection();
                drawFontPreview("counter");
            }
        }

        private void btnTemplateMenu_Click(object sender, EventArgs e)
        {
            // Shows the menu just under the button: the point is in the button's own coordinates,
            // so its height puts the menu at the bottom edge.
            templateMenu.Show(btnTemplateMenu, new Point(0, btnTemplateMenu.Height));
        }

        private void tabPreview_Click(object sender, EventArgs e)
        {

        }

        private void menuSaveAs_Click(object sender, EventArgs e)
        {
            saveAs_Template();
        }

        private void saveTemplate(string filename)
        {
            string tool_Data = buildXmlTemplate();
            // The name is joined to the folder with a backslash and ".xml". A name that matches an
            // existing template overwrites it without the confirmation that menuSave_Click asks
            // for.
            File.WriteAllText(PATH_APP_TEMPLATES_SAVED + @"\" + filename + ".xml", tool_Data);
            // Repopulating ends by selecting the default template, which can fire
            // cmbXmlTemplates_SelectedIndexChanged and load it. saveAs_Template then selects the
            // new entry.
            PopulateXmlTemplatesCombo();
        }

        private void menuSave_Click(object sender, EventArgs e)
        {
            // An empty current name means nothing or the placeholder is selected, so Save asks for
            // a name instead.
            if (m_curXmlTemplateName.Equals(""))
                saveAs_Template();
            else
            {
                DialogResult messageAnswer = MessageBox.Show("Are you sure you want to overwrite the current template?", "Save...", MessageBoxButtons.YesNo);
                if (messageAnswer == System.Windows.Forms.DialogResult.Yes)
                {
                    string tool_Data = buildXmlTemplate();
                    // The same path pattern as saveTemplate. The file is already listed, so the
                    // combo is not rebuilt.
                    File.WriteAllText(PATH_APP_TEMPLATES_SAVED + @"\" + m_curXmlTemplateName + ".xml", tool_Data);
                }
            }
        }

        private void saveAs_Template()
        {
            // The same input box instance is reused. Only OK saves, and its InputResponse is the
            // name the user typed.
            DialogResult result = m_inputBox.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                saveTemplate(m_inputBox.InputResponse);
                // The saved template becomes the current one, so the next Save writes to it.
                cmbXmlTemplates.SelectedIndex = getIndexFromName(cmbXmlTemplates, m_inputBox.InputResponse);
            }
        }

        private void PopulateXmlTemplatesCombo()
        {
            cmbXmlTemplates.Items.Clear();
            // The placeholder sits at index 0 with value "-1", which
            // cmbXmlTemplates_SelectedIndexChanged checks for.
            cmbXmlTemplates.Items.Add(new Item("<select template>", "-1"));

            // Every file in the folder is listed, whatever its extension.
            string[] files = Directory.GetFiles(PATH_APP_TEMPLATES_SAVED);
            string file;
            for (int i = 0; i < files.Length; i++)
            {
                file = files[i];
                
                // Display name is the text between the last separator and the last dot, so
                // "...\Blue.xml" shows as "Blue". The Value keeps the full path, which
                // loadXmlTemplate opens.
                cmbXmlTemplates.Items.Add(new Item(sub(file, Path.DirectorySeparatorChar.ToString(), "."), file));
            }

            // If the default name is not listed, getIndexFromName gives -1, which clears the
            // selection.
            cmbXmlTemplates.SelectedIndex = getIndexFromName(cmbXmlTemplates, mDefault_Xml_Template_Name);
        }

        private void cmbXmlTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when SelectedIndex is -1.
            Item item = (Item)cmbXmlTemplates.SelectedItem;

            // The "-1" placeholder, or no selection (a default template that is not listed), clears
            // the current name so that Save falls back to Save As.
            if (item == null || item.Value.Equals("-1"))
                m_curXmlTemplateName = "";
            else
            {
                m_curXmlTemplateName = item.Name;
                loadXmlTemplate(item.Value);
            }
        }

        private void loadXmlTemplate(string xmlFile)
        {
            XPathNavigator nav;
            XPathDocument docNav;
            // The whole file is parsed here. A missing file or malformed XML throws, and this
            // method does not catch it.
            docNav = new XPathDocument(xmlFile);
            nav = docNav.CreateNavigator();

            // Each radio button is checked only on an exact match, so an unknown value leaves all
            // four unchecked.
            string popStyle = getXmlValue(nav, "string", "pop_style");
            radPop_Text.Checked = popStyle.Equals("text");
            radPop_Image.Checked = popStyle.Equals("image");
            radPop_Both.Checked = popStyle.Equals("both");
            radPop_None.Checked = popStyle.Equals("none");
            // Only the exact lowercase text "true" checks the box; anything else clears it.
            chkDisableAction.Checked = (getXmlValue(nav, "string", "disableInteraction").Equals("true")) ? true : false;

            // Same pattern as pop_style: one direction button per value, none checked for an
            // unknown value.
            radDirDown.Checked = getXmlValue(nav, "string", "direction").Equals("down");
            radDirUp.Checked = getXmlValue(nav, "string", "direction").Equals("up");
            radDirLeft.Checked = getXmlValue(nav, "string", "direction").Equals("left");
            radDirRight.Checked = getXmlValue(nav, "string", "direction").Equals("right");

            txtNumOfItems.Text = getXmlValue(nav, "integer", "num_of_items");
            txtStreakDisplay.Text = getXmlValue(nav, "integer", "show_streak_every");

            // Array items come back joined by commas with double quotes removed, so items "a" and
            // "b" become a,b.
            txtTextItems.Text = getXmlValue(nav, "string-array", "pop_text");

            cmbPopStreakFont.SelectedIndex = getIndexFromName(cmbPopTextFont, getXmlValue(nav, "string", "font_name_streakPop"));
            // Convert.ToDecimal parses the element's text, so non-numeric text throws a
            // FormatException here.
            txtPopStreakFontSize.Value = Convert.ToDecimal(getXmlValue(nav, "integer", "font_size_streakPop"));
            // Colours are stored as a nine-character string: character 0 is a prefix, 1-2 are
            // alpha, and 3-8 are red, green and blue in hex.
            string colorHexValue = getXmlValue(nav, "color", "font_color_streakPop");
            // Opacity is (256 - alpha) / 256 * 100. Alpha "40" (64) gives 192/256*100 = 75, and
            // alpha "00" gives 100.
            txtPopStreakFontOpacity.Value = Convert.ToDecimal(((256 - Convert.ToInt32(colorHexValue.Substring(1, 2), 16)) / (float)256) * 100);
            // The label colour is built without the stored alpha; the opacity control above
            // carries that part.
            lblPopStreakFontColor.BackColor = getColorFromArgbHexString(colorHexValue);

            cmbPopTextFont.SelectedIndex = getIndexFromName(cmbPopTextFont, getXmlValue(nav, "string", "font_name_pop"));
            txtPopTextFontSize.Text = getXmlValue(nav, "integer", "font_size_pop");
            colorHexValue = getXmlValue(nav, "color", "font_color_pop");
            txtPopTextFontOpacity.Value = Convert.ToDecimal(((256 - Convert.ToInt32(colorHexValue.Substring(1, 2), 16)) / (float)256) * 100);
            lblPopTextFontColor.BackColor = getColorFromArgbHexString(colorHexValue);

            cmbCounterFont.SelectedIndex = getIndexFromName(cmbPopTextFont, getXmlValue(nav, "string", "font_name_streak"));
            txtCounterFontSize.Value = Convert.ToDecimal(getXmlValue(nav, "integer", "font_size_streak"));
            colorHexValue = getXmlValue(nav, "color", "font_color_streak");
            txtCounterFontOpacity.Value = Convert.ToDecimal(((256 - Convert.ToInt32(colorHexValue.Substring(1, 2), 16)) / (float)256) * 100);
            lblCounterFontColor.BackColor = getColorFromArgbHexString(colorHexValue);

            // Each speed array is shown as one comma-joined line, as getXmlValue returns it.
            txtSpeed_Slow.Text = getXmlValue(nav, "integer-array", "slow");
            txtSpeed_Standard.Text = getXmlValue(nav, "integer-array", "standard");
            txtSpeed_Fast.Text = getXmlValue(nav, "integer-array", "fast");
        }

        public static Color getColorFromArgbHexString(string argbHexString)
        {
            // Alpha is fixed at 255 and only characters 3-8 are read. For example "#80FF0000"
            // gives Color(255, 255, 0, 0). A string shorter than nine characters makes Substring
            // throw.
            return Color.FromArgb(int.Parse("FF", System.Globalization.NumberStyles.HexNumber),
                        int.Parse(argbHexString.Substring(3, 2), System.Globalization.NumberStyles.HexNumber),
                        int.Parse(argbHexString.Substring(5, 2), System.Globalization.NumberStyles.HexNumber),
                        int.Parse(argbHexString.Substring(7, 2), System.Globalization.NumberStyles.HexNumber));
        }
        
        /// <summary>
        /// Looks up a typed resource element under /resources by its name attribute. For string,
        /// integer and color, the single node's text is returned. SelectSingleNode gives null when
        /// nothing matches, so ToString then throws. A type outside the five known ones returns an
        /// empty string.
        /// </summary>
        public static string getXmlValue(XPathNavigator nav, string type, string name)
        {
            XPathNodeIterator nodes;
            string return_value = "";

            if (type.Equals("string") || type.Equals("integer") || type.Equals("color"))
            {
                // XPathNavigator.ToString returns the node's string value, the text inside the
                // element.
                return nav.SelectSingleNode("/resources/" + type + "[@name='" + name + "']").ToString();
            }

            else if (type.Equals("string-array") || type.Equals("integer-array"))
            {
                // Items are visited in document order.
                nodes = nav.Select("/resources/" + type + "[@name='" + name + "']/item");
                while (nodes.MoveNext()) {
                    // Each item is prefixed with a comma, so items 1, 2, 3 build ",1,2,3".
                    return_value += "," + nodes.Current.ToString();
                }
                // Substring(1) drops the leading comma added before the first item; an array with no
                // items gives an empty string.
                return return_value.Replace("\"","").Substring(Math.Min(1, return_value.Length));
            }

            return return_value;
        }

        public static string sub(string text, string leftMarker, string rightMarker)
        {
            // Takes the text between the last leftMarker and the last rightMarker. For
            // "C:\t\My.Tpl.xml" with "\" and "." this gives "My.Tpl". If rightMarker is missing or
            // comes before leftMarker, the whole text is returned unchanged.
            int start = text.LastIndexOf(leftMarker) + leftMarker.Length;
            // If leftMarker is absent, LastIndexOf gives -1, so a one-character marker makes start
            // 0. For example "a.b" with "\" and "." gives "a".
            int stop = text.LastIndexOf(rightMarker);
            if (stop != -1 && stop > start)
                return text.Substring(start, stop - start);
            return text;
        }

        /// <summary>
        /// Linear, case-sensitive search on Item.Name that returns the first matching position. The
        /// result is -1 when there is no match, which callers assign to SelectedIndex to clear the
        /// selection. Every entry must be an Item, or the cast throws.
        /// </summary>
        public static int getIndexFromName(ComboBox combo, string name)
        {
            int i = 0;
            Item item;
            foreach (object obj in combo.Items)
            {
                item = (Item)obj;
                if (item.Name.Equals(name))
                    return i;
                ++i;
            }
            return -1;
        }

        private void menuSetAsDefault_Click(object sender, EventArgs e)
        {
            // Needs a selected saved template. The name is written through saveConfig, and later
            // PopulateXmlTemplatesCombo and menuLoadDefault_Click select it.
            if (!m_curXmlTemplateName.Equals(""))
            {
                mDefault_Xml_Template_Name = m_curXmlTemplateName;
                saveConfig();
                MessageBox.Show("Default template was set successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("No template selected. Use the dropdown to select a custom user template first.", "No template selected", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void menuLoadDefault_Click(object sender, EventArgs e)
        {
            // Selecting the default entry lets cmbXmlTemplates_SelectedIndexChanged reload it. If
            // the name is not listed, the selection is cleared instead.
            cmbXmlTemplates.SelectedIndex = getIndexFromName(cmbXmlTemplates, mDefault_Xml_Template_Name);
        }

        private void chkPopPreview_CheckedChanged(object sender, EventArgs e)
        {
            drawImageSelection();
        }

        private void cmbPopTextFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            drawImageSelection();
            // Font changes redraw both the image selection and the named font preview.
            drawFontPreview("action");
        }

        private void cmbPopStreakFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            drawImageSelection();
            drawFontPreview("streak");
        }

        /// <summary>
        /// Builds a keystore at txtKey_Filename by running the JDK's keytool, and returns true only
        /// on success. btnCreateCompany_Click stops when it returns false.
        /// </summary>
        private bool createKey()
        {
            // The trimmed password must be six or more characters, so "  abc  " is refused. The
            // same password is later used for both the key and the store.
            if( txtKey_Filename.Text.Equals("") ||
                txtKey_Alias.Text.Equals("") ||
                txtKey_Password.Text.Equals("") ||
                txtKey_Name.Text.Equals("") ||
                txtKey_Org.Text.Equals("") ||
                txtKey_OrgType.Text.Equals("") ||
                txtKey_City.Text.Equals("") ||
                txtKey_State.Text.Equals("") ||
                txtKey_Country.Text.Equals("") ||
                txtKey_Password.Text.Trim().Length < 6)
            {
                MessageBox.Show("All fields are mandatory when creating a digital key. The password must be at least 6 characters long.", "Key Creation Form Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            Process proc = new Process();
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            string commandLine;
            string errorLine = "";
            string keyFile = txtKey_Filename.Text;

            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.CreateNoWindow = true;
            // keytool is looked for under bin in the configured JDK folder; it is checked for
            // existence before anything is run.
            proc.StartInfo.FileName = combine(mJDK_Dir.FullName, @"bin\keytool.exe");

            if (!File.Exists(proc.StartInfo.FileName))
            {
                MessageBox.Show("File not found: \"" + proc.StartInfo.FileName + "\"\n\nkeytool.exe cannot be found at the location you have indicated. Go to the configuration tab and make sure that you have correctly specified the JDK directory.", "Missing file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            // Order of the fields: Name to CN, Org to OU, OrgType to O, City to L, State to ST,
            // Country to C, joined with ", ".
            string keyData = "CN=" + txtKey_Name.Text +
                            ", OU=" + txtKey_Org.Text +
                            ", O=" + txtKey_OrgType.Text +
                            ", L=" + txtKey_City.Text +
                            ", ST=" + txtKey_State.Text +
                            ", C=" + txtKey_Country.Text;

            // Every user value goes through quoteArgument. -validity is in days, and the key and
            // the store share one password.
            commandLine = "-genkey -alias " + quoteArgument(txtKey_Alias.Text) + " -keystore " + quoteArgument(keyFile) + " -keypass " + quoteArgument(txtKey_Password.Text) + " -storepass " + quoteArgument(txtKey_Password.Text) + " -dname " + quoteArgument(keyData) + " -validity 10000";

            try
            {
                proc.StartInfo.Arguments = commandLine;
                proc.Start();

                // Only stderr is redirected. Its full text is read once keytool has exited and
                // becomes errorLine.
                StreamReader s = proc.StandardError;
                proc.WaitForExit();
                errorLine = s.ReadToEnd();
                s.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show("An error occured while creating your key.\n\nMake sure you have write access to the directory you've specified above." + exc.Message, "Error creating key", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                proc.Dispose();

                // Any stderr text counts as failure, and then false is returned, so the caller
                // does not save a company whose keystore was never created.
                if (!errorLine.Equals(""))
                    MessageBox.Show("Security key not created. Try again.\n\n" + errorLine, "Error creating key.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            // True only when keytool wrote nothing to stderr.
            return errorLine.Equals("");
        }

        private void btnRun_SdkManager_Click(object sender, EventArgs e)
        {
            Process proc = new Process();
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            proc.StartInfo.CreateNoWindow = true;
            // The SDK path comes from settings. Start throws if the file is missing, and the catch
            // turns that into a message.
            proc.StartInfo.FileName = combine(mAndroid_SDK_Dir.FullName, "AVD Manager.exe");
            try
            {
                proc.Start();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error running SDK Manager.\nMake sure that the Android SDK property is set correctly in Settings tab.\n\n" + exc.Message, "Error running SDK Manager", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Dispose frees this Process object only; the started program keeps running.
                proc.Dispose();
            }
        }

        private void btnRun_DDMS_Click(object sender, EventArgs e)
        {
            Process proc = new Process();
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            proc.StartInfo.CreateNoWindow = true;
            // Same launch pattern as the SDK manager, but it starts ddms.bat from the SDK's tools
            // folder.
            proc.StartInfo.FileName = combine(mAndroid_SDK_Dir.FullName, @"tools\ddms.bat");
            try
            {
                proc.Start();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error running Dalvik Debug Monitor.\nMake sure that the Android SDK property is set correctly in Settings tab.\n\n" + exc.Message, "Error running Dalvik Debug Monitor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                proc.Dispose();
            }
        }

        private void installApkToAvd(string pathToApk)
        {
            // Controls are disabled and a progress dialog is shown before the background install
            // starts.
            enableControls(false);
            showThreadWorkingDialog("Installing...");
            List<object> app_data = new List<object>();
            // The worker gets a list: item 0 is the APK path and item 1 is the SDK folder.
            app_data.Add(pathToApk);
            app_data.Add(mAndroid_SDK_Dir.FullName);
            workerInstallApp.RunWorkerAsync(app_data);
        }

        /// <summary>
        /// Looks for the full and free APK of appName under each company code's archive folder.
        /// Index 0 is the full build and index 1 the free one, as menuInstallFull_Click and
        /// menuInstallFree_Click read them. A code "acme.games" with app "Snow" checks
        /// PATH_ARCHIVE\acme\games\Snow LWP\Snow LWP.apk. A later company's match overwrites an
        /// earlier one, and a missing APK leaves "".
        /// </summary>
        private string[] getApks(string appName)
        {
            string[] result = new string[2] { "", ""};
            string[] company_codes = mCompanies.getColumn(2);
            string[] free_suffix = new string[2] { " LWP", " LWP Free"};
            string full_path;
            for (int i = 0; i < company_codes.Length; ++i)
            {
                for (int j = 0; j < free_suffix.Length; ++j)
                {
                    full_path = combine(PATH_ARCHIVE, company_codes[i].Replace(".", @"\"));
                    full_path = combine(full_path, appName + free_suffix[j] + @"\" + appName + free_suffix[j] + ".apk");
                    if (File.Exists(full_path))
                        result[j] = full_path;
                }
            }

            return result;
        }

        private void txtPackageName_TextChanged(object sender, EventArgs e)
        {

        }

        private void menuInstallFull_Click(object sender, EventArgs e)
        {
            // An empty entry means no full APK was found, so nothing is installed.
            string path = m_InstallApkPaths[0];
            if (!path.Equals(""))
                installApkToAvd(path);
        }

        private void menuInstallFree_Click(object sender, EventArgs e)
        {
            string path = m_InstallApkPaths[1];
            if (!path.Equals(""))
                installApkToAvd(path);
        }

        private void btnOpen_Items_Click(object sender, EventArgs e)
        {
            // The items folder sits next to the executable. Explorer opens only if it exists, and
            // the quotes keep paths with spaces whole.
            string itemsFolder =  combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "items");
            if(Directory.Exists(itemsFolder))
                System.Diagnostics.Process.Start("explorer.exe", "\"" + itemsFolder + "\"");
        }

        private void btnOpen_Working_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(mWorking_Dir.FullName))
                System.Diagnostics.Process.Start("explorer.exe", "\"" + mWorking_Dir.FullName + "\"");
        }

        private void btnOpen_Fonts_Click(object sender, EventArgs e)
        {
            string fontsFolder = combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), FONTS_FOLDER);
            if (Directory.Exists(fontsFolder))
                System.Diagnostics.Process.Start("explorer.exe", "\"" + fontsFolder + "\"");
        }

        private void btnOpen_Root_Click(object sender, EventArgs e)
        {
            string folder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            if (Directory.Exists(folder))
                System.Diagnostics.Process.Start("explorer.exe", "\"" + folder + "\"");
        }

        private void menuItem_Build_Click(object sender, EventArgs e)
        {
            FileInfo[] settingFiles = new FileInfo[1];

            // One file is wrapped in an array for validateAndStartBuild. A null result means the
            // project has no build settings yet.
            settingFiles[0] = getBuildSettingsFile(tree.SelectedNode.Name);
            if (settingFiles[0] == null)
            {
                showWarning(
                    "The project you have selected for building has not been configured yet."
                    , "Project not configured");
                return;
            }

            validateAndStartBuild(settingFiles);
        }

        private void lblWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenLink(lblWebsite.Text);
        }

        //this method will open a link in browser
        public void OpenLink(string sUrl)
        {
            // Process.Start with a URL uses the shell's default handler. On any failure other than
            // Win32Exception it retries with IExplore.exe. A Win32Exception, or an error from that
            // retry, is dropped without a message.
            try
            {
                System.Diagnostics.Process.Start(sUrl);
            }
            catch (Exception ex)
            {
                if (ex.GetType().ToString() != "System.ComponentModel.Win32Exception")
                {
                    try
                    {
                        //open in IE
                        ProcessStartInfo sInfo = new ProcessStartInfo("IExplore.exe", sUrl);
                        System.Diagnostics.Process.Start(sInfo);
                        sInfo = null;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        private void tabConfigTabs_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g;
            string tabName;
            int nCurrentX;
            int nCurrentY;
            SizeF oSizeF;

            // Draws each tab title in black, 6 pixels from the left and centred vertically. For a
            // 20-pixel-high tab and 14-pixel text, the top is bounds.Top + 3.
            RectangleF oRectangleF = new RectangleF(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width, e.Bounds.Height - 2);
            TabControl oTabControl = (TabControl)sender;
            g = e.Graphics;
            tabName = oTabControl.TabPages[e.Index].Text;

            oSizeF = g.MeasureString(tabName, oTabControl.Font);
            nCurrentX = e.Bounds.Left + 6;
            nCurrentY = (int)(e.Bounds.Top + (e.Bounds.Height - oSizeF.Height) / 2);

            g.DrawString(tabName, oTabControl.Font, Brushes.Black, nCurrentX, nCurrentY);
        }

        private void tabMainTools_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g;
            string tabName;
            int nCurrentX;
            int nCurrentY;
            SizeF oSizeF;

            // Same drawing as tabConfigTabs_DrawItem, for the main tool tabs.
            RectangleF oRectangleF = new RectangleF(e.Bounds.X + 2, e.Bounds.Y + 2, e.Bounds.Width, e.Bounds.Height - 2);
            TabControl oTabControl = (TabControl)sender;
            g = e.Graphics;
            tabName = oTabControl.TabPages[e.Index].Text;

            oSizeF = g.MeasureString(tabName, oTabControl.Font);
            nCurrentX = e.Bounds.Left + 6;
            nCurrentY = (int)(e.Bounds.Top + (e.Bounds.Height - oSizeF.Height) / 2);

            g.DrawString(tabName, oTabControl.Font, Brushes.Black, nCurrentX, nCurrentY);
        }

        private void treeItemFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A selected node with no previous sibling, the first in its level, rebuilds the tree;
            // any other node gets image 2 while selected.
            if (treeItemFolders.SelectedNode.PrevNode == null)
            {
                loadItemFoldersTree();
            }
            else
                treeItemFolders.SelectedNode.SelectedImageIndex = 2;

            // After the rebuild the selection may be gone, so it is checked before the items panel
            // is filled.
            if(treeItemFolders.SelectedNode != null)
                populateItemsPanel(treeItemFolders.SelectedNode.Name);
        }

       
        private void treeItemFolders_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Saves the form as a new company or as changes to the selected one, depending on which
        /// mode flag is set.
        /// </summary>
        private void btnCreateCompany_Click(object sender, EventArgs e)
        {
            string keyFilename = "";
            // One tick value names both the keystore and the pitch file of this save, so they pair
            // up and do not clash with earlier saves.
            long timestamp = DateTime.Now.Ticks;

            // The code is the name with all non-alphanumerics removed: "  A-1 Co " becomes "A1Co".
            // Fewer than three remaining characters is refused.
            Regex rgx = new Regex("[^a-zA-Z0-9]+");
            txtCompanyName.Text = txtCompanyName.Text.Trim();
            string comp = rgx.Replace(txtCompanyName.Text, "");

            if (comp.Equals("") || comp.Length < 3)
            {
                MessageBox.Show("You have entered an invalid company name", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // Duplicates are compared on column 1, the stripped name, so "Ab-c" clashes with
            // "Abc". When editing, a match on the row's own index is allowed.
            string[] array = mCompanies.getColumn(1);
            int index = Array.IndexOf(array, comp);

            if ((isAddingCompanyData && index != -1) || (isEditingCompanyData && index != -1 && index != lstCompanies.SelectedIndex))
            {
                MessageBox.Show("A company with this name already exists.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (isAddingCompanyData)
            {
                if (radCreateKey_Import.Checked)
                {
                    // An imported keystore must already exist on disk.
                    if (File.Exists(lblImportKeyFilename.Text))
                    {
                        keyFilename = lblImportKeyFilename.Text;
                    }
                    else
                    {
                        showWarning("The file: '" + lblImportKeyFilename.Text + "' does not exist. Please select a keystore file.", "Keystore file not indicated");
                        return;
                    }
                }

                else if (radCreateKey_New.Checked)
                {
                    // The root and one separator are cut from PATH_COMPANIES to give a relative
                    // path. Root "C:\app" and companies "C:\app\companies" give
                    // "companies\Acme_<ticks>.keystore".
                    keyFilename = PATH_COMPANIES.Substring(PATH_ROOT.Length + 1) + "\\" + comp + "_" + timestamp + ".keystore";
                }

            }
            else if (isEditingCompanyData)
            {
                // Editing keeps the label's keystore path, which btnEditCompany_Click updates only
                // when that file exists.
                keyFilename = lblImportKeyFilename.Text;
            }

            // createKey reads this box as the keystore path, so it must be set before the call
            // below.
            txtKey_Filename.Text = keyFilename;

            // The pitch is checked before a key is created, so a refused pitch leaves no keystore.
            if ((txtSalesPitch.Text.Trim()).Length == 0 || (txtSalesPitch.Text).Length > 4000)
            {
                MessageBox.Show("You must enter a sales pitch that will be used when you publish your applications to the market. There is a limit of 4000 characters.", "Invalid Sales Pitch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (isAddingCompanyData && radCreateKey_New.Checked)
            {
                // createKey shows its own messages, so a failure just stops here.
                if (!createKey()) return;
            }
            
            
            string company_code = comp;
            // Same relative folder and tick suffix as the keystore. Each save writes a new pitch
            // file, and the row points to it.
            string pitchFile = PATH_COMPANIES.Substring(PATH_ROOT.Length + 1) + "\\" + comp + "_" + timestamp + ".txt";

            try
            {
                File.WriteAllText(pitchFile, txtSalesPitch.Text);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Sales pitch file could not be saved: " + pitchFile + "\n\n" + exc.Message, "Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (isAddingCompanyData)
            {
                // Row columns: 0 display name, 1 stripped name, 2 company code, 3 keystore path, 4
                // pitch path, 5 build template tag. getPart and getColumn elsewhere read these
                // positions.
                mCompanies.addEntry(txtCompanyName.Text + ";" + comp + ";" + company_code + ";" + txtKey_Filename.Text + ";" + pitchFile + ";[BuildTemplate] FallingItems");
                lstCompanies.Items.Add(txtCompanyName.Text);
            }

            else if (isEditingCompanyData)
            {
                int index_Selected = lstCompanies.SelectedIndex;
                mCompanies.updateEntry(index_Selected, txtCompanyName.Text + ";" + comp + ";" + company_code + ";" + txtKey_Filename.Text + ";" + pitchFile + ";[BuildTemplate] FallingItems");
                // Inserting at the index pushes the old entry to index + 1, which is then removed,
                // so the list keeps its position.
                lstCompanies.Items.Insert(index_Selected, txtCompanyName.Text);
                lstCompanies.Items.RemoveAt(index_Selected + 1);
            }

            // cancelEditingCompany clears both flags, so they are copied first to choose the
            // success message.
            bool wasAddingCompanyData = isAddingCompanyData;
            bool wasEditingCompanyData = isEditingCompanyData;

            mCompanies.saveFile();
            cancelEditingCompany();

            if (wasAddingCompanyData)
                MessageBox.Show("Company created successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (wasEditingCompanyData)
                MessageBox.Show("Saved changes successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The build company combo is refilled with codes (column 2) as values and display
            // names (column 0) as text.
            populateCombo(cmbBuildCompany, mCompanies .getColumn(2), mCompanies .getColumn(0), 0);
        }

        private void lstCompanies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 happens while the list is empty or being changed; there is no row to read.
            if (lstCompanies.SelectedIndex == -1) return;

            txtCompanyName.Text = mCompanies .getPart(lstCompanies.SelectedIndex, 0);
            lblImportKeyFilename.Text = mCompanies .getPart(lstCompanies.SelectedIndex, 3);
            
            try
            {
                // A missing or unreadable pitch file shows a warning and leaves the previous pitch
                // text in place.
                txtSalesPitch.Text = File.ReadAllText(mCompanies.getPart(lstCompanies.SelectedIndex, 4));
            }
            catch (Exception exc)
            {
                MessageBox.Show("Could not read sales pitch file: " + mCompanies.getPart(lstCompanies.SelectedIndex, 4) + "\n\n" + exc.Message, "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void loadCompanyList()
        {
            string[] name = mCompanies.getColumn(0);
            foreach (string n in name)
                lstCompanies.Items.Add(n);
        }

        private void btnRemoveCompany_Click(object sender, EventArgs e)
        {
            if (lstCompanies.SelectedIndex == -1) return;

            DialogResult messageAnswer = MessageBox.Show("Are you sure that you want to delete this company:" + "\n\n" + mCompanies .getPart(lstCompanies.SelectedIndex, 0)  , "Confirm Deletion", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            
            if (messageAnswer == System.Windows.Forms.DialogResult.OK)
            {
                // Rows and list entries share indices, so the stored row is removed and saved
                // before the list entry. The last entry is then selected, which gives -1 on an
                // empty list.
                mCompanies .removeEntry(lstCompanies.SelectedIndex);
                mCompanies.saveFile();
                lstCompanies.Items.RemoveAt(lstCompanies.SelectedIndex);
                lstCompanies.SelectedIndex = lstCompanies.Items.Count - 1;
            }
        }

        private void btnCancelEditingCompany_Click(object sender, EventArgs e)
        {
            cancelEditingCompany();
        }

        /// <summary>
        /// Leaves add or edit mode: both flags cleared, key fields emptied and locked, the form
        /// shown read-only for the selected row.
        /// </summary>
        private void cancelEditingCompany()
        {
            isAddingCompanyData = false;
            isEditingCompanyData = false;

            TextBox textBox;

            // Only TextBox children of panelNewKey are reset. Other controls fail the cast, the
            // catch swallows it, and textBox stays null.
            foreach (Control c in tabCompanyOptions.Controls["panelNewKey"].Controls)
            {
                textBox = null;
                try
                {
                    textBox = (TextBox)c;
                }
                catch
                {
                }

                if (textBox !=null)
                {
                    textBox.Text = "";
                    textBox.Enabled = false;
                }
            }

            txtCompanyName.Text = mCompanies.getPart(lstCompanies.SelectedIndex, 0);
            
            try
            {
                // A pitch file that cannot be read is ignored here, without a message.
                txtSalesPitch.Text = File.ReadAllText(mCompanies.getPart(lstCompanies.SelectedIndex, 4));
            }
            catch { }

            lblImportKeyFilename.Text = mCompanies.getPart(lstCompanies.SelectedIndex, 3);

            txtCompanyName.Enabled = false;
            txtSalesPitch.Enabled = false;
            
            btnCreateCompany.Visible = false;
            btnCancelEditingCompany.Visible = false;

            lstCompanies.Enabled = true;
            btnOpenImportKeyDialog.Visible = false;
            
            radCreateKey_Import.Enabled = false;
            radCreateKey_New.Enabled = false;

            // Selecting the last row lets lstCompanies_SelectedIndexChanged load that row's
            // fields.
            lstCompanies.SelectedIndex = lstCompanies.Items.Count - 1;
        }

        /// <summary>
        /// Enters add mode with empty, editable fields and "create new key" preselected;
        /// btnCreateCompany_Click reads the mode flag.
        /// </summary>
        private void btnAddCompany_Click(object sender, EventArgs e)
        {
            TextBox textBox;
            
            foreach (Control c in tabCompanyOptions.Controls["panelNewKey"].Controls)
            {
                textBox = null;
                try
                {
                    textBox = (TextBox)c;
                }
                catch
                {
                }

                if (textBox !=null)
                {
                    textBox.Text = "";
                    textBox.Enabled = true;
                }
            }

            txtCompanyName.Text = "";
            txtSalesPitch.Text = "";

            txtCompanyName.Enabled = true;
            txtSalesPitch.Enabled = true;

            lblImportKeyFilename.Text = "";
            // New key is the default, so btnCreateCompany_Click will run createKey unless Import
            // is chosen.
            radCreateKey_New.Checked = true;
            btnOpenImportKeyDialog.Visible = true;
            
            isAddingCompanyData = true;

            btnCreateCompany.Text = "Add Company";
            btnCreateCompany.Visible = true;

            txtCompanyName.Focus();

            btnCancelEditingCompany.Visible = true;
            // The list is locked while adding, so the selection cannot change under the form.
            lstCompanies.Enabled = false;
            
            radCreateKey_Import.Enabled = true;
            radCreateKey_New.Enabled = true;
        }

        private void btnEditCompany_Click(object sender, EventArgs e)
        {
            if (lstCompanies.SelectedIndex == -1) return;

            // Import is checked because an edited company keeps its keystore; a key is created
            // only when adding.
            radCreateKey_Import.Checked = true;

            string key_filename = mCompanies .getPart(lstCompanies.SelectedIndex, 3);
            // The label and the file dialog are updated only if the stored keystore exists.
            // Otherwise the label keeps its previous text, which is then saved as the key path.
            if (File.Exists(key_filename))
            {
                lblImportKeyFilename.Text = key_filename;
                openFile.FileName = key_filename;
            }
            isEditingCompanyData = true;

            btnCreateCompany.Text = "Save Changes";
            btnCreateCompany.Visible = true;

            btnCancelEditingCompany.Visible = true;
            
            txtCompanyName.Enabled = true;
            txtSalesPitch.Enabled = true;
            
            txtCompanyName.Focus();
            // The list is locked so SelectedIndex still points at the row that
            // btnCreateCompany_Click updates.
            lstCompanies.Enabled = false;

            string[] row;
            row = mCompanies.getRow(lstCompanies.SelectedIndex);

            txtCompanyName.Text = row[0];
            
            try
            {
                // A pitch file that cannot be read leaves the pitch box as it was, without a
                // message.
                txtSalesPitch.Text = File.ReadAllText(row[4]);
            }
            catch 
            {
            }
        }

        private void cmbBuildCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of build company reapplies the build options.
            setBuildOptions();
        }

    }
}
