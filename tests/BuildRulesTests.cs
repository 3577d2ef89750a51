/*
 * Each test here calls one of frmAutoTool's private steps directly through Harness.Call, without
 * running a build. The steps covered are image preparation, cropping and resizing, name cutting,
 * template refactoring, version reading and error logging. Tests that need a form first run
 * Harness.Configure, which resets the folders beside the runner and writes the settings, and they
 * close the form at the end. The static image helpers are called on the type itself, with no form.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zalromex.Tests
{
    /// <summary>
    /// The rules the build rests on.
    /// </summary>
    public class BuildRulesTests
    {
        [Fact]
        public void PrepImagesWritesWallpapersIconsAndPreviewAtTheirSizesWatermarkedWhenUnlicensed()
        {
            // Configure clears the license folder, so the preparation runs unlicensed and both
            // wallpapers are expected to carry the watermark.
            Harness.Configure();
            Harness.AddPicture("grey.jpg", 1400, 1200, Color.Gray);
            frmAutoTool form = Harness.Start();
            string output = Harness.At("archive/prep");
            Directory.CreateDirectory(output);
            string settings = Harness.At("work/grey_settings.txt");
            // The project's semicolon-separated settings line; the hdpi wallpaper is later
            // expected at 1080 by 960, the last two numbers of its third field.
            File.WriteAllText(settings, "Grey;grey.jpg;100,50,1080,960;150,60,700,525;0,0,0;;;grey_template.xml");

            // The line is split as prepImages takes it and passed with the output folder and the
            // settings file's path; that file is then expected copied into images beside the
            // picture.
            Harness.Call(form, "prepImages", File.ReadAllText(settings).Split(';'), output, settings);

            // Expected size of each written file: the hdpi wallpaper at 1080 by 960, the mdpi one
            // at 640 by 480, the preview at 512 square, and the icons at 72 and 48 square.
            Dictionary<string, Size> sizes = new Dictionary<string, Size> { { "images/wallpaper_hdpi.jpg", new Size(1080, 960) }, { "images/wallpaper_mdpi.jpg", new Size(640, 480) },
                { "512.jpg", new Size(512, 512) }, { "images/icon_hdpi.png", new Size(72, 72) }, { "images/icon_mdpi.png", new Size(48, 48) } };
            foreach (KeyValuePair<string, Size> file in sizes)
                using (Image image = Image.FromFile(Path.Combine(output, file.Key)))
                    Assert.Equal(file.Value, image.Size);
            Assert.True(File.Exists(Path.Combine(output, "images/grey.jpg")));
            Assert.True(File.Exists(Path.Combine(output, "images/grey_settings.txt")));
            // Sampling a 640 by 480 wallpaper at every second pixel reads 320 × 240 = 76800
            // pixels, and more than 500 of them must stray from plain grey.
            foreach (string wallpaper in new[] { "images/wallpaper_hdpi.jpg", "images/wallpaper_mdpi.jpg" })
                using (Bitmap image = new Bitmap(Path.Combine(output, wallpaper)))
                    Assert.True(Marked(image) > 500, wallpaper + " carries no watermark");
            form.Close();
        }

        /// <summary>
        /// Counts the sampled pixels whose red channel differs from Color.Gray's red by more than
        /// 40. Only every second column and row are read, so at most a quarter of the pixels are
        /// counted.
        /// </summary>
        static int Marked(Bitmap image)
        {
            int count = 0;
            for (int x = 0; x < image.Width; x += 2)
                for (int y = 0; y < image.Height; y += 2)
                    if (System.Math.Abs(image.GetPixel(x, y).R - Color.Gray.R) > 40) count++;
            return count;
        }

        [Fact]
        public void CropKeepsWithinThePictureAndSimpleResizeStretchesToTheSize()
        {
            // A blank 1080 by 960 bitmap is enough, since only sizes and the pixel format are
            // checked.
            Bitmap picture = new Bitmap(1080, 960);
            // The 2000 square reaches past the picture, yet the result is expected at the
            // picture's own 1080 by 960, so the crop is cut back to the picture.
            Image cropped = (Image)Harness.Call(typeof(frmAutoTool), "cropImage", picture, new Rectangle(0, 0, 2000, 2000));
            // This rectangle lies inside the picture, so it keeps its 854 square size.
            Image part = (Image)Harness.Call(typeof(frmAutoTool), "cropImage", picture, new Rectangle(53, 0, 854, 854));
            // 72 by 50 is not square, so the 854 square part is stretched rather than fitted, and
            // the result must come out at 24 bits per pixel.
            Image resized = (Image)Harness.Call(typeof(frmAutoTool), "resizeImage_Simple", part, new Size(72, 50));

            Assert.Equal(new Size(1080, 960), cropped.Size);
            Assert.Equal(new Size(854, 854), part.Size);
            Assert.Equal(new Size(72, 50), resized.Size);
            Assert.Equal(PixelFormat.Format24bppRgb, resized.PixelFormat);
        }

        [Fact]
        public void NameWithoutExtensionIsCutFromTheFileNameAlone()
        {
            // The dot in the folder "a.b" must not cut the name; only the extension of the file
            // name itself is removed.
            Assert.Equal("pic", frmAutoTool.getFileNameWithoutExtension(@"C:\a.b\pic.png"));
        }

        [Fact]
        public void RefactorTemplateFillsThePlaceholdersAndMovesTheSourcesIntoThePackage()
        {
            Harness.Configure();
            frmAutoTool form = Harness.Start();
            // The template folder and the blank strings file are copied into the app's source
            // folder, where refactorTemplate works on them.
            string app = Harness.At("archive/Acme/Sky LWP");
            DirectoryInfo source = Directory.CreateDirectory(Path.Combine(app, "source"));
            frmAutoTool.CopyFilesRecursively(new DirectoryInfo(Harness.At("settings/build_templates/[BuildTemplate] FallingItems")), source);
            File.Copy(Harness.At("settings/build_templates/blank_app_settings_template.xml"), Path.Combine(source.FullName, "res/values/strings.xml"));

            // The arguments are the app name, package, app folder, version code, version name and
            // demo flag, all as strings; the result lists the Java sources that were moved.
            ArrayList sources = (ArrayList)Harness.Call(form, "refactorTemplate", "Sky LWP", "Acme.skylwp", app, "3", "2.1", "false");

            string java = Path.Combine(source.FullName, "src/Acme/skylwp/Wallpaper.java");
            // Paths are compared with forward slashes, since the returned ones may be joined with
            // backslashes.
            Assert.Equal(new[] { java }, sources.Cast<string>().Select(s => s.Replace('\\', '/')));
            Assert.StartsWith("package Acme.skylwp;", File.ReadAllText(java));
            // The source is moved, not copied: the old Wallpaper.java must be gone from src.
            Assert.False(File.Exists(Path.Combine(source.FullName, "src/Wallpaper.java")));
            string manifest = File.ReadAllText(Path.Combine(source.FullName, "AndroidManifest.xml"));
            Assert.Contains("package=\"Acme.skylwp\"", manifest);
            Assert.Contains("android:versionCode=\"3\"", manifest);
            Assert.Contains("android:versionName=\"2.1\"", manifest);
            string strings = File.ReadAllText(Path.Combine(source.FullName, "res/values/strings.xml"));
            Assert.Contains("<string name=\"app_name\">Sky LWP</string>", strings);
            Assert.Contains("<string name=\"isDemo\">false</string>", strings);
            // The wallpaper's resource XML must point its namespace at the new package.
            Assert.Contains("apk/res/Acme.skylwp\"", File.ReadAllText(Path.Combine(source.FullName, "res/xml/lwp_resource.xml")));
            form.Close();
        }

        /// <summary>
        /// Each row gives the text of the code box and the two name boxes, the expected code and
        /// name, and the number of message boxes shown. The first row's 3 and 4 join as "3.4"; the
        /// other rows fall back to "1" and "1.0" with two boxes.
        /// </summary>
        [Theory]
        [InlineData("7", "3", "4", "7", "3.4", 0)]
        [InlineData("123", "3", "x", "1", "1.0", 2)]
        [InlineData("", "31", "45", "1", "1.0", 2)]
        public void VersionsFallBackOnBadInput(string code, string name1, string name2, string versionCode, string versionName, int boxes)
        {
            Harness.Configure();
            frmAutoTool form = Harness.Start();
            Harness.Get<TextBox>(form, "txtVersionCode").Text = code;
            Harness.Get<TextBox>(form, "txtVersionName1").Text = name1;
            Harness.Get<TextBox>(form, "txtVersionName2").Text = name2;
            string[] versions = new string[2];

            // Both getters run inside Dialogs.Answer, which records each fallback message box and
            // closes it with OK.
            List<string> shown = Dialogs.Answer(() =>
            {
                versions[0] = (string)Harness.Call(form, "getVersionCode");
                versions[1] = (string)Harness.Call(form, "getVersionName");
            });

            Assert.Equal(new[] { versionCode, versionName }, versions);
            Assert.Equal(boxes, shown.Count);
            form.Close();
        }

        [Fact]
        public void LogErrorPassesTheDeprecationNoticeAndEmptyOutput()
        {
            Harness.Configure();
            frmAutoTool form = Harness.Start();

            // The deprecation notice and whitespace-only output both leave the log as it was.
            Assert.Equal("log\n", Harness.Call(form, "logError", "log\n", "THIS TOOL IS DEPRECATED. See --help for more information.\r\n"));
            Assert.Equal("log\n", Harness.Call(form, "logError", "log\n", " \n"));
            // Any other output is appended after "ERROR -> " with one more newline, so "boom\n"
            // gives "ERROR -> boom\n\n" after the log.
            Assert.Equal("log\nERROR -> boom\n\n", Harness.Call(form, "logError", "log\n", "boom\n"));
            form.Close();
        }
    }
}
