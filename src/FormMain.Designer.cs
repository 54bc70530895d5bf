namespace Actuel
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this._lblPolarity = new System.Windows.Forms.Label();
            this._lblValue = new System.Windows.Forms.Label();
            this._lblUnits = new System.Windows.Forms.Label();
            this._lblStability = new System.Windows.Forms.Label();
            this._lblRangeCaption = new System.Windows.Forms.Label();
            this._lblRange = new System.Windows.Forms.Label();
            this._btnSampling = new System.Windows.Forms.Button();
            this._btnSampleOnce = new System.Windows.Forms.Button();
            this._lblInterval = new System.Windows.Forms.Label();
            this._upDwnSamplingInterval = new System.Windows.Forms.NumericUpDown();
            this._lblRangeSelect = new System.Windows.Forms.Label();
            this._cmbRange = new System.Windows.Forms.ComboBox();
            this._lblFilter = new System.Windows.Forms.Label();
            this._cmbFilter = new System.Windows.Forms.ComboBox();
            this._chkHighSpeed = new System.Windows.Forms.CheckBox();
            this._chkInputGround = new System.Windows.Forms.CheckBox();
            this._chkBias = new System.Windows.Forms.CheckBox();
            this._chkOffsetNull = new System.Windows.Forms.CheckBox();
            this._lblDeviceID = new System.Windows.Forms.Label();
            this._txtDeviceID = new System.Windows.Forms.TextBox();
            this._btnSetDeviceID = new System.Windows.Forms.Button();
            this._btnStoreSettings = new System.Windows.Forms.Button();
            this._grpInstrument = new System.Windows.Forms.GroupBox();
            this._btnData = new System.Windows.Forms.Button();
            this._btnConsole = new System.Windows.Forms.Button();
            this._btnCharge = new System.Windows.Forms.Button();
            this._btnOverlay = new System.Windows.Forms.Button();
            this._grpWindows = new System.Windows.Forms.GroupBox();
            this._chkAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this._chkStartMinimized = new System.Windows.Forms.CheckBox();
            this._chkDataWindowOnOpen = new System.Windows.Forms.CheckBox();
            this._chkSyncAll = new System.Windows.Forms.CheckBox();
            this._grpOptions = new System.Windows.Forms.GroupBox();
            this._lblConnection = new System.Windows.Forms.Label();
            this._connectTimer = new System.Windows.Forms.Timer(this.components);
            this._grpInstrument.SuspendLayout();
            this._grpWindows.SuspendLayout();
            this._grpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._upDwnSamplingInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // _lblPolarity
            // 
            this._lblPolarity.AutoSize = true;
            this._lblPolarity.Font = new System.Drawing.Font("Lucida Console", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblPolarity.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this._lblPolarity.Location = new System.Drawing.Point(14, 18);
            this._lblPolarity.Name = "_lblPolarity";
            this._lblPolarity.Size = new System.Drawing.Size(27, 27);
            this._lblPolarity.TabIndex = 0;
            this._lblPolarity.Text = "";
            // 
            // _lblValue
            // 
            this._lblValue.AutoSize = false;
            this._lblValue.Font = new System.Drawing.Font("Lucida Console", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblValue.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this._lblValue.Location = new System.Drawing.Point(40, 10);
            this._lblValue.Name = "_lblValue";
            this._lblValue.Size = new System.Drawing.Size(180, 42);
            this._lblValue.TabIndex = 1;
            this._lblValue.Text = "-----";
            this._lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _lblUnits
            // 
            this._lblUnits.AutoSize = true;
            this._lblUnits.Font = new System.Drawing.Font("Lucida Console", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblUnits.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this._lblUnits.Location = new System.Drawing.Point(222, 18);
            this._lblUnits.Name = "_lblUnits";
            this._lblUnits.Size = new System.Drawing.Size(42, 27);
            this._lblUnits.TabIndex = 2;
            this._lblUnits.Text = "";
            // 
            // _lblStability
            // 
            this._lblStability.AutoSize = true;
            this._lblStability.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblStability.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this._lblStability.Location = new System.Drawing.Point(300, 14);
            this._lblStability.Name = "_lblStability";
            this._lblStability.Size = new System.Drawing.Size(80, 13);
            this._lblStability.TabIndex = 3;
            this._lblStability.Text = "";
            // 
            // _lblRangeCaption
            // 
            this._lblRangeCaption.AutoSize = true;
            this._lblRangeCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblRangeCaption.ForeColor = System.Drawing.Color.LightGray;
            this._lblRangeCaption.Location = new System.Drawing.Point(300, 34);
            this._lblRangeCaption.Name = "_lblRangeCaption";
            this._lblRangeCaption.Size = new System.Drawing.Size(40, 13);
            this._lblRangeCaption.TabIndex = 4;
            this._lblRangeCaption.Text = "Range:";
            // 
            // _lblRange
            // 
            this._lblRange.AutoSize = true;
            this._lblRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblRange.ForeColor = System.Drawing.Color.PaleGoldenrod;
            this._lblRange.Location = new System.Drawing.Point(342, 34);
            this._lblRange.Name = "_lblRange";
            this._lblRange.Size = new System.Drawing.Size(60, 13);
            this._lblRange.TabIndex = 5;
            this._lblRange.Text = "";
            // 
            // _btnSampling
            // 
            this._btnSampling.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnSampling.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this._btnSampling.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnSampling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSampling.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnSampling.ForeColor = System.Drawing.Color.LightGray;
            this._btnSampling.Location = new System.Drawing.Point(12, 66);
            this._btnSampling.Name = "_btnSampling";
            this._btnSampling.Size = new System.Drawing.Size(112, 28);
            this._btnSampling.TabIndex = 6;
            this._btnSampling.Text = "Start Sampling";
            this._btnSampling.UseVisualStyleBackColor = true;
            this._btnSampling.Click += new System.EventHandler(this._btnSampling_Click);
            // 
            // _btnSampleOnce
            // 
            this._btnSampleOnce.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnSampleOnce.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this._btnSampleOnce.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnSampleOnce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSampleOnce.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnSampleOnce.ForeColor = System.Drawing.Color.LightGray;
            this._btnSampleOnce.Location = new System.Drawing.Point(132, 66);
            this._btnSampleOnce.Name = "_btnSampleOnce";
            this._btnSampleOnce.Size = new System.Drawing.Size(96, 28);
            this._btnSampleOnce.TabIndex = 7;
            this._btnSampleOnce.Text = "Sample Once";
            this._btnSampleOnce.UseVisualStyleBackColor = true;
            this._btnSampleOnce.Click += new System.EventHandler(this._btnSampleOnce_Click);
            // 
            // _lblInterval
            // 
            this._lblInterval.AutoSize = true;
            this._lblInterval.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblInterval.ForeColor = System.Drawing.Color.LightGray;
            this._lblInterval.Location = new System.Drawing.Point(246, 74);
            this._lblInterval.Name = "_lblInterval";
            this._lblInterval.Size = new System.Drawing.Size(75, 13);
            this._lblInterval.TabIndex = 8;
            this._lblInterval.Text = "Interval (ms):";
            // 
            // _upDwnSamplingInterval
            // 
            this._upDwnSamplingInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this._upDwnSamplingInterval.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._upDwnSamplingInterval.ForeColor = System.Drawing.Color.LightGray;
            this._upDwnSamplingInterval.Location = new System.Drawing.Point(330, 70);
            this._upDwnSamplingInterval.Maximum = new decimal(new int[] {
                9999,
                0,
                0,
                0});
            this._upDwnSamplingInterval.Minimum = new decimal(new int[] {
                10,
                0,
                0,
                0});
            this._upDwnSamplingInterval.Name = "_upDwnSamplingInterval";
            this._upDwnSamplingInterval.Size = new System.Drawing.Size(70, 21);
            this._upDwnSamplingInterval.TabIndex = 9;
            this._upDwnSamplingInterval.Value = new decimal(new int[] {
                50,
                0,
                0,
                0});
            this._upDwnSamplingInterval.ValueChanged += new System.EventHandler(this._upDwnSamplingInterval_ValueChanged);
            // 
            // _lblRangeSelect
            // 
            this._lblRangeSelect.AutoSize = true;
            this._lblRangeSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblRangeSelect.ForeColor = System.Drawing.Color.LightGray;
            this._lblRangeSelect.Location = new System.Drawing.Point(10, 25);
            this._lblRangeSelect.Name = "_lblRangeSelect";
            this._lblRangeSelect.Size = new System.Drawing.Size(40, 13);
            this._lblRangeSelect.TabIndex = 10;
            this._lblRangeSelect.Text = "Range:";
            // 
            // _cmbRange
            // 
            this._cmbRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this._cmbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cmbRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cmbRange.ForeColor = System.Drawing.Color.LightGray;
            this._cmbRange.FormattingEnabled = true;
            this._cmbRange.Items.AddRange(new object[] {
                "2 nA",
                "20 nA",
                "200 nA",
                "2 uA",
                "20 uA",
                "200 uA",
                "2 mA",
                "20 mA"});
            this._cmbRange.Location = new System.Drawing.Point(56, 21);
            this._cmbRange.Name = "_cmbRange";
            this._cmbRange.Size = new System.Drawing.Size(76, 21);
            this._cmbRange.TabIndex = 11;
            this._cmbRange.SelectedIndexChanged += new System.EventHandler(this._cmbRange_SelectedIndexChanged);
            // 
            // _lblFilter
            // 
            this._lblFilter.AutoSize = true;
            this._lblFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblFilter.ForeColor = System.Drawing.Color.LightGray;
            this._lblFilter.Location = new System.Drawing.Point(150, 25);
            this._lblFilter.Name = "_lblFilter";
            this._lblFilter.Size = new System.Drawing.Size(35, 13);
            this._lblFilter.TabIndex = 12;
            this._lblFilter.Text = "Filter:";
            // 
            // _cmbFilter
            // 
            this._cmbFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this._cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cmbFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cmbFilter.ForeColor = System.Drawing.Color.LightGray;
            this._cmbFilter.FormattingEnabled = true;
            this._cmbFilter.Location = new System.Drawing.Point(190, 21);
            this._cmbFilter.Name = "_cmbFilter";
            this._cmbFilter.Size = new System.Drawing.Size(56, 21);
            this._cmbFilter.TabIndex = 13;
            this._cmbFilter.SelectedIndexChanged += new System.EventHandler(this._cmbFilter_SelectedIndexChanged);
            // 
            // _chkHighSpeed
            // 
            this._chkHighSpeed.AutoSize = true;
            this._chkHighSpeed.Enabled = false;
            this._chkHighSpeed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkHighSpeed.ForeColor = System.Drawing.Color.LightGray;
            this._chkHighSpeed.Location = new System.Drawing.Point(272, 23);
            this._chkHighSpeed.Name = "_chkHighSpeed";
            this._chkHighSpeed.Size = new System.Drawing.Size(78, 17);
            this._chkHighSpeed.TabIndex = 14;
            this._chkHighSpeed.Text = "High Speed";
            this._chkHighSpeed.UseVisualStyleBackColor = true;
            this._chkHighSpeed.CheckedChanged += new System.EventHandler(this._chkHighSpeed_CheckedChanged);
            // 
            // _chkInputGround
            // 
            this._chkInputGround.AutoSize = true;
            this._chkInputGround.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkInputGround.ForeColor = System.Drawing.Color.LightGray;
            this._chkInputGround.Location = new System.Drawing.Point(12, 54);
            this._chkInputGround.Name = "_chkInputGround";
            this._chkInputGround.Size = new System.Drawing.Size(86, 17);
            this._chkInputGround.TabIndex = 15;
            this._chkInputGround.Text = "Input Ground";
            this._chkInputGround.UseVisualStyleBackColor = true;
            this._chkInputGround.CheckedChanged += new System.EventHandler(this._chkInputGround_CheckedChanged);
            // 
            // _chkBias
            // 
            this._chkBias.AutoSize = true;
            this._chkBias.Enabled = false;
            this._chkBias.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkBias.ForeColor = System.Drawing.Color.LightGray;
            this._chkBias.Location = new System.Drawing.Point(150, 54);
            this._chkBias.Name = "_chkBias";
            this._chkBias.Size = new System.Drawing.Size(44, 17);
            this._chkBias.TabIndex = 16;
            this._chkBias.Text = "Bias";
            this._chkBias.UseVisualStyleBackColor = true;
            this._chkBias.CheckedChanged += new System.EventHandler(this._chkBias_CheckedChanged);
            // 
            // _chkOffsetNull
            // 
            this._chkOffsetNull.AutoSize = true;
            this._chkOffsetNull.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkOffsetNull.ForeColor = System.Drawing.Color.LightGray;
            this._chkOffsetNull.Location = new System.Drawing.Point(272, 54);
            this._chkOffsetNull.Name = "_chkOffsetNull";
            this._chkOffsetNull.Size = new System.Drawing.Size(80, 17);
            this._chkOffsetNull.TabIndex = 17;
            this._chkOffsetNull.Text = "Offset Null";
            this._chkOffsetNull.UseVisualStyleBackColor = true;
            this._chkOffsetNull.CheckedChanged += new System.EventHandler(this._chkOffsetNull_CheckedChanged);
            // 
            // _lblDeviceID
            // 
            this._lblDeviceID.AutoSize = true;
            this._lblDeviceID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDeviceID.ForeColor = System.Drawing.Color.LightGray;
            this._lblDeviceID.Location = new System.Drawing.Point(10, 89);
            this._lblDeviceID.Name = "_lblDeviceID";
            this._lblDeviceID.Size = new System.Drawing.Size(57, 13);
            this._lblDeviceID.TabIndex = 18;
            this._lblDeviceID.Text = "Device ID:";
            // 
            // _txtDeviceID
            // 
            this._txtDeviceID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this._txtDeviceID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtDeviceID.ForeColor = System.Drawing.Color.LightGray;
            this._txtDeviceID.Location = new System.Drawing.Point(72, 85);
            this._txtDeviceID.Name = "_txtDeviceID";
            this._txtDeviceID.Size = new System.Drawing.Size(88, 21);
            this._txtDeviceID.TabIndex = 19;
            // 
            // _btnSetDeviceID
            // 
            this._btnSetDeviceID.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnSetDeviceID.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this._btnSetDeviceID.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnSetDeviceID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnSetDeviceID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnSetDeviceID.ForeColor = System.Drawing.Color.LightGray;
            this._btnSetDeviceID.Location = new System.Drawing.Point(168, 83);
            this._btnSetDeviceID.Name = "_btnSetDeviceID";
            this._btnSetDeviceID.Size = new System.Drawing.Size(50, 26);
            this._btnSetDeviceID.TabIndex = 20;
            this._btnSetDeviceID.Text = "Set";
            this._btnSetDeviceID.UseVisualStyleBackColor = true;
            this._btnSetDeviceID.Click += new System.EventHandler(this._btnSetDeviceID_Click);
            // 
            // _btnStoreSettings
            // 
            this._btnStoreSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnStoreSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this._btnStoreSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnStoreSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnStoreSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnStoreSettings.ForeColor = System.Drawing.Color.LightGray;
            this._btnStoreSettings.Location = new System.Drawing.Point(272, 83);
            this._btnStoreSettings.Name = "_btnStoreSettings";
            this._btnStoreSettings.Size = new System.Drawing.Size(110, 26);
            this._btnStoreSettings.TabIndex = 21;
            this._btnStoreSettings.Text = "Store Settings";
            this._btnStoreSettings.UseVisualStyleBackColor = true;
            this._btnStoreSettings.Click += new System.EventHandler(this._btnStoreSettings_Click);
            // 
            // _grpInstrument
            // 
            this._grpInstrument.Controls.Add(this._btnStoreSettings);
            this._grpInstrument.Controls.Add(this._btnSetDeviceID);
            this._grpInstrument.Controls.Add(this._txtDeviceID);
            this._grpInstrument.Controls.Add(this._lblDeviceID);
            this._grpInstrument.Controls.Add(this._chkOffsetNull);
            this._grpInstrument.Controls.Add(this._chkBias);
            this._grpInstrument.Controls.Add(this._chkInputGround);
            this._grpInstrument.Controls.Add(this._chkHighSpeed);
            this._grpInstrument.Controls.Add(this._cmbFilter);
            this._grpInstrument.Controls.Add(this._lblFilter);
            this._grpInstrument.Controls.Add(this._cmbRange);
            this._grpInstrument.Controls.Add(this._lblRangeSelect);
            this._grpInstrument.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._grpInstrument.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._grpInstrument.ForeColor = System.Drawing.Color.LightGray;
            this._grpInstrument.Location = new System.Drawing.Point(12, 104);
            this._grpInstrument.Name = "_grpInstrument";
            this._grpInstrument.Size = new System.Drawing.Size(396, 122);
            this._grpInstrument.TabIndex = 22;
            this._grpInstrument.TabStop = false;
            this._grpInstrument.Text = "Instrument";
            // 
            // _btnData
            // 
            this._btnData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this._btnData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnData.ForeColor = System.Drawing.Color.LightGray;
            this._btnData.Location = new System.Drawing.Point(10, 20);
            this._btnData.Name = "_btnData";
            this._btnData.Size = new System.Drawing.Size(88, 26);
            this._btnData.TabIndex = 23;
            this._btnData.Text = "Data";
            this._btnData.UseVisualStyleBackColor = true;
            this._btnData.Click += new System.EventHandler(this._btnData_Click);
            // 
            // _btnConsole
            // 
            this._btnConsole.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnConsole.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this._btnConsole.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnConsole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnConsole.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnConsole.ForeColor = System.Drawing.Color.LightGray;
            this._btnConsole.Location = new System.Drawing.Point(104, 20);
            this._btnConsole.Name = "_btnConsole";
            this._btnConsole.Size = new System.Drawing.Size(88, 26);
            this._btnConsole.TabIndex = 24;
            this._btnConsole.Text = "Console";
            this._btnConsole.UseVisualStyleBackColor = true;
            this._btnConsole.Click += new System.EventHandler(this._btnConsole_Click);
            // 
            // _btnCharge
            // 
            this._btnCharge.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnCharge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this._btnCharge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnCharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCharge.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnCharge.ForeColor = System.Drawing.Color.LightGray;
            this._btnCharge.Location = new System.Drawing.Point(198, 20);
            this._btnCharge.Name = "_btnCharge";
            this._btnCharge.Size = new System.Drawing.Size(88, 26);
            this._btnCharge.TabIndex = 25;
            this._btnCharge.Text = "Charge";
            this._btnCharge.UseVisualStyleBackColor = true;
            this._btnCharge.Click += new System.EventHandler(this._btnCharge_Click);
            // 
            // _btnOverlay
            // 
            this._btnOverlay.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnOverlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this._btnOverlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this._btnOverlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnOverlay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnOverlay.ForeColor = System.Drawing.Color.LightGray;
            this._btnOverlay.Location = new System.Drawing.Point(292, 20);
            this._btnOverlay.Name = "_btnOverlay";
            this._btnOverlay.Size = new System.Drawing.Size(88, 26);
            this._btnOverlay.TabIndex = 26;
            this._btnOverlay.Text = "Overlay";
            this._btnOverlay.UseVisualStyleBackColor = true;
            this._btnOverlay.Click += new System.EventHandler(this._btnOverlay_Click);
            // 
            // _grpWindows
            // 
            this._grpWindows.Controls.Add(this._btnOverlay);
            this._grpWindows.Controls.Add(this._btnCharge);
            this._grpWindows.Controls.Add(this._btnConsole);
            this._grpWindows.Controls.Add(this._btnData);
            this._grpWindows.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._grpWindows.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._grpWindows.ForeColor = System.Drawing.Color.LightGray;
            this._grpWindows.Location = new System.Drawing.Point(12, 234);
            this._grpWindows.Name = "_grpWindows";
            this._grpWindows.Size = new System.Drawing.Size(396, 58);
            this._grpWindows.TabIndex = 27;
            this._grpWindows.TabStop = false;
            this._grpWindows.Text = "Windows";
            // 
            // _chkAlwaysOnTop
            // 
            this._chkAlwaysOnTop.AutoSize = true;
            this._chkAlwaysOnTop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkAlwaysOnTop.ForeColor = System.Drawing.Color.LightGray;
            this._chkAlwaysOnTop.Location = new System.Drawing.Point(12, 20);
            this._chkAlwaysOnTop.Name = "_chkAlwaysOnTop";
            this._chkAlwaysOnTop.Size = new System.Drawing.Size(92, 17);
            this._chkAlwaysOnTop.TabIndex = 28;
            this._chkAlwaysOnTop.Text = "Always on top";
            this._chkAlwaysOnTop.UseVisualStyleBackColor = true;
            this._chkAlwaysOnTop.CheckedChanged += new System.EventHandler(this._chkAlwaysOnTop_CheckedChanged);
            // 
            // _chkStartMinimized
            // 
            this._chkStartMinimized.AutoSize = true;
            this._chkStartMinimized.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkStartMinimized.ForeColor = System.Drawing.Color.LightGray;
            this._chkStartMinimized.Location = new System.Drawing.Point(200, 20);
            this._chkStartMinimized.Name = "_chkStartMinimized";
            this._chkStartMinimized.Size = new System.Drawing.Size(100, 17);
            this._chkStartMinimized.TabIndex = 29;
            this._chkStartMinimized.Text = "Start minimized";
            this._chkStartMinimized.UseVisualStyleBackColor = true;
            this._chkStartMinimized.CheckedChanged += new System.EventHandler(this._chkStartMinimized_CheckedChanged);
            // 
            // _chkDataWindowOnOpen
            // 
            this._chkDataWindowOnOpen.AutoSize = true;
            this._chkDataWindowOnOpen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkDataWindowOnOpen.ForeColor = System.Drawing.Color.LightGray;
            this._chkDataWindowOnOpen.Location = new System.Drawing.Point(12, 44);
            this._chkDataWindowOnOpen.Name = "_chkDataWindowOnOpen";
            this._chkDataWindowOnOpen.Size = new System.Drawing.Size(160, 17);
            this._chkDataWindowOnOpen.TabIndex = 30;
            this._chkDataWindowOnOpen.Text = "Open data window at start";
            this._chkDataWindowOnOpen.UseVisualStyleBackColor = true;
            this._chkDataWindowOnOpen.CheckedChanged += new System.EventHandler(this._chkDataWindowOnOpen_CheckedChanged);
            // 
            // _chkSyncAll
            // 
            this._chkSyncAll.AutoSize = true;
            this._chkSyncAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chkSyncAll.ForeColor = System.Drawing.Color.LightGray;
            this._chkSyncAll.Location = new System.Drawing.Point(200, 44);
            this._chkSyncAll.Name = "_chkSyncAll";
            this._chkSyncAll.Size = new System.Drawing.Size(64, 17);
            this._chkSyncAll.TabIndex = 31;
            this._chkSyncAll.Text = "Sync All";
            this._chkSyncAll.UseVisualStyleBackColor = true;
            this._chkSyncAll.CheckedChanged += new System.EventHandler(this._chkSyncAll_CheckedChanged);
            // 
            // _grpOptions
            // 
            this._grpOptions.Controls.Add(this._chkSyncAll);
            this._grpOptions.Controls.Add(this._chkDataWindowOnOpen);
            this._grpOptions.Controls.Add(this._chkStartMinimized);
            this._grpOptions.Controls.Add(this._chkAlwaysOnTop);
            this._grpOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._grpOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._grpOptions.ForeColor = System.Drawing.Color.LightGray;
            this._grpOptions.Location = new System.Drawing.Point(12, 300);
            this._grpOptions.Name = "_grpOptions";
            this._grpOptions.Size = new System.Drawing.Size(396, 70);
            this._grpOptions.TabIndex = 32;
            this._grpOptions.TabStop = false;
            this._grpOptions.Text = "Options";
            // 
            // _lblConnection
            // 
            this._lblConnection.AutoSize = true;
            this._lblConnection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblConnection.ForeColor = System.Drawing.Color.LightGray;
            this._lblConnection.Location = new System.Drawing.Point(12, 378);
            this._lblConnection.Name = "_lblConnection";
            this._lblConnection.Size = new System.Drawing.Size(75, 13);
            this._lblConnection.TabIndex = 33;
            this._lblConnection.Text = "Not connected";
            // 
            // _connectTimer
            // 
            this._connectTimer.Interval = 1000;
            this._connectTimer.Tick += new System.EventHandler(this._connectTimer_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.Controls.Add(this._lblConnection);
            this.Controls.Add(this._grpOptions);
            this.Controls.Add(this._grpWindows);
            this.Controls.Add(this._grpInstrument);
            this.Controls.Add(this._upDwnSamplingInterval);
            this.Controls.Add(this._lblInterval);
            this.Controls.Add(this._btnSampleOnce);
            this.Controls.Add(this._btnSampling);
            this.Controls.Add(this._lblRange);
            this.Controls.Add(this._lblRangeCaption);
            this.Controls.Add(this._lblStability);
            this.Controls.Add(this._lblUnits);
            this.Controls.Add(this._lblValue);
            this.Controls.Add(this._lblPolarity);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Actuel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this._grpInstrument.ResumeLayout(false);
            this._grpInstrument.PerformLayout();
            this._grpWindows.ResumeLayout(false);
            this._grpOptions.ResumeLayout(false);
            this._grpOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._upDwnSamplingInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lblPolarity;
        private System.Windows.Forms.Label _lblValue;
        private System.Windows.Forms.Label _lblUnits;
        private System.Windows.Forms.Label _lblStability;
        private System.Windows.Forms.Label _lblRangeCaption;
        private System.Windows.Forms.Label _lblRange;
        private System.Windows.Forms.Button _btnSampling;
        private System.Windows.Forms.Button _btnSampleOnce;
        private System.Windows.Forms.Label _lblInterval;
        private System.Windows.Forms.NumericUpDown _upDwnSamplingInterval;
        private System.Windows.Forms.Label _lblRangeSelect;
        private System.Windows.Forms.ComboBox _cmbRange;
        private System.Windows.Forms.Label _lblFilter;
        private System.Windows.Forms.ComboBox _cmbFilter;
        private System.Windows.Forms.CheckBox _chkHighSpeed;
        private System.Windows.Forms.CheckBox _chkInputGround;
        private System.Windows.Forms.CheckBox _chkBias;
        private System.Windows.Forms.CheckBox _chkOffsetNull;
        private System.Windows.Forms.Label _lblDeviceID;
        private System.Windows.Forms.TextBox _txtDeviceID;
        private System.Windows.Forms.Button _btnSetDeviceID;
        private System.Windows.Forms.Button _btnStoreSettings;
        private System.Windows.Forms.GroupBox _grpInstrument;
        private System.Windows.Forms.Button _btnData;
        private System.Windows.Forms.Button _btnConsole;
        private System.Windows.Forms.Button _btnCharge;
        private System.Windows.Forms.Button _btnOverlay;
        private System.Windows.Forms.GroupBox _grpWindows;
        private System.Windows.Forms.CheckBox _chkAlwaysOnTop;
        private System.Windows.Forms.CheckBox _chkStartMinimized;
        private System.Windows.Forms.CheckBox _chkDataWindowOnOpen;
        private System.Windows.Forms.CheckBox _chkSyncAll;
        private System.Windows.Forms.GroupBox _grpOptions;
        private System.Windows.Forms.Label _lblConnection;
        private System.Windows.Forms.Timer _connectTimer;
    }
}
