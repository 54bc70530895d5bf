using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Actuel
{
    public partial class FormMain : Form
    {
        #region Members

        // Filter values offered at normal speed; at high speed the filter is 0-6.
        private static readonly string[] _filterItems = new string[] { "0", "2", "4", "8", "16", "32", "64" };
        private static readonly string[] _highSpeedFilterItems = new string[] { "0", "1", "2", "3", "4", "5", "6" };

        private FormData _frmData;
        private FormCommandConsole _frmConsole;
        private FormOverlay _frmOverlay;

        // Set to null by the charge window when it closes.
        public FormChargeMeasurement _frmCharge;

        private bool _connected;
        private bool _isSampling;

        // True while the controls are set from code: their handlers then send nothing.
        private bool _updatingControls;

        private delegate void InterpretedMessageHandler(PicoammeterMessage message);

        // Messages 1025-1027 (WM_USER+1..3) come from other programs on Windows only. Under Mono (X11) these
        // numbers are Mono's own messages (1025 is its WM_MOUSE_ENTER, 1027 its WM_ASYNC_MESSAGE).
        private static readonly bool _userMessagesHandled = (Environment.OSVersion.Platform == PlatformID.Win32NT);

        #endregion Members

        #region Constructor

        public FormMain()
        {
            this.InitializeComponent();

            this.DeviceID = "";
            this._connected = false;
            this._isSampling = false;
            this._updatingControls = false;

            Controller.GetInstance().InterpretedMessageEvent_NTS +=
                new EventHandler<ControllerInterpretedMessageEventArgs>(ControllerInterpretedMessageEvent);
        }

        #endregion Constructor

        #region Public interface (called by the other windows)

        // The instrument's device ID, as last reported.
        public string DeviceID { get; private set; }

        // The overlay's Close: the overlay hides and the main window shows again.
        public void FormResizeMe()
        {
            this._frmOverlay.Hide();
            this.Show();
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        // The overlay's sampling button: the same as Start/Stop Sampling.
        public void activateSamplingClick()
        {
            this.ToggleSampling(!this._isSampling);
        }

        // Starts sampling when on and not sampling, stops it when off and sampling.
        public void ToggleSampling(bool on)
        {
            if (on && !this._isSampling)
            {
                this._startSampling();
            }
            else if (!on && this._isSampling)
            {
                this._stopSampling();
            }
        }

        public void OnFormDataToggleRecording(FormData form)
        {
            this._updateTitle();
        }

        // After an export with Sync All on: all formats and settings go to the ini file.
        public void OnFormDataExport(FormData form)
        {
            form.SaveSettings();
            this._saveSettings();
            ApplicationSettings.GetInstance().WriteSettings();
        }

        public void OnFormDataClosed(FormData form)
        {
            if (this._frmData == form)
            {
                this._frmData = null;
            }
            this._updateTitle();
        }

        public void OnFormCommandConsoleClosed(FormCommandConsole form)
        {
            if (this._frmConsole == form)
            {
                this._frmConsole = null;
            }
        }

        // Messages WM_USER+1..3 handed on by the data window and the console.
        public void OnWndProcChild(ref Message m)
        {
            if (!_userMessagesHandled && (m.HWnd != this.Handle))
            {
                // under Mono a child window hands on Mono's own messages (the mouse entering it)
                return;
            }

            switch (m.Msg)
            {
                case 1025:
                    this.activateSamplingClick();
                    break;

                case 1026:
                    if (this._frmData == null)
                    {
                        this._openDataWindow();
                    }
                    this._frmData.ToggleRecording();
                    this._updateTitle();
                    break;

                case 1027:
                    ApplicationSettings settings = ApplicationSettings.GetInstance();
                    settings.ReadSettings();
                    string path = settings.DataLastUsedExportPath;
                    if ((this._frmData != null) && (path != ""))
                    {
                        this._frmData.SaveData(path, true, true);
                    }
                    break;
            }
        }

        #endregion Public interface

        #region Load and close

        private void FormMain_Load(object sender, EventArgs e)
        {
            ApplicationSettings settings = ApplicationSettings.GetInstance();
            settings.ReadSettings();

            this._updatingControls = true;

            int interval = settings.SamplingInterval;
            interval = Math.Max((int)this._upDwnSamplingInterval.Minimum, Math.Min((int)this._upDwnSamplingInterval.Maximum, interval));
            this._upDwnSamplingInterval.Value = interval;

            int range = settings.Range;
            this._cmbRange.SelectedIndex = ((range >= 0) && (range <= 7)) ? range : 0;

            this._chkHighSpeed.Checked = settings.HighSpeed;
            this._fillFilterList(settings.HighSpeed);
            int filterIndex = this._cmbFilter.Items.IndexOf(settings.Filter.ToString());
            if (filterIndex >= 0)
            {
                this._cmbFilter.SelectedIndex = filterIndex;
            }

            this._chkInputGround.Checked = settings.InputGround;
            this._chkBias.Checked = settings.Bias;

            this._chkAlwaysOnTop.Checked = settings.DisplayAlwaysOnTop;
            this._chkStartMinimized.Checked = settings.DisplayMinimizedWindow;
            this._chkDataWindowOnOpen.Checked = settings.DisplayDataWindowOnOpen;
            this._chkSyncAll.Checked = settings.ControlSyncAll;

            this._updatingControls = false;

            this.TopMost = this._chkAlwaysOnTop.Checked;
            if (this._chkStartMinimized.Checked)
            {
                this.WindowState = FormWindowState.Minimized;
            }

            // The overlay is made now, hidden, with its handle, as its methods Invoke.
            this._frmOverlay = new FormOverlay(this);
            IntPtr overlayHandle = this._frmOverlay.Handle;

            this._updateTitle();
            this._onDisconnected();

            PipeManager.GetInstance().OpenClient();

            this._connect();
            this._connectTimer.Enabled = true;

            if (this._chkDataWindowOnOpen.Checked)
            {
                this._openDataWindow();
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            this._connectTimer.Enabled = false;

            if (this._isSampling || Controller.GetInstance().IsSampling)
            {
                this._stopSampling();
            }

            this._saveSettings();
            if (this._frmData != null)
            {
                this._frmData.SaveSettings();
            }
            ApplicationSettings.GetInstance().WriteSettings();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Controller.GetInstance().InterpretedMessageEvent_NTS -=
                new EventHandler<ControllerInterpretedMessageEventArgs>(ControllerInterpretedMessageEvent);

            if (this._frmData != null)
            {
                this._frmData.Close();
            }
            if (this._frmConsole != null)
            {
                this._frmConsole.Close();
            }
            if (this._frmCharge != null)
            {
                this._frmCharge.Close();
            }
            if (this._frmOverlay != null)
            {
                this._frmOverlay.Dispose();
                this._frmOverlay = null;
            }

            PipeManager.GetInstance().Dispose();
            ComManager.GetInstance().Dispose();
        }

        // The startup values and the options go into ApplicationSettings (not yet to the file).
        private void _saveSettings()
        {
            ApplicationSettings settings = ApplicationSettings.GetInstance();

            settings.SamplingInterval = (int)this._upDwnSamplingInterval.Value;
            settings.Range = this._cmbRange.SelectedIndex;
            settings.Filter = int.Parse((string)this._cmbFilter.SelectedItem);
            settings.HighSpeed = this._chkHighSpeed.Checked;
            settings.InputGround = this._chkInputGround.Checked;
            settings.Bias = this._chkBias.Checked;

            settings.DisplayAlwaysOnTop = this._chkAlwaysOnTop.Checked;
            settings.DisplayMinimizedWindow = this._chkStartMinimized.Checked;
            settings.DisplayDataWindowOnOpen = this._chkDataWindowOnOpen.Checked;
            settings.ControlSyncAll = this._chkSyncAll.Checked;
        }

        #endregion Load and close

        #region Connection

        private bool _connect()
        {
            string error;

            if (!Controller.GetInstance().Connect(out error, this._chkHighSpeed.Checked))
            {
                return false;
            }

            this._onConnected();
            return true;
        }

        private void _onConnected()
        {
            this._connected = true;
            this._lblConnection.Text = "Connected";
            this._frmOverlay.enableSampling(true);
            this._updateSamplingControls();

            Controller controller = Controller.GetInstance();
            controller.RequestDeviceID();
            controller.RequestProductKey();
            controller.SetRange(this._cmbRange.SelectedIndex);
            this._sendFilter();
            controller.SetInputGroundEnable(this._chkInputGround.Checked);
            controller.SetBias(this._chkBias.Checked);
        }

        private void _onDisconnected()
        {
            this._connected = false;
            this._lblConnection.Text = "Not connected";

            if (this._isSampling)
            {
                this._isSampling = false;
                this._frmOverlay._setSampling(false);
                if (this._frmCharge != null)
                {
                    this._frmCharge._setSampling(false);
                }
            }

            this._frmOverlay.ControllerOff();
            this._frmOverlay.enableSampling(false);
            this._updateSamplingControls();
        }

        private void _connectTimer_Tick(object sender, EventArgs e)
        {
            if (this._connected && Controller.GetInstance().CheckIfPortOpen())
            {
                return;
            }

            if (this._connected)
            {
                this._onDisconnected();
            }

            this._connect();
        }

        #endregion Connection

        #region Sampling

        private void _startSampling()
        {
            if (!Controller.GetInstance().StartSampling((int)this._upDwnSamplingInterval.Value, this._chkHighSpeed.Checked))
            {
                return;
            }

            this._isSampling = true;
            this._updateSamplingControls();
            this._frmOverlay._setSampling(true);
            if (this._frmCharge != null)
            {
                this._frmCharge._setSampling(true);
            }
        }

        private void _stopSampling()
        {
            Controller.GetInstance().StopSampling();

            this._isSampling = false;
            this._updateSamplingControls();
            this._frmOverlay._setSampling(false);
            if (this._frmCharge != null)
            {
                this._frmCharge._setSampling(false);
            }
        }

        private void _updateSamplingControls()
        {
            this._btnSampling.Text = this._isSampling ? "Stop Sampling" : "Start Sampling";
            this._btnSampling.Enabled = this._connected;
            this._btnSampleOnce.Enabled = this._connected && !this._isSampling;
        }

        private void _btnSampling_Click(object sender, EventArgs e)
        {
            this.activateSamplingClick();
        }

        private void _btnSampleOnce_Click(object sender, EventArgs e)
        {
            Controller.GetInstance().SampleOnce();
        }

        private void _upDwnSamplingInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!this._updatingControls && this._isSampling)
            {
                Controller.GetInstance().SetSamplingInterval((int)this._upDwnSamplingInterval.Value, this._chkHighSpeed.Checked);
            }
        }

        #endregion Sampling

        #region Instrument settings

        private void _cmbRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._updatingControls)
            {
                return;
            }

            Controller.GetInstance().SetRange(this._cmbRange.SelectedIndex);

            // A range command clears the offset null in the instrument.
            this._updatingControls = true;
            this._chkOffsetNull.Checked = false;
            this._updatingControls = false;
        }

        private void _cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._updatingControls)
            {
                this._sendFilter();
            }
        }

        private void _sendFilter()
        {
            if (this._chkHighSpeed.Checked)
            {
                Controller.GetInstance().SetHighSpeedFilter(this._cmbFilter.SelectedIndex);
            }
            else
            {
                Controller.GetInstance().SetFilter(int.Parse((string)this._cmbFilter.SelectedItem));
            }
        }

        // Fills the filter list for the speed, keeping the selected position (both lists have seven).
        private void _fillFilterList(bool highSpeed)
        {
            int index = this._cmbFilter.SelectedIndex;

            bool updating = this._updatingControls;
            this._updatingControls = true;

            this._cmbFilter.Items.Clear();
            this._cmbFilter.Items.AddRange(highSpeed ? _highSpeedFilterItems : _filterItems);
            if (index < 0)
            {
                index = highSpeed ? 2 : 5;
            }
            this._cmbFilter.SelectedIndex = index;

            this._updatingControls = updating;
        }

        private void _chkHighSpeed_CheckedChanged(object sender, EventArgs e)
        {
            if (this._updatingControls)
            {
                return;
            }

            bool highSpeed = this._chkHighSpeed.Checked;
            this._fillFilterList(highSpeed);

            if (!this._connected)
            {
                return;
            }

            Controller controller = Controller.GetInstance();
            controller.SetPortSpeed(highSpeed);
            this._sendFilter();
            if (this._isSampling)
            {
                controller.StartSampling((int)this._upDwnSamplingInterval.Value, highSpeed);
            }
        }

        private void _chkInputGround_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._updatingControls)
            {
                Controller.GetInstance().SetInputGroundEnable(this._chkInputGround.Checked);
            }
        }

        private void _chkBias_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._updatingControls)
            {
                Controller.GetInstance().SetBias(this._chkBias.Checked);
            }
        }

        private void _chkOffsetNull_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._updatingControls)
            {
                Controller.GetInstance().SetOffsetNull(this._chkOffsetNull.Checked);
            }
        }

        private void _btnSetDeviceID_Click(object sender, EventArgs e)
        {
            Controller controller = Controller.GetInstance();
            controller.SetDeviceID(this._txtDeviceID.Text.Trim());
            controller.RequestDeviceID();
        }

        private void _btnStoreSettings_Click(object sender, EventArgs e)
        {
            Controller.GetInstance().StoreSettings();
        }

        #endregion Instrument settings

        #region Options

        private void _chkAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            this.TopMost = this._chkAlwaysOnTop.Checked;
            ApplicationSettings.GetInstance().DisplayAlwaysOnTop = this._chkAlwaysOnTop.Checked;
        }

        private void _chkStartMinimized_CheckedChanged(object sender, EventArgs e)
        {
            ApplicationSettings.GetInstance().DisplayMinimizedWindow = this._chkStartMinimized.Checked;
        }

        private void _chkDataWindowOnOpen_CheckedChanged(object sender, EventArgs e)
        {
            ApplicationSettings.GetInstance().DisplayDataWindowOnOpen = this._chkDataWindowOnOpen.Checked;
        }

        private void _chkSyncAll_CheckedChanged(object sender, EventArgs e)
        {
            ApplicationSettings.GetInstance().ControlSyncAll = this._chkSyncAll.Checked;
        }

        #endregion Options

        #region Child windows

        private void _openDataWindow()
        {
            if (this._frmData == null)
            {
                this._frmData = new FormData(this);
                this._frmData.Show();
                this._frmData.SetDeviceId(this.DeviceID);
            }
            else
            {
                _bringForward(this._frmData);
            }
        }

        // A window that is open already comes forward instead of a second one.
        private static void _bringForward(Form form)
        {
            form.WindowState = FormWindowState.Normal;
            form.Activate();
        }

        private void _btnData_Click(object sender, EventArgs e)
        {
            this._openDataWindow();
        }

        private void _btnConsole_Click(object sender, EventArgs e)
        {
            if (this._frmConsole == null)
            {
                this._frmConsole = new FormCommandConsole(this);
                this._frmConsole.Show();
                this._frmConsole.SetDeviceId(this.DeviceID);
            }
            else
            {
                _bringForward(this._frmConsole);
            }
        }

        private void _btnCharge_Click(object sender, EventArgs e)
        {
            if (this._frmCharge == null)
            {
                this._frmCharge = new FormChargeMeasurement(this);
                this._frmCharge.Show();
                this._frmCharge._setSampling(this._isSampling);
            }
            else
            {
                _bringForward(this._frmCharge);
            }
        }

        private void _btnOverlay_Click(object sender, EventArgs e)
        {
            this._frmOverlay.Show();
            this.Hide();
        }

        #endregion Child windows

        #region Controller messages

        // Arrives on a thread-pool thread: handed to the window's thread.
        private void ControllerInterpretedMessageEvent(object source, ControllerInterpretedMessageEventArgs args)
        {
            try
            {
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new InterpretedMessageHandler(_onInterpretedMessage), new object[] { args.Message });
                }
            }
            catch (InvalidOperationException)
            {
                // the window is closing
            }
        }

        private void _onInterpretedMessage(PicoammeterMessage message)
        {
            if (this.IsDisposed)
            {
                return;
            }

            switch (message.Type)
            {
                case PicoammeterMessage.MessageType.SampleReadMessage:
                case PicoammeterMessage.MessageType.HighSpeedSampleReadMessage:
                    this._showSample((SampleReadMessageBase)message);
                    if (this._frmOverlay != null)
                    {
                        this._frmOverlay.ControllerSentMessage(message);
                    }
                    if (this._frmCharge != null)
                    {
                        this._frmCharge.ControllerSentMessage(message);
                    }
                    break;

                case PicoammeterMessage.MessageType.DeviceIDMessage:
                    string id = ((DeviceIDMessage)message).DeviceIDString;
                    this.DeviceID = id;
                    this._txtDeviceID.Text = id;
                    this._updateTitle();
                    if (this._frmOverlay != null)
                    {
                        this._frmOverlay.UpdateDeviceID();
                    }
                    if (this._frmData != null)
                    {
                        this._frmData.SetDeviceId(id);
                    }
                    if (this._frmConsole != null)
                    {
                        this._frmConsole.SetDeviceId(id);
                    }
                    break;

                case PicoammeterMessage.MessageType.ProductKeyMessage:
                    ProductKeyMessage key = (ProductKeyMessage)message;
                    this._chkHighSpeed.Enabled = key.HighSpeedCapable;
                    if (!key.HighSpeedCapable && this._chkHighSpeed.Checked)
                    {
                        this._chkHighSpeed.Checked = false;
                    }
                    this._chkBias.Enabled = key.HighVoltageCapable;
                    if (!key.HighVoltageCapable && this._chkBias.Checked)
                    {
                        this._chkBias.Checked = false;
                    }
                    break;
            }
        }

        private void _showSample(SampleReadMessageBase sample)
        {
            this._lblPolarity.Text = (sample.Polarity == SampleReadMessageBase.SamplePolarity.Negative) ? "-" : "+";
            this._lblValue.Text = sample.Value;
            this._lblUnits.Text = sample.Units;
            this._lblRange.Text = sample.Range;

            switch (sample.Status)
            {
                case SampleReadMessageBase.SampleStatus.Stable:
                    this._lblStability.Text = "Stable";
                    break;
                case SampleReadMessageBase.SampleStatus.UnderRange:
                    this._lblStability.Text = "< Range";
                    break;
                case SampleReadMessageBase.SampleStatus.OverRange:
                    this._lblStability.Text = "> Range";
                    break;
                default:
                    this._lblStability.Text = "Unstable";
                    break;
            }
        }

        private void _updateTitle()
        {
            string title = "Actuel";

            if (this.DeviceID != "")
            {
                title += "  -  " + this.DeviceID;
            }
            if (DataRecorder.GetInstance().IsRecording)
            {
                title += "  -  Recording";
            }

            this.Text = title;
        }

        #endregion Controller messages

        #region MessageHandlers

        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 1025:
                case 1026:
                case 1027:
                    if (_userMessagesHandled && (m.HWnd == this.Handle))
                    {
                        this.OnWndProcChild(ref m);
                        return;
                    }
                    break;
            }

            base.WndProc(ref m);
        }

        #endregion MessageHandlers
    }
}
