/*
 * Tests the project side of the main form: the work-folder tree, padding and cropping a selected
 * picture, and moving the crop rectangle with mouse drags. It also covers pad and selection
 * colours, and saving or reloading a project's settings line and template. Each test configures
 * Harness fixtures, starts the form, usually selects a picture and then drives handlers by name.
 * SelectWithCrops and Drag bundle steps several tests repeat, and Line supplies the middle fields
 * of a settings line.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zalromex.Tests
{
    public class ProjectTests
    {
        /// <summary>
        /// Holds the fields between name;picture and the template file: a high crop of
        /// 0,0,1080,960, a medium crop of 0,75,1080,810, pad colour 0,0,0, and empty falling and
        /// popping item lists.
        /// </summary>
        const string Line = ";0,0,1080,960;0,75,1080,810;0,0,0;;;";

        [Fact]
        public void TreeListsPicturesByStateAndCountsChecks()
        {
            Harness.Configure();
            Harness.AddCompany("Acme", "Buy %APPNAME%");
            Harness.AddPicture("a.jpg", 800, 600, Color.Red);
            Harness.AddPicture("b.jpg", 800, 600, Color.Red);
            Harness.AddSettings("b.jpg", "Bee;b.jpg" + Line + "b_template.xml");
            Harness.AddPicture("c.jpg", 800, 600, Color.Red);
            Harness.AddSettings("c.jpg", "Cee;c.jpg" + Line + "c_template.xml");
            Directory.CreateDirectory(Harness.At("archive/Acme/Cee LWP Free"));
            File.WriteAllText(Harness.At("archive/Acme/Cee LWP Free/Cee LWP Free.apk"), "apk");
            frmAutoTool form = Harness.Start();
            TreeView tree = Harness.Get<TreeView>(form, "tree");
            TreeNode[] nodes = tree.Nodes[0].Nodes.Cast<TreeNode>().OrderBy(n => n.Name).ToArray();

            // The root text counts pictures, and a picture shows its file name until a settings
            // file gives it an app name.
            Assert.Equal("Work Folder (3)", tree.Nodes[0].Text);
            Assert.Equal(new[] { "a.jpg", "Bee", "Cee" }, nodes.Select(n => n.Text));
            // Colour marks each picture's state. It is grey with no settings and orange with
            // settings. Cee is green because its archive holds an apk named after it plus " LWP
            // Free".
            Assert.Equal(new[] { Color.FromArgb(75, 75, 75), Color.FromArgb(237, 157, 19), Color.FromArgb(96, 184, 14) }, nodes.Select(n => n.ForeColor));

            // Checking two nodes updates the checked-count label.
            nodes[0].Checked = true;
            nodes[2].Checked = true;
            Assert.Equal("Selected: 2", Harness.Get<Label>(form, "lblCheckedCount").Text);

            // The refresh button and a click on the General tab both rescan the folder, so each
            // new picture raises the count.
            Harness.AddPicture("d.jpg", 800, 600, Color.Red);
            Harness.Click(form, "btnRefresh_Click");
            Assert.Equal("Work Folder (4)", tree.Nodes[0].Text);
            Harness.AddPicture("e.jpg", 800, 600, Color.Red);
            Harness.Click(form, "tabGeneral_Click");
            Assert.Equal("Work Folder (5)", tree.Nodes[0].Text);
            form.Close();
        }

        [Fact]
        public void SelectedProjectIsPaddedAndItsCropsAreSavedPerDensity()
        {
            Harness.Configure();
            Harness.AddPicture("sky.jpg", 800, 600, Color.Red);
            frmAutoTool form = Harness.Start();

            Harness.Select(form, "sky.jpg");

            // The 800x600 picture is padded to 1080x960, and the selection starts at that full
            // size.
            Assert.Equal("Original Image: 800x600", Harness.Get<Label>(form, "lblOriginalImageSize").Text);
            Assert.Equal("Padded Image: 1080x960", Harness.Get<Label>(form, "lblImageInfo").Text);
            Assert.Equal("Selection: 1080x960", Harness.Get<Label>(form, "lblSelInfo").Text);
            // The preview scales the padded image: 580/1080 ≈ 0.537, and 960 × 0.537 ≈ 516.
            Assert.Equal(new Size(580, 516), Harness.Get<PictureBox>(form, "picBox").Size);
            Label high = Harness.Get<Label>(form, "lblSaveHD");
            Label medium = Harness.Get<Label>(form, "lblSaveMid");
            Assert.Equal("(not set)", high.Text);

            // One button stores the crop for whichever density radio is on: high here, then medium
            // after radMid. Neither save raises a dialog.
            Assert.Empty(Dialogs.Answer(() => Harness.Click(form, "btnSaveHD_Click")));
            Assert.Equal("(set)", high.Text);
            Harness.Get<RadioButton>(form, "radMid").Checked = true;
            Assert.Empty(Dialogs.Answer(() => Harness.Click(form, "btnSaveHD_Click")));
            Assert.Equal("(set)", medium.Text);
            SelRect selection = Harness.Get<SelRect>(form, "m_Selection");
            // Mapping the medium crop back to padded-picture pixels gives 1080 × 3/4 = 810 high,
            // and (960 − 810)/2 = 75 places it in the middle vertically.
            Assert.Equal(new Rectangle(0, 75, 1080, 810), selection.toRectangle(selection.convertToRealCoords(selection.getSelectionRectangle("mdpi"))));

            // A crop under 640x480 picture pixels is refused and clears the stored one.
            Rectangle2 red = Harness.Get<Rectangle2>(form, "m_redSelectionRectangle");
            Image preview = Harness.Get<PictureBox>(form, "picBox").Image;
            // Grabbing 3 preview pixels inside the bottom-right corner and dropping it at
            // (300,200) resizes the red rectangle.
            Drag(form, MouseButtons.Left, red.Right - 3, red.Bottom - 3, 300, 200);
            // A disposed System.Drawing image throws ArgumentException on Width, so this shows the
            // earlier preview was released when the preview was redrawn.
            Assert.Throws<System.ArgumentException>(() => preview.Width);
            // Height follows width at 4:3, so 300 × 3/4 = 225 rather than the pointer's y of 200.
            Assert.Equal(300, red.Width);
            Assert.Equal(225, red.Height);
            // At the 580/1080 preview scale, 300 preview pixels are about 559 picture pixels,
            // under the 640 minimum, so Save refuses with one message box.
            List<string> shown = Dialogs.Answer(() => Harness.Click(form, "btnSaveHD_Click"));
            Assert.Equal(new[] { "Invalid Selection: Selected crop area is too small. The minumum 'Medium Resolution' crop area must be 640x480" }, shown);
            Assert.Equal("(not set)", medium.Text);
            // The refusal clears only the medium crop and leaves the high one in place.
            Assert.Null(selection.SelectionRectangleMdpi);
            Assert.NotNull(selection.SelectionRectangleHdpi);
            form.Close();
        }

        /// <summary>
        /// Presses a mouse button on the preview, moves and lets go, as a drag does.
        /// </summary>
        static void Drag(frmAutoTool form, MouseButtons button, double fromX, double fromY, double toX, double toY)
        {
            // The move and the release both use the end point, so the whole offset arrives in one
            // move event, with the form as sender.
            Harness.Call(form, "picBox_MouseDown", form, Harness.Mouse(button, fromX, fromY));
            Harness.Call(form, "picBox_MouseMove", form, Harness.Mouse(button, toX, toY));
            Harness.Call(form, "picBox_MouseUp", form, Harness.Mouse(button, toX, toY));
        }

        [Fact]
        public void LeftDragMovesSidewaysAndRightDragMovesFreely()
        {
            Harness.Configure();
            Harness.AddPicture("sky.jpg", 800, 600, Color.Red);
            frmAutoTool form = Harness.Start();
            Harness.Select(form, "sky.jpg");
            Harness.Get<RadioButton>(form, "radMid").Checked = true;
            Rectangle2 red = Harness.Get<Rectangle2>(form, "m_redSelectionRectangle");
            double top = red.Y;

            // Under the left button, a 50-pixel downward move leaves Y unchanged.
            Drag(form, MouseButtons.Left, 100, 100, 100, 150);
            Assert.Equal(top, red.Y);

            // The right button moves freely, so 10 pixels up lowers Y by 10. Both sides are cast
            // to int because Y is a double.
            Drag(form, MouseButtons.Right, 100, 100, 100, 90);
            Assert.Equal((int)top - 10, (int)red.Y);
            form.Close();
        }

        [Fact]
        public void PadColourComesFromTheDialogOrThePictureAndTheSelectionRecolours()
        {
            Harness.Configure();
            Harness.AddPicture("sky.jpg", 800, 600, Color.Red);
            frmAutoTool form = Harness.Start();
            Harness.Select(form, "sky.jpg");
            PictureBox picBox = Harness.Get<PictureBox>(form, "picBox");
            Label padColor = Harness.Get<Label>(form, "lblPadColor");
            ColorDialog dialog = Harness.Get<ColorDialog>(form, "clrDialog");
            Image picture = Harness.Get<Image>(form, "mImage");

            // Choosing blue in the dialog rebuilds the padded picture: the earlier mImage is
            // disposed, so Width throws, and a preview point left of the picture, in the pad,
            // turns blue.
            Dialogs.Answer(() => Harness.Click(form, "lblPadColor_Click"), open => { dialog.Color = Color.Blue; return DialogResult.OK; });
            Assert.Throws<System.ArgumentException>(() => picture.Width);
            Assert.Equal(Color.Blue.ToArgb(), padColor.BackColor.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)picBox.Image).GetPixel(30, 250).ToArgb());

            // In eye-dropper mode, a click at the preview's centre (290,258 of 580x516) copies
            // that pixel's colour into both the label and the dialog. The red is checked by range,
            // so small shifts in the stored colour still pass.
            Harness.Get<CheckBox>(form, "chkEyeDropperMode").Checked = true;
            Color picked = ((Bitmap)picBox.Image).GetPixel(290, 258);
            Harness.Call(form, "picBox_Click", picBox, Harness.Mouse(MouseButtons.Left, 290, 258));
            Assert.Equal(picked, padColor.BackColor);
            Assert.Equal(picked, dialog.Color);
            Assert.True(picked.R > 200 && picked.G < 50, picked.ToString());

            // Pixel (0,0) takes the selection rectangle colour, which the switch changes from red
            // to (35,134,234).
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)picBox.Image).GetPixel(0, 0).ToArgb());
            Harness.Get<CheckBox>(form, "chkSwitchSelectionRectangleColor").Checked = true;
            Assert.Equal(Color.FromArgb(35, 134, 234).ToArgb(), ((Bitmap)picBox.Image).GetPixel(0, 0).ToArgb());
            // The selection reads the images that replaced the released ones.
            Harness.Get<RadioButton>(form, "radMid").Checked = true;
            form.Close();
        }

        [Fact]
        public void SaveProjectWritesSettingsAndTemplateAndRenamesTheNode()
        {
            Harness.Configure();
            Harness.AddFont("Dejavu");
            Harness.AddPicture("sky.jpg", 800, 600, Color.Red);
            frmAutoTool form = SelectWithCrops("sky.jpg");
            Harness.Get<RichTextBox>(form, "txtTextItems").Text = "Pop, Bang";
            Harness.Get<TextBox>(form, "txtAppName").Text = "Big Sky";
            Harness.Get<TabControl>(form, "tabsGeneral").SelectedIndex = 1;
            TreeView folders = Harness.Get<TreeView>(form, "treeItemFolders");
            // Nodes[1] selects the stars folder, and a left click on its one picture puts
            // stars/star.png in the falling list.
            folders.SelectedNode = folders.Nodes[1];
            Harness.Call(form, "picBoxItem_Click", Harness.Get<Panel>(form, "panelFallingImages").Controls[0], Harness.Mouse(MouseButtons.Left, 5, 5));

            Assert.Empty(Dialogs.Answer(() => Harness.Click(form, "btnSaveSettings_Click")));

            // The line reads name; picture; high crop; medium crop; pad colour; falling items;
            // popping items; template file. Backslashes are mapped to / because stored item paths
            // can use them, and the template takes the picture's base name.
            Assert.Equal("Big Sky;sky.jpg;0,0,1080,960;0,75,1080,810;0,0,0;stars/star.png;;sky_template.xml",
                File.ReadAllText(Harness.At("work/sky_settings.txt")).Replace('\\', '/'));
            string template = File.ReadAllText(Harness.At("work/sky_template.xml"));
            // "Pop, Bang" is split at the comma and trimmed into two pop_text items, and the
            // chosen font is written as font_name_pop.
            Assert.Contains("<string-array name=\"pop_text\"><item>Pop</item><item>Bang</item></string-array>", template);
            Assert.Contains("<string name=\"font_name_pop\">Dejavu</string>", template);
            Assert.Equal("Big Sky", Harness.Get<TreeView>(form, "tree").Nodes[0].Nodes[0].Text);
            form.Close();
        }

        /// <summary>
        /// Starts the form, selects the picture and saves the high crop, then switches to medium
        /// and saves again, so both densities are set.
        /// </summary>
        static frmAutoTool SelectWithCrops(string picture)
        {
            frmAutoTool form = Harness.Start();
            Harness.Select(form, picture);
            Harness.Click(form, "btnSaveHD_Click");
            Harness.Get<RadioButton>(form, "radMid").Checked = true;
            Harness.Click(form, "btnSaveHD_Click");
            return form;
        }

        [Theory]
        [InlineData("name", "Invalid Application Name: You have entered an invalid application name: Big!")]
        [InlineData("taken", "Application name conflict: A live wallpaper application with the name: 'Other' already exists")]
        [InlineData("crop", "Crop settings not set: Make sure to set crop sizes for both 'High' and 'Low' resolutions")]
        [InlineData("image", "Action Images not selected: You have selected 'Image' or 'Both' as Action Style")]
        [InlineData("text", "Action Text not provided: You have selected 'Text' or 'Both' as Action Style")]
        public void SaveProjectRefusesWhatTheCodeChecks(string fault, string message)
        {
            Harness.Configure();
            Harness.AddFont("Dejavu");
            Harness.AddPicture("sky.jpg", 800, 600, Color.Red);
            Harness.AddPicture("other.jpg", 800, 600, Color.Red);
            Harness.AddSettings("other.jpg", "Other;other.jpg" + Line + "other_template.xml");
            frmAutoTool form = SelectWithCrops("sky.jpg");
            // Only the field named by fault is broken: Big! fails the name check, Other is already
            // used by other.jpg's settings, and every other case uses Sky.
            Harness.Get<TextBox>(form, "txtAppName").Text = fault == "name" ? "Big!" : fault == "taken" ? "Other" : "Sky";
            // " , " leaves no text after splitting and trimming, which the text check refuses.
            Harness.Get<RichTextBox>(form, "txtTextItems").Text = fault == "text" ? " , " : "Pop";
            // Clearing the high crop after SelectWithCrops trips the crop check, and the Both
            // style with no popping images trips the image check.
            if (fault == "crop") Harness.Get<SelRect>(form, "m_Selection").SelectionRectangleHdpi = null;
            if (fault == "image") Harness.Get<RadioButton>(form, "radPop_Both").Checked = true;

            List<string> shown = Dialogs.Answer(() => Harness.Click(form, "btnSaveSettings_Click"));

            // Each refusal shows exactly one message, matched by its start because the message can
            // run on, and writes no settings file.
            Assert.Single(shown);
            Assert.StartsWith(message, shown[0]);
            Assert.False(File.Exists(Harness.At("work/sky_settings.txt")));
            form.Close();
        }

        [Fact]
        public void SelectingASavedProjectReadsItsSettingsLineBack()
        {
            Harness.Configure();
            Harness.AddFont("Dejavu");
            Harness.AddItem("stars", "green.png", 40, Color.Lime);
            Harness.AddPicture("sky.jpg", 1400, 1200, Color.Red);
            // A 1400x1200 picture leaves room for the high crop at 100,50. The medium crop of
            // 700x525 is 4:3, and the item lists hold one falling path and two popping paths.
            Harness.AddSettings("sky.jpg", "Sky High;sky.jpg;100,50,1080,960;20,30,700,525;10,20,30;stars\\star.png;stars\\green.png,stars\\star.png;sky_template.xml");
            frmAutoTool form = Harness.Start();

            Harness.Select(form, "sky.jpg");

            SelRect selection = Harness.Get<SelRect>(form, "m_Selection");
            Assert.Equal(new Rectangle(100, 50, 1080, 960), selection.toRectangle(selection.convertToRealCoords(selection.getSelectionRectangle("hdpi"))));
            Assert.Equal(new Rectangle(20, 30, 700, 525), selection.toRectangle(selection.convertToRealCoords(selection.getSelectionRectangle("mdpi"))));
            Assert.Equal("(set)", Harness.Get<Label>(form, "lblSaveHD").Text);
            Assert.Equal("(set)", Harness.Get<Label>(form, "lblSaveMid").Text);
            Assert.Equal(Color.FromArgb(10, 20, 30), Harness.Get<Label>(form, "lblPadColor").BackColor);
            Assert.Equal("Sky High", Harness.Get<TextBox>(form, "txtAppName").Text);
            Assert.Equal("1", Harness.Get<Label>(form, "lblpanelFallingCount").Text);
            Assert.Equal("2", Harness.Get<Label>(form, "lblpanelPoppingCount").Text);
            Assert.NotNull(((PictureBox)Harness.Get<Panel>(form, "panelPopping").Controls[0]).Image);
            // Neither of these values appears in the settings line.
            Assert.Equal("12", Harness.Get<TextBox>(form, "txtNumOfItems").Text);
            Assert.True(Harness.Get<RadioButton>(form, "radDirUp").Checked);
            form.Close();
        }
    }
}
