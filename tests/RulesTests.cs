/*
 * Checks the General tab's rules by driving a started frmAutoTool through Harness and SelRect. The
 * padding test gets a padded size from getPadSize, builds the picture with padImage, and checks
 * where the picture lands inside the padding. The selection test checks that the largest hdpi and
 * mdpi selections, once turned back into real pixels, cover the target size, stay inside the
 * picture and keep the target shape. The template test fills the form, writes buildXmlTemplate
 * output to disk, loads that file into a fresh form with loadXmlTemplate and compares control
 * values read by the Value helper. The name test checks isAppNameValid's answer, the message it
 * shows and what it leaves in the name box.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using Xunit;

namespace zalromex.Tests
{
    /// <summary>
    /// The rules the General tab's jobs rest on.
    /// </summary>
    public class RulesTests
    {
        [Theory]
        [InlineData(800, 600, 1080, 960)]
        [InlineData(2000, 1500, 2000, 1778)]
        [InlineData(1200, 1100, 1467, 1100)]
        public void PadSizeReachesTheWallpaperShapeAndPadImageCentresThePicture(int width, int height, int paddedWidth, int paddedHeight)
        {
            // Configure must run before Start, so the form opens with settings in place and its
            // General tab usable.
            Harness.Configure();
            frmAutoTool form = Harness.Start();
            Bitmap picture = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(picture)) g.Clear(Color.Red);

            // The padded size comes from the picture alone; padImage then takes that size and a
            // fill colour.
            Size size = (Size)Harness.Call(form, "getPadSize", picture);
            Bitmap padded = (Bitmap)Harness.Call(form, "padImage", picture, size, Color.Blue);

            Assert.Equal(new Size(paddedWidth, paddedHeight), size);
            Assert.Equal(size, padded.Size);
            // The picture's top-left inside the padding is half the added width and height,
            // rounded down: 800x600 in 1080x960 gives 140,180; 2000x1500 in 2000x1778 gives 0,139;
            // 1200x1100 in 1467x1100 gives 133,0.
            int left = (paddedWidth - width) / 2, top = (paddedHeight - height) / 2;
            Assert.Equal(Color.Red.ToArgb(), padded.GetPixel(left, top).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), padded.GetPixel(left + width - 1, top + height - 1).ToArgb());
            // A side with no padding has no fill pixel to check, so each fill check runs only when
            // that offset is above zero.
            if (left > 0) Assert.Equal(Color.Blue.ToArgb(), padded.GetPixel(left - 1, top).ToArgb());
            if (top > 0) Assert.Equal(Color.Blue.ToArgb(), padded.GetPixel(left, top - 1).ToArgb());
            // A picture that already has the padded size comes back as the same instance, and the
            // new fill colour is never applied.
            Assert.Same(padded, Harness.Call(form, "padImage", padded, size, Color.Green));
            form.Close();
        }

        [Theory]
        [InlineData(1467, 1100, 580, 435)]
        [InlineData(1081, 2000, 279, 516)]
        public void UntouchedSelectionPassesTheCropMinimumAndConversionsInvert(int width, int height, int previewWidth, int previewHeight)
        {
            // The selection is made from the real picture size, an offset of 0,0 and the preview
            // size it is shown at; 1467x1100 shown at 580x435 is about 2.53 real pixels per
            // preview pixel.
            SelRect selection = new SelRect(new Size(width, height), new Size(0, 0), new Size(previewWidth, previewHeight));
            foreach (string type in new[] { "hdpi", "mdpi" })
            {
                Size target = type == "hdpi" ? new Size(1080, 960) : new Size(640, 480);
                // The maximum selection is in preview coordinates, so it is scaled back to real
                // pixels before it is checked against the crop target.
                Rectangle crop = selection.toRectangle(selection.convertToRealCoords(selection.getMaxSelectionRectangle(type)));
                Assert.True(crop.Width >= target.Width && crop.Height >= target.Height, type + " " + crop);
                Assert.True(crop.X >= 0 && crop.Y >= 0 && crop.Right <= width && crop.Bottom <= height, type + " " + crop);
                // Rounding in the scaling can shift the edges by a pixel, so the shape only has to
                // match the target ratio to within 0.01.
                Assert.True(System.Math.Abs((double)crop.Width / crop.Height - (double)target.Width / target.Height) < 0.01, type + " " + crop);
            }
            Rectangle real = new Rectangle(17, 33, 1080, 960);
            // A real rectangle scaled to the preview and back must come out unchanged, or crops
            // drift each time they are converted.
            Assert.Equal(real, selection.toRectangle(selection.convertToRealCoords(selection.convertToScaledCoords(real))));
            Assert.Equal("17,33,1080,960", selection.toString(real));
        }

        [Fact]
        public void TemplateBuiltFromTheFormLoadsBackIntoTheSameValues()
        {
            Harness.Configure();
            // Fonts are added before Start so the three font lists are filled with them when the
            // form opens.
            foreach (string font in new[] { "Alpha", "Beta", "Gamma" }) Harness.AddFont(font);
            frmAutoTool form = Harness.Start();
            ComboBox streakPop = Harness.Get<ComboBox>(form, "cmbPopStreakFont");
            ComboBox pop = Harness.Get<ComboBox>(form, "cmbPopTextFont");
            ComboBox counter = Harness.Get<ComboBox>(form, "cmbCounterFont");
            streakPop.SelectedIndex = frmAutoTool.getIndexFromName(streakPop, "Alpha");
            pop.SelectedIndex = frmAutoTool.getIndexFromName(pop, "Beta");
            counter.SelectedIndex = frmAutoTool.getIndexFromName(counter, "Gamma");
            Harness.Get<NumericUpDown>(form, "txtPopStreakFontSize").Value = 110;
            Harness.Get<NumericUpDown>(form, "txtPopTextFontSize").Value = 120;
            Harness.Get<NumericUpDown>(form, "txtCounterFontSize").Value = 130;
            Harness.Get<Label>(form, "lblPopStreakFontColor").BackColor = Color.FromArgb(1, 2, 3);
            Harness.Get<Label>(form, "lblPopTextFontColor").BackColor = Color.FromArgb(4, 5, 6);
            Harness.Get<Label>(form, "lblCounterFontColor").BackColor = Color.FromArgb(7, 8, 9);
            Harness.Get<RadioButton>(form, "radPop_Both").Checked = true;
            Harness.Get<RadioButton>(form, "radDirLeft").Checked = true;
            Harness.Get<TextBox>(form, "txtNumOfItems").Text = "14";
            Harness.Get<TextBox>(form, "txtStreakDisplay").Text = "6";
            Harness.Get<RichTextBox>(form, "txtTextItems").Text = "Pop , Bang,Boom";
            Harness.Get<RichTextBox>(form, "txtSpeed_Slow").Text = "1, 2";
            Harness.Get<RichTextBox>(form, "txtSpeed_Standard").Text = "3,4";
            Harness.Get<RichTextBox>(form, "txtSpeed_Fast").Text = "5 ,6";
            // chkDisableAction is never set here, so its starting state must also survive the save
            // and load.
            string[] names = { "cmbPopStreakFont", "cmbPopTextFont", "cmbCounterFont", "txtPopStreakFontSize", "txtPopTextFontSize", "txtCounterFontSize",
                               "lblPopStreakFontColor", "lblPopTextFontColor", "lblCounterFontColor", "radPop_Both", "radDirLeft", "chkDisableAction",
                               "txtNumOfItems", "txtStreakDisplay", "txtTextItems", "txtSpeed_Slow", "txtSpeed_Standard", "txtSpeed_Fast" };
            string file = Harness.At("work/round.xml");
            File.WriteAllText(file, (string)Harness.Call(form, "buildXmlTemplate"));
            // Values are read before the form closes, since the comparison needs the first form's
            // controls.
            string[] built = names.Select(n => Value(form, n)).ToArray();
            form.Close();

            // A fresh form starts with default values, so every match after loading comes from the
            // file.
            form = Harness.Start();
            Harness.Call(form, "loadXmlTemplate", file);

            Assert.Equal(built, names.Select(n => Value(form, n)));
            // The Value helper drops spaces from rich text boxes, so "Pop , Bang,Boom" compares as
            // "Pop,Bang,Boom".
            Assert.Equal("Pop,Bang,Boom", Value(form, "txtTextItems"));
            Assert.Equal("Alpha|Beta|Gamma", Value(form, "cmbPopStreakFont") + "|" + Value(form, "cmbPopTextFont") + "|" + Value(form, "cmbCounterFont"));
            XPathNavigator nav = new XPathDocument(file).CreateNavigator();
            // Colours are written as # followed by alpha, red, green and blue in hex, so 1,2,3
            // with full alpha reads back as #FF010203.
            Assert.Equal("#FF010203", frmAutoTool.getXmlValue(nav, "color", "font_color_streakPop"));
            Assert.Equal("#FF070809", frmAutoTool.getXmlValue(nav, "color", "font_color_streak"));
            form.Close();
        }

        /// <summary>
        /// Reads a control from the form's private field of that name and turns its state into a
        /// string: number boxes give their number, labels their background colour as ARGB hex,
        /// radio buttons and check boxes their checked state, rich text boxes their text with
        /// spaces removed, and other controls their text.
        /// </summary>
        static string Value(frmAutoTool form, string name)
        {
            object control = typeof(frmAutoTool).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
            if (control is NumericUpDown) return ((NumericUpDown)control).Value.ToString();
            if (control is Label) return ((Label)control).BackColor.ToArgb().ToString("X");
            if (control is RadioButton) return ((RadioButton)control).Checked.ToString();
            if (control is CheckBox) return ((CheckBox)control).Checked.ToString();
            if (control is RichTextBox) return ((RichTextBox)control).Text.Replace(" ", "");
            return ((Control)control).Text;
        }

        [Theory]
        [InlineData("Big Sky", true)]
        [InlineData("Big_Sky-2", true)]
        [InlineData("Big!", false)]
        [InlineData("-Sky", false)]
        public void AppNameRuleAllowsLettersDigitsSpaceUnderscoreAndDash(string name, bool valid)
        {
            Harness.Configure();
            Harness.AddPicture("sky.jpg", 800, 600, Color.Red);
            frmAutoTool form = Harness.Start();
            // A picture must be selected first, because a rejected name is replaced by that
            // picture's file name.
            Harness.Select(form, "sky.jpg");
            TextBox appName = Harness.Get<TextBox>(form, "txtAppName");
            appName.Text = name;

            bool result = false;
            // Dialogs.Answer gathers the messages shown during the call, so a rejected name is
            // expected to show exactly one.
            List<string> shown = Dialogs.Answer(() => result = (bool)Harness.Call(form, "isAppNameValid", name));

            Assert.Equal(valid, result);
            Assert.Equal(valid ? 0 : 1, shown.Count);
            Assert.Equal(valid ? name : "sky.jpg", appName.Text);
            form.Close();
        }
    }
}
