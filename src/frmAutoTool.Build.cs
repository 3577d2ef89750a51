/*
 * Turns each selected settings file into two signed, aligned Android packages, one with the demo
 * flag set to "true" and one with it set to "false", each in its own archive folder. For each
 * pass, startBuild runs the steps in a fixed order: prepImages writes the resized, padded and
 * optionally watermarked images, copyTemplate lays out the project, strings.xml and fonts are
 * copied in, refactorTemplate fills the placeholders and moves the Java sources, copyImages fills
 * the resource folders, and build runs six SDK and JDK tools in sequence. All steps share the
 * form's progress bar, log and settings fields. After the run, the archive folder list and the
 * project tree are rebuilt, and the tree's right-click menu enables the install entries that match
 * the packages getApks finds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using mshtml;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.XPath;

namespace zalromex
{
	public partial class frmAutoTool : Form
	{
        /// <summary>
        /// Sets Enabled only on the direct children of the two tabs; WinForms treats controls
        /// nested inside a disabled container as disabled too, so one pass over each tab covers
        /// them.
        /// </summary>
        private void enableControls(bool turnOn)
		{
			foreach (Control control in this.tabGeneral.Controls)
			{
				control.Enabled = turnOn;
			}
            foreach (Control control in this.tabPublisher.Controls)
            {
                control.Enabled = turnOn;
            }
		}

		private void showCriticalError()
		{
			MessageBox.Show("Some settings necessary for proper operation of this application were not set correctly. Please set them and restart the application.", "Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Each app name gets its own folder under PATH_ARCHIVE and the company package path, so
		/// the two variants of one settings file never share a folder.
		/// </summary>
		private string getAppArchivePath(string appName)
		{
		    return combine(PATH_ARCHIVE, this.mCompany_PackagePath + "\\" + appName);
		}

		/// <summary>
		/// Creates the folder only if it is missing and returns the path unchanged. On failure it
		/// shows a message and rethrows, so the exception leaves startBuild and any builds still
		/// queued in its loop do not run.
		/// </summary>
		private string createAppArchiveDir(string path)
		{
			try
			{
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
			}
			catch (Exception)
			{
				MessageBox.Show("Coulnd not create application archive path.", "Build Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				throw;
			}
			return path;
		}

		private void startBuild(FileInfo[] settingFiles)
		{
			string[] settings = null;
			string appName = "";
			string packageName = "";
			string appPath = "";
			// Read once per run, so every package built in this run gets the same version code and
			// name.
			string versionCode = this.getVersionCode();
			string versionName = this.getVersionName();
            // Order matters: "true" comes first, so each settings file builds its demo variant
            // before the other one. The same strings are later written into strings.xml as
            // %ISDEMO%.
            string[] demoValues = {"true", "false"};
            int buildCount = 1;

			this.tabsGeneral.SelectedIndex = 3;
			this.txtLog.Text = "";
			this.log("=====  Started  =====");
			// Example: three settings files give a bar maximum of 3 × 2 × 10 = 60.
			this.pb.Value = 0;
			this.pb.Minimum = 0;
			// Each settings file yields two builds (free and full), and each build advances the
			// bar 4 times here and 6 times in build, so 10 steps per build.
			this.pb.Maximum = settingFiles.Length * demoValues.Length * 10;

			// Receives the moved Java source paths from refactorTemplate, and build hands them to
			// javac.
			ArrayList jFiles;
			foreach (FileInfo fileInfo in settingFiles)
			{
                for (int j = 0; j < demoValues.Length; j++)
                {
                    // Re-read on every pass. The indexes used here and below are 0 for the name, 1
                    // for the source image, 2 and 3 for the crop rectangles, 4 for the pad colour,
                    // 5 and 6 for item lists, and 7 for the strings file.
                    settings = readSettingsFile(fileInfo.FullName);
                    if (demoValues[j].Equals("true")) appName = settings[0] + " LWP Free";
                    else if (demoValues[j].Equals("false")) appName = settings[0] + " LWP";
                    packageName = getAppPackageName(appName);
                    appPath = getAppArchivePath(appName);
                    createAppArchiveDir(appPath);
                    this.log("");
                    this.log("==========");
                    // Produces a line such as "Building: (2\6)  Name LWP", where the second number
                    // is the total builds in this run.
                    this.log(string.Concat(new object[] {
                                                            "Building: (", 
                                                            buildCount, 
                                                            "\\", settingFiles.Length * demoValues.Length, 
                                                            ")  ", 
                                                            appName
                                                        }));
                    this.log("==========");
                    this.log("       -> Preparing images");
                    // Writes into appPath\images. copyImages later reads those files back, so this
                    // step must run first.
                    this.prepImages(settings, appPath, fileInfo.FullName);
                    this.pb.Value += 1;
                    this.log("       -> Copying template");
                    // Must come before the strings.xml copy and refactoring, because both work
                    // inside the source folder this creates.
                    this.copyTemplate(appName, appPath, PATH_BUILD_TEMPLATES + "\\" + this.mBuild_TemplateDir);
                    // Replaces the template's strings.xml with the file named in settings[7].
                    // Refactoring later replaces %ISDEMO% and %APPNAME% in this copied file, so
                    // those placeholders must be in it.
                    File.Copy(combine(this.mWorking_Dir.FullName, settings[7]), combine(appPath, "source\\res\\values\\strings.xml"), true);
                    string[] fonts = new string[3];
                    // Reads the three font names from the copied strings.xml. If an entry is
                    // missing, SelectSingleNode returns null and the ToString call on it throws,
                    // which ends the run.
                    XPathDocument stringFile = new XPathDocument(combine(appPath, "source\\res\\values\\strings.xml"));
                    XPathNavigator nav = stringFile.CreateNavigator();
                    fonts[0] = nav.SelectSingleNode("/resources/string[@name='font_name_streak']").ToString();
                    fonts[1] = nav.SelectSingleNode("/resources/string[@name='font_name_pop']").ToString();
                    fonts[2] = nav.SelectSingleNode("/resources/string[@name='font_name_streakPop']").ToString();
                    nav = null;
                    stringFile = null;
                    foreach (string font in fonts)
                    {
                        // Each font name is used as a file name with .ttf added, both in
                        // FONTS_FOLDER and in the template's assets\fonts folder.
                        File.Copy(combine(FONTS_FOLDER, font + ".ttf"), combine(appPath, "source\\assets\\fonts\\" + font + ".ttf"), true);
                    }

                    this.pb.Value += 1;
                    this.log("       -> Refactoring");
                    jFiles = this.refactorTemplate(appName, packageName, appPath, versionCode, versionName, demoValues[j]);
                    this.pb.Value += 1;
                    this.log("       -> Copying images");
                    this.copyImages(appName, appPath, settings);
                    this.pb.Value += 1;
                    this.log("       -> Packaging ");
                    // Returns false at the first tool that exits non-zero. The loop still goes on
                    // to the next build, and the bar is then short by the steps that were skipped.
                    bool built = this.build(appName, packageName, appPath, jFiles);
                    this.log("");
                    this.log((built ? "Completed: " : "Failed: ") + appName);
                    this.log("==========");
                    buildCount++;
                }
			}
			this.log("");
			this.log("=====  Finished  =====");

			// The archive folder list and the tree are rebuilt, so packages built in this run
			// change the colours of the project nodes.
			this.mDirArray.Clear();
			this.getDirs(PATH_ARCHIVE);
			createProjectTree();
		}

		/// <summary>
		/// Returns one line per missing path. An empty string means both the Java and the SDK paths
		/// exist.
		/// </summary>
		private string checkConfig()
		{
			string text = "";
			if (!checkPath(this.lblJavaDir.Text))
			{
				text += "Java directory not set\r\n";
			}
			if (!checkPath(this.lblSdkDir.Text))
			{
				text += "Andorid SDK directory not set\r\n";
			}
			return text;
		}

		private bool checkPath(string path)
		{
			return Directory.Exists(path) || File.Exists(path);
		}
		
	    /// <summary>
	    /// Returns img itself when dim is no larger in either direction. Otherwise it draws img on
	    /// a canvas filled with color, with each side taking the larger of the two sizes. Example:
	    /// a 800×600 image with dim 960×600 gives a 960×600 canvas, with the image drawn at (80,
	    /// 0).
	    /// </summary>
	    private Image padImage(Image img, Size dim, Color color)
        {
            if (dim.Width <= img.Width && dim.Height <= img.Height) return img;

            int maxWidth = Math.Max(img.Width, dim.Width);
            int maxHeight = Math.Max(img.Height, dim.Height);
            Bitmap image = new Bitmap(maxWidth, maxHeight);
            Graphics g = Graphics.FromImage(image);
            Point center = new Point();
            center.X = (dim.Width - img.Width)/2;
            center.Y = (dim.Height - img.Height) / 2;
            g.FillRectangle(new SolidBrush(color), 0, 0, maxWidth, maxHeight);
            g.DrawImage(img,
                        new Rectangle(center, new Size(img.Width, img.Height)));

            return image;
        }

        /// <summary>
        /// Loads settings[1] from the working folder, pads it, cuts the HD and MD crop rectangles,
        /// resizes them to mRESOLUTION_HD and mRESOLUTION_MD, and derives a square, a 512 preview
        /// and the 72 and 48 icons from the HD wallpaper. It saves these under packagePath.
        /// </summary>
        private void prepImages(string[] settings, string packagePath, string settingsFullFilename)
        {
            string packageName = settings[0];
            Image image = Image.FromFile(localPath(combine(this.mWorking_Dir.FullName, settings[1])));
            Image croppedHd;
            Image croppedMd;
            Image wallpaperHd;
            Image wallpaperMd;
            Image square;
            Image preview;
            Image iconHd;

            Rectangle cropHd = getCropArea(settings[2]);
            Rectangle cropMd = getCropArea(settings[3]);
            Color padColor = getColor(settings[4]);

            // Padding comes before cropping, so the crop rectangles in settings are in the padded
            // image's coordinates.
            image = padImage(image, getPadSize(image), padColor);

            croppedHd = cropImage(image, cropHd);
            croppedMd = cropImage(image, cropMd);

            wallpaperHd = resizeImage_Simple(croppedHd, mRESOLUTION_HD);
            wallpaperMd = resizeImage_Simple(croppedMd, mRESOLUTION_MD);

            // Watermarks only when licval.validate() returns false. Because the square, preview
            // and icons are cut from the HD wallpaper after this point, they carry the watermark
            // too.
            if (!licval.validate())
            {
                wallpaperHd = applyWatermark(wallpaperHd);
                wallpaperMd = applyWatermark(wallpaperMd);
            }
            
            // cropImage clamps only width and height to the image, so this rectangle starting at x
            // = 53 must lie inside the HD wallpaper.
            square = cropImage(wallpaperHd, new Rectangle(53, 0, 854, 854));
            preview = resizeImage_Simple(square, new Size(512, 512));
            iconHd = resizeImage_Simple(square, new Size(72, 72));
            var iconMd = resizeImage_Simple(square, new Size(48, 48));

            // Only the 512 preview is saved with this 24-bit colour depth parameter; the other
            // saves use the encoder's defaults.
            EncoderParameters parameters = new EncoderParameters();
            parameters.Param[0] = new EncoderParameter(Encoder.ColorDepth, (byte)24);
            
            string directory = combine(packagePath, "images");
            Directory.CreateDirectory(directory);

            wallpaperHd.Save(localPath(combine(directory, "wallpaper_hdpi.jpg")), ImageFormat.Jpeg);
            wallpaperMd.Save(localPath(combine(directory, "wallpaper_mdpi.jpg")), ImageFormat.Jpeg);
            preview.Save(localPath(combine(packagePath, "512.jpg")), GetImageEncoder(ImageFormat.Jpeg), parameters);
            iconHd.Save(localPath(combine(directory, "icon_hdpi.png")), ImageFormat.Png);
            iconMd.Save(localPath(combine(directory, "icon_mdpi.png")), ImageFormat.Png);
            
            // The original image and the settings file are also copied beside the generated
            // images, so the archive folder holds everything this step used.
            File.Copy(combine(this.mWorking_Dir.FullName, settings[1]), combine(directory, settings[1]), overwrite: true);

            FileInfo fi = new FileInfo(settingsFullFilename);
            File.Copy(settingsFullFilename, combine(directory, fi.Name), overwrite: true);
        }

        /// <summary>
        /// Draws the text in place at 3 positions across and 5 down, at x = 100 + i × Width/3 and y
        /// = 100 + j × Height/5, and returns the same object. Example: a 960×800 image gets x =
        /// 100, 420, 740 and y = 100, 260, 420, 580, 740.
        /// </summary>
        public static Image applyWatermark(Image image)
        {
            Graphics g1 = Graphics.FromImage(image);
            var rows = 3;
            var cols = 5;
            var height = 100;
            var verticalOffset = 100;
            var horizontalOffset = 100;
            var watermarkWidth = image.Width/rows;
            var watermarkHeight = image.Height/cols;
            Brush brush1 = new SolidBrush(Color.FromArgb(128, 0, 0, 0));
            Brush brush2 = new SolidBrush(Color.FromArgb(128, 35, 134, 234));
            Brush brushToUse = brush1;
            Font font = new Font("Tahoma", 20);
            for (var j = 0; j < cols; j++)
            {
                
                for (var i = 0; i < rows; i++)
                {
                    // Alternates colour by position in reading order: index 0 gives (0+1)%2 = 1,
                    // the half-transparent blue, and index 1 gives 2%2 = 0, the half-transparent
                    // black.
                    brushToUse = (j*rows + i + 1)%2 == 0 ? brush1 : brush2;
                    g1.DrawString("Live Wallpaper Creator", font, brushToUse, new RectangleF(horizontalOffset + i*watermarkWidth, verticalOffset + j*watermarkHeight, image.Width, height));
                }
            }
            font.Dispose();
            brush1.Dispose();
            brush2.Dispose();
            g1.Dispose();
            return image;
        }

        /// <summary>
        /// Draws in place in red, with the text's top-left corner at the image centre rather than
        /// the text centred on it.
        /// </summary>
        public static Image applyWatermark(Image image, string watermark)
        {
            Graphics g1 = Graphics.FromImage(image);
            g1.DrawString(watermark, new Font("Tahoma", 20), Brushes.Red, new PointF(image.Width/2, image.Height/2));
            return image;
        }

        /// <summary>
        /// Returns the first installed encoder whose FormatID matches the format's Guid, or null
        /// when none matches.
        /// </summary>
        public static ImageCodecInfo GetImageEncoder(ImageFormat format)
        {
            return ImageCodecInfo.GetImageEncoders().ToList().Find((encoder)=>encoder.FormatID == format.Guid);
        }

        /// <summary>
        /// Expects "x,y,width,height", for example "53,0,960,800". Fewer than four tokens throws
        /// IndexOutOfRangeException, and values outside the Int16 range throw OverflowException.
        /// </summary>
        private System.Drawing.Rectangle getCropArea(string str)
        {
            String[] tokens = str.Split(new char[] { ',' });
            return new System.Drawing.Rectangle(Convert.ToInt16(tokens[0]), Convert.ToInt16(tokens[1]), Convert.ToInt16(tokens[2]), Convert.ToInt16(tokens[3]));
        }

        /// <summary>
        /// Expects "r,g,b" with alpha fixed at 255. A component outside 0–255 makes FromArgb throw
        /// ArgumentException.
        /// </summary>
        private System.Drawing.Color getColor(string str)
        {
            String[] tokens = str.Split(new char[] { ',' });
            return System.Drawing.Color.FromArgb(Convert.ToInt16(tokens[0]), Convert.ToInt16(tokens[1]), Convert.ToInt16(tokens[2]));
        }

        private void copyImages(string appName, string packagePath, string[] settings)
        {

            List<string> jFiles = new List<string>();
            string imagesDirPath = combine(packagePath, "images");
            string appSourceRes = combine(packagePath, "source\\res\\");
            
            // Both wallpapers go to drawable-nodpi. The HD icon becomes drawable\icon.png and the
            // MD icon becomes drawable-normal-mdpi\icon.png.
            FileInfo hdImage = new FileInfo(combine(imagesDirPath, "wallpaper_hdpi.jpg"));
            hdImage.CopyTo(combine(appSourceRes + "drawable-nodpi", "wallpaper_hdpi.jpg"), overwrite: true);

            FileInfo mdImage = new FileInfo(combine(imagesDirPath, "wallpaper_mdpi.jpg"));
            mdImage.CopyTo(combine(appSourceRes + "drawable-nodpi", "wallpaper_mdpi.jpg"), overwrite: true);

            FileInfo icHDImage = new FileInfo(combine(imagesDirPath, "icon_hdpi.png"));
            icHDImage.CopyTo(combine(appSourceRes + "drawable", "icon.png"), overwrite: true);

            FileInfo icMDPImage = new FileInfo(combine(imagesDirPath, "icon_mdpi.png"));
            icMDPImage.CopyTo(combine(appSourceRes + "drawable-normal-mdpi", "icon.png"), overwrite: true);

            // settings[5] holds file names relative to PATH_ITEMS. Missing files are skipped
            // without leaving a gap in the numbering: "a.png,x.png,b.png" with x.png absent gives
            // prefix1 and prefix2.
            string[] things = settings[5].Split(',');
            int i = 1;
            foreach (string url in things)
            {
                if (File.Exists(combine(PATH_ITEMS, url)))
                {
                    string oname = SCREEN_ITEM_PREFIX + i;
                    jFiles.Add(oname);
                    i++;
                    FileInfo fi1 = new FileInfo(combine(PATH_ITEMS, url));
                    fi1.CopyTo(combine(appSourceRes + "drawable", oname + ".png"), overwrite: true);
                    // The mdpi copy is two thirds of the original size. Example: a 96-pixel side
                    // becomes (int)(96 × 0.6666667) = 64.
                    Image scaled = scaleImage(combine(PATH_ITEMS, url), 0.6666667f);
                    scaled.Save(localPath(combine(appSourceRes + "drawable-normal-mdpi", oname + ".png")), ImageFormat.Png);
                }
            }

            // Same handling as the list above, but for settings[6] with ACTION_ITEM_PREFIX;
            // numbering starts again at 1.
            string[] buttons = settings[6].Split(',');
            i = 1;
            foreach (string url in buttons)
            {
                if (File.Exists(combine(PATH_ITEMS, url)))
                {
                    string oname = ACTION_ITEM_PREFIX + i;
                    jFiles.Add(oname);
                    i++;
                    FileInfo fi1 = new FileInfo(combine(PATH_ITEMS, url));
                    fi1.CopyTo(combine(appSourceRes + "drawable", oname + ".png"), overwrite: true);
                    Image scaled = scaleImage(combine(PATH_ITEMS, url), 0.6666667f);
                    scaled.Save(localPath(combine(appSourceRes + "drawable-normal-mdpi", oname + ".png")), ImageFormat.Png);
                }
            }

            // Runs after all the copies above, so drawable-normal-hdpi receives the icon, every
            // item and any drawables the template already had.
            string[] files = Directory.GetFiles(appSourceRes + "drawable");
            foreach (string oldName in files)
            {
                string fname = getFileNameWithExtension(oldName);
                FileInfo file = new FileInfo(oldName);
                file.CopyTo(appSourceRes + "drawable-normal-hdpi\\" + fname, overwrite: true);
            }
        }

        /// <summary>
        /// Follows the Windows command-line quoting rules: backslashes before a quote are doubled
        /// and the quote is escaped, and trailing backslashes are doubled so they do not escape the
        /// closing quote. Null becomes "". Example: a"b\ becomes "a\"b\\".
        /// </summary>
        private static string quoteArgument(string value)
        {
            string escaped = Regex.Replace(value ?? "", "(\\\\*)\"", "$1$1\\\"");
            escaped = Regex.Replace(escaped, "(\\\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

		/// <summary>
		/// Reuses one Process for six tools. Each step sets the file name and arguments, starts the
		/// tool, drains its output, waits for it and checks the exit code. The result is true only
		/// if all six exit with 0, leaving appName.apk in packagePath.
		/// </summary>
		private bool build(string appName, string packageName, string packagePath, System.Collections.ArrayList jFiles)
		{
			// When checked, every command line is written to the log, with the keystore password
			// masked.
			bool debug = this.chkDebug.Checked;
			using (var pro = new Process())
			{
                pro.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                string arguments;
                string appSourcePath = combine(packagePath, "source");
                pro.StartInfo.UseShellExecute = false;
				pro.StartInfo.RedirectStandardOutput = true;
				pro.StartInfo.RedirectStandardError = true;
				pro.StartInfo.CreateNoWindow = true;

				this.log("              -> Generating resource files");
				// aapt forces an overwrite, generates R.java under gen in folders named from the
				// package (-m), and packs the manifest, res and assets into bin\resources.ap_
				// against the android-7 platform jar.
				pro.StartInfo.FileName = combine(this.mAndroid_SDK_Dir.FullName, "platform-tools\\aapt.exe");
				arguments = string.Concat(new string[] {
														   "package -f -M \"", 
                                                           appSourcePath, 
                                                           "\\AndroidManifest.xml\" -F \"", 
                                                           appSourcePath, 
                                                           "\\bin\\resources.ap_\" -I \"", 
														   this.mAndroid_SDK_Dir.FullName, "\\platforms\\android-7\\android.jar\" -S \"", 
                                                           appSourcePath, 
                                                           "\\res\" -A \"", 
                                                           appSourcePath, 
                                                           "\\assets\" -m -J \"", 
                                                           appSourcePath, 
                                                           "\\gen\""
				                                       });
				if (debug)
				{
					this.log(string.Concat(new string[] {
                        "\n",
                        pro.StartInfo.FileName,
                        " ", 
                        arguments,
                        "\n"
                    }));
				}
				pro.StartInfo.Arguments = arguments;
				pro.Start();
				StreamReader streamReader = pro.StandardError;
				// Each tool is waited for before the next starts, since each reads the files the
				// previous one wrote. Both streams are read to their end first, so a tool that writes
				// more than a pipe holds cannot block, and a tool that fails stops the build.
				Task<string> errors = streamReader.ReadToEndAsync();
				pro.StandardOutput.ReadToEnd();
				pro.WaitForExit();
				// Result waits for the error read to finish, so the logged message holds the
				// tool's full error output.
				if (pro.ExitCode != 0) { this.log("ERROR -> exit code " + pro.ExitCode + " " + errors.Result); return false; }
				this.pb.Value += 1;
				this.log("              -> Compiling resources");
				// javac compiles R.java together with the moved sources into bin for target 1.6.
				// The R.java path turns the package's dots into folders, so "com.a.b" gives
				// gen\com\a\b\R.java, matching the layout aapt wrote.
				pro.StartInfo.FileName = combine(this.mJDK_Dir.FullName, "bin\\javac.exe");
				arguments = string.Concat(new string[] {
														   "-d \"", 
														   appSourcePath, 
														   "\\bin\" -classpath \"", 
														   appSourcePath, 
														   "\\bin\" -sourcepath \"", 
														   appSourcePath, 
                                                           "\\src\";\"", 
														   appSourcePath, 
														   "\\gen\" -target 1.6 -bootclasspath \"", 
														   this.mAndroid_SDK_Dir.FullName, 
														   "\\platforms\\android-7\\android.jar\" \"", 
                                                           combine(appSourcePath, "\\gen\\" + packageName.Replace(".", "\\")), 
                                                           "\\R.java\" ", 
                                                           flattenUrlArray(jFiles, " ", "\"")
				                                         });
				if (debug)
				{
					this.log(string.Concat(new string[] {
                        "\n",
                        pro.StartInfo.FileName,
                        " ", 
                        arguments,
                        "\n"
                    }));
				}
				pro.StartInfo.Arguments = arguments;
				pro.Start();
				// The error reader of the process run that just finished is disposed before the
				// reader of the restarted process is taken.
				streamReader.Dispose();
				streamReader = pro.StandardError;
				errors = streamReader.ReadToEndAsync();
				pro.StandardOutput.ReadToEnd();
				pro.WaitForExit();
				if (pro.ExitCode != 0) { this.log("ERROR -> exit code " + pro.ExitCode + " " + errors.Result); return false; }
				this.pb.Value += 1;
				this.log("              -> Converting to Dalvik");
				// Runs dx.jar through java -jar to turn the class files in bin into
				// bin\classes.dex.
				pro.StartInfo.FileName = combine(this.mJDK_Dir.FullName, "bin\\java.exe");
				arguments = string.Concat(new string[] {
														   "-jar \"", 
														   combine(this.mAndroid_SDK_Dir.FullName, "platform-tools\\lib\\dx.jar"), 
                                                           "\" --dex --output=\"", combine(appSourcePath, "bin\\classes.dex"), 
                                                           "\" \"", 
														   combine(appSourcePath, "bin"), 
														   "\""
				                                         });
				if (debug)
				{
					this.log(string.Concat(new string[] {
                        "\n",
                        pro.StartInfo.FileName,
                        " ", 
                        arguments,
                        "\n"
                    }));
				}
				pro.StartInfo.Arguments = arguments;
				pro.Start();
				streamReader.Dispose();
				streamReader = pro.StandardError;
				errors = streamReader.ReadToEndAsync();
				pro.StandardOutput.ReadToEnd();
				pro.WaitForExit();
				if (pro.ExitCode != 0) { this.log("ERROR -> exit code " + pro.ExitCode + " " + errors.Result); return false; }
				this.pb.Value += 1;
				string apkFilePath = combine(packagePath, appName + "_unsigned.apk");
                this.log("              -> Generating un-signed apk");
				// apkbuilder builds an unsigned package (-u) from the resource zip (-z) and the
				// dex file (-f).
				pro.StartInfo.FileName = combine(this.mAndroid_SDK_Dir.FullName, "tools\\apkbuilder.bat");
				arguments = string.Concat(new string[] {
														   "\"", 
														   apkFilePath, 
														   "\" -u -z \"", 
                                                           combine(appSourcePath, "bin\\resources.ap_"), 
                                                           "\" -f \"", 
                                                           combine(appSourcePath, "bin\\classes.dex"), 
                                                           "\""
				                                         });
				if (debug)
				{
					this.log(string.Concat(new string[] {
                        "\n",
                        pro.StartInfo.FileName,
                        " ", 
                        arguments,
                        "\n"
                    }));
				}
				pro.StartInfo.Arguments = arguments;
				pro.Start();
				streamReader.Dispose();
				streamReader = pro.StandardError;
				errors = streamReader.ReadToEndAsync();
				pro.StandardOutput.ReadToEnd();
				pro.WaitForExit();
				if (pro.ExitCode != 0) { this.log("ERROR -> exit code " + pro.ExitCode + " " + errors.Result); return false; }
				this.pb.Value += 1;
				string signedAndroidPackageFilePath = combine(packagePath, appName + "unaligned.apk");
				// The keystore name is used as it is when characters 2–3 are ":\" (as in
				// C:\keys\k.keystore) or it starts with "/"; otherwise it is resolved against the
				// application folder. A name shorter than three characters makes Substring throw.
				string keystorePath = this.mBuild_Keyname.Substring(1, 2).Equals(@":\") || this.mBuild_Keyname.StartsWith("/") ? this.mBuild_Keyname : combine(Application.StartupPath, this.mBuild_Keyname);
				this.log("              -> Signing");
				pro.StartInfo.FileName = combine(this.mJDK_Dir.FullName, "bin\\jarsigner.exe");
				// Password and alias go through quoteArgument, so quotes and backslashes in them
				// reach jarsigner intact.
				arguments = string.Concat(new string[] {
														   "-keystore \"", 
														   keystorePath, 
														   "\" -storepass ", 
														   quoteArgument(this.mPass), 
														   " -signedjar \"", 
														   signedAndroidPackageFilePath, 
														   "\" \"", 
														   apkFilePath, 
														   "\" ", 
														   quoteArgument(this.mAlias)
				                                         });
				if (debug)
				{
					// Replaces the exact quoted password text, so the password does not appear in
					// the debug log line.
					this.log(string.Concat(new string[] {
                        "\n",
                        pro.StartInfo.FileName,
                        " ", 
                        arguments.Replace(quoteArgument(this.mPass), "\"********\""),
                        "\n"}
				                               ));
				}
				pro.StartInfo.Arguments = arguments;
				pro.Start();
				streamReader.Dispose();
				streamReader = pro.StandardError;
				errors = streamReader.ReadToEndAsync();
				pro.StandardOutput.ReadToEnd();
				pro.WaitForExit();
				if (pro.ExitCode != 0) { this.log("ERROR -> exit code " + pro.ExitCode + " " + errors.Result); return false; }
				this.pb.Value += 1;
				string zippedAndroidPackageFilePath = combine(packagePath, appName + ".apk");
                this.log("              -> Aligning");
				// zipalign uses 4-byte alignment and -f to overwrite an existing appName.apk from
				// an earlier run.
				pro.StartInfo.FileName = combine(this.mAndroid_SDK_Dir.FullName, "tools\\zipalign.exe");
				arguments = string.Concat(new string[] {
														   "-f 4 \"", 
														   signedAndroidPackageFilePath, 
														   "\" \"", 
														   zippedAndroidPackageFilePath, 
														   "\""
				                                         });
				if (debug)
				{
					this.log(string.Concat(new string[] {
                        "\n",
                        pro.StartInfo.FileName,
                        " ", 
                        arguments,
                        "\n"
                    }));
				}
				pro.StartInfo.Arguments = arguments;
				pro.Start();
				streamReader.Dispose();
				streamReader = pro.StandardError;
				errors = streamReader.ReadToEndAsync();
				pro.StandardOutput.ReadToEnd();
				pro.WaitForExit();
				if (pro.ExitCode != 0) { this.log("ERROR -> exit code " + pro.ExitCode + " " + errors.Result); return false; }
				this.pb.Value += 1;
				// The two intermediate packages are deleted only on success. A failed step leaves
				// whatever it and the earlier steps produced.
				File.Delete(signedAndroidPackageFilePath);
				File.Delete(apkFilePath);
				return true;
			}
		}

        /// <summary>
        /// When the template or archive folder is missing, it shows a message and copies nothing;
        /// startBuild carries on with the next step regardless.
        /// </summary>
        private void copyTemplate(string appName, string packagePath, string templateDir)
        {
            if (!Directory.Exists(templateDir) || !Directory.Exists(PATH_ARCHIVE))
            {
                MessageBox.Show("The template '" + templateDir + " does not exist", "Error");
            }
            else
            {
                DirectoryInfo dI = Directory.CreateDirectory(combine(packagePath, "source"));
                CopyFilesRecursively(new DirectoryInfo(templateDir), dI);
            }
        }

        /// <summary>
        /// Fills the placeholders in the Java files, the manifest, strings.xml and
        /// lwp_resource.xml, then moves the Java files into folders matching the package. It
        /// returns their new paths, or an empty list when the source folder is absent.
        /// </summary>
        private ArrayList refactorTemplate(string appName, string packageName, string packagePath, string versionCode, string versionName, string isDemo)
		{
			ArrayList jFiles = new ArrayList();
			string appSourcePath = combine(packagePath, "source");
			if (!Directory.Exists(appSourcePath))
			{
				MessageBox.Show("Archive directory does not exist + '" + PATH_ARCHIVE + "'. Check Application Settings", "Error");
			}
			else
			{
				DirectoryInfo appSourceDir = new DirectoryInfo(appSourcePath);
				DirectoryInfo srcDir = new DirectoryInfo(combine(appSourcePath, "src"));
                // GetFiles without a search option looks only at the top level of src, so only
                // Java files placed directly there are processed.
                foreach (FileInfo fileInfo in srcDir.GetFiles("*.java"))
				{
					ReplaceInFile(fileInfo.FullName, "%PACKAGE%", packageName);
				}
                ReplaceInFile(combine(appSourcePath, "AndroidManifest.xml"), "%PACKAGE%", packageName);
                ReplaceInFile(combine(appSourcePath, "AndroidManifest.xml"), "%VERSION_CODE%", versionCode);
                ReplaceInFile(combine(appSourcePath, "AndroidManifest.xml"), "%VERSION_NAME%", versionName);
                ReplaceInFile(combine(appSourcePath, "res\\values\\strings.xml"), "%ISDEMO%", isDemo);
                ReplaceInFile(combine(appSourcePath, "res\\values\\strings.xml"), "%APPNAME%", appName);
                ReplaceInFile(combine(appSourcePath, "res\\xml\\lwp_resource.xml"), "%PACKAGE%", packageName);

				// Example: "com.a.b" gives src\com\a\b. CreateSubdirectory creates every missing
				// level.
				string packageFolder = "src\\" + packageName.Replace(".", "\\");
				appSourceDir.CreateSubdirectory(packageFolder);
                // Copying and then deleting each file moves it, and its new path is recorded for
                // javac.
                foreach (FileInfo fileInfo in srcDir.GetFiles("*.java"))
				{
					File.Copy(fileInfo.FullName, combine(appSourcePath, packageFolder + "\\" + fileInfo.Name), true);
					jFiles.Add(combine(appSourcePath, packageFolder + "\\" + fileInfo.Name));
					fileInfo.Delete();
				}
			}
			return jFiles;
		}

		/// <summary>
		/// Rebuilds the tree with one root for the working folder and one child per .jpg in it. The
		/// colour shows the state: gray when there is no settings file, orange when settings were
		/// read, and green when getApks reports either package.
		/// </summary>
		private void createProjectTree()
		{
			foreach (TreeNode treeNode in this.tree.Nodes)
			{
				treeNode.Remove();
			}
			TreeNode node = new TreeNode();
			node.Name = this.mWorking_Dir.FullName;
			node.Text = "Work Folder";
			node.ForeColor = this.COLOR_BLUE;
			this.tree.Nodes.Add(node);
			TreeNode rootNode = node;
			string settingsFile = "";
			string[] settings = null;
			string nodeText = "";
			Color foreColor = this.COLOR_GRAY;
			foreach (FileInfo fileInfo in this.mWorking_Dir.GetFiles("*.jpg"))
			{
				// The settings file is found by name: upToLast of the image name plus
				// "_settings.txt", in the working folder.
				settingsFile = combine(this.mWorking_Dir.FullName, upToLast(fileInfo.Name, ".") + "_settings.txt");
				settings = null;
				if (File.Exists(settingsFile))
				{
					settings = readSettingsFile(settingsFile);
					if (settings != null)
					{
						nodeText = settings[0];
						foreColor = System.Drawing.Color.FromArgb(237, 157, 19);
					}
                    string[] apks = getApks(nodeText);
                    if (!apks[0].Equals("") || !apks[1].Equals("")) foreColor = Color.FromArgb(96, 184, 14);
				}
				else
				{
					nodeText = fileInfo.Name;
					foreColor = this.COLOR_GRAY;
				}
                node = new TreeNode();
                node.Name = fileInfo.FullName;
                node.Text = nodeText;
                node.ForeColor = foreColor;
                this.tree.Nodes[0].Nodes.Add(node);
				// The selected project keeps its real colour in mSelectedNodeForecolor and is
				// shown white on the selection background.
				if (node.Name.Equals(this.mSelectedProjectName))
				{
					node.BackColor = this.COLOR_SELECTED_NODE_BG;
					this.mSelectedNodeForecolor = node.ForeColor;
					node.ForeColor = System.Drawing.Color.White;
				}
				// Cleared so the next image's node never shows this node's text.
				nodeText = "";
			}
			this.tree.Nodes[0].Expand();
			// Example: four images give "Work Folder (4)".
			rootNode.Text = "Work Folder (" + this.tree.Nodes[0].Nodes.Count + ")";
			// New TreeNode objects start unchecked, so the counter is reset to match.
			this.lblCheckedCount.Text = "Checked: 0";
		}

		/// <summary>
		/// Depth-first: each folder is added before its subfolders. Any exception, such as denied
		/// access, is swallowed, so that branch is simply left out. The caller clears mDirArray
		/// first.
		/// </summary>
		private void getDirs(string strDir)
		{
			try
			{
				string[] directories = Directory.GetDirectories(strDir);
				for (int i = 0; i < directories.Length; i++)
				{
					string directory = directories[i];
					this.mDirArray.Add(directory);
					this.getDirs(directory);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Width and height are clamped to the image, but x and y are not, so a rectangle reaching
		/// past the edge makes Clone throw. The result is a new bitmap.
		/// </summary>
		private static Image cropImage(Image img, Rectangle cropArea)
		{
			if (cropArea.Width > img.Width) cropArea.Width = img.Width;
			if (cropArea.Height > img.Height) cropArea.Height = img.Height;
			Bitmap bitmap = new Bitmap(img);
			Bitmap result = bitmap.Clone(cropArea, bitmap.PixelFormat);
			return result;
		}

		/// <summary>
		/// Fits the image inside size while keeping its aspect ratio, and returns the original if
		/// it already fits. Example: 1920×1200 into 960×800 gives ratios 0.5 and 0.667; the smaller
		/// one gives 960×600.
		/// </summary>
		private static Image resizeImage(Image imgToResize, Size size)
		{
			int width = imgToResize.Width;
			int height = imgToResize.Height;
			float ratio = 0f;
			float ratioWidth = 0f;
			float ratioHeight = 0f;
			if (width <= size.Width && height <= size.Height) return imgToResize;
            ratioWidth = (float)size.Width / (float)width;
            ratioHeight = (float)size.Height / (float)height;
				
			if (ratioHeight < ratioWidth) ratio = ratioHeight;
			else ratio = ratioWidth;
			
            int newWidth = (int)((float)width * ratio);
			int newHeight = (int)((float)height * ratio);
			Bitmap bitmap = new Bitmap(newWidth, newHeight);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			graphics.DrawImage(imgToResize, 0, 0, newWidth, newHeight);
			graphics.Dispose();
			return bitmap;
		}

        /// <summary>
        /// Stretches to exactly size without keeping the aspect ratio, into a 24-bit bitmap with no
        /// alpha channel.
        /// </summary>
        private static Image resizeImage_Simple(Image imgToResize, Size size)
        {
            Bitmap bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(imgToResize, 0, 0, size.Width, size.Height);
            graphics.Dispose();
            return bitmap;
        }

        /// <summary>
        /// Returns null when the file is missing or scale is zero or negative.
        /// </summary>
        private static Image scaleImage(string filename, float scale)
        {
            if (!File.Exists(filename) || scale<=0) return null;
            return scaleImage(Image.FromFile(localPath(filename)), scale);
        }

        private static Image scaleImage(Image imgToResize, float scale)
        {
            // Keeps the source pixel format, so PNG transparency survives the scaling; a palette
            // format, which Graphics cannot draw on, becomes 32-bit ARGB.
            PixelFormat format = (imgToResize.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : imgToResize.PixelFormat;
            Bitmap bitmap = new Bitmap((int)(imgToResize.Width * scale), (int)(imgToResize.Height * scale), format);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.DrawImage(imgToResize, 0, 0, (int)(imgToResize.Width * scale), (int)(imgToResize.Height * scale));
            graphics.Dispose();
            return bitmap;
        }

		/// <summary>
		/// Only a right-click on a project node (level 1) acts: it selects the node, stores
		/// getApks' result in m_InstallApkPaths, and enables the full and free install entries when
		/// entries 0 and 1 are non-empty.
		/// </summary>
		private void tree_MouseDown(object sender, MouseEventArgs e)
		{
			TreeNode nodeAt = this.tree.GetNodeAt(e.X, e.Y);
			if (nodeAt != null && e.Button == MouseButtons.Right)
			{
				if (nodeAt.Level == 1)
				{
					this.tree.SelectedNode = nodeAt;
					string[] apks = this.getApks(nodeAt.Text);
					this.m_InstallApkPaths = apks;
					this.menuInstall.Items["menuInstallFull"].Enabled = !apks[0].Equals("");
                    this.menuInstall.Items["menuInstallFree"].Enabled = !apks[1].Equals("");
					this.menuInstall.Show(this.tree, e.X, e.Y);
				}
			}
		}
	}
}
