namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    partial class SettingsDialog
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
            this.labelUnit = new System.Windows.Forms.Label();
            this.radioButtonCelsius = new System.Windows.Forms.RadioButton();
            this.radioButtonFahrenheit = new System.Windows.Forms.RadioButton();
            this.radioButtonKelvin = new System.Windows.Forms.RadioButton();
            this.labelCritical = new System.Windows.Forms.Label();
            this.numericUpDownCritical = new System.Windows.Forms.NumericUpDown();
            this.labelOverheated = new System.Windows.Forms.Label();
            this.numericUpDownOverheated = new System.Windows.Forms.NumericUpDown();
            this.labelHot = new System.Windows.Forms.Label();
            this.numericUpDownHot = new System.Windows.Forms.NumericUpDown();
            this.labelWarm = new System.Windows.Forms.Label();
            this.numericUpDownWarm = new System.Windows.Forms.NumericUpDown();
            this.checkBoxIgnoreHot = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoreWarm = new System.Windows.Forms.CheckBox();
            this.checkBoxFallbackToWmi = new System.Windows.Forms.CheckBox();
            this.checkBoxSiIAdvanced = new System.Windows.Forms.CheckBox();
            this.checkBoxPreserveOnUninstall = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCritical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverheated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarm)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = true;
            this.labelUnit.Location = new System.Drawing.Point(12, 15);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.TabIndex = 0;
            this.labelUnit.Text = "Temperature unit:";
            // 
            // radioButtonCelsius
            // 
            this.radioButtonCelsius.AutoSize = true;
            this.radioButtonCelsius.Location = new System.Drawing.Point(190, 13);
            this.radioButtonCelsius.Name = "radioButtonCelsius";
            this.radioButtonCelsius.TabIndex = 1;
            // 
            // radioButtonFahrenheit
            // 
            this.radioButtonFahrenheit.AutoSize = true;
            this.radioButtonFahrenheit.Location = new System.Drawing.Point(240, 13);
            this.radioButtonFahrenheit.Name = "radioButtonFahrenheit";
            this.radioButtonFahrenheit.TabIndex = 2;
            // 
            // radioButtonKelvin
            // 
            this.radioButtonKelvin.AutoSize = true;
            this.radioButtonKelvin.Location = new System.Drawing.Point(290, 13);
            this.radioButtonKelvin.Name = "radioButtonKelvin";
            this.radioButtonKelvin.TabIndex = 3;
            // 
            // labelCritical
            // 
            this.labelCritical.AutoSize = true;
            this.labelCritical.Location = new System.Drawing.Point(12, 45);
            this.labelCritical.Name = "labelCritical";
            this.labelCritical.TabIndex = 4;
            this.labelCritical.Text = "Critical temperature (°C):";
            // 
            // numericUpDownCritical
            // 
            this.numericUpDownCritical.Location = new System.Drawing.Point(190, 43);
            this.numericUpDownCritical.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.numericUpDownCritical.Name = "numericUpDownCritical";
            this.numericUpDownCritical.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownCritical.TabIndex = 5;
            // 
            // labelOverheated
            // 
            this.labelOverheated.AutoSize = true;
            this.labelOverheated.Location = new System.Drawing.Point(12, 73);
            this.labelOverheated.Name = "labelOverheated";
            this.labelOverheated.TabIndex = 6;
            this.labelOverheated.Text = "Overheated temperature (°C):";
            // 
            // numericUpDownOverheated
            // 
            this.numericUpDownOverheated.Location = new System.Drawing.Point(190, 71);
            this.numericUpDownOverheated.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.numericUpDownOverheated.Name = "numericUpDownOverheated";
            this.numericUpDownOverheated.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownOverheated.TabIndex = 7;
            // 
            // labelHot
            // 
            this.labelHot.AutoSize = true;
            this.labelHot.Location = new System.Drawing.Point(12, 101);
            this.labelHot.Name = "labelHot";
            this.labelHot.TabIndex = 8;
            this.labelHot.Text = "Hot temperature (°C):";
            // 
            // numericUpDownHot
            // 
            this.numericUpDownHot.Location = new System.Drawing.Point(190, 99);
            this.numericUpDownHot.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.numericUpDownHot.Name = "numericUpDownHot";
            this.numericUpDownHot.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownHot.TabIndex = 9;
            // 
            // labelWarm
            // 
            this.labelWarm.AutoSize = true;
            this.labelWarm.Location = new System.Drawing.Point(12, 129);
            this.labelWarm.Name = "labelWarm";
            this.labelWarm.TabIndex = 10;
            this.labelWarm.Text = "Warm temperature (°C):";
            // 
            // numericUpDownWarm
            // 
            this.numericUpDownWarm.Location = new System.Drawing.Point(190, 127);
            this.numericUpDownWarm.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.numericUpDownWarm.Name = "numericUpDownWarm";
            this.numericUpDownWarm.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownWarm.TabIndex = 11;
            // 
            // checkBoxIgnoreHot
            // 
            this.checkBoxIgnoreHot.AutoSize = true;
            this.checkBoxIgnoreHot.Location = new System.Drawing.Point(15, 160);
            this.checkBoxIgnoreHot.Name = "checkBoxIgnoreHot";
            this.checkBoxIgnoreHot.TabIndex = 12;
            this.checkBoxIgnoreHot.Text = "Ignore hot temperatures";
            // 
            // checkBoxIgnoreWarm
            // 
            this.checkBoxIgnoreWarm.AutoSize = true;
            this.checkBoxIgnoreWarm.Location = new System.Drawing.Point(15, 184);
            this.checkBoxIgnoreWarm.Name = "checkBoxIgnoreWarm";
            this.checkBoxIgnoreWarm.TabIndex = 13;
            this.checkBoxIgnoreWarm.Text = "Ignore warm temperatures";
            // 
            // checkBoxFallbackToWmi
            // 
            this.checkBoxFallbackToWmi.AutoSize = true;
            this.checkBoxFallbackToWmi.Location = new System.Drawing.Point(15, 208);
            this.checkBoxFallbackToWmi.Name = "checkBoxFallbackToWmi";
            this.checkBoxFallbackToWmi.TabIndex = 14;
            this.checkBoxFallbackToWmi.Text = "Read SMART data through WMI";
            // 
            // checkBoxSiIAdvanced
            // 
            this.checkBoxSiIAdvanced.AutoSize = true;
            this.checkBoxSiIAdvanced.Location = new System.Drawing.Point(15, 232);
            this.checkBoxSiIAdvanced.Name = "checkBoxSiIAdvanced";
            this.checkBoxSiIAdvanced.TabIndex = 15;
            this.checkBoxSiIAdvanced.Text = "Advanced SiI controller support";
            // 
            // checkBoxPreserveOnUninstall
            // 
            this.checkBoxPreserveOnUninstall.AutoSize = true;
            this.checkBoxPreserveOnUninstall.Location = new System.Drawing.Point(15, 256);
            this.checkBoxPreserveOnUninstall.Name = "checkBoxPreserveOnUninstall";
            this.checkBoxPreserveOnUninstall.TabIndex = 16;
            this.checkBoxPreserveOnUninstall.Text = "Keep these settings when the add-in is uninstalled";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(196, 290);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 17;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(277, 290);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 18;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 325);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkBoxPreserveOnUninstall);
            this.Controls.Add(this.checkBoxSiIAdvanced);
            this.Controls.Add(this.checkBoxFallbackToWmi);
            this.Controls.Add(this.checkBoxIgnoreWarm);
            this.Controls.Add(this.checkBoxIgnoreHot);
            this.Controls.Add(this.numericUpDownWarm);
            this.Controls.Add(this.labelWarm);
            this.Controls.Add(this.numericUpDownHot);
            this.Controls.Add(this.labelHot);
            this.Controls.Add(this.numericUpDownOverheated);
            this.Controls.Add(this.labelOverheated);
            this.Controls.Add(this.numericUpDownCritical);
            this.Controls.Add(this.labelCritical);
            this.Controls.Add(this.radioButtonKelvin);
            this.Controls.Add(this.radioButtonFahrenheit);
            this.Controls.Add(this.radioButtonCelsius);
            this.Controls.Add(this.labelUnit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCritical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOverheated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWarm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.RadioButton radioButtonCelsius;
        private System.Windows.Forms.RadioButton radioButtonFahrenheit;
        private System.Windows.Forms.RadioButton radioButtonKelvin;
        private System.Windows.Forms.Label labelCritical;
        private System.Windows.Forms.NumericUpDown numericUpDownCritical;
        private System.Windows.Forms.Label labelOverheated;
        private System.Windows.Forms.NumericUpDown numericUpDownOverheated;
        private System.Windows.Forms.Label labelHot;
        private System.Windows.Forms.NumericUpDown numericUpDownHot;
        private System.Windows.Forms.Label labelWarm;
        private System.Windows.Forms.NumericUpDown numericUpDownWarm;
        private System.Windows.Forms.CheckBox checkBoxIgnoreHot;
        private System.Windows.Forms.CheckBox checkBoxIgnoreWarm;
        private System.Windows.Forms.CheckBox checkBoxFallbackToWmi;
        private System.Windows.Forms.CheckBox checkBoxSiIAdvanced;
        private System.Windows.Forms.CheckBox checkBoxPreserveOnUninstall;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
