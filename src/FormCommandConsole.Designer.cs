    namespace Actuel {
        partial class FormCommandConsole {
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
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCommandConsole));
                this._lblCommand = new System.Windows.Forms.Label();
                this._txtCommand = new System.Windows.Forms.TextBox();
                this._btnSend = new System.Windows.Forms.Button();
                this._txtMessage = new System.Windows.Forms.TextBox();
                this.label1 = new System.Windows.Forms.Label();
                this._lblAmpersand = new System.Windows.Forms.Label();
                this._txtDeviceID = new System.Windows.Forms.TextBox();
                this.SuspendLayout();
                // 
                // _lblCommand
                // 
                this._lblCommand.AutoSize = true;
                this._lblCommand.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._lblCommand.ForeColor = System.Drawing.Color.LightGray;
                this._lblCommand.Location = new System.Drawing.Point(10, 23);
                this._lblCommand.Name = "_lblCommand";
                this._lblCommand.Size = new System.Drawing.Size(58, 13);
                this._lblCommand.TabIndex = 1;
                this._lblCommand.Text = "Command:";
                // 
                // _txtCommand
                // 
                this._txtCommand.AcceptsReturn = true;
                this._txtCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
                this._txtCommand.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._txtCommand.ForeColor = System.Drawing.Color.Silver;
                this._txtCommand.Location = new System.Drawing.Point(94, 20);
                this._txtCommand.Name = "_txtCommand";
                this._txtCommand.Size = new System.Drawing.Size(115, 22);
                this._txtCommand.TabIndex = 2;
                this._txtCommand.Click += new System.EventHandler(this._txtCommand_Click);
                this._txtCommand.Enter += new System.EventHandler(this._txtCommand_Enter);
                this._txtCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtCommand_KeyPress);
                // 
                // _btnSend
                // 
                this._btnSend.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
                this._btnSend.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
                this._btnSend.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
                this._btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this._btnSend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._btnSend.ForeColor = System.Drawing.Color.LightGray;
                this._btnSend.Location = new System.Drawing.Point(220, 16);
                this._btnSend.Name = "_btnSend";
                this._btnSend.Size = new System.Drawing.Size(69, 32);
                this._btnSend.TabIndex = 3;
                this._btnSend.Text = "Send";
                this._btnSend.UseVisualStyleBackColor = true;
                this._btnSend.Click += new System.EventHandler(this._btnSend_Click);
                // 
                // _txtMessage
                // 
                this._txtMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
                this._txtMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._txtMessage.ForeColor = System.Drawing.Color.PaleGoldenrod;
                this._txtMessage.Location = new System.Drawing.Point(13, 64);
                this._txtMessage.Multiline = true;
                this._txtMessage.Name = "_txtMessage";
                this._txtMessage.ReadOnly = true;
                this._txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                this._txtMessage.Size = new System.Drawing.Size(276, 215);
                this._txtMessage.TabIndex = 5;
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label1.ForeColor = System.Drawing.Color.White;
                this.label1.Location = new System.Drawing.Point(10, 45);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(53, 13);
                this.label1.TabIndex = 4;
                this.label1.Text = "Message:";
                // 
                // _lblAmpersand
                // 
                this._lblAmpersand.AutoSize = true;
                this._lblAmpersand.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._lblAmpersand.ForeColor = System.Drawing.Color.LightGray;
                this._lblAmpersand.Location = new System.Drawing.Point(78, 23);
                this._lblAmpersand.Name = "_lblAmpersand";
                this._lblAmpersand.Size = new System.Drawing.Size(14, 13);
                this._lblAmpersand.TabIndex = 6;
                this._lblAmpersand.Text = "&&";
                // 
                // _txtDeviceID
                // 
                this._txtDeviceID.AcceptsReturn = true;
                this._txtDeviceID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
                this._txtDeviceID.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this._txtDeviceID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this._txtDeviceID.ForeColor = System.Drawing.Color.PaleGoldenrod;
                this._txtDeviceID.Location = new System.Drawing.Point(14, 5);
                this._txtDeviceID.Name = "_txtDeviceID";
                this._txtDeviceID.ReadOnly = true;
                this._txtDeviceID.Size = new System.Drawing.Size(73, 14);
                this._txtDeviceID.TabIndex = 7;
                this._txtDeviceID.Text = "ID:";
                // 
                // FormCommandConsole
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
                this.ClientSize = new System.Drawing.Size(304, 295);
                this.Controls.Add(this._txtDeviceID);
                this.Controls.Add(this._lblAmpersand);
                this.Controls.Add(this._txtMessage);
                this.Controls.Add(this.label1);
                this.Controls.Add(this._btnSend);
                this.Controls.Add(this._txtCommand);
                this.Controls.Add(this._lblCommand);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "FormCommandConsole";
                this.Text = "Actuel  -  Command Console";
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCommandConsole_FormClosed);
                this.Load += new System.EventHandler(this.FormCommandConsole_Load);
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            #endregion

            private System.Windows.Forms.Label _lblCommand;
            private System.Windows.Forms.TextBox _txtCommand;
            private System.Windows.Forms.Button _btnSend;
            private System.Windows.Forms.TextBox _txtMessage;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.Label _lblAmpersand;
            private System.Windows.Forms.TextBox _txtDeviceID;
        }
    }
