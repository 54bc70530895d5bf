namespace Actuel
{
    partial class FormOverlay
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOverlay));
            this._lblSampleCurrentValue = new System.Windows.Forms.Label();
            this._borderTimer = new System.Windows.Forms.Timer(this.components);
            this._lblSampleCurrentPolarity = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._lblLedSampling = new System.Windows.Forms.Label();
            this._lblLedStability = new System.Windows.Forms.Label();
            this._lblSamplingStatus = new System.Windows.Forms.Label();
            this._lblStability = new System.Windows.Forms.Label();
            this._btnClose = new System.Windows.Forms.Button();
            this._lblUnstableDisplay = new System.Windows.Forms.Label();
            this._lblSampleCurrentUnits = new System.Windows.Forms.Label();
            this._lblTELBETEC = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._lblProductName = new System.Windows.Forms.Label();
            this._txtDeviceID = new System.Windows.Forms.TextBox();
            this.btn_Sample = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblSampleCurrentValue
            // 
            this._lblSampleCurrentValue.AutoSize = true;
            this._lblSampleCurrentValue.Font = new System.Drawing.Font("Lucida Console", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblSampleCurrentValue.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this._lblSampleCurrentValue.Location = new System.Drawing.Point(43, 40);
            this._lblSampleCurrentValue.Name = "_lblSampleCurrentValue";
            this._lblSampleCurrentValue.Size = new System.Drawing.Size(194, 48);
            this._lblSampleCurrentValue.TabIndex = 0;
            this._lblSampleCurrentValue.Text = "------";
            this._lblSampleCurrentValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._lblSampleCurrentValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this._lblSample_MouseDown);
            // 
            // _borderTimer
            // 
            this._borderTimer.Interval = 1000;
            this._borderTimer.Tick += new System.EventHandler(this._borderTimer_Tick);
            // 
            // _lblSampleCurrentPolarity
            // 
            this._lblSampleCurrentPolarity.AutoSize = true;
            this._lblSampleCurrentPolarity.Font = new System.Drawing.Font("Lucida Console", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblSampleCurrentPolarity.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this._lblSampleCurrentPolarity.Location = new System.Drawing.Point(19, 47);
            this._lblSampleCurrentPolarity.Name = "_lblSampleCurrentPolarity";
            this._lblSampleCurrentPolarity.Size = new System.Drawing.Size(34, 32);
            this._lblSampleCurrentPolarity.TabIndex = 1;
            this._lblSampleCurrentPolarity.Text = "+";
            this._lblSampleCurrentPolarity.MouseDown += new System.Windows.Forms.MouseEventHandler(this._polarity_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(298, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            // 
            // _lblLedSampling
            // 
            this._lblLedSampling.AutoSize = true;
            this._lblLedSampling.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this._lblLedSampling.ForeColor = System.Drawing.Color.Lime;
            this._lblLedSampling.Location = new System.Drawing.Point(282, 44);
            this._lblLedSampling.Name = "_lblLedSampling";
            this._lblLedSampling.Size = new System.Drawing.Size(20, 17);
            this._lblLedSampling.TabIndex = 3;
            this._lblLedSampling.Tag = "";
            this._lblLedSampling.Text = "l";
            this._lblLedSampling.UseWaitCursor = true;
            this._lblLedSampling.MouseDown += new System.Windows.Forms.MouseEventHandler(this._sampleLED_MouseDown);
            // 
            // _lblLedStability
            // 
            this._lblLedStability.AutoSize = true;
            this._lblLedStability.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this._lblLedStability.ForeColor = System.Drawing.Color.Lime;
            this._lblLedStability.Location = new System.Drawing.Point(282, 62);
            this._lblLedStability.Name = "_lblLedStability";
            this._lblLedStability.Size = new System.Drawing.Size(20, 17);
            this._lblLedStability.TabIndex = 4;
            this._lblLedStability.Tag = "";
            this._lblLedStability.Text = "l";
            this._lblLedStability.UseWaitCursor = true;
            this._lblLedStability.MouseDown += new System.Windows.Forms.MouseEventHandler(this._stableLED_MouseDown);
            // 
            // _lblSamplingStatus
            // 
            this._lblSamplingStatus.AutoSize = true;
            this._lblSamplingStatus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblSamplingStatus.ForeColor = System.Drawing.Color.LightGray;
            this._lblSamplingStatus.Location = new System.Drawing.Point(301, 47);
            this._lblSamplingStatus.Name = "_lblSamplingStatus";
            this._lblSamplingStatus.Size = new System.Drawing.Size(49, 13);
            this._lblSamplingStatus.TabIndex = 5;
            this._lblSamplingStatus.Text = "Sampling";
            this._lblSamplingStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this._lblSamplingStatus_MouseDown);
            // 
            // _lblStability
            // 
            this._lblStability.AutoSize = true;
            this._lblStability.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._lblStability.ForeColor = System.Drawing.Color.LightGray;
            this._lblStability.Location = new System.Drawing.Point(301, 63);
            this._lblStability.Name = "_lblStability";
            this._lblStability.Size = new System.Drawing.Size(37, 13);
            this._lblStability.TabIndex = 6;
            this._lblStability.Text = "Stable";
            this._lblStability.MouseDown += new System.Windows.Forms.MouseEventHandler(this._lblStability_MouseDown);
            // 
            // _btnClose
            // 
            this._btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnClose.ForeColor = System.Drawing.Color.LightGray;
            this._btnClose.Location = new System.Drawing.Point(287, 8);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(65, 28);
            this._btnClose.TabIndex = 7;
            this._btnClose.Text = "Close";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this._btnClose_Click);
            // 
            // _lblUnstableDisplay
            // 
            this._lblUnstableDisplay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this._lblUnstableDisplay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._lblUnstableDisplay.Font = new System.Drawing.Font("Verdana", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblUnstableDisplay.ForeColor = System.Drawing.Color.Red;
            this._lblUnstableDisplay.Location = new System.Drawing.Point(40, 42);
            this._lblUnstableDisplay.Name = "_lblUnstableDisplay";
            this._lblUnstableDisplay.Size = new System.Drawing.Size(207, 38);
            this._lblUnstableDisplay.TabIndex = 8;
            this._lblUnstableDisplay.Text = "unstable";
            this._lblUnstableDisplay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._lblUnstableDisplay.MouseDown += new System.Windows.Forms.MouseEventHandler(this._lblUnstableDisplay_MouseDown);
            // 
            // _lblSampleCurrentUnits
            // 
            this._lblSampleCurrentUnits.AutoSize = true;
            this._lblSampleCurrentUnits.Font = new System.Drawing.Font("Lucida Console", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblSampleCurrentUnits.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this._lblSampleCurrentUnits.Location = new System.Drawing.Point(226, 47);
            this._lblSampleCurrentUnits.Name = "_lblSampleCurrentUnits";
            this._lblSampleCurrentUnits.Size = new System.Drawing.Size(53, 32);
            this._lblSampleCurrentUnits.TabIndex = 9;
            this._lblSampleCurrentUnits.Text = "nA";
            // 
            // _lblTELBETEC
            // 
            this._lblTELBETEC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._lblTELBETEC.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblTELBETEC.ForeColor = System.Drawing.Color.White;
            this._lblTELBETEC.Location = new System.Drawing.Point(-17, 4);
            this._lblTELBETEC.Margin = new System.Windows.Forms.Padding(0);
            this._lblTELBETEC.Name = "_lblTELBETEC";
            this._lblTELBETEC.Size = new System.Drawing.Size(53, 31);
            this._lblTELBETEC.TabIndex = 24;
            this._lblTELBETEC.Text = "telbetec";
            this._lblTELBETEC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(28, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 33);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 25;
            this.pictureBox1.TabStop = false;
            // 
            // _lblProductName
            // 
            this._lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblProductName.ForeColor = System.Drawing.Color.Orange;
            this._lblProductName.Location = new System.Drawing.Point(52, 11);
            this._lblProductName.Name = "_lblProductName";
            this._lblProductName.Size = new System.Drawing.Size(67, 25);
            this._lblProductName.TabIndex = 26;
            this._lblProductName.Text = "Actuel";
            // 
            // _txtDeviceID
            // 
            this._txtDeviceID.AcceptsReturn = true;
            this._txtDeviceID.AcceptsTab = true;
            this._txtDeviceID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this._txtDeviceID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtDeviceID.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._txtDeviceID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtDeviceID.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this._txtDeviceID.Location = new System.Drawing.Point(104, 13);
            this._txtDeviceID.Name = "_txtDeviceID";
            this._txtDeviceID.ReadOnly = true;
            this._txtDeviceID.Size = new System.Drawing.Size(73, 14);
            this._txtDeviceID.TabIndex = 27;
            this._txtDeviceID.Text = "ID:";
            this._txtDeviceID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btn_Sample
            // 
            this.btn_Sample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Sample.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Sample.ForeColor = System.Drawing.Color.LightGray;
            this.btn_Sample.Location = new System.Drawing.Point(191, 8);
            this.btn_Sample.Name = "btn_Sample";
            this.btn_Sample.Size = new System.Drawing.Size(90, 27);
            this.btn_Sample.TabIndex = 28;
            this.btn_Sample.Text = "Start Sampling";
            this.btn_Sample.UseVisualStyleBackColor = true;
            this.btn_Sample.Click += new System.EventHandler(this.btn_Sample_Click);
            // 
            // FormOverlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.ClientSize = new System.Drawing.Size(364, 95);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Sample);
            this.Controls.Add(this._txtDeviceID);
            this.Controls.Add(this._lblProductName);
            this.Controls.Add(this._lblTELBETEC);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._lblSampleCurrentUnits);
            this.Controls.Add(this._lblUnstableDisplay);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._lblStability);
            this.Controls.Add(this._lblSamplingStatus);
            this.Controls.Add(this._lblLedStability);
            this.Controls.Add(this._lblLedSampling);
            this.Controls.Add(this._lblSampleCurrentPolarity);
            this.Controls.Add(this._lblSampleCurrentValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormOverlay";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.TopMost = true;
            this.VisibleChanged += new System.EventHandler(this.FormOverlay_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Overlay_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label _lblSampleCurrentValue;
        private System.Windows.Forms.Timer _borderTimer;
        private System.Windows.Forms.Label _lblSampleCurrentPolarity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _lblLedSampling;
        private System.Windows.Forms.Label _lblLedStability;
        private System.Windows.Forms.Label _lblSamplingStatus;
        private System.Windows.Forms.Label _lblStability;
        private System.Windows.Forms.Button _btnClose;
        private System.Windows.Forms.Label _lblUnstableDisplay;
        private System.Windows.Forms.Label _lblSampleCurrentUnits;
        private System.Windows.Forms.Label _lblTELBETEC;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label _lblProductName;
        private System.Windows.Forms.TextBox _txtDeviceID;
        private System.Windows.Forms.Button btn_Sample;

    }
}
