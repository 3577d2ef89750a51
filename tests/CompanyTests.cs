/*
 * Exercises the company panel through its handlers: adding a company with a new or an imported
 * key, editing, removing, cancelling, and each refusal of the create handler. Every test starts
 * from one stored company, Acme, whose row Harness writes. FillCompany opens the add form and
 * fills the name, the pitch and every key field. Rows reads the companies file that the handlers
 * rewrite, and message boxes are answered with OK so their captions and texts can be compared.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace zalromex.Tests
{
    public class CompanyTests
    {
        /// <summary>
        /// Acme's row names a keystore file that does not exist; only its path is ever checked.
        /// </summary>
        static frmAutoTool StartWithCompany()
        {
            Harness.Configure();
            Harness.AddCompany("Acme", "Buy %APPNAME%");
            return Harness.Start();
        }

        static void FillCompany(frmAutoTool form, string name, string pitch)
        {
            Harness.Click(form, "btnAddCompany_Click");
            Harness.Get<TextBox>(form, "txtCompanyName").Text = name;
            Harness.Get<TextBox>(form, "txtSalesPitch").Text = pitch;
            // Every key field gets a value, so a test that blanks or changes one field sees only
            // that field's refusal.
            string[][] key = { new[] { "Alias", "walls" }, new[] { "Password", "secret123" }, new[] { "Name", "Jane Doe" }, new[] { "Org", "Apps" },
                               new[] { "OrgType", "Zed" }, new[] { "City", "Berlin" }, new[] { "State", "Berlin" }, new[] { "Country", "DE" } };
            foreach (string[] field in key)
                Harness.Get<TextBox>(form, "txtKey_" + field[0]).Text = field[1];
        }

        static string[] Rows()
        {
            // One company per line, with fields split by semicolons.
            return File.ReadAllLines(Harness.At("settings/companies/companies"));
        }

        [Fact]
        public void AddCompanyWithNewKeyMakesKeystorePitchAndRow()
        {
            frmAutoTool form = StartWithCompany();
            FillCompany(form, "Zed Walls", "Get %APPNAME% now");

            List<string> shown = Dialogs.Answer(() => Harness.Click(form, "btnCreateCompany_Click"));

            Assert.Equal(new[] { "Success: Company created successfully." }, shown);
            // Row 0 is Acme's, so the new company is row 1; its first three fields are the name,
            // then the name without spaces twice.
            string[] row = Rows()[1].Split(';');
            Assert.Equal(new[] { "Zed Walls", "ZedWalls", "ZedWalls" }, row.Take(3));
            Assert.Equal("[BuildTemplate] FallingItems", row[5]);
            // The pitch file's path is stored with backslashes and read here with forward slashes.
            Assert.Equal("Get %APPNAME% now", File.ReadAllText(Harness.At(row[4].Replace('\\', '/'))));
            // keytool lists the alias "walls" only if the keystore opens with the typed password.
            Assert.Contains("walls, ", Harness.Run("keytool", "-list -keystore " + Harness.At(row[3].Replace('\\', '/')) + " -storepass secret123"));
            // Both the company list and the build combo gain the new company after Acme.
            Assert.Equal(new object[] { "Acme", "Zed Walls" }, Harness.Get<ListBox>(form, "lstCompanies").Items.Cast<object>());
            Assert.Equal(new[] { "Acme", "Zed Walls" }, Harness.Get<ComboBox>(form, "cmbBuildCompany").Items.Cast<Item>().Select(i => i.Name));
            form.Close();
        }

        [Fact]
        public void ImportEditRemoveAndCancel()
        {
            frmAutoTool form = StartWithCompany();
            string keystore = Harness.At("imported.keystore");
            File.WriteAllText(keystore, "key");
            FillCompany(form, "Bolt", "Bolt %APPNAME%");
            // Choosing import means pointing at an existing file; the dialog's file name is set
            // beforehand and the dialog is answered with OK.
            Harness.Get<RadioButton>(form, "radCreateKey_Import").Checked = true;
            Harness.Get<OpenFileDialog>(form, "openFile").FileName = keystore;
            Dialogs.Answer(() => Harness.Click(form, "btnOpenImportKeyDialog_Click"));
            Dialogs.Answer(() => Harness.Click(form, "btnCreateCompany_Click"));
            // The imported keystore is stored by the full path as chosen.
            Assert.Equal(keystore, Rows()[1].Split(';')[3]);

            ListBox companies = Harness.Get<ListBox>(form, "lstCompanies");
            companies.SelectedIndex = 0;
            Harness.Click(form, "btnEditCompany_Click");
            Harness.Get<TextBox>(form, "txtCompanyName").Text = "Acme Two";
            // Saving an edit replaces Acme's row in place rather than adding a row.
            List<string> shown = Dialogs.Answer(() => Harness.Click(form, "btnCreateCompany_Click"));
            Assert.Equal(new[] { "Success: Saved changes successfully." }, shown);
            Assert.Equal(2, Rows().Length);
            // The keystore path keeps the old name Acme_1 after the rename.
            Assert.StartsWith("Acme Two;AcmeTwo;AcmeTwo;settings\\companies\\Acme_1.keystore;", Rows()[0]);
            Assert.Equal(new object[] { "Acme Two", "Bolt" }, companies.Items.Cast<object>());

            companies.SelectedIndex = 0;
            // The confirmation box is answered with OK, so the company is deleted.
            shown = Dialogs.Answer(() => Harness.Click(form, "btnRemoveCompany_Click"));
            Assert.StartsWith("Confirm Deletion", shown[0]);
            Assert.Equal(new[] { "Bolt" }, Rows().Select(r => r.Split(';')[0]));
            Assert.Equal(new object[] { "Bolt" }, companies.Items.Cast<object>());

            Harness.Click(form, "btnAddCompany_Click");
            // Cancelling resets the panel: the create button hides, the name box locks and the
            // list can be used again.
            Harness.Click(form, "btnCancelEditingCompany_Click");
            Assert.False(Harness.Get<Button>(form, "btnCreateCompany").Visible);
            Assert.False(Harness.Get<TextBox>(form, "txtCompanyName").Enabled);
            Assert.True(companies.Enabled);
            form.Close();
        }

        /// <summary>
        /// Each row fills the form and then changes one thing. "import" picks the import option
        /// with no file chosen, and any other field name sets that key box to value. "Ac me" is
        /// refused as already existing beside Acme, a five-character password is refused as
        /// incomplete, and a name containing a comma fails inside keytool.
        /// </summary>
        [Theory]
        [InlineData("A!b", "pitch", "", "", "Invalid Entry: You have entered an invalid company name")]
        [InlineData("Ac me", "pitch", "", "", "Invalid Entry: A company with this name already exists.")]
        [InlineData("Zed", " ", "", "", "Invalid Sales Pitch: You must enter a sales pitch")]
        [InlineData("Zed", "pitch", "City", "", "Key Creation Form Incomplete: All fields are mandatory")]
        [InlineData("Zed", "pitch", "Password", "12345", "Key Creation Form Incomplete: All fields are mandatory")]
        [InlineData("Zed", "pitch", "import", "", "Keystore file not indicated: The file: '' does not exist")]
        [InlineData("Zed", "pitch", "Name", "Doe, Jane", "Error creating key.: Security key not created. Try again.\n\nkeytool error")]
        public void CreateCompanyRefusesWhatTheCodeChecks(string name, string pitch, string field, string value, string message)
        {
            frmAutoTool form = StartWithCompany();
            FillCompany(form, name, pitch);
            if (field == "import") Harness.Get<RadioButton>(form, "radCreateKey_Import").Checked = true;
            else if (field != "") Harness.Get<TextBox>(form, "txtKey_" + field).Text = value;

            List<string> shown = Dialogs.Answer(() => Harness.Click(form, "btnCreateCompany_Click"));

            Assert.Single(shown);
            Assert.StartsWith(message, shown[0]);
            // A refused create must leave the companies file holding Acme's row alone.
            Assert.Single(Rows());
            form.Close();
        }
    }
}
