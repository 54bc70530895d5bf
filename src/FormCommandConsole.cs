    using System.Windows.Forms;
    using System.Security.Permissions;
    using System;
    using System.Drawing;
    using System.Threading;

    namespace Actuel {
        public partial class FormCommandConsole : Form {
            private FormMain _parent;

            public FormCommandConsole(FormMain parent) {
                this._parent = parent;
                this.InitializeComponent();
                this._txtDeviceID.Text = "";
                Controller controller = Controller.GetInstance();
                controller.RawCommandSentEvent += new EventHandler<ControllerRawCommandSentEventArgs>(ControllerRawCommandSentEvent);
                controller.RawMessageReceivedEvent_NTS += new EventHandler<ControllerRawMessageReceivedEventArgs>(ControllerRawMessageReceivedEvent);
                controller.InterpretedMessageEvent_NTS += new EventHandler<ControllerInterpretedMessageEventArgs>(ControllerInterpretedMessageEvent);
            }

            public void SetDeviceId(string deviceID) {
                this._txtDeviceID.Text = deviceID;
            }

            private void FormCommandConsole_Load(object sender, EventArgs e) {
                this.Location = new Point(this._parent.Location.X + this._parent.Size.Width - this.Size.Width, this._parent.Location.Y + this._parent.Size.Height);
            }

            private void _btnSend_Click(object sender, EventArgs e) {
                SendCommand();
                SelectAllCommandText();
            }

            private void _txtCommand_KeyPress(object sender, KeyPressEventArgs e) {
                if (e.KeyChar.Equals((char)13)) {
                    e.Handled = true;
                    SendCommand();
                    SelectAllCommandText();
                }
            }

            private void SendCommand() {
                string command = this._txtCommand.Text;
                if (!command.StartsWith("&")) {
                    command = "&" + command;
                }
                Controller.GetInstance().SendCommandLiteral(command);
            }

            private void FormCommandConsole_FormClosed(object sender, FormClosedEventArgs e) {
                Controller controller = Controller.GetInstance();
                controller.RawCommandSentEvent -= new EventHandler<ControllerRawCommandSentEventArgs>(ControllerRawCommandSentEvent);
                controller.RawMessageReceivedEvent_NTS -= new EventHandler<ControllerRawMessageReceivedEventArgs>(ControllerRawMessageReceivedEvent);
                controller.InterpretedMessageEvent_NTS -= new EventHandler<ControllerInterpretedMessageEventArgs>(ControllerInterpretedMessageEvent);
                this._parent.OnFormCommandConsoleClosed(this);
            }

            private void _txtCommand_Enter(object sender, EventArgs e) {
                SelectAllCommandText();
            }

            private void _txtCommand_Click(object sender, EventArgs e) {
                SelectAllCommandText();
            }

            // Command Interpreter Event Handlers
            private void ControllerRawCommandSentEvent(object source, ControllerRawCommandSentEventArgs args) {
                string command = args.Command;
                this.UpdateTxtMessageControl(new FormConsoleRawMessageEventArgs(command, FormConsoleRawMessageEventArgs.MessageType.CommandOut));
            }
            private void ControllerRawMessageReceivedEvent(object source, ControllerRawMessageReceivedEventArgs args) {
                string rawMessage = args.Message;
                this.UpdateTxtMessageControl(new FormConsoleRawMessageEventArgs(rawMessage, FormConsoleRawMessageEventArgs.MessageType.MessageIn));
            }
            private void ControllerInterpretedMessageEvent(object source, ControllerInterpretedMessageEventArgs args) {
                PicoammeterMessage message= args.Message;
                if(message.Type == PicoammeterMessage.MessageType.DeviceIDMessage) {
                    this.UpdateDeviceIDControls(new FormMainInterpretedDeviceIDMessageEventArgs((DeviceIDMessage)message));
                }
            }

            // Delegate Implementations
            private delegate void UpdateTxtMessageControlHandler(FormConsoleRawMessageEventArgs e);
            private void UpdateTxtMessageControl(FormConsoleRawMessageEventArgs e) {
                Thread.CurrentThread.CurrentCulture = ApplicationSettings.GetCulture();
                Thread.CurrentThread.CurrentUICulture = ApplicationSettings.GetCulture();
                UpdateTxtMessageControlHandler method = new UpdateTxtMessageControlHandler(UpdateTxtMessageControl);
                if(this._txtMessage != null) {
                    if(this._txtMessage.InvokeRequired) {
                        this._txtMessage.BeginInvoke(method, new object[] { e });
                    }
                    else {
                        if(e.Type == FormConsoleRawMessageEventArgs.MessageType.CommandOut) {
                            this._txtMessage.AppendText(e.Message + Environment.NewLine);
                        }
                        else {
                            this._txtMessage.AppendText(e.Message);
                            Console.WriteLine(e.Message);
                        }
                    }
                }
            }

            private delegate void UpdateDeviceIDControlsHandler(FormMainInterpretedDeviceIDMessageEventArgs e);
            private void UpdateDeviceIDControls(FormMainInterpretedDeviceIDMessageEventArgs e) {
                Thread.CurrentThread.CurrentCulture = ApplicationSettings.GetCulture();
                Thread.CurrentThread.CurrentUICulture = ApplicationSettings.GetCulture();
                UpdateDeviceIDControlsHandler method = new UpdateDeviceIDControlsHandler(UpdateDeviceIDControls);
                if(this._txtDeviceID != null) {
                    if(this._txtDeviceID.InvokeRequired) {
                        this._txtDeviceID.BeginInvoke(method, new object[] { e });
                    }
                    else {
                        if(!this._txtDeviceID.IsDisposed) {
                            DeviceIDMessage msg= e.Message;
                            this._txtDeviceID.Text = msg.DeviceIDString;
                        }
                    }
                }
            }

            private void SelectAllCommandText() {
                if(this._txtCommand.Text.Length > 0) {
                    this._txtCommand.SelectAll();
                }
            }

            [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
            protected override void WndProc(ref Message m) {
                if(m.HWnd == this.Handle) {
                    switch(m.Msg) {
                        case 1025:
                            this._parent.OnWndProcChild(ref m);
                            return;
                        case 1026:
                            this._parent.OnWndProcChild(ref m);
                            return;
                        case 1027:
                            this._parent.OnWndProcChild(ref m);
                            return;
                    }
                }
                base.WndProc(ref m);
            }
        }
    }
