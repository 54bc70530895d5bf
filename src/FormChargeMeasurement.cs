    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Diagnostics;
    using System.Globalization;

    namespace Actuel {
        public partial class FormChargeMeasurement : Form {
            private static Color disabledTextColor {
                get {
                    return Color.FromArgb(96, 72, 72);
                }
            }

            private Color enabledTextColor;
            private FormMain thisParent;
            public bool isSampling;
            private bool isRunning;
            private bool isPaused;
            private bool runningToggle;
            private bool pausedToggle;
            private Stopwatch timer;
            private float timeTotal;
            private float currentTotal;
            private float currentDeriv;
            private float valueChangeMetric;
            private bool tryingToClose;
            private bool safeToClose = true;

            
            public FormChargeMeasurement(FormMain parent) {
                this.InitializeComponent();
                this.thisParent = parent;
                this.isRunning = false;
                this.isPaused = false;
                this.runningToggle = false;
                this.pausedToggle = false;
                this.timeTotal = 0;
                this.currentTotal = 0;
                this.valueChangeMetric = 0;
                this.timer = new Stopwatch();
                this._lblCurrentValue.Text = "- - - -";
                this._lblTimeValue.Text = "- - - -";
                this._lblTotalCurrent.Text = "- -- -";
                this.enabledTextColor = this._btnToggleSample.ForeColor;
                this._btnTogglePause.ForeColor = FormChargeMeasurement.disabledTextColor;
                this._btnToggleSample.ForeColor = FormChargeMeasurement.disabledTextColor;
            }

            protected override void OnFormClosing(FormClosingEventArgs e) {
                base.OnFormClosing(e);
                if (e.CloseReason == CloseReason.ApplicationExitCall)
                    return;
                if (e.CloseReason == CloseReason.WindowsShutDown)
                    return;

                this.tryingToClose = true;
                do {
                } while (!this.safeToClose);
                this.thisParent._frmCharge = null;
            }

            public void _setSampling(bool sampleState) {
                this.isSampling = sampleState;
                this.togglePause();
                this.toggleRun();
            }

            public void ControllerSentMessage(PicoammeterMessage message) {
                if (!this.tryingToClose && message.Type == PicoammeterMessage.MessageType.SampleReadMessage) {
                    SampleReadMessage sampleMessage = (SampleReadMessage)message;
                    if (this.isRunning && !this.isPaused) {
                        this.currentTotal += float.Parse(sampleMessage.Value, CultureInfo.InvariantCulture);
                    }
                    this.Invoke((MethodInvoker)delegate {
                        this.safeToClose = false;
                        this._lblCurrentValue.Text = sampleMessage.Value;
                        int secs = (int)(Math.Floor(this.timer.Elapsed.TotalSeconds));
                        this._lblTimeValue.Text = secs.ToString() + " Secs.";
                        this.safeToClose = true;
                    });
                    this.Invoke((MethodInvoker)delegate {
                        this.safeToClose = false;
                        this._lblUnits.Text = sampleMessage.Units;
                        this.safeToClose = true;
                    });
                }
            }

            private void toggleRun() {
                if (this.isSampling) {
                    if (this.isRunning) {
                        this.Invoke((MethodInvoker)delegate {
                            this.safeToClose = false;
                            this._btnToggleSample.ForeColor = this.enabledTextColor;
                            this._btnToggleSample.Text = "Finish";
                            this.runningToggle = true;
                            this.safeToClose = true;
                        });
                    }
                    else {
                        this.Invoke((MethodInvoker)delegate {
                            this.safeToClose = false;
                            this._btnToggleSample.ForeColor = this.enabledTextColor;
                            this._btnToggleSample.Text = "Start";
                            this.runningToggle = true;
                            this.safeToClose = true;
                        });
                    }
                } else {
                    if (this.isRunning) {
                        this.Invoke((MethodInvoker)delegate {
                            this.safeToClose = false;
                            this._btnToggleSample.ForeColor = Color.Red;
                            this._btnToggleSample.Text = "Finish";
                            this.runningToggle = true;
                            this.safeToClose = true;
                        });
                    }
                    else {
                        this.Invoke((MethodInvoker)delegate {
                            this.safeToClose = false;
                            this._btnToggleSample.ForeColor = FormChargeMeasurement.disabledTextColor;
                            this._btnToggleSample.Text = "Start";
                            this.runningToggle = false;
                            this.safeToClose = true;
                        });
                    }
                }
            }

            private void togglePause() {
                if (this.isSampling) {
                    if (this.isRunning) {
                        if (this.isPaused) {
                            this.Invoke((MethodInvoker)delegate {
                                this.safeToClose = false;
                                this._btnTogglePause.ForeColor = this.enabledTextColor;
                                this._btnTogglePause.Text = "Un-Pause";
                                this.pausedToggle = true;
                                this.safeToClose = true;
                            });
                        }
                        else {
                            this.Invoke((MethodInvoker)delegate {
                                this.safeToClose = false;
                                this._btnTogglePause.ForeColor = this.enabledTextColor;
                                this._btnTogglePause.Text = "Pause";
                                this.pausedToggle = true;
                                this.safeToClose = true;
                            });
                        }
                    }
                    else {
                        this.Invoke((MethodInvoker)delegate {
                            this.safeToClose = false;
                            this._btnTogglePause.ForeColor = FormChargeMeasurement.disabledTextColor;
                            this._btnTogglePause.Text = "Pause";
                            this.pausedToggle = false;
                            this.safeToClose = true;
                        });
                    }
                }
                else {
                    if (this.isRunning) {
                        this.Invoke((MethodInvoker)delegate {
                            this.safeToClose = false;
                            this._btnTogglePause.ForeColor = Color.Red;
                            this._btnTogglePause.Text = "Un-Pause";
                            this.pausedToggle = true;
                            this.safeToClose = true;
                        });
                    }
                    else {
                        this.Invoke((MethodInvoker)delegate {
                            this.safeToClose = false;
                            this._btnTogglePause.ForeColor = FormChargeMeasurement.disabledTextColor;
                            this._btnTogglePause.Text = "Pause";
                            this.pausedToggle = false;
                            this.safeToClose = true;
                        });
                    }
                }
            }

            private void startCharge() {
                this.timeTotal = 0;
                this.currentTotal = 0;
                this.currentDeriv = 0;
                this.isRunning = true;
                this.timer = Stopwatch.StartNew();
            }

            private void endCharge() {
                this.timer.Stop();
                this.isRunning = false;
                this.isPaused = false;
                this.Invoke((MethodInvoker)delegate {
                    this.safeToClose = false;
                    this._lblTotalCurrent.Text = this.currentDeriv.ToString();
                    this._lblTotalCurrent.Text = this.currentTotal.ToString();
                    this.safeToClose = true;
                });
            }

            private void _btnToggleSample_Click(object sender, System.EventArgs e) {
                if (this.runningToggle) {
                    if (this.isSampling) {
                        if (this.isRunning) {
                            this.isRunning = false;
                            this.toggleRun();
                            this.togglePause();
                            this.endCharge();
                        }
                        else {
                            this.isRunning = true;
                            this.toggleRun();
                            this.togglePause();
                            this.startCharge();
                        }
                    }
                    else {
                        if (this.isRunning) {
                            this.isRunning = false;
                            this.toggleRun();
                            this.togglePause();
                            this.endCharge();
                        }
                    }
                }
            }

            private void _btnTogglePause_Click(object sender, System.EventArgs e) {
                if (this.pausedToggle && this.isSampling && this.isRunning) {
                    if (this.isPaused) {
                        this.isPaused = false;
                        this.toggleRun();
                        this.togglePause();
                        this.timer.Start();
                    }
                    else {
                        this.isPaused = true;
                        this.toggleRun();
                        this.togglePause();
                        this.timer.Stop();
                    }
                }
            }
        }
    }
