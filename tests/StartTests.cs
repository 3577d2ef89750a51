/*
 * Checks what a starting frmAutoTool loads and shows in three setups: full settings with a
 * company, a picture and a font; full settings but without the blank application settings
 * template; and no settings at all. Start collects the messages shown while the form opens, so
 * each test can count them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace zalromex.Tests
{
    public class StartTests
    {
        [Fact]
        public void ConfiguredStartLoadsCompaniesProjectsAndFonts()
        {
            Harness.Configure();
            // The company is added with a text that holds the %APPNAME% placeholder; only its name
            // is checked in the list.
            Harness.AddCompany("Acme", "Buy %APPNAME%");
            Harness.AddPicture("sunset.jpg", 800, 600, Color.OrangeRed);
            Harness.AddFont("Dejavu");
            List<string> messages = new List<string>();

            frmAutoTool form = Harness.Start(messages);

            Assert.Empty(messages);
            Assert.Equal(new object[] { "Acme" }, Harness.Get<ListBox>(form, "lstCompanies").Items.Cast<object>());
            TreeView tree = Harness.Get<TreeView>(form, "tree");
            // The work folder node shows how many pictures it holds, here the one picture added
            // above.
            Assert.Equal("Work Folder (1)", tree.Nodes[0].Text);
            Assert.Equal("sunset.jpg", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal("Dejavu", Harness.Get<ComboBox>(form, "cmbCounterFont").Text);
            Assert.True(Harness.Get<Button>(form, "btnBuild").Enabled);
            form.Close();
        }

        [Fact]
        public void StartWithoutTheBlankTemplateSaysSoAndStillListsFontsAndTemplates()
        {
            Harness.Configure();
            Harness.AddFont("Dejavu");
            File.WriteAllText(Harness.At("settings/app_templates/saved/calm.xml"), "<resources/>");
            string blank = Harness.At("settings/build_templates/blank_app_settings_template.xml");
            // The template is renamed rather than deleted, and the finally block renames it back
            // even when Start throws, so later tests still find it.
            File.Move(blank, blank + ".away");
            List<string> messages = new List<string>();
            frmAutoTool form;
            try { form = Harness.Start(messages); }
            finally { File.Move(blank + ".away", blank); }

            Assert.Single(messages);
            // The message starts with a colon and a space, so it is shown with an empty title.
            Assert.StartsWith(": Missing application settings template file.", messages[0]);
            Assert.Equal("Dejavu", Harness.Get<ComboBox>(form, "cmbCounterFont").Text);
            // The template list starts with a placeholder item, and a saved template appears under
            // its file name without the .xml extension.
            Assert.Equal(new[] { "<select template>", "calm" }, Harness.Get<ComboBox>(form, "cmbXmlTemplates").Items.Cast<Item>().Select(i => i.Name));
            form.Close();
        }

        [Fact]
        public void StartWithoutSettingsLeadsToToolsAndDisablesGeneral()
        {
            // Reset leaves no settings, so the form has to send the user to the tools tab to set
            // them up.
            Harness.Reset();
            List<string> messages = new List<string>();

            frmAutoTool form = Harness.Start(messages);

            Assert.Single(messages);
            Assert.StartsWith("Configuration Needed", messages[0]);
            Assert.Equal("tabTools1", Harness.Get<TabControl>(form, "tabsMain").SelectedTab.Name);
            foreach (Control control in Harness.Get<TabPage>(form, "tabGeneral").Controls)
                Assert.False(control.Enabled);
            form.Close();
        }
    }
}
