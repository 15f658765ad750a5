namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    partial class QuickHelp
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxHelp = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxHelp
            // 
            this.textBoxHelp.BackColor = System.Drawing.Color.White;
            this.textBoxHelp.Location = new System.Drawing.Point(12, 12);
            this.textBoxHelp.Multiline = true;
            this.textBoxHelp.Name = "textBoxHelp";
            this.textBoxHelp.ReadOnly = true;
            this.textBoxHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHelp.Size = new System.Drawing.Size(560, 370);
            this.textBoxHelp.TabIndex = 0;
            this.textBoxHelp.Text = "PHYSICAL DISKS\r\n" +
                "Every disk in the server, with its model and capacity. The icon beside the model is the health the Home Server SMART Service last found: " +
                "green is healthy, yellow is a warning (or an aging disk), red is critical and blue is unknown (the disk gives no SMART data). " +
                "Click a column heading to sort the list by it. Select a disk to see its details.\r\n\r\n" +
                "DISK INFORMATION\r\n" +
                "The hardware characteristics and capacity of the selected disk as Windows reports them. Advertised capacity is in decimal " +
                "gigabytes; real capacity is in binary gigabytes, as Windows counts them.\r\n\r\n" +
                "SMART DETAILS\r\n" +
                "One row for each attribute the disk reports: its ID in decimal and hex, its name, whether it is critical, its type (Pre-Fail " +
                "attributes have a threshold, Advisory ones do not), the threshold, the current and worst values, the status and the raw data. " +
                "A value at or below a non-zero threshold means the attribute has failed. Double-click a row for its details.\r\n\r\n" +
                "STATUSES\r\n" +
                "OK: healthy.  Degraded: the value met its threshold, or problems are being counted.  Failed: the value fell below its threshold.  " +
                "Geriatric: an advisory value has worn down to zero.  Warm, Hot, Overheated, Critical: temperature bands, set in Settings.\r\n\r\n" +
                "BUTTONS\r\n" +
                "Refresh Disks: has the service read every disk again.  SMART Status...: a summary of the selected disk's health.  " +
                "Quick Help...: this help.  Ignore Problem: shown for a counted problem on the selected row; stops alerts for the current count.  " +
                "Settings...: temperature unit and bands, WMI fallback and what happens to the settings on uninstall.";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(497, 391);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // QuickHelp
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(584, 426);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuickHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quick Help";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxHelp;
        private System.Windows.Forms.Button buttonOk;
    }
}
