/*
 * Adds two fixed Size constants to the partial frmAutoTool form, 1080 by 960 and 640 by 480, along
 * with the BUILD_TYPE and TARGET enums.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace zalromex
{
    public partial class frmAutoTool : System.Windows.Forms.Form
    {
        static Size mRESOLUTION_HD = new Size(1080, 960);
        static Size mRESOLUTION_MD = new Size(640, 480);
        enum BUILD_TYPE { ONE, CHECKED, ALL }
        enum TARGET { JAVA, SDK, SIGNER, ARCHIVE, APK, PROJECTS, PACKAGE, KEY }
    }
}
