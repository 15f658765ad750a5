namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    partial class SmartDiskInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartDiskInfo));
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Hardware Characteristics", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Capacity", System.Windows.Forms.HorizontalAlignment.Left);
            this.labelAppTitle = new Microsoft.HomeServer.Controls.TextImageLabel();
            this.labelSelectPhysical = new Microsoft.HomeServer.Controls.TextImageLabel();
            this.labelDiskInfo = new Microsoft.HomeServer.Controls.TextImageLabel();
            this.labelSmartDetails = new Microsoft.HomeServer.Controls.TextImageLabel();
            this.consoleToolBar1 = new Microsoft.HomeServer.Controls.ConsoleToolBar();
            this.consoleToolBarButton1 = new Microsoft.HomeServer.Controls.ConsoleToolBarButton();
            this.consoleToolBarButton2 = new Microsoft.HomeServer.Controls.ConsoleToolBarButton();
            this.consoleToolBarButton3 = new Microsoft.HomeServer.Controls.ConsoleToolBarButton();
            this.consoleToolBarButton4 = new Microsoft.HomeServer.Controls.ConsoleToolBarButton();
            this.consoleToolBarButton5 = new Microsoft.HomeServer.Controls.ConsoleToolBarButton();
            this.listViewSmartDetails = new Microsoft.HomeServer.Controls.FancyListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.listViewDiskInfo = new Microsoft.HomeServer.Controls.FancyListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.listViewPhysicalDisks = new Microsoft.HomeServer.Controls.FancyListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.labelBadSectors = new Microsoft.HomeServer.Controls.TextImageLabel();
            this.labelPendingSectors = new Microsoft.HomeServer.Controls.TextImageLabel();
            this.labelReallocationEvents = new Microsoft.HomeServer.Controls.TextImageLabel();
            this.labelTemperature = new Microsoft.HomeServer.Controls.TextImageLabel();
            this.labelBeta = new Microsoft.HomeServer.Controls.TextImageLabel();
            this.consoleToolBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAppTitle
            // 
            this.labelAppTitle.AutoSize = true;
            this.labelAppTitle.BackColor = System.Drawing.Color.MidnightBlue;
            this.labelAppTitle.FlatAppearance.BorderSize = 0;
            this.labelAppTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelAppTitle.Font = new System.Drawing.Font("Comic Sans MS", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAppTitle.ForeColor = System.Drawing.Color.White;
            this.labelAppTitle.Image = global::Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.DiskHeartbeat48x48;
            this.labelAppTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAppTitle.Location = new System.Drawing.Point(12, 28);
            this.labelAppTitle.Name = "labelAppTitle";
            this.labelAppTitle.Size = new System.Drawing.Size(268, 61);
            this.labelAppTitle.TabIndex = 0;
            this.labelAppTitle.TabStop = false;
            this.labelAppTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelAppTitle.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.labelAppTitle.UseVisualStyleBackColor = false;
            // 
            // labelSelectPhysical
            // 
            this.labelSelectPhysical.AutoSize = true;
            this.labelSelectPhysical.BackColor = System.Drawing.Color.MidnightBlue;
            this.labelSelectPhysical.FlatAppearance.BorderSize = 0;
            this.labelSelectPhysical.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelSelectPhysical.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectPhysical.ForeColor = System.Drawing.Color.White;
            this.labelSelectPhysical.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSelectPhysical.Location = new System.Drawing.Point(14, 76);
            this.labelSelectPhysical.Name = "labelSelectPhysical";
            this.labelSelectPhysical.Size = new System.Drawing.Size(183, 26);
            this.labelSelectPhysical.TabIndex = 4;
            this.labelSelectPhysical.TabStop = false;
            this.labelSelectPhysical.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSelectPhysical.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.labelSelectPhysical.UseVisualStyleBackColor = false;
            // 
            // labelDiskInfo
            // 
            this.labelDiskInfo.AutoSize = true;
            this.labelDiskInfo.BackColor = System.Drawing.Color.MidnightBlue;
            this.labelDiskInfo.FlatAppearance.BorderSize = 0;
            this.labelDiskInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelDiskInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDiskInfo.ForeColor = System.Drawing.Color.White;
            this.labelDiskInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDiskInfo.Location = new System.Drawing.Point(493, 76);
            this.labelDiskInfo.Name = "labelDiskInfo";
            this.labelDiskInfo.Size = new System.Drawing.Size(159, 26);
            this.labelDiskInfo.TabIndex = 5;
            this.labelDiskInfo.TabStop = false;
            this.labelDiskInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDiskInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.labelDiskInfo.UseVisualStyleBackColor = false;
            // 
            // labelSmartDetails
            // 
            this.labelSmartDetails.AutoSize = true;
            this.labelSmartDetails.BackColor = System.Drawing.Color.MidnightBlue;
            this.labelSmartDetails.FlatAppearance.BorderSize = 0;
            this.labelSmartDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelSmartDetails.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSmartDetails.ForeColor = System.Drawing.Color.White;
            this.labelSmartDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelSmartDetails.Location = new System.Drawing.Point(14, 306);
            this.labelSmartDetails.Name = "labelSmartDetails";
            this.labelSmartDetails.Size = new System.Drawing.Size(183, 26);
            this.labelSmartDetails.TabIndex = 6;
            this.labelSmartDetails.TabStop = false;
            this.labelSmartDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelSmartDetails.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.labelSmartDetails.UseVisualStyleBackColor = false;
            // 
            // consoleToolBar1
            // 
            this.consoleToolBar1.AutoSize = false;
            this.consoleToolBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("consoleToolBar1.BackgroundImage")));
            this.consoleToolBar1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.consoleToolBar1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.consoleToolBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.consoleToolBarButton1,
            this.consoleToolBarButton2,
            this.consoleToolBarButton3,
            this.consoleToolBarButton4,
            this.consoleToolBarButton5});
            this.consoleToolBar1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.consoleToolBar1.Location = new System.Drawing.Point(0, 0);
            this.consoleToolBar1.Name = "consoleToolBar1";
            this.consoleToolBar1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.consoleToolBar1.Size = new System.Drawing.Size(982, 31);
            this.consoleToolBar1.TabIndex = 8;
            this.consoleToolBar1.Text = "consoleToolBar1";
            // 
            // consoleToolBarButton1
            // 
            this.consoleToolBarButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.consoleToolBarButton1.Image = ((System.Drawing.Image)(resources.GetObject("consoleToolBarButton1.Image")));
            this.consoleToolBarButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.consoleToolBarButton1.Name = "consoleToolBarButton1";
            this.consoleToolBarButton1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.consoleToolBarButton1.Size = new System.Drawing.Size(116, 28);
            this.consoleToolBarButton1.Text = "Refresh Disks";
            this.consoleToolBarButton1.Click += new System.EventHandler(this.consoleToolBarButton1_Click);
            // 
            // consoleToolBarButton2
            // 
            this.consoleToolBarButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.consoleToolBarButton2.Image = ((System.Drawing.Image)(resources.GetObject("consoleToolBarButton2.Image")));
            this.consoleToolBarButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.consoleToolBarButton2.Name = "consoleToolBarButton2";
            this.consoleToolBarButton2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.consoleToolBarButton2.Size = new System.Drawing.Size(130, 28);
            this.consoleToolBarButton2.Text = "SMART Status...";
            this.consoleToolBarButton2.Click += new System.EventHandler(this.consoleToolBarButton2_Click);
            // 
            // consoleToolBarButton3
            // 
            this.consoleToolBarButton3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.consoleToolBarButton3.Image = ((System.Drawing.Image)(resources.GetObject("consoleToolBarButton3.Image")));
            this.consoleToolBarButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.consoleToolBarButton3.Name = "consoleToolBarButton3";
            this.consoleToolBarButton3.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.consoleToolBarButton3.Size = new System.Drawing.Size(115, 28);
            this.consoleToolBarButton3.Text = "Quick Help...";
            this.consoleToolBarButton3.Click += new System.EventHandler(this.consoleToolBarButton3_Click);
            // 
            // consoleToolBarButton4
            // 
            this.consoleToolBarButton4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.consoleToolBarButton4.Image = ((System.Drawing.Image)(resources.GetObject("consoleToolBarButton4.Image")));
            this.consoleToolBarButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.consoleToolBarButton4.Name = "consoleToolBarButton4";
            this.consoleToolBarButton4.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.consoleToolBarButton4.Size = new System.Drawing.Size(129, 28);
            this.consoleToolBarButton4.Text = "Ignore Problem";
            this.consoleToolBarButton4.Visible = false;
            this.consoleToolBarButton4.Click += new System.EventHandler(this.consoleToolBarButton4_Click);
            // 
            // consoleToolBarButton5
            // 
            this.consoleToolBarButton5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.consoleToolBarButton5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.consoleToolBarButton5.Image = ((System.Drawing.Image)(resources.GetObject("consoleToolBarButton5.Image")));
            this.consoleToolBarButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.consoleToolBarButton5.Name = "consoleToolBarButton5";
            this.consoleToolBarButton5.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.consoleToolBarButton5.Size = new System.Drawing.Size(98, 28);
            this.consoleToolBarButton5.Text = "Settings...";
            // 
            // listViewSmartDetails
            // 
            this.listViewSmartDetails.BitmapList = null;
            this.listViewSmartDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewSmartDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader16,
            this.columnHeader17});
            this.listViewSmartDetails.FullRowSelect = true;
            this.listViewSmartDetails.Location = new System.Drawing.Point(17, 335);
            this.listViewSmartDetails.MultiSelect = false;
            this.listViewSmartDetails.Name = "listViewSmartDetails";
            this.listViewSmartDetails.OwnerDraw = true;
            this.listViewSmartDetails.Size = new System.Drawing.Size(949, 197);
            this.listViewSmartDetails.TabIndex = 3;
            this.listViewSmartDetails.UseCompatibleStateImageBehavior = false;
            this.listViewSmartDetails.View = System.Windows.Forms.View.Details;
            this.listViewSmartDetails.SelectedIndexChanged += new System.EventHandler(this.listViewSmartDetails_SelectedIndexChanged);
            this.listViewSmartDetails.DoubleClick += new System.EventHandler(this.listViewSmartDetails_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "BX";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 30;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ID (Dec)";
            this.columnHeader3.Width = 66;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ID (Hex)";
            this.columnHeader4.Width = 66;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Attribute";
            this.columnHeader5.Width = 234;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Critical";
            this.columnHeader6.Width = 59;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Type";
            this.columnHeader7.Width = 59;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Threshold";
            this.columnHeader8.Width = 75;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Value";
            this.columnHeader9.Width = 75;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Worst";
            this.columnHeader10.Width = 75;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Status";
            this.columnHeader16.Width = 96;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Raw Data";
            this.columnHeader17.Width = 114;
            // 
            // listViewDiskInfo
            // 
            this.listViewDiskInfo.BitmapList = null;
            this.listViewDiskInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewDiskInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.columnHeader15});
            this.listViewDiskInfo.FullRowSelect = true;
            listViewGroup1.Header = "Hardware Characteristics";
            listViewGroup1.Name = "listViewGroupHw";
            listViewGroup2.Header = "Capacity";
            listViewGroup2.Name = "listViewGroupCapacity";
            this.listViewDiskInfo.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.listViewDiskInfo.Location = new System.Drawing.Point(496, 105);
            this.listViewDiskInfo.MultiSelect = false;
            this.listViewDiskInfo.Name = "listViewDiskInfo";
            this.listViewDiskInfo.OwnerDraw = true;
            this.listViewDiskInfo.Size = new System.Drawing.Size(470, 197);
            this.listViewDiskInfo.TabIndex = 2;
            this.listViewDiskInfo.UseCompatibleStateImageBehavior = false;
            this.listViewDiskInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Attribute";
            this.columnHeader14.Width = 150;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Value";
            this.columnHeader15.Width = 320;
            // 
            // listViewPhysicalDisks
            // 
            this.listViewPhysicalDisks.BitmapList = null;
            this.listViewPhysicalDisks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewPhysicalDisks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13});
            this.listViewPhysicalDisks.FullRowSelect = true;
            this.listViewPhysicalDisks.Location = new System.Drawing.Point(17, 105);
            this.listViewPhysicalDisks.MultiSelect = false;
            this.listViewPhysicalDisks.Name = "listViewPhysicalDisks";
            this.listViewPhysicalDisks.OwnerDraw = true;
            this.listViewPhysicalDisks.Size = new System.Drawing.Size(470, 197);
            this.listViewPhysicalDisks.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewPhysicalDisks.TabIndex = 1;
            this.listViewPhysicalDisks.UseCompatibleStateImageBehavior = false;
            this.listViewPhysicalDisks.View = System.Windows.Forms.View.Details;
            this.listViewPhysicalDisks.SelectedIndexChanged += new System.EventHandler(this.listViewPhysicalDisks_SelectedIndexChanged);
            this.listViewPhysicalDisks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewPhysicalDisks_ColumnClick);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Disk";
            this.columnHeader11.Width = 135;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Model";
            this.columnHeader12.Width = 231;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Capacity";
            this.columnHeader13.Width = 104;
            // 
            // labelBadSectors
            // 
            this.labelBadSectors.AutoSize = true;
            this.labelBadSectors.BackColor = System.Drawing.Color.MidnightBlue;
            this.labelBadSectors.FlatAppearance.BorderSize = 0;
            this.labelBadSectors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelBadSectors.ForeColor = System.Drawing.Color.White;
            this.labelBadSectors.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelBadSectors.Location = new System.Drawing.Point(33, 539);
            this.labelBadSectors.Name = "labelBadSectors";
            this.labelBadSectors.Size = new System.Drawing.Size(87, 23);
            this.labelBadSectors.TabIndex = 9;
            this.labelBadSectors.TabStop = false;
            this.labelBadSectors.Text = "Bad Sectors: 0";
            this.labelBadSectors.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.labelBadSectors.UseVisualStyleBackColor = false;
            // 
            // labelPendingSectors
            // 
            this.labelPendingSectors.AutoSize = true;
            this.labelPendingSectors.BackColor = System.Drawing.Color.MidnightBlue;
            this.labelPendingSectors.FlatAppearance.BorderSize = 0;
            this.labelPendingSectors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelPendingSectors.ForeColor = System.Drawing.Color.White;
            this.labelPendingSectors.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPendingSectors.Location = new System.Drawing.Point(172, 539);
            this.labelPendingSectors.Name = "labelPendingSectors";
            this.labelPendingSectors.Size = new System.Drawing.Size(129, 23);
            this.labelPendingSectors.TabIndex = 10;
            this.labelPendingSectors.TabStop = false;
            this.labelPendingSectors.Text = "Pending Bad Sectors: 0";
            this.labelPendingSectors.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.labelPendingSectors.UseVisualStyleBackColor = false;
            // 
            // labelReallocationEvents
            // 
            this.labelReallocationEvents.AutoSize = true;
            this.labelReallocationEvents.BackColor = System.Drawing.Color.MidnightBlue;
            this.labelReallocationEvents.FlatAppearance.BorderSize = 0;
            this.labelReallocationEvents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelReallocationEvents.ForeColor = System.Drawing.Color.White;
            this.labelReallocationEvents.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelReallocationEvents.Location = new System.Drawing.Point(351, 539);
            this.labelReallocationEvents.Name = "labelReallocationEvents";
            this.labelReallocationEvents.Size = new System.Drawing.Size(124, 23);
            this.labelReallocationEvents.TabIndex = 11;
            this.labelReallocationEvents.TabStop = false;
            this.labelReallocationEvents.Text = "Reallocation Events: 0";
            this.labelReallocationEvents.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.labelReallocationEvents.UseVisualStyleBackColor = false;
            // 
            // labelTemperature
            // 
            this.labelTemperature.AutoSize = true;
            this.labelTemperature.BackColor = System.Drawing.Color.MidnightBlue;
            this.labelTemperature.FlatAppearance.BorderSize = 0;
            this.labelTemperature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTemperature.ForeColor = System.Drawing.Color.White;
            this.labelTemperature.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelTemperature.Location = new System.Drawing.Point(519, 539);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(133, 23);
            this.labelTemperature.TabIndex = 12;
            this.labelTemperature.TabStop = false;
            this.labelTemperature.Text = "Temperature: 0 °C / 0 °F";
            this.labelTemperature.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.labelTemperature.UseVisualStyleBackColor = false;
            // 
            // labelBeta
            // 
            this.labelBeta.AutoSize = true;
            this.labelBeta.BackColor = System.Drawing.Color.MidnightBlue;
            this.labelBeta.FlatAppearance.BorderSize = 0;
            this.labelBeta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelBeta.Font = new System.Drawing.Font("Comic Sans MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBeta.ForeColor = System.Drawing.Color.Orange;
            this.labelBeta.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelBeta.Location = new System.Drawing.Point(286, 34);
            this.labelBeta.Name = "labelBeta";
            this.labelBeta.Size = new System.Drawing.Size(159, 26);
            this.labelBeta.TabIndex = 13;
            this.labelBeta.TabStop = false;
            this.labelBeta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelBeta.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.labelBeta.UseVisualStyleBackColor = false;
            this.labelBeta.Visible = false;
            // 
            // SmartDiskInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MidnightBlue;
            this.Controls.Add(this.labelBeta);
            this.Controls.Add(this.labelTemperature);
            this.Controls.Add(this.labelReallocationEvents);
            this.Controls.Add(this.labelPendingSectors);
            this.Controls.Add(this.labelBadSectors);
            this.Controls.Add(this.consoleToolBar1);
            this.Controls.Add(this.labelSmartDetails);
            this.Controls.Add(this.labelDiskInfo);
            this.Controls.Add(this.labelSelectPhysical);
            this.Controls.Add(this.listViewSmartDetails);
            this.Controls.Add(this.listViewDiskInfo);
            this.Controls.Add(this.listViewPhysicalDisks);
            this.Controls.Add(this.labelAppTitle);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "SmartDiskInfo";
            this.Size = new System.Drawing.Size(982, 565);
            this.Load += new System.EventHandler(this.SmartDiskInfo_Load);
            this.consoleToolBar1.ResumeLayout(false);
            this.consoleToolBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.TextImageLabel labelAppTitle;
        private Controls.FancyListView listViewPhysicalDisks;
        private Controls.FancyListView listViewDiskInfo;
        private Controls.FancyListView listViewSmartDetails;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private Controls.TextImageLabel labelSelectPhysical;
        private Controls.TextImageLabel labelDiskInfo;
        private Controls.TextImageLabel labelSmartDetails;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private Controls.ConsoleToolBar consoleToolBar1;
        private Controls.ConsoleToolBarButton consoleToolBarButton1;
        private Controls.ConsoleToolBarButton consoleToolBarButton2;
        private Controls.ConsoleToolBarButton consoleToolBarButton3;
        private Controls.TextImageLabel labelBadSectors;
        private Controls.TextImageLabel labelPendingSectors;
        private Controls.TextImageLabel labelReallocationEvents;
        private Controls.TextImageLabel labelTemperature;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private Controls.TextImageLabel labelBeta;
        private Controls.ConsoleToolBarButton consoleToolBarButton4;
        internal Controls.ConsoleToolBarButton consoleToolBarButton5;
    }
}
