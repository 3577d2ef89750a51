using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace zalromex.Tests
{
    /// <summary>
    /// Lays out the program's folders beside the test runner (the program's PATH_ROOT) and reaches
    /// frmAutoTool's private members.
    /// </summary>
    static class Harness
    {
        public static readonly string Root = Path.GetDirectoryName(Application.ExecutablePath);
        public static readonly string Repo = FindRepo();
        public static readonly string Jdk = Path.Combine(Repo, "stubs", "jdk");
        public static readonly string Sdk = Path.Combine(Repo, "stubs", "android-sdk");

        /// <summary>
        /// A modal window that no Dialogs.Answer call answers would stop the run: after a few
        /// seconds it is closed, and named on the console.
        /// </summary>
        static Harness()
        {
            System.Threading.Thread watcher = new System.Threading.Thread(() =>
            {
                Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
                while (true)
                {
                    System.Threading.Thread.Sleep(500);
                    Form[] open;
                    try { open = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (Form form in open)
                    {
                        if (!seen.ContainsKey(form)) seen[form] = DateTime.Now;
                        else if (DateTime.Now - seen[form] > TimeSpan.FromSeconds(5))
                        {
                            Console.WriteLine("Unanswered window closed: " + form.Text);
                            form.BeginInvoke((Action)(() => form.DialogResult = DialogResult.Cancel));
                            seen[form] = DateTime.MaxValue - TimeSpan.FromDays(1);
                        }
                    }
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
        }

        static string FindRepo()
        {
            string dir = Root;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public static string At(string relative)
        {
            return Path.Combine(Root, relative);
        }

        /// <summary>
        /// An empty install: the shipped settings/build_templates stay, everything a user adds goes.
        /// </summary>
        public static void Reset()
        {
            foreach (string dir in new[] { "archive", "work", "fonts", "items", "license", "settings/companies", "settings/app_templates" })
                if (Directory.Exists(At(dir))) Directory.Delete(At(dir), true);
            foreach (string file in new[] { "settings/settings.txt", "settings/market_log.txt" })
                File.Delete(At(file));
            foreach (string dir in new[] { "archive", "work", "fonts", "items", "settings/companies", "settings/app_templates/saved" })
                Directory.CreateDirectory(At(dir));
            // The build lays out the template's empty folders beside the program only.
            foreach (string dir in new[] { "res/drawable", "res/drawable-nodpi", "res/drawable-normal-mdpi", "res/drawable-normal-hdpi", "res/values", "assets/fonts", "bin", "gen" })
                Directory.CreateDirectory(At("settings/build_templates/[BuildTemplate] FallingItems/" + dir));
        }

        /// <summary>
        /// A configured install with one item folder, so that the start opens no message box.
        /// </summary>
        public static void Configure()
        {
            Reset();
            File.WriteAllText(At("settings/settings.txt"), "JDK_DIR=" + Jdk + "\r\nANDROID_SDK_DIR=" + Sdk + "\r\nWORKING_DIR=" + At("work") +
                "\r\nDEFAULT_XML_TEMPLATE_NAME=\r\nDEFAULT_COMPANY=");
            AddItem("stars", "star.png", 60, Color.Yellow);
        }

        /// <summary>
        /// A company row as btnCreateCompany writes it; the keystore is named, not made.
        /// </summary>
        public static void AddCompany(string name, string pitch)
        {
            string pitchFile = @"settings\companies\" + name + "_1.txt";
            File.WriteAllText(At("settings/companies/" + name + "_1.txt"), pitch);
            File.AppendAllText(At("settings/companies/companies"), name + ";" + name + ";" + name + ";settings\\companies\\" + name + "_1.keystore;" + pitchFile + ";[BuildTemplate] FallingItems\r\n");
        }

        /// <summary>
        /// A company whose keystore holds the key "walls" with the password "secret123".
        /// </summary>
        public static void AddCompanyWithKey(string name)
        {
            AddCompany(name, "Buy %APPNAME%");
            Run("keytool", "-genkeypair -keyalg RSA -alias walls -dname CN=" + name + " -storepass secret123 -keypass secret123 -validity 100 -keystore " + At("settings/companies/" + name + "_1.keystore"));
        }

        /// <summary>
        /// Runs a program to its end and gives its standard output and error.
        /// </summary>
        public static string Run(string program, string arguments)
        {
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            System.Diagnostics.Process process = System.Diagnostics.Process.Start(start);
            string error = process.StandardError.ReadToEndAsync().Result;
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output + error;
        }

        public static string AddPicture(string name, int width, int height, Color color)
        {
            string path = At("work/" + name);
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(color);
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// A project's settings line as saveSettings writes it, and the template it names, filled
        /// in as buildXmlTemplate fills the blank one.
        /// </summary>
        public static void AddSettings(string picture, string line)
        {
            string name = picture.Substring(0, picture.LastIndexOf('.'));
            File.WriteAllText(At("work/" + name + "_settings.txt"), line);
            string template = File.ReadAllText(At("settings/build_templates/blank_app_settings_template.xml"));
            foreach (string[] value in new[] { new[] { "disableInteraction", "false" }, new[] { "direction", "up" }, new[] { "pop_style", "image" },
                new[] { "num_of_items", "12" }, new[] { "show_streak_every", "4" }, new[] { "pop_text", "<item>Pop</item>" },
                new[] { "font_name_streak", "Dejavu" }, new[] { "font_size_streak", "90" }, new[] { "font_color_streak", "#FF102030" },
                new[] { "font_name_streakPop", "Dejavu" }, new[] { "font_size_streakPop", "80" }, new[] { "font_color_streakPop", "#FF405060" },
                new[] { "font_name_pop", "Dejavu" }, new[] { "font_size_pop", "70" }, new[] { "font_color_pop", "#FF708090" },
                new[] { "slow", "<item>1</item>" }, new[] { "standard", "<item>2</item>" }, new[] { "fast", "<item>3</item>" } })
                template = template.Replace("\"" + value[0] + "\"></", "\"" + value[0] + "\">" + value[1] + "</");
            File.WriteAllText(At("work/" + name + "_template.xml"), template);
        }

        public static string AddItem(string folder, string name, int size, Color color)
        {
            Directory.CreateDirectory(At("items/" + folder));
            string path = At("items/" + folder + "/" + name);
            using (Bitmap bitmap = new Bitmap(size, size))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.FillEllipse(new SolidBrush(color), 0, 0, size - 1, size - 1);
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }

        public static void AddFont(string name)
        {
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", At("fonts/" + name + ".ttf"), true);
        }

        /// <summary>
        /// Starts the program as Main does, answering the message boxes the start opens.
        /// </summary>
        public static frmAutoTool Start(List<string> messages = null)
        {
            // As under Application.Run, so that a worker's completion comes back to this thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            frmAutoTool form = null;
            List<string> shown = Dialogs.Answer(() => { form = new frmAutoTool(); form.Show(); });
            if (messages != null) messages.AddRange(shown);
            return form;
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target, name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        static FieldInfo Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                if (method.Name == name && method.GetParameters().Length == args.Length)
                {
                    try { return method.Invoke(target is Type ? null : target, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            throw new MissingMethodException(type.Name, name);
        }

        /// <summary>
        /// Chooses a project in the tree, as a click on its node does.
        /// </summary>
        public static TreeNode Select(frmAutoTool form, string picture)
        {
            TreeView tree = Get<TreeView>(form, "tree");
            foreach (TreeNode node in tree.Nodes[0].Nodes)
                if (Path.GetFileName(node.Name) == picture)
                {
                    tree.SelectedNode = node;
                    return node;
                }
            throw new ArgumentException(picture);
        }

        public static MouseEventArgs Mouse(MouseButtons button, double x, double y)
        {
            return new MouseEventArgs(button, 1, (int)x, (int)y, 0);
        }

        /// <summary>
        /// Calls a handler as the control's event would.
        /// </summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Answers the modal windows that a call opens: each is recorded ("caption: text" for a
    /// message box, else its type) and closed with OK, or with what answer returns after filling
    /// it in.
    /// </summary>
    static class Dialogs
    {
        public static List<string> Answer(Action action, Func<Form, DialogResult> answer = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in new List<Form>(OpenModalForms()))
                {
                    if (!seen.Add(open)) continue;
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null) shown.Add(open.Text + ": " + text.GetValue(open));
                    else shown.Add(open.GetType().Name);
                    DialogResult result = answer != null ? answer(open) : DialogResult.OK;
                    // A file dialog takes its choice only through its own accept button.
                    if (result == DialogResult.OK && open.AcceptButton != null) open.AcceptButton.PerformClick();
                    else open.DialogResult = result;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }

        static IEnumerable<Form> OpenModalForms()
        {
            foreach (Form open in Application.OpenForms)
                if (open.Modal) yield return open;
        }
    }
}
