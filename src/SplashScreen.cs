using System;
using System.Windows.Forms;

namespace zalromex.upload
{
    /// <summary>
    /// Shown before a build: the company and versions being built, and the keystore password
    /// (masked) and key alias that sign the apps. OK and Cancel close it with DialogResult.OK and
    /// Cancel.
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }

        public string Company
        {
            get { return lblCompany.Text; }
            set { lblCompany.Text = value; }
        }

        public string NameVersion
        {
            get { return lblNameVersion.Text; }
            set { lblNameVersion.Text = value; }
        }

        public string CodeVersion
        {
            get { return lblCodeVersion.Text; }
            set { lblCodeVersion.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public string Alias
        {
            get { return txtAlias.Text; }
            set { txtAlias.Text = value; }
        }
    }
}
