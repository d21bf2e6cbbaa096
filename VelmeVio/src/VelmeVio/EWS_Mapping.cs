using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;

namespace VelmeVio
{
    /// <summary>
    /// Lets the user choose, or type, the target mailbox for one source mailbox. A typed mailbox
    /// that is not in MailBoxList is checked on the server before it is taken.
    /// </summary>
    public partial class EWS_Mapping : Form
    {
        public ExchangeService exchangeService { get; set; }
        public List<string> MailBoxList { get; set; }
        public string SourceMailbox { get; set; }
        public string TargetMailbox { get; set; }
        /// <summary>
        /// True only when OK closed the dialog with a mailbox that was listed or passed the check.
        /// </summary>
        public bool changeAction { get; set; }

        public EWS_Mapping()
        {
            InitializeComponent();
        }

        private void EWS_Mapping_Load(object sender, EventArgs e)
        {
            lblSource.Text = SourceMailbox;
            if (MailBoxList != null)
            {
                cmbMailbox.Items.AddRange(MailBoxList.ToArray());
            }
            if (cmbMailbox.Items.Count > 0)
            {
                cmbMailbox.SelectedIndex = 0;
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            string mailbox = cmbMailbox.Text.Trim();
            if (mailbox.Length == 0)
            {
                return;
            }
            if (MailBoxList == null || !MailBoxList.Contains(mailbox))
            {
                if (!new EWSMapiCls { exchangeService = exchangeService }.checkMailBoxFolder(mailbox))
                {
                    return;
                }
            }
            TargetMailbox = mailbox;
            changeAction = true;
            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            changeAction = false;
            Close();
        }
    }
}
