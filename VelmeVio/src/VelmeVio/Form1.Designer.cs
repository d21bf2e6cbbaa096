using System;
using System.Windows.Forms;

namespace VelmeVio
{
    partial class Form1
    {
        #region DESIGNER METHODS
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
            this.components = new System.ComponentModel.Container();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableComboBox = new System.Windows.Forms.ComboBox();
            this.logview = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.loadingStatus = new System.Windows.Forms.Label();
            this.OpenEdbBtn = new System.Windows.Forms.Button();
            this.SaveTableBtn = new System.Windows.Forms.Button();
            this.ExportBtn = new System.Windows.Forms.Button();
            this.Office365Btn = new System.Windows.Forms.Button();
            this.ImapBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(12, 50);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(300, 380);
            this.treeView1.TabIndex = 5;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tableComboBox
            // 
            this.tableComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tableComboBox.Location = new System.Drawing.Point(324, 50);
            this.tableComboBox.Name = "tableComboBox";
            this.tableComboBox.Size = new System.Drawing.Size(300, 21);
            this.tableComboBox.TabIndex = 6;
            // 
            // logview
            // 
            this.logview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1 });
            this.logview.FullRowSelect = true;
            this.logview.Location = new System.Drawing.Point(324, 80);
            this.logview.Name = "logview";
            this.logview.Size = new System.Drawing.Size(448, 350);
            this.logview.TabIndex = 7;
            this.logview.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Log";
            this.columnHeader1.Width = 440;
            // 
            // loadingStatus
            // 
            this.loadingStatus.AutoSize = true;
            this.loadingStatus.Location = new System.Drawing.Point(12, 438);
            this.loadingStatus.Name = "loadingStatus";
            this.loadingStatus.Size = new System.Drawing.Size(0, 13);
            this.loadingStatus.TabIndex = 8;
            // 
            // OpenEdbBtn
            // 
            this.OpenEdbBtn.Location = new System.Drawing.Point(12, 12);
            this.OpenEdbBtn.Name = "OpenEdbBtn";
            this.OpenEdbBtn.Size = new System.Drawing.Size(110, 28);
            this.OpenEdbBtn.TabIndex = 0;
            this.OpenEdbBtn.Click += new System.EventHandler(this.OpenEdbBtn_Click);
            this.OpenEdbBtn.Text = "Open EDB...";
            // 
            // SaveTableBtn
            // 
            this.SaveTableBtn.Location = new System.Drawing.Point(128, 12);
            this.SaveTableBtn.Name = "SaveTableBtn";
            this.SaveTableBtn.Size = new System.Drawing.Size(110, 28);
            this.SaveTableBtn.TabIndex = 1;
            this.SaveTableBtn.Click += new System.EventHandler(this.SaveTableBtn_Click);
            this.SaveTableBtn.Text = "Save table data";
            // 
            // ExportBtn
            // 
            this.ExportBtn.Location = new System.Drawing.Point(244, 12);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Size = new System.Drawing.Size(110, 28);
            this.ExportBtn.TabIndex = 2;
            this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            this.ExportBtn.Text = "Export...";
            // 
            // Office365Btn
            // 
            this.Office365Btn.Location = new System.Drawing.Point(360, 12);
            this.Office365Btn.Name = "Office365Btn";
            this.Office365Btn.Size = new System.Drawing.Size(110, 28);
            this.Office365Btn.TabIndex = 3;
            this.Office365Btn.Click += new System.EventHandler(this.Office365Btn_Click);
            this.Office365Btn.Text = "Office 365...";
            // 
            // ImapBtn
            // 
            this.ImapBtn.Location = new System.Drawing.Point(476, 12);
            this.ImapBtn.Name = "ImapBtn";
            this.ImapBtn.Size = new System.Drawing.Size(110, 28);
            this.ImapBtn.TabIndex = 4;
            this.ImapBtn.Click += new System.EventHandler(this.ImapBtn_Click);
            this.ImapBtn.Text = "IMAP...";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.tableComboBox);
            this.Controls.Add(this.logview);
            this.Controls.Add(this.loadingStatus);
            this.Controls.Add(this.OpenEdbBtn);
            this.Controls.Add(this.SaveTableBtn);
            this.Controls.Add(this.ExportBtn);
            this.Controls.Add(this.Office365Btn);
            this.Controls.Add(this.ImapBtn);
            this.Name = "Form1";
            this.Text = "EDB Viewer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region 6. Declare Components

        #region Forms Elements
        private Button OpenEdbBtn;
        private Button SaveTableBtn;
        private Button ExportBtn;
        private Button Office365Btn;
        private Button ImapBtn;
        #endregion
        #endregion

        #region iVariables Region
        private System.ComponentModel.IContainer components;
        private TreeView treeView1;
        private ImageList imageList1;
        private ComboBox tableComboBox;
        private ListView logview;
        private ColumnHeader columnHeader1;
        private Label loadingStatus;
        #endregion
    }
}
