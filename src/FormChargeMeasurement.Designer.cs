    namespace Actuel {
        partial class FormChargeMeasurement {
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing) {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent() {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChargeMeasurement));
                this._btnToggleSample = new System.Windows.Forms.Button();
                this._btnTogglePause = new System.Windows.Forms.Button();
                this._lblTime = new System.Windows.Forms.Label();
                this._lblCurrent = new System.Windows.Forms.Label();
                this._lblCurrentValue = new System.Windows.Forms.Label();
                this._lblTimeValue = new System.Windows.Forms.Label();
                this._lblTotalCurrent = new System.Windows.Forms.Label();
                this._lblUnits = new System.Windows.Forms.Label();
                this.SuspendLayout();
                // 
                // _btnToggleSample
                // 
                this._btnToggleSample.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
                this._btnToggleSample.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
                this._btnToggleSample.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
                this._btnToggleSample.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
                this._btnToggleSample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this._btnToggleSample.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this._btnToggleSample.ForeColor = System.Drawing.Color.LightGray;
                this._btnToggleSample.Location = new System.Drawing.Point(12, 12);
                this._btnToggleSample.Name = "_btnToggleSample";
                this._btnToggleSample.Size = new System.Drawing.Size(121, 32);
                this._btnToggleSample.TabIndex = 1;
                this._btnToggleSample.Text = "Start";
                this._btnToggleSample.UseVisualStyleBackColor = false;
                this._btnToggleSample.Click += new System.EventHandler(this._btnToggleSample_Click);
                // 
                // _btnTogglePause
                // 
                this._btnTogglePause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
                this._btnTogglePause.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
                this._btnTogglePause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
                this._btnTogglePause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
                this._btnTogglePause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this._btnTogglePause.Font = new System.Drawing.Font("Tahoma", 8.25F);
                this._btnTogglePause.ForeColor = System.Drawing.Color.LightGray;
                this._btnTogglePause.Location = new System.Drawing.Point(139, 12);
                this._btnTogglePause.Name = "_btnTogglePause";
                this._btnTogglePause.Size = new System.Drawing.Size(121, 32);
                this._btnTogglePause.TabIndex = 2;
                this._btnTogglePause.Text = "Pause";
                this._btnTogglePause.UseVisualStyleBackColor = false;
                this._btnTogglePause.Click += new System.EventHandler(this._btnTogglePause_Click);
                // 
                // _lblTime
                // 
                this._lblTime.AutoSize = true;
                this._lblTime.ForeColor = System.Drawing.Color.LightGray;
                this._lblTime.Location = new System.Drawing.Point(12, 57);
                this._lblTime.Name = "_lblTime";
                this._lblTime.Size = new System.Drawing.Size(33, 13);
                this._lblTime.TabIndex = 3;
                this._lblTime.Text = "Time:";
                // 
                // _lblCurrent
                // 
                this._lblCurrent.AutoSize = true;
                this._lblCurrent.ForeColor = System.Drawing.Color.LightGray;
                this._lblCurrent.Location = new System.Drawing.Point(12, 83);
                this._lblCurrent.Name = "_lblCurrent";
                this._lblCurrent.Size = new System.Drawing.Size(44, 13);
                this._lblCurrent.TabIndex = 4;
                this._lblCurrent.Text = "Current:";
                // 
                // _lblCurrentValue
                // 
                this._lblCurrentValue.AutoSize = true;
                this._lblCurrentValue.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._lblCurrentValue.ForeColor = System.Drawing.Color.PaleGoldenrod;
                this._lblCurrentValue.Location = new System.Drawing.Point(88, 83);
                this._lblCurrentValue.Name = "_lblCurrentValue";
                this._lblCurrentValue.Size = new System.Drawing.Size(63, 13);
                this._lblCurrentValue.TabIndex = 5;
                this._lblCurrentValue.Text = "- - - -";
                // 
                // _lblTimeValue
                // 
                this._lblTimeValue.AutoSize = true;
                this._lblTimeValue.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._lblTimeValue.ForeColor = System.Drawing.Color.PaleGoldenrod;
                this._lblTimeValue.Location = new System.Drawing.Point(88, 57);
                this._lblTimeValue.Name = "_lblTimeValue";
                this._lblTimeValue.Size = new System.Drawing.Size(63, 13);
                this._lblTimeValue.TabIndex = 6;
                this._lblTimeValue.Text = "- - - -";
                // 
                // _lblTotalCurrent
                // 
                this._lblTotalCurrent.AutoSize = true;
                this._lblTotalCurrent.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._lblTotalCurrent.ForeColor = System.Drawing.Color.PaleGoldenrod;
                this._lblTotalCurrent.Location = new System.Drawing.Point(198, 83);
                this._lblTotalCurrent.Name = "_lblTotalCurrent";
                this._lblTotalCurrent.Size = new System.Drawing.Size(63, 13);
                this._lblTotalCurrent.TabIndex = 7;
                this._lblTotalCurrent.Text = "- - - -";
                // 
                // _lblUnits
                // 
                this._lblUnits.AutoSize = true;
                this._lblUnits.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._lblUnits.ForeColor = System.Drawing.Color.PaleGoldenrod;
                this._lblUnits.Location = new System.Drawing.Point(157, 83);
                this._lblUnits.Name = "_lblUnits";
                this._lblUnits.Size = new System.Drawing.Size(31, 13);
                this._lblUnits.TabIndex = 8;
                this._lblUnits.Text = "- -";
                // 
                // FormChargeMeasurement
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
                this.ClientSize = new System.Drawing.Size(278, 125);
                this.Controls.Add(this._lblUnits);
                this.Controls.Add(this._lblTotalCurrent);
                this.Controls.Add(this._lblTimeValue);
                this.Controls.Add(this._lblCurrentValue);
                this.Controls.Add(this._lblCurrent);
                this.Controls.Add(this._lblTime);
                this.Controls.Add(this._btnTogglePause);
                this.Controls.Add(this._btnToggleSample);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Name = "FormChargeMeasurement";
                this.Text = "Actuel - Charge Measurement";
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion

            private System.Windows.Forms.Button _btnToggleSample;
            private System.Windows.Forms.Button _btnTogglePause;
            private System.Windows.Forms.Label _lblTime;
            private System.Windows.Forms.Label _lblCurrent;
            private System.Windows.Forms.Label _lblCurrentValue;
            private System.Windows.Forms.Label _lblTimeValue;
            private System.Windows.Forms.Label _lblTotalCurrent;
            private System.Windows.Forms.Label _lblUnits;
        }
    }
