using Resources;

namespace VelmeVio
{
    partial class Office365ExportOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Office365ExportOption));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.lbl365Connect = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.objectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.EDBMailBox = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn2 = new BrightIdeasSoftware.OLVColumn();
            this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.SaveMailboxBtn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fastObjectListView1 = new BrightIdeasSoftware.FastObjectListView();
            this.cPath = new BrightIdeasSoftware.OLVColumn();
            this.olvColumnFoundItems = new BrightIdeasSoftware.OLVColumn();
            this.From1 = new BrightIdeasSoftware.OLVColumn();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolStripStatusL1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetText581())));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, StringTable.GetText1514());
            this.imageList1.Images.SetKeyName(1, StringTable.GetText585());
            this.imageList1.Images.SetKeyName(2, StringTable.GetText586());
            this.imageList1.Images.SetKeyName(3, StringTable.GetText587());
            this.imageList1.Images.SetKeyName(4, StringTable.GetText588());
            this.imageList1.Images.SetKeyName(5, StringTable.GetText584());
            this.imageList1.Images.SetKeyName(6, StringTable.GetText589());
            this.imageList1.Images.SetKeyName(7, StringTable.GetText590());
            this.imageList1.Images.SetKeyName(8, StringTable.GetText591());
            this.imageList1.Images.SetKeyName(9, StringTable.GetText595());
            this.imageList1.Images.SetKeyName(10, StringTable.GetText1515());
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font(StringTable.GetString145(), 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(409, 36);
            this.label3.Name = StringTable.GetString124();
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = StringTable.GetText1516();
            // 
            // lbl365Connect
            // 
            this.lbl365Connect.AutoSize = true;
            this.lbl365Connect.Font = new System.Drawing.Font(StringTable.GetString145(), 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl365Connect.ForeColor = System.Drawing.Color.Green;
            this.lbl365Connect.Location = new System.Drawing.Point(535, 36);
            this.lbl365Connect.Name = StringTable.GetText699();
            this.lbl365Connect.Size = new System.Drawing.Size(92, 13);
            this.lbl365Connect.TabIndex = 4;
            this.lbl365Connect.Text = StringTable.GetText684();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.objectListView1);
            this.groupBox1.Location = new System.Drawing.Point(8, 79);
            this.groupBox1.Name = StringTable.GetString133();
            this.groupBox1.Size = new System.Drawing.Size(623, 189);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringTable.GetText1517();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(8, 165);
            this.label4.Name = StringTable.GetString39();
            this.label4.Size = new System.Drawing.Size(237, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = StringTable.GetText1518();
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // objectListView1
            // 
            this.objectListView1.AllColumns.Add(this.EDBMailBox);
            this.objectListView1.AllColumns.Add(this.olvColumn2);
            this.objectListView1.AllColumns.Add(this.olvColumn1);
            this.objectListView1.AllowColumnReorder = true;
            this.objectListView1.AllowDrop = true;
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objectListView1.CellEditUseWholeCell = false;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.EDBMailBox,
            this.olvColumn2,
            this.olvColumn1});
            this.objectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLines = true;
            this.objectListView1.HeaderUsesThemes = true;
            this.objectListView1.HeaderWordWrap = true;
            this.objectListView1.HideSelection = false;
            this.objectListView1.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.objectListView1.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.objectListView1.IncludeColumnHeadersInCopy = true;
            this.objectListView1.Location = new System.Drawing.Point(7, 23);
            this.objectListView1.Name = StringTable.GetText598();
            this.objectListView1.RowHeight = 20;
            this.objectListView1.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.ShowImagesOnSubItems = true;
            this.objectListView1.Size = new System.Drawing.Size(606, 136);
            this.objectListView1.TabIndex = 4;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.UseSubItemCheckBoxes = true;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.VirtualMode = true;
            this.objectListView1.SelectedIndexChanged += new System.EventHandler(this.objectListView1_SelectedIndexChanged);
            this.objectListView1.Click += new System.EventHandler(this.objectListView1_Click);
            this.objectListView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.objectListView1_KeyPress);
            // 
            // EDBMailBox
            // 
            this.EDBMailBox.AspectName = StringTable.GetText1519();
            this.EDBMailBox.Text = StringTable.GetText1520();
            this.EDBMailBox.Width = 215;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = StringTable.GetText1521();
            this.olvColumn2.Text = StringTable.GetText1522();
            this.olvColumn2.Width = 189;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = StringTable.GetText1523();
            this.olvColumn1.Text = StringTable.GetText1523();
            this.olvColumn1.Width = 64;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(StringTable.GetString145(), 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(184, 36);
            this.label1.Name = StringTable.GetString37();
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = StringTable.GetText445();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font(StringTable.GetString145(), 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(17, 36);
            this.label2.Name = StringTable.LoadString769();
            this.label2.Size = new System.Drawing.Size(161, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = StringTable.GetText1524();
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Gray;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(358, 515);
            this.button3.Name = StringTable.GetText701();
            this.button3.Size = new System.Drawing.Size(104, 40);
            this.button3.TabIndex = 29;
            this.button3.Text = StringTable.GetText1525();
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // SaveMailboxBtn
            // 
            this.SaveMailboxBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(77)))), ((int)(((byte)(124)))));
            this.SaveMailboxBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveMailboxBtn.ForeColor = System.Drawing.Color.White;
            this.SaveMailboxBtn.Location = new System.Drawing.Point(195, 515);
            this.SaveMailboxBtn.Name = StringTable.GetText702();
            this.SaveMailboxBtn.Size = new System.Drawing.Size(158, 40);
            this.SaveMailboxBtn.TabIndex = 28;
            this.SaveMailboxBtn.Text = StringTable.GetText1513();
            this.SaveMailboxBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SaveMailboxBtn.UseVisualStyleBackColor = false;
            this.SaveMailboxBtn.Click += new System.EventHandler(this.SaveMailboxBtn_Click_1);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 277);
            this.label5.Name = StringTable.GetString40();
            this.label5.Size = new System.Drawing.Size(119, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = StringTable.GetText1526();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fastObjectListView1);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.toolStripStatusL1);
            this.groupBox2.ForeColor = System.Drawing.Color.Gray;
            this.groupBox2.Location = new System.Drawing.Point(8, 297);
            this.groupBox2.Name = StringTable.GetString135();
            this.groupBox2.Size = new System.Drawing.Size(623, 209);
            this.groupBox2.TabIndex = 26;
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
            this.fastObjectListView1.Location = new System.Drawing.Point(6, 19);
            this.fastObjectListView1.Name = StringTable.GetText704();
            this.fastObjectListView1.ShowGroups = false;
            this.fastObjectListView1.Size = new System.Drawing.Size(607, 139);
            this.fastObjectListView1.TabIndex = 10;
            this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
            this.fastObjectListView1.View = System.Windows.Forms.View.Details;
            this.fastObjectListView1.VirtualMode = true;
            // 
            // cPath
            // 
            this.cPath.AspectName = StringTable.GetText705();
            this.cPath.FillsFreeSpace = true;
            this.cPath.MinimumWidth = 260;
            this.cPath.Text = StringTable.GetText706();
            this.cPath.Width = 352;
            // 
            // olvColumnFoundItems
            // 
            this.olvColumnFoundItems.AspectName = StringTable.GetText707();
            this.olvColumnFoundItems.Text = StringTable.GetText708();
            this.olvColumnFoundItems.Width = 87;
            // 
            // From1
            // 
            this.From1.AspectName = StringTable.GetText709();
            this.From1.Text = StringTable.GetText710();
            this.From1.Width = 90;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 170);
            this.progressBar1.Name = StringTable.GetText711();
            this.progressBar1.Size = new System.Drawing.Size(606, 9);
            this.progressBar1.TabIndex = 1;
            // 
            // toolStripStatusL1
            // 
            this.toolStripStatusL1.AutoSize = true;
            this.toolStripStatusL1.Location = new System.Drawing.Point(7, 182);
            this.toolStripStatusL1.Name = StringTable.GetText712();
            this.toolStripStatusL1.Size = new System.Drawing.Size(67, 13);
            this.toolStripStatusL1.TabIndex = 0;
            this.toolStripStatusL1.Text = StringTable.GetText713();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(77)))), ((int)(((byte)(124)))));
            this.panel1.Location = new System.Drawing.Point(6, 63);
            this.panel1.Name = StringTable.GetString166();
            this.panel1.Size = new System.Drawing.Size(631, 1);
            this.panel1.TabIndex = 30;
            // 
            // Office365ExportOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(639, 571);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.SaveMailboxBtn);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl365Connect);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString54())));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetText1527();
            this.Text = StringTable.GetText1528();
            this.Load += new System.EventHandler(this.Office365SaveOption_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl365Connect;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox groupBox1;
        private BrightIdeasSoftware.FastObjectListView objectListView1;
        private BrightIdeasSoftware.OLVColumn EDBMailBox;
        private BrightIdeasSoftware.OLVColumn olvColumn2;
        private BrightIdeasSoftware.OLVColumn olvColumn1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button SaveMailboxBtn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private BrightIdeasSoftware.FastObjectListView fastObjectListView1;
        private BrightIdeasSoftware.OLVColumn cPath;
        private BrightIdeasSoftware.OLVColumn olvColumnFoundItems;
        private BrightIdeasSoftware.OLVColumn From1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label toolStripStatusL1;
        private System.Windows.Forms.Panel panel1;
    }
}
