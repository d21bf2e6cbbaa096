using BrightIdeasSoftware;
using System;
using System.Windows.Forms;

namespace VelmeVio
{
    partial class GMailMigrator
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GMailMigrator));
            this.lbl365Connect = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.MigrateCancelBtn = new System.Windows.Forms.Button();
            this.MigrateSaveBtn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fastObjectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.cPath = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnFoundItems = new BrightIdeasSoftware.OLVColumn();
            this.From1 = new BrightIdeasSoftware.OLVColumn();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolStripStatusL1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl365Connect
            // 
            this.lbl365Connect.AutoSize = true;
            this.lbl365Connect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl365Connect.ForeColor = System.Drawing.Color.Green;
            this.lbl365Connect.Location = new System.Drawing.Point(105, 28);
            this.lbl365Connect.Name = "lbl365Connect";
            this.lbl365Connect.Size = new System.Drawing.Size(88, 15);
            this.lbl365Connect.TabIndex = 11;
            this.lbl365Connect.Text = "Connecting ...";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(12, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "Product Status:";
            // 
            // MigrateCancelBtn
            // 
            this.MigrateCancelBtn.BackColor = System.Drawing.Color.Gray;
            this.MigrateCancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MigrateCancelBtn.Font = new System.Drawing.Font("Arial", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MigrateCancelBtn.ForeColor = System.Drawing.Color.White;
            this.MigrateCancelBtn.Location = new System.Drawing.Point(313, 403);
            this.MigrateCancelBtn.Name = "MigrateCancelBtn";
            this.MigrateCancelBtn.Size = new System.Drawing.Size(96, 38);
            this.MigrateCancelBtn.TabIndex = 1;
            this.MigrateCancelBtn.Text = "Cancel";
            this.MigrateCancelBtn.UseVisualStyleBackColor = false;
            this.MigrateCancelBtn.Click += new System.EventHandler(this.CancelMissionBtn_Click);
            // 
            // MigrateSaveBtn
            // 
            this.MigrateSaveBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(140)))), ((int)(((byte)(186)))));
            this.MigrateSaveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MigrateSaveBtn.Font = new System.Drawing.Font("Arial", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MigrateSaveBtn.ForeColor = System.Drawing.Color.White;
            this.MigrateSaveBtn.Location = new System.Drawing.Point(180, 403);
            this.MigrateSaveBtn.Name = "MigrateSaveBtn";
            this.MigrateSaveBtn.Size = new System.Drawing.Size(127, 38);
            this.MigrateSaveBtn.TabIndex = 0;
            this.MigrateSaveBtn.Text = "Start Migration";
            this.MigrateSaveBtn.UseVisualStyleBackColor = false;
            this.MigrateSaveBtn.Click += new System.EventHandler(this.MigrateSaveBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fastObjectListView1);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.toolStripStatusL1);
            this.groupBox2.ForeColor = System.Drawing.Color.Gray;
            this.groupBox2.Location = new System.Drawing.Point(12, 63);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(598, 313);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            // 
            // fastObjectListView1
            // 
            this.fastObjectListView1.AllColumns.Add(this.cPath);
            this.fastObjectListView1.AllColumns.Add(this.olvColumnFoundItems);
            this.fastObjectListView1.AllColumns.Add(this.From1);
            this.fastObjectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastObjectListView1.CellEditUseWholeCell = false;
            this.fastObjectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cPath,
            this.olvColumnFoundItems,
            this.From1});
            this.fastObjectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastObjectListView1.FullRowSelect = true;
            this.fastObjectListView1.GridLines = true;
            this.fastObjectListView1.HideSelection = false;
            this.fastObjectListView1.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.fastObjectListView1.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.fastObjectListView1.Location = new System.Drawing.Point(13, 17);
            this.fastObjectListView1.Name = "fastObjectListView1";
            this.fastObjectListView1.ShowGroups = false;
            this.fastObjectListView1.Size = new System.Drawing.Size(570, 233);
            this.fastObjectListView1.TabIndex = 10;
            this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
            this.fastObjectListView1.View = System.Windows.Forms.View.Details;
            this.fastObjectListView1.VirtualMode = true;
            // 
            // cPath
            // 
            this.cPath.AspectName = "folder_path";
            this.cPath.FillsFreeSpace = true;
            this.cPath.MinimumWidth = 260;
            this.cPath.Text = "Foldername";
            this.cPath.Width = 314;
            // 
            // olvColumnFoundItems
            // 
            this.olvColumnFoundItems.AspectName = "founditems";
            this.olvColumnFoundItems.Text = "Found Messages";
            this.olvColumnFoundItems.Width = 139;
            // 
            // From1
            // 
            this.From1.AspectName = "saved_message_count";
            this.From1.Text = "Saved Count";
            this.From1.Width = 115;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(13, 284);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(570, 12);
            this.progressBar1.TabIndex = 1;
            // 
            // toolStripStatusL1
            // 
            this.toolStripStatusL1.AutoSize = true;
            this.toolStripStatusL1.Location = new System.Drawing.Point(14, 264);
            this.toolStripStatusL1.Name = "toolStripStatusL1";
            this.toolStripStatusL1.Size = new System.Drawing.Size(67, 13);
            this.toolStripStatusL1.TabIndex = 0;
            this.toolStripStatusL1.Text = "Ready To Go ";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Location = new System.Drawing.Point(11, 380);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(597, 1);
            this.panel1.TabIndex = 44;
            // 
            // GMailMigrator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(618, 452);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lbl365Connect);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.MigrateCancelBtn);
            this.Controls.Add(this.MigrateSaveBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "GMailMigrator";
            this.Text = "Onedrive : Migration Company to Personal";
            this.Load += new System.EventHandler(this.GMailMigrator_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region 6. Declare Components

        #region Forms Elements
        private Label lbl365Connect;
        private Label label3;
        private Button MigrateCancelBtn;
        private Button MigrateSaveBtn;
        #endregion
        #endregion

        #region iVariables Region
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox2;
        private Panel panel1;
        private global::BrightIdeasSoftware.FastObjectListView fastObjectListView1;
        private OLVColumn cPath;
        private OLVColumn olvColumnFoundItems;
        private OLVColumn From1;
        private ProgressBar progressBar1;
        private Label toolStripStatusL1;
        #endregion
    }
}
