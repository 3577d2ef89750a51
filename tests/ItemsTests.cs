/*
 * Drives the main form through Harness to test the item picker, the font controls and the XML
 * config templates. Each test sets up fixtures with Harness, mostly before Harness.Start builds
 * the form. It then sets control values or calls event handlers by name, and asserts on controls,
 * written files and the preview bitmap. Steps that raise a dialog run inside Dialogs.Answer, which
 * supplies the reply and returns what was shown.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zalromex.Tests
{
    public class ItemsTests
    {
        /// <summary>
        /// Calls the named handler with the item as sender and a mouse event at (5,5). The default
        /// is the item-panel handler; pictures already placed in a panel go through their own
        /// handler instead.
        /// </summary>
        static void Click(frmAutoTool form, Control item, MouseButtons button, string handler = "picBoxItem_Click")
        {
            Harness.Call(form, handler, item, Harness.Mouse(button, 5, 5));
        }

        [Fact]
        public void ItemsGoToFallingOrActionPanelsAndShowInThePreview()
        {
            Harness.Configure();
            Harness.AddItem("stars", "green.png", 60, Color.Lime);
            Harness.AddItem("hearts", "pink.png", 60, Color.Pink);
            Harness.AddFont("Dejavu");
            Harness.AddPicture("sky.jpg", 800, 600, Color.Black);
            frmAutoTool form = Harness.Start();
            Harness.Select(form, "sky.jpg");
            Harness.Get<TabControl>(form, "tabsGeneral").SelectedIndex = 1;
            TreeView folders = Harness.Get<TreeView>(form, "treeItemFolders");
            Panel images = Harness.Get<Panel>(form, "panelFallingImages");
            Panel falling = Harness.Get<Panel>(form, "panelFalling");
            Panel popping = Harness.Get<Panel>(form, "panelPopping");

            // Ordering on t != "Refresh" puts Refresh first, since false sorts before true, and
            // then the folder names alphabetically.
            Assert.Equal(new[] { "Refresh", "hearts", "stars" }, folders.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t != "Refresh").ThenBy(t => t));
            folders.SelectedNode = folders.Nodes.Cast<TreeNode>().Single(n => n.Text == "stars");
            // Only visible pictures are taken, because selecting a folder node hides the other
            // folders' pictures. star.png is in stars without an AddItem call, and ordering by the
            // path in Name puts green.png first.
            PictureBox[] shown = images.Controls.Cast<PictureBox>().Where(p => p.Visible).OrderBy(p => p.Name).ToArray();
            Assert.Equal(new[] { "green.png", "star.png" }, shown.Select(p => Path.GetFileName(p.Name)));
            PictureBox green = shown[0];

            // A left click puts star.png in the falling panel, while a right click under the
            // starting action style adds nothing to the popping panel.
            Click(form, shown[1], MouseButtons.Left);
            Click(form, green, MouseButtons.Right);
            Assert.Equal("1", Harness.Get<Label>(form, "lblpanelFallingCount").Text);
            Assert.Empty(popping.Controls);

            // The image action style turns off the text items box and shows the popping panel as
            // WhiteSmoke; only after this does the right click land there.
            Harness.Get<RadioButton>(form, "radPop_Image").Checked = true;
            Assert.False(Harness.Get<RichTextBox>(form, "txtTextItems").Enabled);
            Assert.Equal(Color.WhiteSmoke, popping.BackColor);
            Click(form, green, MouseButtons.Right);
            Assert.Equal("1", Harness.Get<Label>(form, "lblpanelPoppingCount").Text);

            PictureBox picBox = Harness.Get<PictureBox>(form, "picBox");
            // With a black picture, green can only come from the Lime item, so zero pixels means
            // the pop preview is off and over 100 means it is drawn.
            Assert.Equal(0, GreenPixels((Bitmap)picBox.Image));
            Harness.Get<CheckBox>(form, "chkPopPreview").Checked = true;
            Assert.True(GreenPixels((Bitmap)picBox.Image) > 100);

            // A right click on a picture already in the falling panel removes it and sets the
            // count back to 0.
            Click(form, falling.Controls[0], MouseButtons.Right, "picBoxAddedImage_Click");
            Assert.Empty(falling.Controls);
            Assert.Equal("0", Harness.Get<Label>(form, "lblpanelFallingCount").Text);

            // Disabling the action forces the None style, disables the style controls and greys
            // the popping panel, so the later right click leaves its one image alone.
            Harness.Get<CheckBox>(form, "chkDisableAction").Checked = true;
            Assert.True(Harness.Get<RadioButton>(form, "radPop_None").Checked);
            Assert.All(Harness.Get<Panel>(form, "panelActionStyle").Controls.Cast<Control>(), c => Assert.False(c.Enabled));
            Assert.Equal(Color.DarkGray, popping.BackColor);
            Click(form, green, MouseButtons.Right);
            Assert.Single(popping.Controls);
            form.Close();
        }

        /// <summary>
        /// Scans every pixel and counts those with G over 200 and R and B under 60, which Lime
        /// (0,255,0) meets and black does not.
        /// </summary>
        static int GreenPixels(Bitmap image)
        {
            int count = 0;
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                {
                    Color c = image.GetPixel(x, y);
                    if (c.G > 200 && c.R < 60 && c.B < 60) count++;
                }
            return count;
        }

        [Fact]
        public void FontCombosListTheFontsAndRefreshKeepsTheChoices()
        {
            Harness.Configure();
            Harness.AddFont("Alpha");
            Harness.AddFont("Beta");
            frmAutoTool form = Harness.Start();
            ComboBox streak = Harness.Get<ComboBox>(form, "cmbPopStreakFont");

            foreach (string combo in new[] { "cmbPopTextFont", "cmbPopStreakFont", "cmbCounterFont" })
                Assert.Equal(new[] { "Alpha", "Beta" }, Harness.Get<ComboBox>(form, combo).Items.Cast<Item>().Select(i => i.Name).OrderBy(n => n));
            // The refresh must rebuild the list to three fonts while keeping Beta selected.
            streak.SelectedIndex = frmAutoTool.getIndexFromName(streak, "Beta");
            Harness.AddFont("Gamma");
            Harness.Click(form, "btnRefreshFonts_Click");
            Assert.Equal(3, streak.Items.Count);
            Assert.Equal("Beta", streak.Text);

            ColorDialog dialog = Harness.Get<ColorDialog>(form, "clrDialogFont");
            foreach (string label in new[] { "lblPopTextFontColor", "lblPopStreakFontColor", "lblCounterFontColor" })
            {
                // The reply sets the dialog colour before returning OK, as a pick would. ToArgb is
                // compared because Color equality also weighs whether a colour is named, so Teal
                // would not equal an unnamed colour with the same value.
                Dialogs.Answer(() => Harness.Click(form, label + "_Click"), open => { dialog.Color = Color.Teal; return DialogResult.OK; });
                Assert.Equal(Color.Teal.ToArgb(), Harness.Get<Label>(form, label).BackColor.ToArgb());
            }
            // NumericUpDown throws when Value is outside Minimum to Maximum, so this checks that
            // 150 is within the size box's range.
            Harness.Get<NumericUpDown>(form, "txtPopTextFontSize").Value = 150;
            form.Close();
        }

        [Fact]
        public void ConfigTemplatesAreSavedListedSetAsDefaultAndLoaded()
        {
            Harness.Configure();
            Harness.AddFont("Dejavu");
            frmAutoTool form = Harness.Start();
            TextBox items = Harness.Get<TextBox>(form, "txtNumOfItems");
            ComboBox templates = Harness.Get<ComboBox>(form, "cmbXmlTemplates");
            items.Text = "7";

            // The returned list holds the form type for the input box, and title plus text for
            // message boxes; setting DefaultValue before OK supplies the template name.
            List<string> shown = Dialogs.Answer(() => Harness.Click(form, "menuSaveAs_Click"), open => { ((InputBox)open).DefaultValue = "calm"; return DialogResult.OK; });

            Assert.Equal(new[] { "InputBox" }, shown);
            // num_of_items comes from txtNumOfItems. Afterwards the combo holds the placeholder
            // entry and the new template, with the new template selected.
            Assert.Contains("<integer name=\"num_of_items\">7</integer>", File.ReadAllText(Harness.At("settings/app_templates/saved/calm.xml")));
            Assert.Equal(new[] { "<select template>", "calm" }, templates.Items.Cast<Item>().Select(i => i.Name));
            Assert.Equal("calm", templates.Text);

            items.Text = "9";
            // Save on a chosen template asks before overwriting, and Yes rewrites calm.xml with 9.
            shown = Dialogs.Answer(() => Harness.Click(form, "menuSave_Click"), open => DialogResult.Yes);
            Assert.Equal(new[] { "Save...: Are you sure you want to overwrite the current template?" }, shown);
            Assert.Contains("<integer name=\"num_of_items\">9</integer>", File.ReadAllText(Harness.At("settings/app_templates/saved/calm.xml")));

            shown = Dialogs.Answer(() => Harness.Click(form, "menuSetAsDefault_Click"));
            Assert.Equal(new[] { "Success: Default template was set successfully." }, shown);
            Assert.Contains("DEFAULT_XML_TEMPLATE_NAME=calm\r\n", File.ReadAllText(Harness.At("settings/settings.txt")));

            // With the placeholder chosen and the field changed, Load Default must reselect calm
            // and reload its 9; a fresh form then does the same on start.
            templates.SelectedIndex = 0;
            items.Text = "1";
            Harness.Click(form, "menuLoadDefault_Click");
            Assert.Equal("calm", templates.Text);
            Assert.Equal("9", items.Text);
            form.Close();

            form = Harness.Start();
            templates = Harness.Get<ComboBox>(form, "cmbXmlTemplates");
            Assert.Equal("calm", templates.Text);
            Assert.Equal("9", Harness.Get<TextBox>(form, "txtNumOfItems").Text);

            // With the default template gone, Load Default leaves no template chosen.
            File.Delete(Harness.At("settings/app_templates/saved/calm.xml"));
            // Saving as busy first leaves a template chosen, so the -1 afterwards shows that Load
            // Default cleared it.
            Dialogs.Answer(() => Harness.Click(form, "menuSaveAs_Click"), open => { ((InputBox)open).DefaultValue = "busy"; return DialogResult.OK; });
            Assert.Equal("busy", templates.Text);
            Harness.Click(form, "menuLoadDefault_Click");
            Assert.Equal(-1, templates.SelectedIndex);
            form.Close();
        }
    }
}
