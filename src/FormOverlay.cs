/*
 * Displays live picoammeter readings in a small borderless, always-on-top window driven by its
 * owning FormMain. FormMain pushes data in through ControllerSentMessage, _setSampling,
 * ControllerOff, UpdateDeviceID and enableSampling. The overlay's own buttons call back into
 * FormMain to toggle sampling or to close. Most updates are wrapped in Invoke so they run on the
 * UI thread when the caller is on another thread. The samplingState flag, set by _setSampling, is
 * read by the timer tick, which blanks the reading whenever sampling is off, and pressing the form
 * background or most of its labels starts a window drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Actuel
{
    public partial class FormOverlay : System.Windows.Forms.Form
    {
        /// <summary>
        /// Last value passed to _setSampling; while it is false, each _borderTimer tick resets the
        /// display to its idle state.
        /// </summary>
        private bool samplingState;
        /// <summary>
        /// Win32 message for a left-button press in the non-client area; sent with HT_CAPTION so
        /// that a click in the client area drags the borderless window as if its title bar were
        /// pressed.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Set in the constructor from the value label's designer colour, so stable, under-range
        /// and over-range readings return to that colour after an unstable reading dimmed it.
        /// </summary>
        private Color _colorSampleCurrentTextStable;
        /// <summary>
        /// Dimmed colour for the value, polarity and units while a sample is unstable; disabledText
        /// uses the same RGB.
        /// </summary>
        private static Color _colorSampleCurrentTextUnstable
        {
            get { return Color.FromArgb(96, 72, 72); }
        }

        /// <summary>
        /// Colour of an unlit LED glyph; both LEDs start with this colour and are reset to it.
        /// </summary>
        private static Color _colorLEDOff
        {
            get { return Color.FromArgb(64, 48, 48); }
        }

        private static Color _colorLEDGreen
        {
            get { return Color.LimeGreen; }
        }

        private static Color _colorLEDRed
        {
            get { return Color.Red; }
        }

        private static Color _colorLEDYellow
        {
            get { return Color.Yellow; }
        }

        /// <summary>
        /// Owning main form; it supplies DeviceID and receives the close and sampling button
        /// actions.
        /// </summary>
        private FormMain thisParent;

        /// <summary>
        /// Normal colour of the sampling button, copied in the constructor from the close button's
        /// designer colour so that enableSampling(true) restores it.
        /// </summary>
        private Color enabledText;
        private static Color disabledText { get { return Color.FromArgb(96, 72, 72); } }

        /// <summary>
        /// Used together by the drag handlers: ReleaseCapture frees the mouse from the pressed
        /// control, then SendMessage delivers the caption click to this window.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Replaces the designer's placeholder text so the overlay opens blank, records the colours
        /// later restored, and turns both LEDs off.
        /// </summary>
        public FormOverlay(FormMain parent)
        {
            this.InitializeComponent();
            this.thisParent = parent;

            this._lblSampleCurrentValue.Text = "-----";
            this._lblSampleCurrentPolarity.Text = "";
            this._lblSampleCurrentUnits.Text = "";

            // Read from the parent at construction; VisibleChanged, ControllerOff and
            // UpdateDeviceID refresh it later.
            this._txtDeviceID.Text = thisParent.DeviceID;

            this._colorSampleCurrentTextStable = this._lblSampleCurrentValue.ForeColor;

            this._lblLedSampling.ForeColor = _colorLEDOff;
            this._lblLedStability.ForeColor = _colorLEDOff;

            // Moves the unstable banner inside the value label, so its location becomes relative
            // to that label; with a transparent background it paints over the digits, and it stays
            // hidden until an unstable sample arrives.
            this._lblUnstableDisplay.Parent = this._lblSampleCurrentValue;
            this._lblUnstableDisplay.Location = new System.Drawing.Point(-1, -1);
            this._lblUnstableDisplay.BackColor = Color.Transparent;
            this._lblUnstableDisplay.Hide();
            this.samplingState = false;
            this.enabledText = this._btnClose.ForeColor;
        }

        /// <summary>
        /// Returns the display to the same blank state the constructor sets and rereads the device
        /// ID. It accesses controls without Invoke, so it must be called on the UI thread.
        /// </summary>
        public void ControllerOff()
        {
            this._lblSampleCurrentValue.Text = "-----";
            this._lblSampleCurrentPolarity.Text = "";
            this._lblSampleCurrentUnits.Text = "";
            this._lblLedSampling.ForeColor = _colorLEDOff;
            this._lblLedStability.ForeColor = _colorLEDOff;
            this._lblUnstableDisplay.Hide();
            this._txtDeviceID.Text = thisParent.DeviceID;
        }

        /// <summary>
        /// Marshals the device ID refresh onto the UI thread with Invoke, which blocks the caller
        /// until the update has run; the form's handle must already exist for Invoke to work.
        /// </summary>
        public void UpdateDeviceID()
        {
            this.Invoke((MethodInvoker)delegate
            {
                this._txtDeviceID.Text = thisParent.DeviceID;
            });
        }

        /// <summary>
        /// Records the sampling state for the timer and updates the sampling LED and button text.
        /// Starting lights the LED green and relabels the button; stopping also blanks the reading
        /// and turns off the stability LED through Invoke.
        /// </summary>
        public void _setSampling(bool sampleState)
        {
            samplingState = sampleState;
            if (sampleState == true)
            {
                this._lblLedSampling.ForeColor = _colorLEDGreen;
                this.btn_Sample.Text = "Stop Sampling";
            }
            else
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this._lblLedSampling.ForeColor = _colorLEDOff;
                    this._lblLedStability.ForeColor = _colorLEDOff;
                    this._lblSampleCurrentValue.Text = "-----";
                    this._lblSampleCurrentPolarity.Text = "";
                    this._lblSampleCurrentUnits.Text = "";
                    this._lblUnstableDisplay.Hide();
                    this.btn_Sample.Text = "Start Sampling";
                });
            }
        }

        /// <summary>
        /// Shows one parsed message from the instrument; only the two sample-read types change the
        /// display, and any other type is ignored. Each field is set through its own Invoke, so the
        /// caller waits for every UI update in turn.
        /// </summary>
        public void ControllerSentMessage(PicoammeterMessage message)
        {
            switch (message.Type)
            {
                case PicoammeterMessage.MessageType.SampleReadMessage:
                case PicoammeterMessage.MessageType.HighSpeedSampleReadMessage:
                    // Both handled types are read through the shared base class, which holds the
                    // value, units, polarity and status.
                    SampleReadMessageBase sampleMessage = (SampleReadMessageBase)message;

                    this.Invoke((MethodInvoker)delegate
                    {
                        this._lblSampleCurrentValue.Text = sampleMessage.Value;
                    });

                    this.Invoke((MethodInvoker)delegate
                    {
                        this._lblSampleCurrentUnits.Text = sampleMessage.Units;
                    });

                    // Any polarity other than Negative displays "+".
                    if (sampleMessage.Polarity == SampleReadMessageBase.SamplePolarity.Negative)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            this._lblSampleCurrentPolarity.Text = "-";
                        });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            this._lblSampleCurrentPolarity.Text = "+";
                        });
                    }

                    // Status picks the stability LED colour and label text: green for Stable,
                    // yellow for either range limit, red for Unstable. Every branch except
                    // Unstable restores the normal text colour and hides the banner, so a stable
                    // reading after an unstable one clears the dimmed look.
                    switch(sampleMessage.Status)
                    {
                        case SampleReadMessageBase.SampleStatus.Stable:
                            this.Invoke((MethodInvoker)delegate
                            {
                                this._lblLedStability.ForeColor = _colorLEDGreen;
                                this._lblSampleCurrentValue.ForeColor = _colorSampleCurrentTextStable;
                                this._lblSampleCurrentPolarity.ForeColor = _colorSampleCurrentTextStable;
                                this._lblSampleCurrentUnits.ForeColor = _colorSampleCurrentTextStable;
                                this._lblStability.Text = "Stable";
                                this._lblUnstableDisplay.Hide();
                            });
                        break;

                        case SampleReadMessageBase.SampleStatus.UnderRange:
                            this.Invoke((MethodInvoker)delegate
                            {
                                this._lblLedStability.ForeColor = _colorLEDYellow;
                                this._lblSampleCurrentPolarity.ForeColor = _colorSampleCurrentTextStable;
                                this._lblSampleCurrentUnits.ForeColor = _colorSampleCurrentTextStable;
                                this._lblSampleCurrentValue.ForeColor = _colorSampleCurrentTextStable;
                                this._lblStability.Text = "< Range";
                                this._lblUnstableDisplay.Hide();
                            });

                        break;

                        case SampleReadMessageBase.SampleStatus.OverRange:
                            this.Invoke((MethodInvoker)delegate
                            {
                                this._lblLedStability.ForeColor = _colorLEDYellow;
                                this._lblSampleCurrentValue.ForeColor = _colorSampleCurrentTextStable;
                                this._lblSampleCurrentPolarity.ForeColor = _colorSampleCurrentTextStable;
                                this._lblSampleCurrentUnits.ForeColor = _colorSampleCurrentTextStable;
                                this._lblStability.Text = "> Range";
                                this._lblUnstableDisplay.Hide();
                            });
                        break;

                        // An unrecognised status is shown the same way as Unstable.
                        default:
                        case SampleReadMessageBase.SampleStatus.Unstable:
                            this.Invoke((MethodInvoker)delegate
                            {
                                this._lblLedStability.ForeColor = _colorLEDRed;
                                this._lblSampleCurrentValue.ForeColor = _colorSampleCurrentTextUnstable;
                                this._lblSampleCurrentPolarity.ForeColor = _colorSampleCurrentTextUnstable;
                                this._lblSampleCurrentUnits.ForeColor = _colorSampleCurrentTextUnstable;
                                this._lblStability.Text = "Unstable";
                                this._lblUnstableDisplay.Show();
                            });
                        break;
                    }
                break;
            }
        }

        /// <summary>
        /// A left-button press on the form background starts a window drag. Most label handlers
        /// below repeat this, because a press on a child control raises that control's MouseDown
        /// rather than the form's.
        /// </summary>
        private void Overlay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private Point last = new Point(0, 0);
        private void _polarity_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void _lblSample_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void _sampleLED_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void _stableLED_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void _lblSamplingStatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void _lblStability_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void _lblUnstableDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// The close button does not close this form itself; it hands control to the parent's
        /// FormResizeMe.
        /// </summary>
        private void _btnClose_Click(object sender, EventArgs e)
        {
            this.thisParent.FormResizeMe();
        }

        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so the Invoke here runs immediately. While
        /// sampling is off, the tick keeps the display blank, so a sample message that arrives
        /// after stopping is cleared on the next tick, about a second later with the 1000 ms
        /// interval.
        /// </summary>
        private void _borderTimer_Tick(object sender, EventArgs e)
        {
            if (samplingState == false)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    this._lblLedSampling.ForeColor = _colorLEDOff;
                    this._lblLedStability.ForeColor = _colorLEDOff;
                    this._lblSampleCurrentValue.Text = "-----";
                    this._lblSampleCurrentPolarity.Text = "";
                    this._lblSampleCurrentUnits.Text = "";
                    this._lblUnstableDisplay.Hide();
                    this.btn_Sample.Text = "Start Sampling";
                });
            }
            
        }

        /// <summary>
        /// Refreshes the device ID each time the overlay is shown or hidden.
        /// </summary>
        private void FormOverlay_VisibleChanged(object sender, EventArgs e)
        {
            this._txtDeviceID.Text = thisParent.DeviceID;
        }

        /// <summary>
        /// This handler changes no display state itself; the button text and LED change only when
        /// _setSampling or the timer runs.
        /// </summary>
        private void btn_Sample_Click(object sender, EventArgs e)
        {
            thisParent.activateSamplingClick();
        }

        /// <summary>
        /// Only the text colour changes, so the button still raises Click while shown as disabled.
        /// </summary>
        public void enableSampling(bool enabled)
        {
            this.btn_Sample.ForeColor = enabled ? this.enabledText : disabledText;
        }
        
    }
}
