/*
 * Handles the interactive crop selection drawn over the scaled project image, the wallpaper
 * preview with sample falling and popping items, per-image settings and version fields, and the
 * archive tree that drives filling and submitting the store's developer web form in the embedded
 * browser. Mouse handlers on picBox set m_isDown, m_isMoving and m_isResizing, update
 * m_redSelectionRectangle and end in drawImageSelection, which rebuilds the whole preview bitmap
 * from mRelImg. The density radio buttons set m_ScreenSize and mSel.type, which pick the aspect
 * ratio used while resizing and the minimum size checked on save. Selecting a file node in
 * treePublish reads the company's sales pitch, derives the title and paid flag from the node text
 * and passes them to FillUploadInfo. The save and publish buttons click buttons on the page and
 * append a line to the publish log.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace zalromex {   
    public partial class frmAutoTool : Form {   
        #region Image Selection Tool....
        // "drawImageSelection" is called whenever something changes like
        // Initialize itself or changing resolution, crop area, drawing plane.
        // This method is the heart of it and actually draws the selection on picBox.
        private void picBox_MouseDown(object sender, EventArgs e) {
            // Without a loaded selection config there is nothing to drag, and none of the drag
            // flags are set.
            if (mSel == null) return;
            // aRec is in view (picture box) coordinates, the same space as the mouse position, so
            // the hit tests below compare directly without conversion.
            Rectangle2 aRec = m_redSelectionRectangle;
            MouseEventArgs ex = (MouseEventArgs)e;
            m_ClickCoord.X = ex.X;
            m_ClickCoord.Y = ex.Y;
            // The resize handle, an m_offset-sized square at the bottom-right corner, is tested
            // first because it also lies inside the main rectangle; only the left button resizes.
            // m_isDown is set even on a miss, but MouseMove then changes nothing because neither
            // mode flag is set.
            m_isDown = true;
			
            // ### check if the resizing rectangle is clicked down
            if( ex.X >= (aRec.Right - m_offset) && ex.X <= aRec.Right && ex.Y >= ( aRec.Bottom - m_offset ) && ex.Y <= (aRec.Bottom) && ex.Button == MouseButtons.Left) {
                // ### set switch when resizing rectangle is clicked down
                m_isResizing = true;
				
            } else if( ex.X >= aRec.X && ex.X <= (aRec.X + aRec.Width) && ex.Y >= aRec.Y && ex.Y <= (aRec.Y + aRec.Height) ) {				
                // ### check if main rectangle is clicked down
                // ### mouse is down within main rectangle's bounds. now check if primary or secondary button is down
                // ### set switch when moving rectangle is clicked down
                if (ex.Button == MouseButtons.Right) {
                    // Right button inside the rectangle moves it freely in both axes.
                    m_isMoving = true;
                    m_isMovingXonly = false;
                } else if (ex.Button == MouseButtons.Left) {
                    // Left button inside the rectangle (but not on the handle) moves it
                    // horizontally only.
                    m_isMoving = true;
                    m_isMovingXonly = true;
                }
            }
            
            // #### set moving distance
            m_Distance.Width = ex.X - aRec.X;
            // m_Distance is the grab offset from the rectangle's corner, kept so the rectangle
            // does not jump under the cursor. Example: rectangle X=100, click at X=130 gives Width
            // 30; a later move to X=180 puts the rectangle at X=150.
            m_Distance.Height = ex.Y - aRec.Y;
        }
	    
        private void picBox_MouseUp(object sender, EventArgs e) {
            if (mSel == null) return;
            // Clearing every drag flag makes later MouseMove events do nothing until the next
            // MouseDown.
            m_isDown = false;
            m_isResizing = false;
            m_isMoving = false;
            m_isMovingXonly = false;
            // first convert from view to real image
            Rectangle2 R1 = m_Selection.convertToRealCoords(m_redSelectionRectangle);
            Rectangle R2 = m_Selection.toRectangle(R1);
            // The label shows the size in real image pixels, the same values btnSaveHD_Click
            // checks against the minimum resolution.
            lblSelInfo.Text = "Selection: " + R2.Width + "x" + R2.Height;
            // Redrawing with m_isDown false brings the sample items back, since drawImageSelection
            // leaves them out while dragging.
            drawImageSelection();
        }
	   
        private void picBox_MouseMove(object sender, EventArgs e) {
            MouseEventArgs ex = (MouseEventArgs) e;

            // m_isDown is only set by MouseDown after its mSel check, so mSel is non-null inside
            // this branch.
            if (m_isDown) {
                Rectangle2 Rn;
		        
                // X is clamped to the range 0 to mRelImg.Width - Rn.Width. Example: image width
                // 600, rectangle width 200, grab offset 50, mouse at 700 gives 650, which exceeds
                // 400, so X becomes 400.
                if (m_isMoving) {
                    //#### MOVING RECTANGLE
                    Rn = m_redSelectionRectangle;

                    // #### #1 horizontal (x) movement - always execute
                    if ((ex.X - m_Distance.Width ) < 0) Rn.X = 0;
                    else if ((ex.X - m_Distance.Width) > (mRelImg.Width - Rn.Width)) Rn.X = mRelImg.Width - Rn.Width;
                    else Rn.X = (ex.X - m_Distance.Width);

                    // #### #2 vertical (y) movement - execute only if not restricted
                    if (!m_isMovingXonly) {
                        // Y is clamped the same way against mRelImg.Height; left-button drags skip
                        // this, so Y keeps its value.
                        if ((ex.Y - m_Distance.Height ) < 0) Rn.Y = 0;
                        else if ((ex.Y - m_Distance.Height ) > (mRelImg.Height-Rn.Height)) Rn.Y = mRelImg.Height-Rn.Height;
                        else Rn.Y = (ex.Y - m_Distance.Height);
                    }
                    m_redSelectionRectangle = Rn;
                    drawImageSelection();
			        
                } else if (m_isResizing) {
                    //#### RESIZING RECTANGLE
                    Rn = m_redSelectionRectangle;
                    // RATIO is width divided by height for the current density; mSel.type is set
                    // by the density radio handlers.
                    float RATIO = mRATIO_HD;
                    if (mSel.type == "mdpi") RATIO = mRATIO_MD;
                    // The constraint decides whether the mouse drives width or height; any other
                    // value leaves the rectangle's size unchanged.
                    string constraint = mSel.getConstraint();
                    double height = Rn.Height; // these two are only used finally anyway
                    double width = Rn.Width;
                    // Width follows the mouse; if the mouse is at or left of Rn.X, or exactly on
                    // the image's right edge, width keeps its current value.
                    if (constraint == "width") { //i.e. we shall increase Width, but careful of boundaries
                        if (ex.X > Rn.X && ex.X < mRelImg.Width) {
                            width = (ex.X - Rn.X); // width is eqaul to x moved by
                        } else if (ex.X > mRelImg.Width) {
                            width = (mRelImg.Width - Rn.X); // width is the max distance the image - selX
                        }
                        // Example: RATIO 16/9 and width 320 give 320 / 1.777 = 180.
                        // Convert.ToInt16 rounds to the nearest integer (ties to even) and throws
                        // above 32767.
                        height = Convert.ToInt16((float)width / RATIO); // ratio is width:height, so height = width:ratio  (x:y = 16:9). 16 is width, and y is what we need. y = 16(width) / 16/9(ratio)
                        // The new size is applied only when it fits inside the image; otherwise
                        // the rectangle keeps its old size, so dragging until the height would
                        // pass the bottom stops growth instead of clipping it.
                        if ((Rn.Y + height) <= mRelImg.Height && (Rn.X + width) <= mRelImg.Width) {
                            Rn.Height = height;
                            Rn.Width = width;
                        }
                    } else if (constraint == "height") {
                        // Height follows the mouse under the same rules as width above, using Y
                        // and mRelImg.Height.
                        if (ex.Y > Rn.Y && ex.Y < mRelImg.Height) {
                            height = (ex.Y - Rn.Y);
                        } else if (ex.Y > mRelImg.Height) {
                            height = (mRelImg.Height - Rn.Y);
                        }
                        // Example: height 180 and RATIO 16/9 give 180 * 1.777 = 320.
                        width = Convert.ToInt16((float)height * RATIO); // ratio is width:height, so width = height * ratio
                        if ((Rn.Y + height) <= mRelImg.Height && (Rn.X + width) <= mRelImg.Width) {
                            Rn.Height = height;
                            Rn.Width = width;
                        }
                    }
                    m_redSelectionRectangle = Rn;
                    drawImageSelection();
                }
            }
        }
        #endregion;
        #region Helper Methods
        /// <summary>
        /// Each item's ToString is wrapped in prefix_postfix on both sides, the results are joined
        /// by single spaces and the trailing space is trimmed. Example: items a and b with
        /// prefix_postfix ' give 'a' 'b'; an empty list gives an empty string.
        /// </summary>
        private String flattenUrlArray(ArrayList ar, string separator, string prefix_postfix) {
            string str = "";
            foreach (var item in ar) {
                string urlItem = item.ToString();
                str = str + prefix_postfix + urlItem + prefix_postfix + " ";
            }
            return str.Trim();
        }
        #endregion
        #region Core Methods
        private void radHD_CheckedChanged(object sender, EventArgs e) {
            // Both objects are needed: m_Selection for the rectangle geometry and mSel for the
            // ratio type.
            if (m_Selection == null || mSel == null) return;
            m_ScreenSize = "hdpi";
            // The red rectangle is reset to the largest selection for hdpi, dropping wherever the
            // user had placed it.
            m_redSelectionRectangle = m_Selection.getMaxSelectionRectangle(m_ScreenSize);
            mSel.type = "hdpi";
            mSel.sel = mSel.getSelRect(); // also get selection rectangle into config object
            drawImageSelection();
        }

        /// <summary>
        /// Mirrors radHD_CheckedChanged for mdpi; the new type makes MouseMove resize with
        /// mRATIO_MD.
        /// </summary>
        private void radMid_CheckedChanged(object sender, EventArgs e) {
            if (m_Selection == null || mSel == null) return;
            m_ScreenSize = "mdpi";
            m_redSelectionRectangle = m_Selection.getMaxSelectionRectangle(m_ScreenSize);
            mSel.type = "mdpi";
            mSel.sel = mSel.getSelRect(); // also get selection rectangle into config object
            drawImageSelection();
        }

        // this shows two rectangles. One is in red that can be moved about and where the crop area should be selected
        // the other is the minimum crop area rectangle that might have different ratio than the red one.
        private void drawImageSelection() {
            // With no selection object the previous preview stays in picBox untouched.
            if (m_Selection == null) return;
            // The checkbox switches the dashed outline between red and blue so it stays visible on
            // different images.
            Pen pen = new Pen(chkSwitchSelectionRectangleColor.Checked ? COLOR_BLUE : Color.Red);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen pen1 = new Pen(Color.WhiteSmoke);
            pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            
            // gets the rectangle that needs to be cropped
            Rectangle2 R1 = m_Selection.getSelectionRectangle(m_ScreenSize); //CROP AREA     
            
            // convert the original image into a bitmap for drawing
            Bitmap bitmapImg1 = new Bitmap(mRelImg.Width, mRelImg.Height);
            // Each call starts from a fresh bitmap the size of mRelImg with mRelImg drawn at the
            // origin, so overlays from earlier calls never accumulate.
            Graphics g1 = Graphics.FromImage(bitmapImg1);
            g1.DrawImage(mRelImg, new Point(0, 0));
            
            // The stored crop area for m_ScreenSize is drawn in WhiteSmoke only when one has been
            // saved for that density.
            if (R1 != null) g1.DrawRectangle(pen1, m_Selection.toRectangle(R1)); // draw CROP AREA (grey rectangle)
            
            // draw red rectangle and resizing triangle
            if (m_redSelectionRectangle != null) {
                Rectangle R = m_Selection.toRectangle(m_redSelectionRectangle); // convert the object to a simple rectangle
                // Width and height are reduced by 1 so the right and bottom lines fall inside R's
                // pixel bounds.
                g1.DrawRectangle(pen, R.X, R.Y, R.Width-1, R.Height-1); // draw SELECTION RECTANGLE (red or blue)
                // This square is the same area MouseDown tests for the resize handle.
                g1.DrawRectangle(pen, R.Right-m_offset, R.Bottom-m_offset, m_offset-1, m_offset-1);				// resize object

                // draw red centered rectangle for wallaper preview
                int mRESOLUTION_W = radHD.Checked ? mRESOLUTION_HD.Width : mRESOLUTION_MD.Width;
                int mSCREEN_WIDTH = radHD.Checked ? mSCREEN_WIDTH_HD : mSCREEN_WIDTH_MD;
                // ratioScaling maps item images into preview size. Example: R.Width 480 and a
                // resolution width 960 give 0.5; in mdpi this is multiplied by 2/3 to about 0.333.
                float ratioScaling = (float)R.Width / (float)mRESOLUTION_W;
                if (radMid.Checked) {
                    ratioScaling = ratioScaling * 2f / 3f;
                }
                // The screen's share of the full resolution width, applied to R (integer division
                // truncates). Example: screen width 480, resolution width 960 and R.Width 400 give
                // 480 * 400 / 960 = 200.
                int drawWidth = (int)((mSCREEN_WIDTH * R.Width) / mRESOLUTION_W); // actual plane's width
                // Offset that centers the screen area inside R. With the same numbers: (960 - 480)
                // / 2 / 960 = 0.25, times 400 gives 100, so the 200-wide box spans 100 to 300.
                int drawX = (int)(( (mRESOLUTION_W - mSCREEN_WIDTH) / 2f / mRESOLUTION_W ) * R.Width);

                // The inner rectangle marks the visible screen width, full height, centered within
                // the selection.
                g1.DrawRectangle(pen, R.X + drawX, R.Y, (drawWidth - 1), R.Height - 1); // draw SELECTION RECTANGLE (red or blue)

                // draw fallers
                Point[] ptCoords;
                // A new Random each redraw means the sample text chosen for each slot can change
                // on every redraw.
                Random rand = new Random();
                int iF, iP;
                Image fp = null, pp = null;
                string fp_text = "";

                // Sample items are skipped while the mouse is down; MouseUp redraws them.
                if (!m_isDown) {
                    // Eight positions given as percentages of R's width and height. Example:
                    // (10,30) on a 400x300 rectangle at (50,20) is drawn at (90,110).
                    ptCoords = new Point[] { new Point(10, 30), new Point(35, 20), new Point(60, 10), new Point(80,40), new Point(30, 75), new Point(55,65), new Point(80,70), new Point(45,45) };
                    for (int i = 0; i < ptCoords.Length ; i+=1) {
                        fp = null;
                        if (panelFalling.Controls.Count > 0) {
                            // The modulo wraps when there are fewer items than slots. Example: 3
                            // falling items put item 2 in slot 5.
                            iF = i % panelFalling.Controls.Count;
                            // Each image is read from disk on every redraw and disposed after
                            // drawing, below.
                            if (File.Exists(panelFalling.Controls[iF].Name)) fp = Image.FromFile(localPath(panelFalling.Controls[iF].Name));
                        }
                        pp = null;
                        if (panelPopping.Controls.Count > 0) {
                            iP = i % panelPopping.Controls.Count;
                            if (File.Exists(panelPopping.Controls[iP].Name)) pp = Image.FromFile(localPath(panelPopping.Controls[iP].Name));
                        }

                        fp_text = "";
                        // Splitting on commas yields one entry when the text has no comma; entries
                        // keep their spaces.
                        string[] textList = txtTextItems.Text.Split(new char[] { ',' });
                        // The upper bound of Random.Next is exclusive, so any entry of textList
                        // can be chosen.
                        fp_text = textList[rand.Next(0, textList.Length)];

                        // With pop preview on, slots 4 to 7 show popping items and slots 0 to 3
                        // falling items; with it off all eight slots show falling items.
                        if (chkPopPreview.Checked && i >= 4) {
                            if (radPop_Both.Checked) {
                                // In Both mode slots 4 and 5 get text and slots 6 and 7 get the
                                // popping image. The font size is 20 scaled by the size
                                // percentage, e.g. 150 gives 30. The family name comes from the
                                // selected Item in cmbPopTextFont, filled by populateFontsList.
                                if (i < 6) using (Font font = new Font(((Item)cmbPopTextFont.SelectedItem).Name, (float)System.Convert.ToInt32(20 * Convert.ToInt32(txtPopTextFontSize.Value) / 100f))) using (Brush brush = new SolidBrush(lblPopTextFontColor.BackColor)) g1.DrawString(fp_text, font, brush, (int)(R.Left + ptCoords[i].X*R.Width/100f), (int)(R.Top + ptCoords[i].Y*R.Height/100f));
                                else {
                                    // Popping images are scaled by ratioScaling and placed at the
                                    // slot's percentage position within R.
                                    if (pp != null) g1.DrawImage(pp, (int)(R.Left + ptCoords[i].X*R.Width/100f), (int)(R.Top + ptCoords[i].Y*R.Height/100f), pp.Width*ratioScaling, pp.Height*ratioScaling);
                                }
                            } else if (radPop_Image.Checked) {
                                // Image-only mode draws the popping image in every pop slot (4 to
                                // 7).
                                if (pp != null) g1.DrawImage(pp, (int)(R.Left + ptCoords[i].X*R.Width/100f), (int)(R.Top + ptCoords[i].Y*R.Height/100f), pp.Width*ratioScaling, pp.Height*ratioScaling);
                            } else if (radPop_Text.Checked) using (Font font = new Font(((Item)cmbPopTextFont.SelectedItem).Name, (float)System.Convert.ToInt32(20 * Convert.ToInt32(txtPopTextFontSize.Value) / 100f))) using (Brush brush = new SolidBrush(lblPopTextFontColor.BackColor)) g1.DrawString(fp_text, font, brush, (int)(R.Left + ptCoords[i].X*R.Width/100f), (int)(R.Top + ptCoords[i].Y*R.Height/100f));
                        } else {
                            // A falling slot with no image available draws nothing.
                            if (fp != null) g1.DrawImage(fp, (int)(R.Left + ptCoords[i].X*R.Width/100f), (int)(R.Top + ptCoords[i].Y*R.Height/100f), fp.Width*ratioScaling, fp.Height*ratioScaling);
                        }
                        // The item images read from disk are released once drawn.
                        if (fp != null) fp.Dispose();
                        if (pp != null) pp.Dispose();
                    }
                }

                // Center of R; the crosshair arms reach measure pixels each way.
                Point centerOfRedRectangle = new Point((R.Right - R.Left) / 2 + R.Left, (R.Bottom - R.Top) / 2 + R.Top);
                int measure = 5;
                g1.DrawLine(pen, centerOfRedRectangle.X - measure, centerOfRedRectangle.Y, centerOfRedRectangle.X + measure, centerOfRedRectangle.Y);
                g1.DrawLine(pen, centerOfRedRectangle.X, centerOfRedRectangle.Y - measure, centerOfRedRectangle.X, centerOfRedRectangle.Y + measure);
            }
            // The Graphics and pens are disposed here; the bitmap stays alive because picBox keeps
            // it.
            g1.Dispose();
            pen.Dispose();
            pen1.Dispose();
            // The previous preview is released once the new one is shown.
            Image previous = picBox.Image;
            picBox.Image = bitmapImg1; // Draw the final bitmap onto the 'viewer'
            if (previous != null) previous.Dispose();
        }
        #endregion
        private void btnSaveHD_Click(object sender, EventArgs e) {
            if (m_Selection == null) return;
            // The check below uses real image pixels, not the view size.
            Rectangle2 R1 = m_Selection.convertToRealCoords(m_redSelectionRectangle);
            Rectangle R2 = m_Selection.toRectangle(R1);
            //set mininum width for selection
            int mw = mRESOLUTION_HD.Width;
            int mh = mRESOLUTION_HD.Height;
            string sMsg = "(set)";
            Label lbl = lblSaveHD;
            // mdpi switches both the minimum size and which status label is updated.
            if (m_ScreenSize == "mdpi") { // medium dpi screen 
                mw = mRESOLUTION_MD.Width;
                mh = mRESOLUTION_MD.Height;
                sMsg = "(set)";
                lbl = lblSaveMid;
            }
            // Both dimensions must reach the minimum. Example: a real selection of 1000x700
            // against a minimum of 960x800 fails on height alone.
            if (R2.Width < mw || R2.Height < mh) {
                MessageBox.Show("Selected crop area is too small. The minumum " + (m_ScreenSize.Equals("hdpi") ? "'High" : "'Medium") + " Resolution' crop area must be " + mw + "x" + mh, "Invalid Selection", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (m_ScreenSize.Equals("hdpi")) { // high dpi screen
                    lblSaveHD.ForeColor = Color.Red;
                    lblSaveHD.Text = "(not set)";
                    // Clearing the stored selection for this density also stops drawImageSelection
                    // from drawing its crop area.
                    m_Selection.SelectionRectangleHdpi = null;
                } else {
                    lblSaveMid.ForeColor = Color.Red;
                    lblSaveMid.Text = "(not set)";
                    m_Selection.SelectionRectangleMdpi = null;
                }
			} else {
                // m_redSelectionRectangle is stored as drawn, in view coordinates, under the
                // current m_ScreenSize.
                m_Selection.setSelectionRectangle(m_redSelectionRectangle, m_ScreenSize);
                lbl.ForeColor = COLOR_BLUE;
                lbl.Text = sMsg;
                // The redraw shows the newly stored crop area outline.
                drawImageSelection();
            }
		}

        private bool isAppNameValid(string appName) {
            // The first character must be a word character other than a digit, and every later one
            // must be ASCII alphanumeric, underscore, dash or whitespace. On failure the field is
            // reset to the current node's text.
            if (!Regex.IsMatch(appName, @"^[^\W\d][a-zA-Z0-9_\-\s]*$")) {
                MessageBox.Show("You have entered an invalid application name: " + appName + "\n\nOnly alphanumeric, space, underscore and dash characters are allowed in the name. Also the name cannot start with a digit.", "Invalid Application Name", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtAppName.Text = mCurNode.Text;
                return false;
            }
            return true;
        }
        #region Core Methods
        private string upToLast(string str, string upTo) {
            // LastIndexOf returns -1 when upTo is missing and 0 when it is only the first
            // character; both keep the whole string. Example: photo.v2.png with "." gives
            // photo.v2, and .hidden stays .hidden.
            if (str.LastIndexOf(upTo) < 1) return str; // if it does not have the last separator, we imply the end
            else return str.Substring(0, str.LastIndexOf(upTo)); // otherwise cut off at last seperator
        }
		#endregion
		
        #region Settings File
        private string [] readSettingsFile(string filename) { // returns all the peices in an array
            // A missing file yields null rather than an empty array, so callers must check for
            // null.
            if (!File.Exists(filename)) return null;
            string strInput = File.ReadAllText(filename);
            // Empty pieces are kept: a;b; splits into a, b and an empty last entry.
            string[] parts = strInput.Split(new char[] { ';' });
            return parts;
        }
        #endregion
        
        #region Core Methods
        private void btnSaveSettings_Click(object sender, System.EventArgs e) {
            // Settings are saved before the tree is rebuilt so the refreshed nodes show the new
            // name and icon.
            saveSettings(); // save all settings
            createProjectTree(); // refresh appname and icon on tree view
        }
        private string getSettingsFilename(TreeNode node) {
            // The node's Name holds the image's full path.
            FileInfo oFile = new FileInfo(node.Name); // get complete path
            // Example: pic.png gives pic_settings.txt in the same folder.
            return combine(oFile.DirectoryName, upToLast(oFile.Name, ".") + "_settings.txt");
        }

        /// <summary>
        /// Uses the same naming as getSettingsFilename, but returns null when either the image or
        /// its settings file is missing.
        /// </summary>
        private FileInfo getBuildSettingsFile(string imageFilename) { // get the filename of the settings for this image
            if (!File.Exists(imageFilename)) return null; // image file does not exist    
            FileInfo oFile = new FileInfo(imageFilename); // get complete path
            string fullPathToConfigFile = combine(oFile.DirectoryName, upToLast(oFile.Name, ".") + "_settings.txt");
            if(!File.Exists(fullPathToConfigFile)) return null; // settings file does not exist
            return new FileInfo(fullPathToConfigFile);
        }

        private string getVersionCode() { // reads the VersionCode field and validate
            string version = "1"; // default version code
			
            // One or two digits only: 7 or 42 pass; 100, -1 or an empty field fall back to 1 after
            // the message.
            if (Regex.IsMatch(txtVersionCode.Text, @"^\d{1,2}$")) { //validate before using. if invalid, use 1.
                version = txtVersionCode.Text;
            } else {
                MessageBox.Show("Invalid version code. Make sure value is an integer. In case of this error, version code '1' will be assumed", "Error");
            }
            return version;
        }

        private string getVersionName() { // reads the VersionName fields and validate
            string version = "1.0"; // default version name

            // The major part takes one or two digits and the minor part exactly one, so 2 and 5
            // give 2.5 while 2 and 10 fall back to 1.0.
            if (Regex.IsMatch(txtVersionName1.Text, @"^\d{1,2}$") && Regex.IsMatch(txtVersionName2.Text, @"^\d$")) { //validate before using. if invalid, use 1.0.
                version = txtVersionName1.Text + "." + txtVersionName2.Text;
            } else {
                MessageBox.Show("Invalid version name. Make sure all values are integers. In case of this error, version name '1.0' will be assumed", "Error");
            }
            return version;
        }

        #endregion

        private void lblPadColor_Click(object sender, EventArgs e) {
            // The dialog opens on the current pad color.
            clrDialog.Color = lblPadColor.BackColor;
            DialogResult result = clrDialog.ShowDialog();
            if (result == DialogResult.OK) {            	
                lblPadColor.BackColor = clrDialog.Color;
                // The project image is reloaded with the new pad color only when its file still
                // exists; otherwise just the label changes.
                if( File.Exists(mFilename) ) {
                	setSelectedProjectImage(mFilename, clrDialog.Color);
                	drawImageSelection();
                }
            }
        }
		
		#region Publish Tool
        private bool isAppBuilt(string appName) {
            // The built app lives in a folder named after the app plus " LWP" under the company's
            // package path in the archive, e.g. Sunset gives Sunset LWP.
            string appPath = combine(PATH_ARCHIVE, mCompany_PackagePath + "\\" + appName + " LWP");
            return Directory.Exists(appPath);
        }

        private void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs args) {
            Uri authUri4 = new Uri("https://www.google.com/accounts/ServiceLogin?service=androiddeveloper&passive=true&nui=1&continue=http://market.android.com/publish/Home#AppEditorPlace:&followup=http://market.android.com/publish/Home#AppEditorPlace:");
            Uri authUri3 = new Uri("http://market.android.com/publish/Home");
            Uri authUri2 = new Uri("http://market.android.com/publish/Home#AppEditorPlace:");
        }

        private void btnNavigate_Click(object sender, EventArgs e) {
            NavigateToUploadPage();
        }

        private void NavigateToUploadPage() {
            // Script errors from the page are suppressed so no error dialogs appear during
            // navigation.
            wb.ScriptErrorsSuppressed = true;
            string navi = "https://www.google.com/accounts/ServiceLogin?service=androiddeveloper&passive=true&nui=1&continue=http://market.android.com/publish&followup=http://market.android.com/publish";
            // Opens the sign-in page, which continues to the publishing home page after login.
            wb.Navigate(navi);
        }

        private void FillUploadInfo(string title, string description, string isPaid) {
            Uri upload = new Uri("https://market.android.com/publish/Home#AppEditorPlace:p=");
            // Uri equality ignores the fragment, so this matches any page at the same address,
            // whatever follows the #.
            if (wb.Url == upload) { // if its the upload page, autofill
                setValue("gwt-debug-app_editor-locale-title-text_box", title, "");
                setValue("gwt-debug-app_editor-locale-description-text_area", description, "");
                setValue("gwt-debug-type", "Applications", "");
                setValue("gwt-debug-app_categories", "Personalization", "");
                // Exactly one of the two price radio inputs is set to checked.
                if (isPaid.Equals("true")) setValue("gwt-debug-app_edit-paidRadioButton-input", isPaid, "");
                else setValue("gwt-debug-app_edit-freeRadioButton-input", "true", "");
                // The return values are ignored, so any element not found on the page is skipped
                // without notice.
                setValue("gwt-debug-copy_protectioin_on-input", "true", "");
                setValue("gwt-debug-content_rating_level_1-input", "true", "");
                setValue("gwt-debug-meets_guidelines-input", "checked", "");
                setValue("gwt-debug-export_laws-input", "checked", "");
            }
        }

        private bool setValue(string elementID, string value, string getChildTag) {
            // Looked up by id on the page currently loaded in wb.
            HtmlElement ele = wb.Document.GetElementById(elementID);
            // When a child tag is given, only the first matching child replaces the element.
            if (!getChildTag.Equals("")) { // if a child tag is required to be treated as the main object, only applicable for radiobuttons at this time
                HtmlElementCollection children = ele.GetElementsByTagName(getChildTag);
                if (children.Count >= 1) { // if the required child exists, make it as the main object
                    ele = children[0];
                }
            }
            if (ele == null) return false;
            else {
                try {
                    // Text inputs and text areas take the value as their inner text.
                    if ((ele.TagName.Equals("INPUT") && ele.GetAttribute("type").Equals("text")) || ele.TagName.Equals("TEXTAREA")) {
                        ele.InnerText = value;
                        return true;
                    } else if (ele.TagName.Equals("SELECT")) {
                        // The option whose value attribute equals value is marked selected; no
                        // match returns false.
                        foreach (HtmlElement child in ele.Children) {
                            if (child.GetAttribute("value").Equals(value)) {
                                child.SetAttribute("selected", "true");
                                return true;
                            }
                        }
                    } else if (ele.TagName.Equals("INPUT") && ele.GetAttribute("type").Equals("radio")) {
                        // Radio buttons and checkboxes take value as their checked attribute.
                        ele.SetAttribute("checked", value);
                        return true;
                    } else if (ele.TagName.Equals("INPUT") && ele.GetAttribute("type").Equals("checkbox")) {
                        ele.SetAttribute("checked", value);
                        return true;
                    }
                } catch (Exception ex) {
                    MessageBox.Show("Error: " + ex.Message, "Error");
                    return false;
                }
                // Reached for unsupported element types and for a select with no matching option.
                return false;
            }
        }

        private void btnSaveUpload_Click(object sender, EventArgs e) {
            try {
                mshtml.HTMLButtonElement btn;
                // The page's save button is reached through its underlying DOM object and clicked
                // directly.
                btn = (mshtml.HTMLButtonElement)wb.Document.GetElementById("gwt-debug-save").DomElement;
                ((mshtml.DispHTMLButtonElement)btn).click();
                // The log line is written only when the click returned without an exception.
                saveActionToLog("S");
            } catch (Exception ex) {
                MessageBox.Show("Application could not publish. Try scrolling to the bottom of the page and clicking the Publish button located on the browser page itself." + ex.Message, "Publish Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnPublish_Click(object sender, EventArgs e) {
            try {
                HtmlElement ele = wb.Document.GetElementById("gwt-debug-publish");
                // A missing publish button does nothing: no click, no log entry and no message.
                if (ele != null) {
                    mshtml.HTMLButtonElement btn;
                    btn = (mshtml.HTMLButtonElement)ele.DomElement;
                    ((mshtml.DispHTMLButtonElement)btn).click();
                    saveActionToLog("P");
                }
            } catch (Exception ex) {
                MessageBox.Show("Application could not publish. Try scrolling to the bottom of the page and clicking the Publish button located on the page itself." + ex.Message, "Publish Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void saveActionToLog(string action) {
            // The log line needs the selected node's path.
            if (treePublish.SelectedNode == null) return; // if nothing is selected, we do not append to log.
            string fLine = "";

            DateTime dateTime = DateTime.Now;
            // For file nodes, Name holds the full path set by createPublishTree.
            string Path = treePublish.SelectedNode.Name;
            
            fLine = fLine + action + ";";
            // Date parts are not zero-padded, so month 3 is written as 3, not 03.
            fLine = fLine + dateTime.Year + "_" + dateTime.Month + "_" + dateTime.Day;
            // The archive root is cut off by length, so the node's Name must start with
            // PATH_ARCHIVE. A line reads action;year_month_day;relative path.
            fLine = fLine + ";" + Path.Substring(PATH_ARCHIVE.Length) + "\r\n";

            try {
                File.AppendAllText(FILE_PUBLISH_LOG, fLine);
            } catch (Exception ex) {
                MessageBox.Show("Although the app was saved/published successfully, the corresponding log entry may not have been created.\n" + ex.Message, "Log Write Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// keys and values are parallel arrays; values needs at least keys.Length entries, and each
        /// Item takes the value first and the key second.
        /// </summary>
        private void populateCombo(ComboBox c, string[] keys, string[] values, int selectIndex) {
            c.Items.Clear();
            for (int i = 0; i < keys.Length; i++) { // populate combo
                c.Items.Add(new Item(values[i], keys[i]));
            }
            // An out-of-range selectIndex, such as -1, leaves nothing selected.
            if (selectIndex >= 0 && selectIndex < c.Items.Count) c.SelectedIndex = selectIndex; // select the default value
        }

        private void cmbPublish_SelectedIndexChanged(object sender, EventArgs e) {
            // Part 2 of the company entry is a dotted package name turned into nested folders,
            // e.g. a.b.c becomes a\b\c under the archive.
            createPublishTree(combine(PATH_ARCHIVE, mCompanies.getPart(cmbPublish.SelectedIndex, 2).Replace(".", "\\")));
        }
        private void createPublishTree(string path) {
            treePublish.Nodes.Clear();
            // Errors are shown as a single red node instead of an exception.
            if (!Directory.Exists(path)) {
                treePublish.Nodes.Add("Archive path does not exist.").ForeColor = Color.Red;
            } else {
                DirectoryInfo dir = new DirectoryInfo(path);
                FileSystemInfo[] files = dir.GetFileSystemInfos();
                // Entries are sorted newest first by creation time, so the first date group is the
                // latest one.
                Array.Sort(files, delegate(FileSystemInfo file1, FileSystemInfo file2) {
                    return file2.CreationTime.CompareTo(file1.CreationTime);
                });
                if (files.Length == 0) {
                    treePublish.Nodes.Add("No files in this archive").ForeColor = Color.Red;
                } else {
                    DateTime latestTime = files[0].CreationTime;
                    DateTime tempTime = latestTime;
                    Color gray = COLOR_GRAY;

                    TreeNode root = treePublish.Nodes.Add("Archive");
                    TreeNode cur = new TreeNode();
                    // Date nodes carry the creation ticks as Name; file nodes carry their full
                    // path.
                    cur.Name = files[0].CreationTime.Ticks.ToString();
                    cur.Text = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(latestTime.Month) + " " + latestTime.Day;
                    cur.ForeColor = COLOR_BLUE;
                    root.Nodes.Add(cur);
                    TreeNode temp;
                    foreach (FileSystemInfo file in files) {
                        tempTime = file.CreationTime;
                        // A new date group starts only when an entry is at least 24 hours older
                        // than the group's first entry. Example: a group started at 10:00 keeps an
                        // entry from 20:00 the previous day (14 hours back) under the later date.
                        if (latestTime.Subtract(tempTime).Days > 0) { //if the date is at least a day before the last checked date.
                            latestTime = tempTime;
                            cur = new TreeNode();
                            cur.Name = file.CreationTime.Ticks.ToString();
                            cur.Text = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(latestTime.Month) + " " + latestTime.Day;
                            cur.ForeColor = COLOR_BLUE;
                            root.Nodes.Add(cur);
                        }
                        temp = new TreeNode();
                        // The full path in Name is what saveActionToLog later trims to a relative
                        // path.
                        temp.Name = file.FullName;
                        temp.Text = file.Name;
                        temp.ForeColor = gray;
                        cur.Nodes.Add(temp);
                    }
                    // The tree is Archive, then date nodes, then file nodes at level 2.
                    root.Expand();
                }
            }
        }

        private void treePublish_AfterSelect(object sender, TreeViewEventArgs e) { // sholud autofill and do stuff
            // Only file nodes, at level 2 below Archive and a date node, trigger autofill.
            if (treePublish.SelectedNode.Level != 2) return;

            string appName = treePublish.SelectedNode.Text;
            string noFreeName = "";
            string fileName = "";
            // Part 4 of the company entry is the path of its sales pitch file.
            string salesPitchFile = mCompanies.getPart(cmbPublish.SelectedIndex, 4); // get a specific company's sales pitch file
			string sales_pitch = "";
            // If the file cannot be read, the description stays empty but the form is still
            // filled.
            try { sales_pitch = File.ReadAllText(salesPitchFile); } catch { MessageBox.Show("Could not read sales pitch file for the selected company.", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
			
            // Names ending in Free are treated as free apps; everything else is paid.
            string isPaid = appName.Substring(appName.Length-4).Equals("Free") ? "false" : "true";
            noFreeName = appName.Replace(" Free", "");
            fileName = appName;
            // The title is limited to 30 characters. Example: Very Long Ocean Waves 3D LWP Free
            // (33 characters) drops " Free" to become 28 characters, so " LWP" stays.
            if (isPaid.Equals("false")) if (fileName.Length > 30) fileName = appName.Replace(" Free", ""); // if its too long, cut off the free ':(
            if (fileName.Length > 30) fileName = fileName.Replace(" LWP", ""); // ':( max length 30.
			
            // The placeholder in the sales pitch gets the name without " Free".
            sales_pitch = sales_pitch.Replace("%APPNAME%", noFreeName);

            FillUploadInfo(fileName, sales_pitch, isPaid);
        }

        private void btnRefreshPublishTree_Click(object sender, EventArgs e) {
            createPublishTree(combine(PATH_ARCHIVE, mCompanies.getPart(cmbPublish.SelectedIndex, 2).Replace(".", "\\")));
        }
		#endregion
		
		#region Falling Tool
        // whenever text box changes, update the character count
		private void txtAppName_TextChanged(object sender, EventArgs e) {
			lblNameLength.Text = txtAppName.Text.Length + " character(s)";
		}

        private void picBoxItem_Click(object sender, EventArgs e) {
            // New thumbnails are square, PICBOX_SIZE on each side.
            int ITEM_SIZE = PICBOX_SIZE; // width and height
            int spacing = 3; // spacing
            MouseEventArgs aMouseEventArg = (MouseEventArgs) e;
            string img_path = ((PictureBox)sender).Name;
            Panel panel = new Panel();
            Label label = new Label();
            // Left click adds the image to the falling set.
            if (aMouseEventArg.Button == MouseButtons.Left) {
                arFallingImagesPath.Add(img_path);
                panel = panelFalling;
                label = lblpanelFallingCount;
            } else if (aMouseEventArg.Button == MouseButtons.Right && !chkDisableAction.Checked && !radPop_Text.Checked && !radPop_None.Checked) {
                arPopImagesPath.Add(img_path);
                panel = panelPopping;
                label = lblpanelPoppingCount;
            }
            int aCount = panel.Controls.Count; // get the object count
            PictureBox newPicture = new PictureBox(); // create the object
            newPicture.Size = new Size(ITEM_SIZE, ITEM_SIZE); // set its size
            newPicture.BorderStyle = BorderStyle.FixedSingle; // give it a border
            // Point(int) takes X from the low 16 bits and Y from the high 16 bits, so small values
            // give Y 0. Example: two existing items with size 40 give X = 2 * 43 = 86.
            newPicture.Location = new Point((aCount) * (ITEM_SIZE + spacing)); // give it a location based on its count, which was also the last object
            newPicture.SizeMode = PictureBoxSizeMode.CenterImage; // image is centered on it.
            // The Name carries the image path; drawImageSelection loads preview images from this
            // Name.
            newPicture.Name = img_path; // set its name to its url on hard disk
            newPicture.Image = ((PictureBox)sender).Image; // image matrix for displaying
            // The added thumbnail can later be removed with a right click.
            newPicture.Click += new EventHandler(picBoxAddedImage_Click);
            panel.Controls.Add(newPicture); // add it to the panel
            label.Text = "" + panel.Controls.Count; // update the count accordingly
        }

        private void picBoxAddedImage_Click(object sender, EventArgs e) {
            MouseEventArgs aMouseEventArg = (MouseEventArgs) e;
            // Only a right click removes a thumbnail.
            if (aMouseEventArg.Button == MouseButtons.Right) {
                PictureBox aPicBox = (PictureBox)sender;
                Panel parentPanel = (Panel)aPicBox.Parent;
                bool found = false;
                int i = 0;
                PictureBox tempPic;
                // Thumbnails after the removed one shift left by their width plus the 3-pixel
                // spacing used when they were added, closing the gap.
                for (int j = 0; j < parentPanel.Controls.Count; j++) {
                    tempPic = (PictureBox)parentPanel.Controls[j];
                    if (found == false) {
                        if (tempPic.Equals(aPicBox)) {
                            i = j;
                            found = true;
                        }
                    } else {
                        tempPic.Location = new Point(tempPic.Location.X - tempPic.Width - 3, tempPic.Location.Y);
                    }
                }
                // Removal happens after the loop so indexes stay valid while shifting.
                parentPanel.Controls.RemoveAt(i);
                parentPanel.Invalidate();
                // The count label is chosen by the panel's Name.
                if (parentPanel.Name.Equals("panelFalling")) lblpanelFallingCount.Text = "" + parentPanel.Controls.Count;
                else if (parentPanel.Name.Equals("panelPopping")) lblpanelPoppingCount.Text = "" + parentPanel.Controls.Count;
            }
        }

        private void populateFontsList() {
            // A missing folder only shows a message; the combos keep their items.
            if (!Directory.Exists(FONTS_FOLDER)) {
                MessageBox.Show("Error: Fonts directory does not exist.");
            } else {
                DirectoryInfo dir = new DirectoryInfo(FONTS_FOLDER);
                cmbPopTextFont.Items.Clear();
                cmbPopStreakFont.Items.Clear();
                cmbCounterFont.Items.Clear();
                // Each .ttf file name without its extension is added to all three font combos.
                foreach (FileInfo fNextFile in GetFiles(dir, "*.ttf", ';')) { // collect all ttf files and get it onto combo
                    cmbPopTextFont.Items.Add(new Item(fNextFile.Name.Substring(0, fNextFile.Name.LastIndexOf('.')), ""));
                    cmbPopStreakFont.Items.Add(new Item(fNextFile.Name.Substring(0, fNextFile.Name.LastIndexOf('.')), ""));
                    cmbCounterFont.Items.Add(new Item(fNextFile.Name.Substring(0, fNextFile.Name.LastIndexOf('.')), ""));
                }
                // The first font is selected in each combo only when at least one was found.
                if (cmbPopTextFont.Items.Count > 0) {
                    cmbPopTextFont.SelectedIndex = 0;
                    cmbPopStreakFont.SelectedIndex = 0;
                    cmbCounterFont.SelectedIndex = 0;
                }
                // Each preview is redrawn once the combos hold the new list.
                drawFontPreview("action");
                drawFontPreview("streak");
                drawFontPreview("counter");
            }
        }
        /// <summary>
        /// Patterns are split on separator, empty ones are skipped and results are concatenated in
        /// pattern order. Overlapping patterns, such as *.ttf;*.t*, return the same file twice.
        /// </summary>
        public FileInfo[] GetFiles(DirectoryInfo dir, string searchPatterns, char separator) {
            ArrayList files = new ArrayList();
            string[] patterns = searchPatterns.Split(separator);
            foreach (string pattern in patterns) {
                if (pattern.Length == 0)
                    continue;
                files.AddRange(dir.GetFiles(pattern));
            }
            return (FileInfo[])files.ToArray(typeof(FileInfo));
        }

        private void txtPopTextFontSize_ValueChanged(object sender, EventArgs e) {
            // The size affects both the pop text in the selection preview and the font preview.
            drawImageSelection();
            drawFontPreview("action");
        }

        private void lblPopTextFontColor_Click(object sender, EventArgs e) {
            // The dialog opens on the current action text color.
            clrDialogFont.Color = lblPopTextFontColor.BackColor;
            DialogResult result = clrDialogFont.ShowDialog();
            if (result == DialogResult.OK) {
                lblPopTextFontColor.BackColor = clrDialogFont.Color;
                drawImageSelection();
                drawFontPreview("action");
            }
        }

        private void lblPopStreakFontColor_Click(object sender, EventArgs e) {
            // Same flow as the action color, but for the streak font color and its preview.
            clrDialogFont.Color = lblPopStreakFontColor.BackColor;
            DialogResult result = clrDialogFont.ShowDialog();
            if (result == DialogResult.OK) {
                lblPopStreakFontColor.BackColor = clrDialogFont.Color;
                drawImageSelection();
                drawFontPreview("streak");
            }
        }
		#endregion
	}
}
