using System;
using System.Windows.Forms;

namespace VelmeVio
{
    partial class SignInDialog
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.kindLabel = new System.Windows.Forms.Label();
            this.kindCombo = new System.Windows.Forms.ComboBox();
            this.serverLabel = new System.Windows.Forms.Label();
            this.serverBox = new System.Windows.Forms.TextBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.portBox = new System.Windows.Forms.NumericUpDown();
            this.userLabel = new System.Windows.Forms.Label();
            this.userBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordBox = new System.Windows.Forms.TextBox();
            this.domainLabel = new System.Windows.Forms.Label();
            this.domainBox = new System.Windows.Forms.TextBox();
            this.securityLabel = new System.Windows.Forms.Label();
            this.securityCombo = new System.Windows.Forms.ComboBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.portBox)).BeginInit();
            this.table.SuspendLayout();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.AutoSize = true;
            this.table.ColumnCount = 2;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.table.Controls.Add(this.kindLabel, 0, 0);
            this.table.Controls.Add(this.kindCombo, 1, 0);
            this.table.Controls.Add(this.serverLabel, 0, 1);
            this.table.Controls.Add(this.serverBox, 1, 1);
            this.table.Controls.Add(this.portLabel, 0, 2);
            this.table.Controls.Add(this.portBox, 1, 2);
            this.table.Controls.Add(this.userLabel, 0, 3);
            this.table.Controls.Add(this.userBox, 1, 3);
            this.table.Controls.Add(this.passwordLabel, 0, 4);
            this.table.Controls.Add(this.passwordBox, 1, 4);
            this.table.Controls.Add(this.domainLabel, 0, 5);
            this.table.Controls.Add(this.domainBox, 1, 5);
            this.table.Controls.Add(this.securityLabel, 0, 6);
            this.table.Controls.Add(this.securityCombo, 1, 6);
            this.table.Controls.Add(this.OkBtn, 0, 7);
            this.table.Controls.Add(this.CancelBtn, 1, 7);
            this.table.Location = new System.Drawing.Point(12, 12);
            this.table.Name = "table";
            this.table.RowCount = 8;
            // 
            // kindLabel
            // 
            this.kindLabel.AutoSize = true;
            this.kindLabel.Name = "kindLabel";
            this.kindLabel.Text = "Sign-in:";
            // 
            // kindCombo
            // 
            this.kindCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kindCombo.Items.AddRange(new object[] { "Office 365", "Exchange", "Modern authentication" });
            this.kindCombo.Name = "kindCombo";
            this.kindCombo.Size = new System.Drawing.Size(240, 21);
            this.kindCombo.SelectedIndexChanged += new System.EventHandler(this.kindCombo_SelectedIndexChanged);
            // 
            // serverLabel
            // 
            this.serverLabel.AutoSize = true;
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Text = "Server:";
            // 
            // serverBox
            // 
            this.serverBox.Name = "serverBox";
            this.serverBox.Size = new System.Drawing.Size(240, 20);
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Name = "portLabel";
            this.portLabel.Text = "Port:";
            // 
            // portBox
            // 
            this.portBox.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.portBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.portBox.Name = "portBox";
            this.portBox.Size = new System.Drawing.Size(80, 20);
            this.portBox.Value = new decimal(new int[] { 993, 0, 0, 0 });
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.Name = "userLabel";
            this.userLabel.Text = "User name:";
            // 
            // userBox
            // 
            this.userBox.Name = "userBox";
            this.userBox.Size = new System.Drawing.Size(240, 20);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "Password:";
            // 
            // passwordBox
            // 
            this.passwordBox.Name = "passwordBox";
            this.passwordBox.Size = new System.Drawing.Size(240, 20);
            this.passwordBox.UseSystemPasswordChar = true;
            // 
            // domainLabel
            // 
            this.domainLabel.AutoSize = true;
            this.domainLabel.Name = "domainLabel";
            this.domainLabel.Text = "Domain:";
            // 
            // domainBox
            // 
            this.domainBox.Name = "domainBox";
            this.domainBox.Size = new System.Drawing.Size(240, 20);
            // 
            // securityLabel
            // 
            this.securityLabel.AutoSize = true;
            this.securityLabel.Name = "securityLabel";
            this.securityLabel.Text = "Security:";
            // 
            // securityCombo
            // 
            this.securityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.securityCombo.Name = "securityCombo";
            this.securityCombo.Size = new System.Drawing.Size(240, 21);
            // 
            // OkBtn
            // 
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(90, 26);
            this.OkBtn.Text = "Connect";
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(90, 26);
            this.CancelBtn.Text = "Cancel";
            // 
            // SignInDialog
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.CancelBtn;
            this.Controls.Add(this.table);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignInDialog";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 12, 12);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect";
            ((System.ComponentModel.ISupportInitialize)(this.portBox)).EndInit();
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel table;
        private Label kindLabel;
        private ComboBox kindCombo;
        private Label serverLabel;
        private TextBox serverBox;
        private Label portLabel;
        private NumericUpDown portBox;
        private Label userLabel;
        private TextBox userBox;
        private Label passwordLabel;
        private TextBox passwordBox;
        private Label domainLabel;
        private TextBox domainBox;
        private Label securityLabel;
        private ComboBox securityCombo;
        private Button OkBtn;
        private Button CancelBtn;
    }
}
