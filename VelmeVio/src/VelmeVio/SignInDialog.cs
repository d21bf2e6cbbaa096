using System;
using System.Windows.Forms;
using Aspose.Email.Clients;

namespace VelmeVio
{
    /// <summary>
    /// Asks for the settings of a connection: the sign-in kind, user name, password and domain of
    /// an Office 365 / Exchange connection, or the server, port, user name, password and security
    /// of an IMAP account. Rows that the connection does not use are hidden.
    /// </summary>
    public partial class SignInDialog : Form
    {
        public SignInDialog(bool imap)
        {
            InitializeComponent();
            securityCombo.Items.AddRange(Enum.GetNames(typeof(SecurityOptions)));
            securityCombo.SelectedIndex = 0;
            kindCombo.SelectedIndex = 0;
            foreach (Control control in new Control[] { kindLabel, kindCombo, domainLabel, domainBox })
            {
                control.Visible = !imap;
            }
            foreach (Control control in new Control[] { serverLabel, serverBox, portLabel, portBox, securityLabel, securityCombo })
            {
                control.Visible = imap;
            }
        }

        /// <summary>0: Office 365, 1: Exchange, 2: modern authentication.</summary>
        public int Kind => kindCombo.SelectedIndex;
        public string Server => serverBox.Text.Trim();
        public int Port => (int)portBox.Value;
        public string UserName => userBox.Text.Trim();
        public string Password => passwordBox.Text;
        public string Domain => domainBox.Text.Trim();
        public SecurityOptions Security => (SecurityOptions)Enum.Parse(typeof(SecurityOptions), securityCombo.Text);

        private void kindCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            domainBox.Enabled = Kind == 1;
            userBox.Enabled = passwordBox.Enabled = Kind != 2;
        }
    }
}
