/*
 * Drives the project side of a Windows Forms tool that prepares live wallpaper builds from images.
 * Selecting a project node loads its image, pads it, shows a preview and restores saved settings;
 * saving writes a semicolon-separated settings file and an XML file filled from a template.
 * saveSettings writes and selectProject reads the settings fields by the same positions: name,
 * image file, hdpi crop, mdpi crop, pad color, falling images, popping images, template file. Form
 * fields such as mCurNode, mImage, mPaddedImage, mRelImg, mSel and m_Selection are shared, so a
 * project must be selected before its settings can be saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace zalromex
{
    public partial class frmAutoTool : Form
    {
        #region Private Methods
        /// <summary>
        /// Validates the selected project, then writes two files beside its image: the XML from
        /// buildXmlTemplate and the settings text file. Every check returns before anything
        /// changes, so a refused save leaves the node text and the files as they were.
        /// </summary>
        private void saveSettings()
        {
            
            //Make sure a tree node is selected
            if (mCurNode == null) { return; }

            //make sure the crop sizes are set
            if (m_Selection.SelectionRectangleHdpi == null || m_Selection.SelectionRectangleMdpi == null)
            {
                MessageBox.Show("Make sure to set crop sizes for both 'High' and 'Low' resolutions options. Go to the Preview tab to set them.", "Crop settings not set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //makes sure that all info needed is there
            string appName = txtAppName.Text.Trim();
            string packageName = formatAppName(appName);
            if (!isAppNameValid(appName)) { return; }

            //check to see if the new app name already exists
            bool nameExists = false;
            // Only project nodes under the first root are compared, and the match is exact and
            // case-sensitive.
            foreach (TreeNode node in tree.Nodes[0].Nodes)
            {
                // The selected node carries COLOR_SELECTED_NODE_BG, set in tree_AfterSelect, so it
                // is skipped and saving a project under its own unchanged name is not a conflict.
                if (node.Text.Equals(appName) && node.BackColor != COLOR_SELECTED_NODE_BG)//make sure it is not the selected node or else it will report back as true
                {
                    nameExists = true;
                    break;
                }
            }
            if (nameExists)
            {
                MessageBox.Show("A live wallpaper application with the name: '" + appName + "' already exists in the work list. You must specify a unique name.", "Application name conflict", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //form each of the settings strings to save to a file
            string crop_Area_Hdpi = m_Selection.toString(m_Selection.toRectangle(m_Selection.convertToRealCoords(m_Selection.getSelectionRectangle("hdpi"))));
            string crop_Area_Mdpi = m_Selection.toString(m_Selection.toRectangle(m_Selection.convertToRealCoords(m_Selection.getSelectionRectangle("mdpi"))));
            string original_file_path = mCurNode.Name;
            FileInfo original_file = new FileInfo(original_file_path);
            string original_file_name = original_file_path.Substring(original_file_path.LastIndexOf("\\") + 1, original_file_path.LastIndexOf(".") - original_file_path.LastIndexOf("\\") - 1);
            // Pad color is stored as "R,G,B", e.g. an orange of 255,128,0 gives "255,128,0"; it
            // becomes field 4 of the settings line.
            string padColor = clrDialog.Color.R + "," + clrDialog.Color.G + "," + clrDialog.Color.B;
            string file_to_save = combine(original_file.DirectoryName, upToLast(original_file.Name, ".") + "_settings.txt");

            // Fields 0 to 4 of the settings line: app name, image file name, hdpi crop, mdpi crop,
            // pad color. Fields 5 to 7 are appended when writing. selectProject reads fields 2 to
            // 7 by position, so this order must stay fixed.
            string info = appName + ";" +
                                original_file.Name + ";" +
                                crop_Area_Hdpi + ";" +
                                crop_Area_Mdpi + ";" +
                                padColor;

            //check and save Popping and Falling images
            if (radPop_Image.Checked || radPop_Both.Checked)
            {
                // The count label, set by the panel-filling methods, stands in for the number of
                // popping images; "0" means none were chosen.
                if (lblpanelPoppingCount.Text.Equals("0"))
                {
                    MessageBox.Show("You have selected 'Image' or 'Both' as Action Style, however you did not select any Action Images.", "Action Images not selected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }
            if (radPop_Text.Checked || radPop_Both.Checked)
            {
                //make sure something was entered for the text beginning
                string popTextInput = txtTextItems.Text.Replace(",", "").Replace(" ", "");
                if (popTextInput.Equals(""))
                {
                    MessageBox.Show("You have selected 'Text' or 'Both' as Action Style, however you did not enter any Action Text.", "Action Text not provided", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //form the node's new text
            mCurNode.Text = appName;

            //create a new xml file in the working directory that uses all the xml info
            string xml_file_to_save = combine(original_file.DirectoryName, upToLast(original_file.Name, ".") + "_template.xml");
            // Written before the settings file, which names this template as its last field.
            File.WriteAllText(xml_file_to_save, buildXmlTemplate());

            string fallingImages = getImageFilenames(panelFalling);
            string poppingImages = getImageFilenames(panelPopping);
            // Falling images become field 5 and popping images field 6, each a comma list of
            // folder\file names from getImageFilenames.
            File.WriteAllText(file_to_save, info + ";" + fallingImages + ";" + poppingImages + ";" + upToLast(original_file.Name, ".") + "_template.xml");

            // Rebuilding the tree makes the renamed node and the new files show.
            createProjectTree();
        }

        /// <summary>
        /// Turns each PictureBox Name, a full path, into its last folder plus file name and joins
        /// them with commas; e.g. "C:\items\fruit\apple.png" gives "fruit\apple.png". An empty
        /// panel gives "".
        /// </summary>
        private string getImageFilenames(Panel container)
        {
            string filenames = "";
            foreach (PictureBox item in container.Controls)
            {
                string name = item.Name;
                // Both '\' and the platform separator are searched, so paths built either way
                // split correctly.
                int lastSlash = name.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar });
                string filename = name.Substring(lastSlash + 1);
                string directory = name.Substring(0, lastSlash);
                // The cut starts after the separator before the parent folder, keeping
                // "folder\file"; populateImagesPanelFromSettings later prefixes PATH_ITEMS to
                // rebuild the full path.
                filenames += "," + name.Substring(directory.LastIndexOfAny(new char[] { '\\', Path.DirectorySeparatorChar }) + 1);
            }
            // Every entry was prefixed with a comma, so the first character is dropped.
            if (filenames.Length == 0) { return ""; }
            else { return filenames.Substring(1); }
        }

        /// <summary>
        /// Fills the text from mXmlTemplateText by inserting values after named markers through
        /// insertIntoTemplate; each insertion works on the result of the one before, and a marker
        /// that is not found adds nothing.
        /// </summary>
        private string buildXmlTemplate()
        {
            string t = mXmlTemplateText;

            //Create the styling
            const string actionSTYLE_TEXT = "text";
            const string actionSTYLE_IMAGE = "image";
            const string actionSTYLE_BOTH = "both";
            const string actionSTYLE_NONE = "none";
            // Text is the fallback when none of the image, both or none buttons is checked.
            string actionStyle = actionSTYLE_TEXT;
            if (radPop_Image.Checked) { actionStyle = actionSTYLE_IMAGE; }
            else if (radPop_Both.Checked) { actionStyle = actionSTYLE_BOTH; }
            else if (radPop_None.Checked) { actionStyle = actionSTYLE_NONE; }

            //Build the template by filling in the gaps
            t = insertIntoTemplate(t, "disableInteraction", chkDisableAction.Checked ? "true" : "false");
            // Nested conditional: down, then up, then left, otherwise right.
            t = insertIntoTemplate(t, "direction", radDirDown.Checked ? "down" : radDirUp.Checked ? "up" : radDirLeft.Checked ? "left" : "right");
            t = insertIntoTemplate(t, "pop_style", actionStyle);
            t = insertIntoTemplate(t, "num_of_items", txtNumOfItems.Text);
            t = insertIntoTemplate(t, "show_streak_every", txtStreakDisplay.Text);
            // An empty text box still inserts one empty <item></item>, since getArrayFromText
            // always yields at least one item.
            t = insertIntoTemplate(t, "pop_text", getArrayFromText(txtTextItems.Text));

            string itemsPathString = getListOfPanelImageNames(SCREEN_ITEM_PREFIX, panelFalling);
            string popsPathString = getListOfPanelImageNames(ACTION_ITEM_PREFIX, panelPopping);
            // Image lists are inserted only when non-empty, so an empty panel adds no empty item.
            if (!itemsPathString.Equals("")) { t = insertIntoTemplate(t, "screen_items", getArrayFromText(itemsPathString)); }
            if (!popsPathString.Equals("")) { t = insertIntoTemplate(t, "action_items", getArrayFromText(popsPathString)); }



            // Each font combo is expected to hold Item objects; the cast uses the selected item's
            // Name.
            t = insertIntoTemplate(t, "font_name_streakPop", ((Item)cmbPopStreakFont.SelectedItem).Name);
            t = insertIntoTemplate(t, "font_size_streakPop", txtPopStreakFontSize.Value.ToString());
            t = insertIntoTemplate(t, "font_color_streakPop", getFontColor("streak"));

            t = insertIntoTemplate(t, "font_name_pop", ((Item)cmbPopTextFont.SelectedItem).Name);
            t = insertIntoTemplate(t, "font_size_pop", txtPopTextFontSize.Value.ToString());
            t = insertIntoTemplate(t, "font_color_pop", getFontColor("text"));

            t = insertIntoTemplate(t, "font_name_streak", ((Item)cmbCounterFont.SelectedItem).Name);
            t = insertIntoTemplate(t, "font_size_streak", txtCounterFontSize.Value.ToString());
            t = insertIntoTemplate(t, "font_color_streak", getFontColor("counter"));

            // These markers include the start of a name attribute, e.g. name="slow, so the
            // insertion lands right after the closing quote and '>' that follow it.
            t = insertIntoTemplate(t, "name=\"slow", getArrayFromText(txtSpeed_Slow.Text));
            t = insertIntoTemplate(t, "name=\"standard", getArrayFromText(txtSpeed_Standard.Text));
            t = insertIntoTemplate(t, "name=\"fast", getArrayFromText(txtSpeed_Fast.Text));

            return t;
        }

        /// <summary>
        /// Builds an #AARRGGBB string from a label's back color; R=255, G=128, B=0 gives
        /// "#FFFF8000". A key other than "text", "streak" or "counter" gives "#FF000000".
        /// </summary>
        private string getFontColor(string key)
        {
            Color colorObj = Color.Black;
            int opacityValue = 0;

            if (key.Equals("text")) { colorObj = lblPopTextFontColor.BackColor; opacityValue = (int)txtPopTextFontOpacity.Value; }
            else if (key.Equals("streak")) { colorObj = lblPopStreakFontColor.BackColor; opacityValue = (int)txtPopStreakFontOpacity.Value; }
            else if (key.Equals("counter")) { colorObj = lblCounterFontColor.BackColor; opacityValue = (int)txtCounterFontOpacity.Value; }

            string hexColor = "FF"; //always full opacity
            // "X2" pads each channel to two uppercase hex digits, so 10 becomes "0A".
            return "#" + hexColor + colorObj.R.ToString("X2") + colorObj.G.ToString("X2") + colorObj.B.ToString("X2");
        }

        /// <summary>
        /// Converts comma-separated text into a run of &lt;item&gt; elements: "a , b,c " becomes
        /// "&lt;item&gt;a&lt;/item&gt;&lt;item&gt;b&lt;/item&gt;&lt;item&gt;c&lt;/item&gt;". Empty
        /// input yields one empty item, and ",," yields three.
        /// </summary>
        private string getArrayFromText(string text)
        {
            text = text.Trim();            
            string strArray = "";
            //remove all spaces around commas
            text = Regex.Replace(text, @"\s*,\s*", ",");
            string[] words = text.Split(',');
            // Word text is XML-escaped, so '<' or '&' in input stays text in the template.
            foreach (string word in words) { strArray += "<item>" + System.Security.SecurityElement.Escape(word.Trim()) + "</item>"; }
            //we have manually added open-close tags
            return strArray;
        }

        /// <summary>
        /// Used find the index of marker and insert the textToInsert after the last marker char
        /// </summary>
        /// <param name="sourceText">string to search through</param>
        /// <param name="marker">string to search for in sourceText</param>
        /// <param name="textToInsert">string to insert after marker</param>
        /// <returns>string</returns>
        private string insertIntoTemplate(string sourceText, string marker, string textToInsert)
        {
            //find the tag after which we need to start the item insertion eg. <pop_text>
            string t = sourceText;
            // Only the first occurrence of the marker is used; when it is absent the text comes
            // back unchanged.
            int t_index = sourceText.IndexOf(marker);
            if (t_index == -1) { return t; }
            // Example: for marker name="slow inside <string-array name="slow">, the insertion
            // point is two characters past the marker, right after the quote and '>'.
            return t.Insert(t_index + marker.Length + 2, textToInsert);//2 is length of the '>' after tag name and space before it
        }

        /// <summary>
        /// Returns the text after the last occurrence of from, skipping one character; when from is
        /// absent LastIndexOf gives -1, so the whole string is returned.
        /// </summary>
        private string FromLast(string str, string from)
        {
            return str.Substring(str.LastIndexOf(from) + 1);
        }

        /// <summary>
        /// Loads the project image into mImage, pads it to getPadSize with clr as fill, and makes
        /// mRelImg, a preview of the padded image, then sizes picBox to that preview. The current
        /// selection, if any, is pointed at the new images before the old ones are disposed, so it
        /// never draws with a disposed image.
        /// </summary>
        private void setSelectedProjectImage(string filename, Color clr)
        {
            if (File.Exists(filename))
            {
                //Preview the image in a picturebox
                Bitmap bm = new Bitmap(mFilename);
                // The previous images are released once the selection points at the new ones.
                Image[] previous = { mImage, mPaddedImage, mRelImg };
                mImage = bm;
                mPaddedImage = padImage(mImage, getPadSize(mImage), clr);
                // Fixed preview size; picBox is sized to match it below, and picBox_Click reads
                // pixels at these preview coordinates.
                mRelImg = resizeImage(mPaddedImage, new Size(589, 516));
                if (mSel != null) { mSel.originalImage = mImage; mSel.mImage = mPaddedImage; mSel.mRelImg = mRelImg; }
                foreach (Image old in previous) if (old != null) old.Dispose();
                picBox.Width = mRelImg.Width;
                picBox.Height = mRelImg.Height;
            }
            else { MessageBox.Show("Critical Error: The image you have selected does not exist"); }
        }

        /// <summary>
        /// Gives the padding that was added, e.g. a 1000x800 padded image over a 900x800 original
        /// gives 100x0; selectProject calls it right after setSelectedProjectImage.
        /// </summary>
        private Size getPadSize(Image biggerImage, Image smallerImage)
        {
            return new Size(biggerImage.Width - smallerImage.Width, biggerImage.Height - smallerImage.Height);
        }

        /// <summary>
        /// Runs for project nodes (level 1): records the node, loads the image with the saved pad
        /// color, rebuilds both selection objects, restores saved crops, image lists and template,
        /// and fills the info labels. Without a settings file the array stays empty and every
        /// restore step is skipped, leaving defaults and "(not set)" labels.
        /// </summary>
        private void selectProject()
        {
            if (tree.SelectedNode.Level == 1)
            {
                tabsGeneral.SelectedIndex = 0;
                // An empty array marks "no saved settings"; each restore below checks Length > 0.
                string[] selectedNodeSettingsArray = new string[0];

                mCurNode = tree.SelectedNode;
                mFilename = mCurNode.Name;

                //get the settings from file
                string settingsFile = getSettingsFilename(mCurNode);
                if (File.Exists(settingsFile))
                { selectedNodeSettingsArray = readSettingsFile(settingsFile); }

                //get the color
                Color tempColor = clrDialog.Color;
                if (selectedNodeSettingsArray.Length > 0)
                { tempColor = getColor(selectedNodeSettingsArray[4]); }

                //Preview the image in a picturebox
                setSelectedProjectImage(mFilename, tempColor);
                clrDialog.Color = tempColor;
                lblPadColor.BackColor = tempColor;
                // Computed from the images just made, so the selection objects match the padding
                // actually applied.
                Size padSizeJustUsed = getPadSize(mPaddedImage, mImage);

                // Both objects are replaced on every selection and hold this project's images and
                // pad size; saveSettings later reads crop areas from m_Selection.
                mSel = new Selection(mImage, mPaddedImage, mRelImg, padSizeJustUsed);
                m_Selection = new SelRect(mPaddedImage.Size, padSizeJustUsed, mRelImg.Size);

                m_redSelectionRectangle = m_Selection.getMaxSelectionRectangle(m_ScreenSize);

                //Show the previous settings (if this settings file exists)
                if (selectedNodeSettingsArray.Length > 0)
                {
                    // Saved crops are in padded-image coordinates (field 2 hdpi, field 3 mdpi) and
                    // are scaled back to preview coordinates here.
                    m_Selection.setSelectionRectangle(m_Selection.convertToScaledCoords(getCropArea(selectedNodeSettingsArray[2])), "hdpi");
                    m_Selection.setSelectionRectangle(m_Selection.convertToScaledCoords(getCropArea(selectedNodeSettingsArray[3])), "mdpi");
                    // mSel keeps one selection per type, so type is switched before each
                    // setSelection; hdpi is set last so it remains current.
                    mSel.type = "mdpi";
                    mSel.setSelection(mSel.getRelRect(getCropArea(selectedNodeSettingsArray[3])));
                    mSel.type = "hdpi";
                    mSel.setSelection(mSel.getRelRect(getCropArea(selectedNodeSettingsArray[2])));
                    lblSaveMid.Text = "(set)";
                    lblSaveMid.ForeColor = COLOR_BLUE;
                    lblSaveHD.Text = "(set)";
                    lblSaveHD.ForeColor = COLOR_BLUE;
                }
                else //default the settings and show the user that settings are not set
                {
                    lblSaveMid.Text = "(not set)";
                    lblSaveMid.ForeColor = Color.Red;
                    lblSaveHD.Text = "(not set)";
                    lblSaveHD.ForeColor = Color.Red;
                }
                
                // Whether or not settings were loaded, the view ends on the hdpi selection,
                // matching radHD being checked below.
                mSel.setConstraint("width");
                mSel.type = "hdpi";
                mSel.sel = mSel.getSelRect();

                radHD.Checked = true;

                string upToLastStep = upToLast(mCurNode.Text, ".");
                // The app name shown is cut to 30 characters.
                if (upToLastStep.Length > 30) { upToLastStep = upToLastStep.Substring(0, 30); }
                txtAppName.Text = upToLastStep;

                // The largest selection rectangle is reported in padded-image pixels, not preview
                // pixels.
                Rectangle r = m_Selection.toRectangle(m_Selection.convertToRealCoords(m_redSelectionRectangle));
                lblOriginalImageSize.Text = "Original Image: " + mImage.Width + "x" + mImage.Height;
                lblImageInfo.Text = "Padded Image: " + mPaddedImage.Width + "x" + mPaddedImage.Height;
                lblSelInfo.Text = "Selection: " + r.Width + "x" + r.Height;

                //check if the user has already setup the popping and screen items
                if (selectedNodeSettingsArray.Length > 0)
                {
                    // Fields 5 and 6 are comma lists of folder\file names; field 7 is the template
                    // file name, looked up in mWorking_Dir.
                    populateImagesPanelFromSettings(selectedNodeSettingsArray[5], panelFalling, lblpanelFallingCount);
                    populateImagesPanelFromSettings(selectedNodeSettingsArray[6], panelPopping, lblpanelPoppingCount);
                    //Load the xml template
                    loadXmlTemplate(combine(mWorking_Dir.FullName, selectedNodeSettingsArray[7]));
                }

                // Drawn last so the preview shows the restored selection.
                drawImageSelection();
            }
        }

        /// <summary>
        /// Rebuilds a panel from a comma list of folder\file names, one PictureBox per file found
        /// under PATH_ITEMS, in a single row. Names whose file is missing are skipped, so the label
        /// shows only what loaded; an empty string splits to one empty name and loads nothing.
        /// </summary>
        private void populateImagesPanelFromSettings(string filenames, Panel panelToPopulate, Label labelToIncrement)
        {
            int ITEM_SIZE = PICBOX_SIZE;
            const int PADDING = 3;
            string[] itemsToPop = filenames.Split(',');
            panelToPopulate.Controls.Clear();
            foreach (string item in itemsToPop)
            {
                if (File.Exists(PATH_ITEMS + "\\" + item))
                {
                    int itemIndex = panelToPopulate.Controls.Count;
                    PictureBox p = new PictureBox();
                    p.BorderStyle = BorderStyle.FixedSingle;
                    p.Size = new Size(ITEM_SIZE, ITEM_SIZE);
                    // Point(int) takes the low 16 bits as x and the high 16 bits as y, so these
                    // small offsets place boxes along the top edge at 0, ITEM_SIZE+3,
                    // 2*(ITEM_SIZE+3) and so on.
                    p.Location = new Point((itemIndex) * (ITEM_SIZE + PADDING));
                    p.SizeMode = PictureBoxSizeMode.CenterImage;
                    p.Image = getScaledImageFromFile(PATH_ITEMS + "\\" + item);
                    // The full path is kept in Name; getImageFilenames cuts it back to folder\file
                    // on save.
                    p.Name = PATH_ITEMS + "\\" + item;
                    p.Click += new EventHandler(picBoxAddedImage_Click);
                    panelToPopulate.Controls.Add(p);
                }
            }
            labelToIncrement.Text = "" + panelToPopulate.Controls.Count;
        }

        /// <summary>
        /// Lists each subfolder of PATH_ITEMS as a node after a leading "Refresh" node, with the
        /// folder's full path as node Name. Image indexes 0 and 1 refer to the refresh and folder
        /// icons added in loadImages, which must run first.
        /// </summary>
        private void loadItemFoldersTree()
        {
            if (!Directory.Exists(PATH_ITEMS)) { return; }
            DirectoryInfo dir = new DirectoryInfo(PATH_ITEMS);
            treeItemFolders.Nodes.Clear();//reset
            treeItemFolders.ImageIndex = 1;
            // With no subfolders the tree stays empty, without even the Refresh node.
            if (dir.GetDirectories().Length == 0) { MessageBox.Show("No Items"); }
            else
            {
                TreeNode node = new TreeNode("Refresh");
                node.ForeColor = COLOR_BLUE;
                node.ImageIndex = 0;
                treeItemFolders.Nodes.Add(node);
                foreach (DirectoryInfo folder in dir.GetDirectories())
                {
                    node = new TreeNode(folder.Name);
                    node.Name = folder.FullName;
                    node.ForeColor = COLOR_GRAY;
                    node.ImageIndex = 1;
                    treeItemFolders.Nodes.Add(node);
                }
            }
        }

        private void loadImages()
        {
            // Icon order fixes the indexes used by the folder tree: 0 refresh, 1 folder, 2 open
            // folder.
            mImageList = new ImageList();
            mImageList.Images.Add(zalromex.Properties.Resources.refresh_24);
            mImageList.Images.Add(zalromex.Properties.Resources.folder_icon_24);
            mImageList.Images.Add(zalromex.Properties.Resources.folder_open_icon_24);
            treeItemFolders.ImageList = mImageList;
        }


        /// <summary>
        /// Shows every .png in fullpath in the falling-images panel. Disposing a control removes it
        /// from its parent, so the loop ends once the panel is empty; a missing folder then leaves
        /// it empty.
        /// </summary>
        private void populateItemsPanel(string fullpath)
        {
            while (panelFallingImages.Controls.Count > 0) panelFallingImages.Controls[0].Dispose();
            if (!Directory.Exists(fullpath)) { return; }
            DirectoryInfo dir = new DirectoryInfo(fullpath);

            PictureBox p;
            int itemIndex = 0;
            FileInfo[] fi = dir.GetFiles("*.png");//only png files
            // Boxes are added until there is one per file.
            if (fi.Length > panelFallingImages.Controls.Count)
            { addPictureBoxesToItemsPanel(fi.Length - panelFallingImages.Controls.Count); }

            foreach (Control item in panelFallingImages.Controls)
            {
                p = (PictureBox)item;
                // Boxes past the file count are hidden rather than removed.
                if (itemIndex < fi.Length)
                {
                    p.Image = getScaledImageFromFile(fi[itemIndex].FullName);
                    // Full path in Name, the form getImageFilenames expects.
                    p.Name = fi[itemIndex].FullName;
                    p.Show();
                }
                else
                { p.Hide(); }
                itemIndex++;
            }
        }

        /// <summary>
        /// Adds boxes in a grid of seven per row starting at the top-left, since xi and yi start at
        /// 0 on every call. E.g. the eighth box (i=7) wraps to xi=0, yi=1, placed at (PADDING,
        /// size+2*PADDING).
        /// </summary>
        private void addPictureBoxesToItemsPanel(int numToAdd)
        {
            PictureBox p;
            const int PADDING = 5;//also used for top and left padding
            int size = PICBOX_SIZE;
            int xi = 0;
            int yi = 0;

            for (int i = 0; i < numToAdd; i++)
            {
                p = new PictureBox();
                p.BorderStyle = BorderStyle.FixedSingle;
                p.Size = new Size(size, size);

                if (xi == 7) { xi = 0; yi++; }
                p.Location = new Point((xi) * (size + PADDING) + PADDING, (yi) * (size + PADDING) + PADDING);
                p.SizeMode = PictureBoxSizeMode.CenterImage;
                p.Click += new EventHandler(picBoxItem_Click);
                panelFallingImages.Controls.Add(p);
                xi++;
            }
        }

        /// <summary>
        /// Returns an Image object if the file exsists, null otherwise.
        /// Also resizes the image (doesnt change the aspect ratio)
        /// to fit within a 70x70 box.
        /// </summary>
        /// <param name="filename">path to a file</param>
        /// <returns></returns>
        private Image getScaledImageFromFile(string filename)
        {
            // Callers assign the null result straight to a PictureBox image, which then shows
            // nothing.
            if (!File.Exists(filename)) { return null; }
            else
            {
                try
                {
                    //This value is dependant upon the aspect ratio of the pictures
                    //we are using in our live wallpapers (height:width == 0.583333) <- after ratio is simplified
                    float WIDTH_HEIGHT_RATIO = 0.5833333f;
                    // The source image is released once it is copied, so the file is not held.
                    Image original = Image.FromFile(localPath(filename));
                    Bitmap img;
                    //if the scaled image reaches the picture box size we scale it down to fit, otherwise,
                    //if it is above the minimum size scale it by the ratio
                    if ((int)(original.Width * WIDTH_HEIGHT_RATIO) >= PICBOX_SIZE || (int)(original.Height * WIDTH_HEIGHT_RATIO) >= PICBOX_SIZE)
                    {
                        //scale down
                        float resizeRatio = (float)PICBOX_SIZE / Math.Max(original.Height, original.Width);
                        img = new Bitmap(original, (int)(original.Width * resizeRatio), (int)(original.Height * resizeRatio));
                    }
                    else if ((int)(original.Width * WIDTH_HEIGHT_RATIO) > MIN_SCALED_ITEM_SIZE || (int)(original.Height * WIDTH_HEIGHT_RATIO) > MIN_SCALED_ITEM_SIZE)
                    {
                        //scale down by the WIDTH_HEIGHT_RATIO
                        img = new Bitmap(original, (int)(original.Width * WIDTH_HEIGHT_RATIO), (int)(original.Height * WIDTH_HEIGHT_RATIO));
                    }
                    else
                    { img = new Bitmap(original, original.Width, original.Height); }
                    original.Dispose();
                    return img;
                }
                catch
                {
                    // Any read or decode failure shows an error and yields null, so one bad file
                    // does not stop a panel from loading.
                    showError("Error reading item image file:\n\n" + filename + "\n\nMake sure this file is a .png and is not corrupt. Try opening this file using some third party software like MS Paint to make sure it is not corrupt.", "Image read error");
                    return null;  
                }
            }
        }

        /// <summary>
        /// Like populateImagesPanelFromSettings, builds one row of PictureBoxes from a comma list
        /// under PATH_ITEMS, but sets no border and no Name on them.
        /// </summary>
        private void populateItemFolders(string filenames, Panel panelToPopulate, Label labelToIncrement)
        {
            int size = PICBOX_SIZE;
            int space = 3;
            string[] itemsToPop = filenames.Split(',');
            panelToPopulate.Controls.Clear();
            foreach (string item in itemsToPop)
            {
                if (File.Exists(PATH_ITEMS + "\\" + item))
                {
                    int itemIndex = panelToPopulate.Controls.Count;
                    PictureBox p = new PictureBox();
                    p.Size = new Size(size, size);
                    p.Location = new Point((itemIndex) * (size + space));
                    p.SizeMode = PictureBoxSizeMode.CenterImage;
                    p.Image = getScaledImageFromFile(PATH_ITEMS + "\\" + item);
                    p.Click += new EventHandler(picBoxAddedImage_Click);
                    panelToPopulate.Controls.Add(p);
                }
            }
            labelToIncrement.Text = "" + panelToPopulate.Controls.Count;
        }

        #endregion

        #region Events
        /// <summary>
        /// Loads the project first, then moves the highlight: the node named mSelectedProjectName
        /// gets a transparent background and its saved fore color back, and the new node gets
        /// COLOR_SELECTED_NODE_BG and white text. saveSettings relies on that background to tell
        /// the selected node apart.
        /// </summary>
        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectProject();
            //reset the selected tree view
            if (tree.SelectedNode.Level == 1)//Projects level
            {
                foreach (TreeNode ptnode in tree.Nodes[0].Nodes)
                {
                    if (ptnode.Name.Equals(mSelectedProjectName))
                    {
                        ptnode.BackColor = Color.Transparent;
                        ptnode.ForeColor = mSelectedNodeForecolor;
                    }
                }
                //set the newly selected tree view
                mSelectedProjectName = tree.SelectedNode.Name;
                tree.SelectedNode.BackColor = COLOR_SELECTED_NODE_BG;
                // The fore color is saved before being set to white so it can be restored on the
                // next selection.
                mSelectedNodeForecolor = tree.SelectedNode.ForeColor;
                tree.SelectedNode.ForeColor = Color.White;
            }
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            int selectedCount = 0;
            // Counts only checked project nodes under the first root; deeper nodes are not
            // included.
            foreach (TreeNode tn in tree.Nodes[0].Nodes)
            {
                if (tn.Checked) { selectedCount++; }
            }
            lblCheckedCount.Text = "Selected: " + selectedCount;
        }

        /// <summary>
        /// Finds the padded size: each side is the largest of the HD resolution side, the original
        /// side and the sides implied by mRATIO_HD and a 4:3 phone ratio. For a 400x300 original
        /// the 4:3 terms give about 400 and 300, so only the HD and mRATIO_HD terms can enlarge it.
        /// The result is never smaller than the original.
        /// </summary>
        private Size getPadSize(Image originalImage)
        {
            int origWidth = originalImage.Width;
            int origHeight = originalImage.Height;
            double aspectRatio = ((double)origWidth / origHeight);
            double WallpaperWidthHeightRatio = mRATIO_HD;
            double phoneAspectRatio = 1.3333333333333333;
            Size sizeResult = new Size(origWidth, origHeight);

            //Some calculations to manipulate an image to
            //fit the given aspect ratio
            double a = System.Math.Ceiling(origHeight * WallpaperWidthHeightRatio);
            double b = System.Math.Ceiling(origWidth / WallpaperWidthHeightRatio);
            double c = System.Math.Ceiling(origHeight * phoneAspectRatio);
            double d = System.Math.Ceiling(origWidth / phoneAspectRatio);

            double sizeW = System.Math.Max(
                    System.Math.Max(
                        System.Math.Max(mRESOLUTION_HD.Width, a), c), origWidth);
            double sizeH = System.Math.Max(
                    System.Math.Max(
                        System.Math.Max(mRESOLUTION_HD.Height, b), d), origHeight);
            // Values are whole after Ceiling; Convert.ToInt16 throws OverflowException above
            // 32767.
            return new Size(
                Convert.ToInt16(sizeW),
                Convert.ToInt16(sizeH));
        }

        private void btnJavaDir_Click(object sender, EventArgs e)
        {
            // The path is used only when the dialog returns OK; getDirectoryInfo yields null for a
            // folder that does not exist.
            diagResult = folderBrowser.ShowDialog();
            if (diagResult == DialogResult.OK)
            {
                lblJavaDir.Text = folderBrowser.SelectedPath;
                mJDK_Dir = getDirectoryInfo(folderBrowser.SelectedPath);
            }
        }

        private void btnSdkDir_Click(object sender, EventArgs e)
        {
            diagResult = folderBrowser.ShowDialog();
            if (diagResult == DialogResult.OK)
            {
                lblSdkDir.Text = folderBrowser.SelectedPath;
                mAndroid_SDK_Dir = getDirectoryInfo(folderBrowser.SelectedPath);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // saveConfig shows its own error message, so only success is reported here.
            if (!saveConfig()) { return; }
            MessageBox.Show("Configuration saved successfully!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnBuild_Click(object sender, EventArgs e)
        {
            // ALL builds every configured project; the checked button passes CHECKED instead.
            validateAndStartBuild(getConfiguredProjectsList(BUILD_TYPE.ALL));
        }

        private void btnBuildChecked_Click(object sender, EventArgs e)
        {
            validateAndStartBuild(getConfiguredProjectsList(BUILD_TYPE.CHECKED));
        }

        private void btnBuildOne_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the signing dialog with company, version name (two parts joined by '.'), version
        /// code and the stored password and alias. Cancel returns false and keeps mPass and mAlias
        /// unchanged; otherwise the values entered become the stored ones.
        /// </summary>
        private bool PromptForPass()
        {
            m_splashScreen.Company = mCompanies.getPart(cmbBuildCompany.SelectedIndex, 0);
            m_splashScreen.NameVersion = txtVersionName1.Text + "." + txtVersionName2.Text;
            m_splashScreen.CodeVersion = txtVersionCode.Text;
            m_splashScreen.Password = mPass;
            m_splashScreen.Alias = mAlias;
            System.Windows.Forms.DialogResult dlg = m_splashScreen.ShowDialog();
            if (dlg == System.Windows.Forms.DialogResult.Cancel) { return false; }
            //Otherwise OK was selected and we got the password
            mPass = m_splashScreen.Password;
            mAlias = m_splashScreen.Alias;
            return true;
        }

        /// <summary>
        /// Shows a modal InputBox, reads InputResponse after it closes, then disposes the dialog
        /// before returning the text.
        /// </summary>
        public static string InputBox(string prompt, string title, string defaultValue)
        {
            InputBox theDialog = new InputBox();
            theDialog.FormPrompt = prompt;
            theDialog.FormCaption = title;
            theDialog.DefaultValue = defaultValue;
            theDialog.ShowDialog();
            string response = theDialog.InputResponse;
            theDialog.Close();
            theDialog.Dispose();
            return response;
        }

        private string getAppPackageName(string appName)
        {
            // E.g. a company package "com.example" and name "My App" give "com.example.myapp".
            return mCompany_PackageName + "." + formatAppName(appName);
        }

        /// <summary>
        /// E.g. "Sky-Fall 2!" gives "skyfall2"; a name made only of symbols gives "".
        /// </summary>
        private string formatAppName(string appName)
        {
            //Removes all chars except alphanumerals and underscore. Also converts everything to lower.
            return Regex.Replace(appName, "[^a-zA-Z0-9_]", "").ToLower();
        }

        /// <summary>
        /// Joins two path parts with one '\' between them: "C:\work\" and "\img.png" give
        /// "C:\work\img.png". An empty part returns the other unchanged, and only one trailing or
        /// leading '\' is trimmed.
        /// </summary>
        private static string combine(string p1, string p2)
        {
            if (p1.Equals("")) { return p2; }
            else if (p2.Equals("")) { return p1; }

            if (p1.LastIndexOf("\\") == p1.Length - 1) { p1 = p1.Substring(0, p1.Length-1); }
            if (p2.IndexOf("\\") == 0) { p2 = p2.Substring(1); }
            return p1 + "\\" + p2;
        }

        private static string localPath(string path)
        {
            // The paths are built with '\'; GDI+ under Mono opens and writes only the system's form.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// searchText is a regular expression and replaceText may use $ substitutions; the whole
        /// file is read, replaced and rewritten. Any exception shows its message and the method
        /// returns normally.
        /// </summary>
        public static void ReplaceInFile(string filePath, string searchText, string replaceText)
        {
            try
            {
                StreamReader reader = new StreamReader(filePath);
                string content = reader.ReadToEnd();
                reader.Close();

                content = Regex.Replace(content, searchText, replaceText);

                StreamWriter writer = new StreamWriter(filePath);
                writer.Write(content);
                writer.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Subfolders are copied first, each created through CreateSubdirectory, then the files;
        /// files already in the target are overwritten.
        /// </summary>
        public static void CopyFilesRecursively(DirectoryInfo source, DirectoryInfo target)
        {
            foreach (DirectoryInfo dir in source.GetDirectories())
                CopyFilesRecursively(dir, target.CreateSubdirectory(dir.Name));
            foreach (FileInfo file in source.GetFiles())
                file.CopyTo(System.IO.Path.Combine(target.FullName, file.Name), true);
        }
        #endregion

        #region MenuEvents
        /// <summary>
        /// Reads FILE_SETTINGS as KEY=value lines; the three directory keys must name existing
        /// folders, or it returns false at once. Unknown keys are ignored, and each known key adds
        /// to requiredCount, so a repeated key counts again; true needs the total to equal
        /// NUM_OF_CONFIG_SETTINGS.
        /// </summary>
        private bool validateAndLoadConfig()
        {
            string[] configlines;
            string[] parts;
            int requiredCount = 0;

            try
            {
                configlines = File.ReadAllLines(FILE_SETTINGS);
            }
            catch (Exception e)
            {
                MessageBox.Show("Error reading Settings file. Please restart the application.\n\n" + e.Message, "Settings file read error");
                return false;
            }
            

            foreach (string line in configlines)
            {
                parts = line.Split('=');
                switch (parts[0])
                {
                    case JDK_DIR:
                        lblJavaDir.Text = parts[1];
                        mJDK_Dir = getDirectoryInfo(parts[1]);
                        if (mJDK_Dir == null) { return false; }
                        requiredCount++;
                        break;
                    case ANDROID_SDK_DIR:
                        lblSdkDir.Text = parts[1];
                        mAndroid_SDK_Dir = getDirectoryInfo(parts[1]);
                        if (mAndroid_SDK_Dir == null) { return false; }
                        requiredCount++;
                        break;
                    case WORKING_DIR:
                        btnChangeWorkFolder.Text = parts[1];
                        mWorking_Dir = getDirectoryInfo(parts[1]);
                        if (mWorking_Dir == null) { return false; }
                        requiredCount++;
                        break;
                    case DEFAULT_XML_TEMPLATE_NAME:
                        mDefault_Xml_Template_Name = parts[1];
                        requiredCount++;
                        break;
                    case DEFAULT_COMPANY:
                        mDefault_Company = parts[1];
                        requiredCount++;
                        break;
                    default:
                        break;
                }
            }
            if (requiredCount != NUM_OF_CONFIG_SETTINGS) { return false; }
            return true;
        }

        private DirectoryInfo getDirectoryInfo(string dir_path)
        {
            if (Directory.Exists(dir_path)) { return new DirectoryInfo(dir_path); }
            else { return null; }
        }

        private FileInfo getFileInfo(string file_path)
        {
            if (File.Exists(file_path)) { return new FileInfo(file_path); }
            else { return null; }
        }

        /// <summary>
        /// Writes the five keys in the KEY=value form validateAndLoadConfig parses, then reloads
        /// them so the labels and fields follow the file. Only the three directories are required;
        /// a null template name or company is written as empty text.
        /// </summary>
        private bool saveConfig()
        {
            if (mJDK_Dir == null || mAndroid_SDK_Dir == null || mWorking_Dir == null)
            {
                MessageBox.Show("Cannot save configuration.\n\nSome of the configuration settings were not specified. Make sure to specify all settings.", "Config Save Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false; 
            }
            string settings = "";
            // Lines end with CRLF; the last line has no line ending.
            settings += "JDK_DIR=" + mJDK_Dir.FullName + "\r\n";
            settings += "ANDROID_SDK_DIR=" + mAndroid_SDK_Dir.FullName + "\r\n";
            settings += "WORKING_DIR=" + mWorking_Dir.FullName + "\r\n";
            settings += "DEFAULT_XML_TEMPLATE_NAME=" + mDefault_Xml_Template_Name + "\r\n";
            settings += "DEFAULT_COMPANY=" + mDefault_Company;
            try
            {
                File.WriteAllText(FILE_SETTINGS, settings);
            }
            catch (Exception e)
            {
                MessageBox.Show("An error occured while trying to write to the config file: \n\n" + e.Message, "Write Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            validateAndLoadConfig();
            return true;
        }
        #endregion

        #region Control Events
        private void btnOpenWorkFolder_Click(object sender, EventArgs e)
        {
            // The path is quoted so a folder with spaces is passed as one argument.
            if(Directory.Exists(mWorking_Dir.FullName))
            { Process.Start("explorer.exe", "\"" + mWorking_Dir.FullName + "\""); }
        }

        private void btnViewArchive_Click(object sender, EventArgs e)
        {
            if(Directory.Exists(PATH_ARCHIVE))
            { Process.Start("explorer.exe", "\"" + PATH_ARCHIVE + "\""); }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Only project nodes carry an image path as their Name.
            if (tree.SelectedNode.Level == 1)
            {
                if (File.Exists(tree.SelectedNode.Name))
                { Process.Start("mspaint.exe", "\"" + tree.SelectedNode.Name + "\""); }
            }
        }

        /// <summary>
        /// Appends a line, then moves the caret to the end so ScrollToCaret shows the newest entry.
        /// </summary>
        private void log(string text)
        {
            txtLog.Text += text + "\n";
            txtLog.SelectionStart = txtLog.Text.Length;
            // scroll it automatically
            txtLog.ScrollToCaret();
        }
        #endregion

        #region Select Image Events
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The list is emptied before getDirs runs on PATH_ARCHIVE, and the tree is then
            // rebuilt.
            mDirArray.Clear();
            getDirs(PATH_ARCHIVE);
            createProjectTree();
        }

        private void picBox_Click(object sender, EventArgs e)
        {
            //Color pick mode: update the pad color from the clicked pixel
            if (chkEyeDropperMode.Checked)
            {
                // Click coordinates are read against the preview bitmap, which picBox is sized to
                // in setSelectedProjectImage.
                MouseEventArgs mebr = (MouseEventArgs)e;
                Bitmap bufferedImage = (Bitmap)picBox.Image;

                if (File.Exists(mFilename))
                {
                    lblPadColor.BackColor = bufferedImage.GetPixel(mebr.X, mebr.Y);
                    clrDialog.Color = lblPadColor.BackColor;
                    // Reloading re-pads the image with the picked color, then the selection is
                    // redrawn over it.
                    setSelectedProjectImage(mFilename, clrDialog.Color);

                    drawImageSelection();
                }
            }
        }
        #endregion
    }
}
