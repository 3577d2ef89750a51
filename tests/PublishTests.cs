/*
 * Checks the publish tab: the company combo, the archive tree under the chosen company, and the
 * errors for a missing pitch file, a missing archive folder and a publish with no page loaded.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zalromex.Tests
{
    public class PublishTests
    {
        [Fact]
        public void ChoosingACompanyListsItsArchiveByDayAndAnAppReadsItsPitch()
        {
            Harness.Configure();
            Harness.AddCompany("Acme", "Buy %APPNAME%");
            Harness.AddCompany("Bolt", "Bolt %APPNAME%");
            Directory.CreateDirectory(Harness.At("archive/Acme/Sunset LWP"));
            Directory.CreateDirectory(Harness.At("archive/Acme/Sunset LWP Free"));
            Directory.CreateDirectory(Harness.At("archive/Bolt"));
            frmAutoTool form = Harness.Start();
            ComboBox publish = Harness.Get<ComboBox>(form, "cmbPublish");
            TreeView tree = Harness.Get<TreeView>(form, "treePublish");

            // Companies come from Harness.AddCompany, and the archive's app folders sit under a
            // single day node.
            Assert.Equal(new[] { "Acme", "Bolt" }, publish.Items.Cast<Item>().Select(i => i.Name));
            Assert.Equal("Archive", tree.Nodes[0].Text);
            TreeNode day = tree.Nodes[0].Nodes.Cast<TreeNode>().Single();
            Assert.Equal(new[] { "Sunset LWP", "Sunset LWP Free" }, day.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));

            // Selecting an app reads its company's pitch file; once settings/companies/Acme_1.txt
            // is deleted, the next app shows a read error.
            Assert.Empty(Dialogs.Answer(() => tree.SelectedNode = day.Nodes[0]));
            File.Delete(Harness.At("settings/companies/Acme_1.txt"));
            List<string> shown = Dialogs.Answer(() => tree.SelectedNode = day.Nodes[1]);
            Assert.Equal(new[] { "Read Error: Could not read sales pitch file for the selected company." }, shown);

            // Bolt's folder exists but is empty; after it is removed, the refresh shows the
            // missing-path text in red.
            publish.SelectedIndex = 1;
            Assert.Equal("No files in this archive", tree.Nodes[0].Text);
            Directory.Delete(Harness.At("archive/Bolt"));
            Harness.Click(form, "btnRefreshPublishTree_Click");
            Assert.Equal("Archive path does not exist.", tree.Nodes[0].Text);
            Assert.Equal(System.Drawing.Color.Red, tree.Nodes[0].ForeColor);

            // With no page loaded, Publish says it could not publish.
            shown = Dialogs.Answer(() => Harness.Click(form, "btnPublish_Click"));
            Assert.Single(shown);
            Assert.StartsWith("Publish Error: Application could not publish.", shown[0]);
            form.Close();
        }
    }
}
