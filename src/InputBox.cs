using System;
using System.Windows.Forms;

namespace zalromex
{
    /// <summary>
    /// Asks for one line of text. Set FormPrompt, FormCaption and DefaultValue before ShowDialog
    /// and read InputResponse after it; OK and Cancel close it with DialogResult.OK and Cancel.
    /// </summary>
    public partial class InputBox : Form
    {
        public InputBox()
        {
            InitializeComponent();
        }

        public string FormPrompt
        {
            get { return lblPrompt.Text; }
            set { lblPrompt.Text = value; }
        }

        public string FormCaption
        {
            get { return Text; }
            set { Text = value; }
        }

        public string DefaultValue
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        public string InputResponse
        {
            get { return txtInput.Text; }
        }
    }
}
