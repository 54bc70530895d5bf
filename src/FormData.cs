/*
 * Shows recorded instrument samples as text and as a graph, and lets the user start and stop
 * recording, save, copy and clear data, and set recording, formatting, export and graph options.
 * The constructor loads the DataRecorder singleton's properties and a new DataGraph's properties
 * into the controls. It then subscribes to DataRecorder and Controller events that arrive off the
 * UI thread, and the Update* methods re-post themselves with BeginInvoke before touching any
 * control. Each option control writes its change straight back to DataRecorder or DataGraph, and
 * every graph change is followed by a Redraw of the drawing control. Recording state lives in
 * DataRecorder, while this form owns the auto-save timer and the shown or hidden height. Closing
 * saves settings, removes the subscriptions and notifies the parent FormMain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace Actuel
{
   // Recording .Net Event
   //	.Net Data Recorder New Data

   using DataRecorderNewDataEventHandler = System.EventHandler<DataRecorderNewDataMessageEventArgs>;

   // Recording .Net Event
   //	.Net Form Main Sample Interval Changed

   using DataRecorderSampleIntervalChangedEventHandler = System.EventHandler<DataRecorderSampleIntervalChangedMessageEventArgs>;

   // Control .Net Event
   //	.Net Controller Interpreted Message

   using ControllerInterpretedEventHandler = System.EventHandler<ControllerInterpretedMessageEventArgs>;

   #region FormData

   public class FormData : Form
   {
      #region Members

      /// <summary>
      /// Owning main window: used for placement on load, to switch sampling on before recording,
      /// and for the export, toggle, close and window-message callbacks.
      /// </summary>
      private FormMain				_parent;
      private DataGraph				_dataGraph; 
      /// <summary>
      /// Tracks which of the two heights is active; the constructor starts it at false to match the
      /// hidden height it applies.
      /// </summary>
      private bool					_optionsShown;
      /// <summary>
      /// Whole-window heights for the options shown and hidden; only the constructor and
      /// _btnShowHide_Click apply them.
      /// </summary>
      private const int				_heightOptionsShown = 645;
      private const int				_heightOptionsHidden = 450;
      /// <summary>
      /// Holds the designer ForeColor of _btnRecord, read just after InitializeComponent. Every
      /// dimming helper switches between it and _colorTextDisabled, so it must be set before the
      /// first of them runs.
      /// </summary>
      private Color					_colorTextEnabled;

      private System.ComponentModel.IContainer components;
      private TextBox _txtData;
      private Button _btnRecord;
      private GroupBox _grpDataOptions;
      private Button _btnSaveData;
      private Button _btnCopyData;
      private GroupBox _grpData;
      private Button _btnClearData;
      private CheckBox _chkDataRecordUnstable;
      private CheckBox _chkDataDisplayStability;
      private CheckBox _chkDataRecordOutOfRange;
      private ComboBox _cmbDataDisplaySampleValues;
      private Label _lblDataDisplaySampleValues;
      private GroupBox _grpGraph;
      private DoubleBufferedControl _userDBCDataGraph;
      private GroupBox _grpGraphOptions;
      private Label _lblGraphTimeScale;
      private RadioButton _radioGraphTimeFromTo;
      private RadioButton _radioGraphTimeLast;
      private RadioButton _radioGraphTimeExpand;
      private Label _lblGraphTimeMinsFrom;
      private Label _lblGraphTimeTo;
      private NumericUpDown _upDwnGraphTimeFrom;
      private Label _lblGraphTimeMinsLast;
      private NumericUpDown _upDwnGraphTimeLast;
      private NumericUpDown _upDwnGraphTimeTo;
      private CheckBox _chkGraphZeroBaseline;
      private RadioButton _radioGraphPosNeg;
      private Label label1;
      private Label label2;
      private RadioButton _radioGraphPos;
      private RadioButton _radioGraphNeg;
      private Panel panel1;
      private Button _btnCopyGraph;
      private GroupBox _grpFormattingOptions;
      private Button _btnShowHide;
      private GroupBox _grpExportOptions;
      private RadioButton _radioDelimiterTab;
      private RadioButton _radioDelimiterSpace;
      private RadioButton _radioDelimiterComma;
      private Label _lbExportDelimiter;
      private RadioButton _radioTimeLocal;
      private RadioButton _radioTimeUTC;
      private CheckBox _chkDataExportTimeRelative;
      private CheckBox _chkDataExportTimeAbsolute;
      private Panel panel3;
      private Panel panel2;
      private NumericUpDown _upDwnDataRecordEvery;
      private CheckBox _chkDataRecordEveryAverage;
      private Label _lblRecordEveryUnits;
      private Label _lblRecordEvery;
      private TextBox _txtDeviceID;
      private TextBox txtValue;
      private Button _btnAutoSaveFile;
      private CheckBox _chkDataAutoSave;
      /// <summary>
      /// Auto-save tick source with a 60000 ms interval. ToggleRecording enables it only when
      /// recording starts with auto-save on and a remembered path, and disables it on stop.
      /// </summary>
      private System.Windows.Forms.Timer _saveTimer;

      #endregion Members

      #region Constructor/Destructor

      //
      // Constructors
      //

      public FormData(FormMain parent)
      {
         _parent = parent;

         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         //
         //  save off the embedded color
         //

         _colorTextEnabled = _btnRecord.ForeColor;

         //
         // Other class initialization
         //

         _saveTimer.Enabled = false;

         // The shorter height leaves the option groups, which sit lowest in the window, outside
         // the visible area until Show Options is pressed.
         _optionsShown = false;
         this.Height = _heightOptionsHidden;

         // Checkbox and up-down assignments below raise their change handlers when the loaded
         // value differs from the designer default. Those handlers write the value back into
         // DataRecorder, so loading is a round trip that leaves the recorder's values as they
         // were.
         DataRecorderProperties dr_props = DataRecorder.GetInstance().RecorderProperties;

         _chkDataRecordOutOfRange.Checked = dr_props.RecordOutOfRange;
         _chkDataRecordUnstable.Checked = dr_props.RecordUnstable;
         _chkDataRecordEveryAverage.Checked = dr_props.RecordAverageEveryNValues;
         _chkDataDisplayStability.Checked = dr_props.DisplayStability;
         // Its ValueChanged handler can run here, before _dataGraph is created further down, which
         // is why _upDwnDataRecordEvery_ValueChanged checks _dataGraph for null.
         _upDwnDataRecordEvery.Value = dr_props.RecordEveryNValues;
         _chkDataAutoSave.Checked = dr_props.AutoSave;

         // Combo indexes follow the designer items: 0 is units, 1 is no units and 2 is E notation.
         // GetDisplaySampleValuesTypeFromComboIndex is the inverse, so EngineeringUnits and any
         // other value land on index 0.
         switch (dr_props.DisplaySampleValuesType)
         {
            case DataRecorderProperties.DisplaySampleValuesEnum.Engineering:
               _cmbDataDisplaySampleValues.SelectedIndex = 1;
               break;
            case DataRecorderProperties.DisplaySampleValuesEnum.ENotation:
               _cmbDataDisplaySampleValues.SelectedIndex = 2;
               break;
            default:
               _cmbDataDisplaySampleValues.SelectedIndex = 0;
               break;
         }

         _chkDataExportTimeAbsolute.Checked = dr_props.ExportTimeAbsolute;
         _chkDataExportTimeRelative.Checked = dr_props.ExportTimeRelative;
         // Only UTC and Local exist on this side, so any stored format other than UTC shows as
         // Local. Both radios share panel2, so checking one unchecks the other.
         _radioTimeUTC.Checked = (dr_props.AbsoluteTimeFormat == DataRecorderProperties.AbsoluteTimeFormatEnum.UTC);
         _radioTimeLocal.Checked = !_radioTimeUTC.Checked;

         // A single space and a tab select their own radios. Comma and any other stored delimiter
         // select Comma, whose handler then stores "," if that radio changed state.
         switch (dr_props.Delimiter)
         {
            case " ":
               _radioDelimiterSpace.Checked = true;
               break;
            case "\t":
               _radioDelimiterTab.Checked = true;
               break;
            default:
               _radioDelimiterComma.Checked = true;
               break;
         }

         // No data has arrived yet, so Save, Clear and Copy start dimmed; _txtData_TextChanged
         // re-evaluates them on every text change.
         _updateDataAvailableControls(false);

        // Created only after the recorder controls are loaded; handlers that can run earlier guard
        // against a null _dataGraph.
        _dataGraph = new DataGraph();

         // Graph times are doubles in minutes, cast to decimal for the up-downs. Their designer
         // Maximum is 9999 with a Minimum of 0, so a stored value outside that range would make
         // the Value assignment throw. From and To show 1 decimal place and Last shows 2.
         _upDwnGraphTimeFrom.Value = (decimal) _dataGraph.GraphProperties.TimeFrom;
         _upDwnGraphTimeTo.Value = (decimal) _dataGraph.GraphProperties.TimeTo;
         _upDwnGraphTimeLast.Value = (decimal) _dataGraph.GraphProperties.TimeLast;

         // At most one radio matches the stored mode, and only a radio that actually changes state
         // raises its handler, which pushes the mode to _dataGraph.
         _radioGraphTimeExpand.Checked = (_dataGraph.GraphProperties.XTimeMode == DataGraphProperties.XTimeModeEnum.Expand);
         _radioGraphTimeFromTo.Checked = (_dataGraph.GraphProperties.XTimeMode == DataGraphProperties.XTimeModeEnum.FromTo);
         _radioGraphTimeLast.Checked = (_dataGraph.GraphProperties.XTimeMode == DataGraphProperties.XTimeModeEnum.Last);

         // The checked polarity radio's handler calls SetPolarityMode with the zero-baseline
         // checkbox as it stands. That is still the designer default here, because the baseline is
         // loaded on the next step.
         _radioGraphPosNeg.Checked = (_dataGraph.GraphProperties.YPolarityMode == DataGraphProperties.YPolarityModeEnum.Dual);
         _radioGraphPos.Checked = (_dataGraph.GraphProperties.YPolarityMode == DataGraphProperties.YPolarityModeEnum.Pos);
         _radioGraphNeg.Checked = (_dataGraph.GraphProperties.YPolarityMode == DataGraphProperties.YPolarityModeEnum.Neg);

         // Its handler fires only when the stored flag is true, since the designer leaves the box
         // unchecked, and then calls SetZeroBaseline. When the flag is false, the polarity call
         // above already passed false.
         _chkGraphZeroBaseline.Checked = _dataGraph.GraphProperties.ZeroBaseline;

         // Recorded points are RecordEveryNValues samples apart, so the graph step is the sampling
         // interval times N. For example, an interval of 200 with N = 5 gives 1000 milliseconds
         // per point. The same product is recomputed whenever either factor changes.
         _dataGraph.SetTimeIncrementMilliseconds(Controller.GetInstance().CurrentSamplingInterval * DataRecorder.GetInstance().RecorderProperties.RecordEveryNValues);
        
         // Attaches _dataGraph to the drawing control; every later graph change in this form is
         // followed by _userDBCDataGraph.Redraw().
         _userDBCDataGraph.ConnectToGraph(_dataGraph);

         // Clears the designer's placeholder "ID:" until a device ID message arrives through
         // UpdateDeviceIDControls.
         _txtDeviceID.Text = "";

         //
         // and get Events and subscribe to them
         //

         DataRecorder dr = DataRecorder.GetInstance();

         // These _NTS events run on whatever thread raises them, and each handler forwards to an
         // Update* method that re-posts itself onto the UI thread. FormData_FormClosed removes the
         // same three subscriptions, so both lists must change together.
         dr.DataRecorderNewDataMessageEvent_NTS += 
            new DataRecorderNewDataEventHandler(DataRecorderNewDataMessageEvent);
         dr.DataRecorderSampleIntervalChangedMessageEvent_NTS +=
           new DataRecorderSampleIntervalChangedEventHandler(DataRecorderSampleIntervalChangedMessageEvent);

         Controller.GetInstance().InterpretedMessageEvent_NTS += 
            new ControllerInterpretedEventHandler(ControllerInterpretedMessageEvent);
      }

      #endregion Constructor/Destructor

      #region Methods

      /// <summary>
      /// Public so other code can persist settings. Recorder and graph defaults are saved first,
      /// then ApplicationSettings.WriteSettings runs. FormData_FormClosing calls it on every close.
      /// </summary>
      public void SaveSettings()
      {
         DataRecorder.GetInstance().SaveDefaultProperties();
         _dataGraph.SaveDefaultProperties();

         ApplicationSettings.GetInstance().WriteSettings();
      }

      /// <summary>
      /// exportID decides whether the text of _txtDeviceID or an empty string goes to the recorder.
      /// The recorder's bool result is returned unchanged, and both callers in this form pass
      /// append as false.
      /// </summary>
      public bool SaveData(string filename, bool exportID, bool append)
      {
         string deviceID = (exportID) ? _txtDeviceID.Text : "";

         return (DataRecorder.GetInstance().WriteToFile(filename, deviceID, append));
      }

      /// <summary>
      /// Aligns this window's top-left corner with the parent's right edge and top. For example, a
      /// parent at (100, 50) that is 400 wide places this form at (500, 50).
      /// </summary>
      private void FormData_Load(object sender, EventArgs e)
      {
         //
         // Position self to immediate right side of the parent
         //

         Location = new System.Drawing.Point(_parent.Location.X + _parent.Size.Width, _parent.Location.Y);
      }

      /// <summary>
      /// Shared by the Record button and the 'r' key, and decided by DataRecorder.IsRecording
      /// rather than the button caption. Stopping turns the timer off, stops the recorder, then
      /// does one last auto-save. Starting switches sampling on in FormMain, arms the timer only
      /// when auto-save has a path, and starts the recorder last.
      /// </summary>
      public void ToggleRecording()
      {
         if (DataRecorder.GetInstance().IsRecording)
         {
            _saveTimer.Enabled = false;
            _stopRecording();

            if (_chkDataAutoSave.Checked)
            {
               // Final save after stopping, so the file also holds the samples recorded since the
               // last timer tick.
               _autoSave();
            }

            _saveTimer.Enabled = false;
         }

         else
         {
            //
            // automatically run FormMain in Sampling mode, if it's not already on
            //

            _parent.ToggleSampling(true);

            if (_chkDataAutoSave.Checked)
            {
               // An empty DataLastUsedExportPath means no file has been picked. Recording still
               // starts but runs without the timer, and the warning covers this session only.
               if (ApplicationSettings.GetInstance().DataLastUsedExportPath != "")
               {
                  _saveTimer.Enabled = true;
               }

               else
               {
                  MessageBox.Show("Auto-save disabled for this recording session: no file specified", 
                     "Actuel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
            }

            _startRecording();
         }
      }

      public void SetDeviceId(string deviceID)
      {
         _txtDeviceID.Text = deviceID;
      }

      private void _btnRecord_Click(object sender, EventArgs e)
      {
         // The Record button path also notifies FormMain through OnFormDataToggleRecording; the
         // key path in FormData_KeyPress does not.
         ToggleRecording();

         //
         // tell FormMain to update its title window ... given 
         // that we are recording or not or changed onboard parameters now
         //

         _parent.OnFormDataToggleRecording(this);
      }

      private void _btnSaveData_Click(object sender, EventArgs e)
      {
         _promptSaveFile(false);
      }

      private void _btnAutoSaveFile_Click(object sender, EventArgs e)
      {
         _promptSaveFile(true);
      }

      /// <summary>
      /// auto is true for the auto-save "File..." button, which may prompt even with no data so a
      /// path can be chosen before recording. Either way the chosen file is written at once with
      /// append false and remembered as DataLastUsedExportPath, which _autoSave and ToggleRecording
      /// read.
      /// </summary>
      private void _promptSaveFile(bool auto)
      {
         // A manual Save with an empty text box does nothing and shows no dialog.
         if ( (_txtData.TextLength == 0) && (!auto) )
         {
            return;
         }

         SaveFileDialog saveFileDialog = new SaveFileDialog();

         saveFileDialog.Filter = "Text File|*.txt|All Files|*.*";
         saveFileDialog.Title = "Actuel - Save Data in a Text File";

         string lastUsedExportPath = ApplicationSettings.GetInstance().DataLastUsedExportPath;

         // Prefills the dialog with the last used path when there is one.
         if (lastUsedExportPath != "")
         {
            saveFileDialog.FileName = lastUsedExportPath;
         }

         if (saveFileDialog.ShowDialog() != DialogResult.OK)
         {
            return;
         }
         
         if (saveFileDialog.FileName != "")
         {
            // With sync-all on, the device ID goes into the file, and a manual save also asks
            // FormMain to export its formats and settings. The auto-save file button skips that
            // callback here.
            bool isSyncAll = ApplicationSettings.GetInstance().ControlSyncAll;
            if (!SaveData(saveFileDialog.FileName, isSyncAll, false))
            {
               MessageBox.Show("Could not save data to file. Please ensure the path and filename are valid.",
                  "Actuel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
               return;
            }
            // Remembered only after a successful write, so a path that failed never becomes the
            // auto-save target.
            ApplicationSettings.GetInstance().DataLastUsedExportPath = saveFileDialog.FileName;

            if ( (isSyncAll) && (!auto) )
            {
               //
               // save all formats and settings to file, if sync all is selected
               //

               _parent.OnFormDataExport(this);
            }
         }
      }

      /// <summary>
      /// Runs every 60000 ms while enabled, which means once a minute during a recording with
      /// auto-save.
      /// </summary>
      private void _saveTimer_Tick(object sender, EventArgs e)
      {
         _autoSave();
      }

      /// <summary>
      /// Silent counterpart of the manual save. It returns without a message when auto-save is off,
      /// the text box is empty or no path is remembered, and it ignores a failed write. Each call
      /// rewrites the file with append false, and a successful write with sync-all also triggers
      /// FormMain's export.
      /// </summary>
      private void _autoSave()
      {
         if (!_chkDataAutoSave.Checked)
         {
            return;
         }

         string lastUsedExportPath = ApplicationSettings.GetInstance().DataLastUsedExportPath;

         if (_txtData.TextLength == 0)
         {
            return;
         }

         if (lastUsedExportPath != "")
         {
            bool isSyncAll = ApplicationSettings.GetInstance().ControlSyncAll;
            if (SaveData(lastUsedExportPath, isSyncAll, false))
            {
               if (isSyncAll)
               {
                  //
                  // save all formats and settings to file, if sync all is selected
                  //

                  _parent.OnFormDataExport(this);
               }
            }
         }
      }

      /// <summary>
      /// Copies through the recorder; the text box content is not used, and no empty-data check is
      /// made.
      /// </summary>
      private void _btnCopyData_Click(object sender, EventArgs e)
      {
         DataRecorder.GetInstance().WriteToClipboard();
      }

      /// <summary>
      /// Returns at once when there is nothing to clear. On Yes, clearing _txtData raises
      /// TextChanged and dims the data buttons. The recorder and graph are then emptied and the
      /// graph redrawn, so all three views stay in step.
      /// </summary>
      private void _btnClearData_Click(object sender, EventArgs e)
      {
         if (_txtData.TextLength == 0)
         {
            return;
         }

         if (MessageBox.Show("Clear all recorded sample data?", "Actuel",
            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
         {
            _txtData.Clear();

            DataRecorder.GetInstance().Clear();
            _dataGraph.Clear();

            _userDBCDataGraph.Redraw();
         }
      }

      /// <summary>
      /// Switches between the two fixed heights and the matching caption; _optionsShown is the only
      /// record of which state is active.
      /// </summary>
      private void _btnShowHide_Click(object sender, EventArgs e)
      {
         if (_optionsShown)
         {
            this.Height = _heightOptionsHidden;
            _btnShowHide.Text = "Show Options";
            _optionsShown = false;
         }
         else
         {
            this.Height = _heightOptionsShown;
            _btnShowHide.Text = "Hide Options";
            _optionsShown = true;
         }
      }

      /// <summary>
      /// Renders the graph control into a bitmap of its own size, starting at (0, 0), and places
      /// that image on the clipboard.
      /// </summary>
      private void _btnCopyGraph_Click(object sender, EventArgs e)
      {
         Rectangle bounds = new Rectangle(new System.Drawing.Point(0, 0),
            new System.Drawing.Size(_userDBCDataGraph.Width, _userDBCDataGraph.Height));
   
         Bitmap imgBmp = new Bitmap(_userDBCDataGraph.Width, _userDBCDataGraph.Height);
         _userDBCDataGraph.DrawToBitmap(imgBmp, bounds);
         Clipboard.SetDataObject(imgBmp);
      }

      /// <summary>
      /// Any append or clear re-evaluates whether data exists, so Save, Clear and Copy brighten
      /// with the first sample and dim again after Clear.
      /// </summary>
      private void _txtData_TextChanged(object sender, EventArgs e)
      {
         _updateDataAvailableControls((_txtData.TextLength > 0));
      }

      //
      // Data Recording Controls
      //

      private void _chkDataRecordOutOfRange_CheckedChanged(object sender, EventArgs e)
      {
         // Each option handler passes the new value straight to the DataRecorder singleton. These
         // also fire during construction when a loaded value differs from the designer default.
         DataRecorder.GetInstance().SetRecordOutOfRange(_chkDataRecordOutOfRange.Checked);
      }

      private void _chkDataRecordUnstable_CheckedChanged(object sender, EventArgs e)
      {
         DataRecorder.GetInstance().SetRecordUnstable(_chkDataRecordUnstable.Checked);
      }

      private void _chkDataDisplayStability_CheckedChanged(object sender, EventArgs e)
      {
         DataRecorder.GetInstance().SetDisplayStability(_chkDataDisplayStability.Checked);
      }

      /// <summary>
      /// The selected index is mapped to the enum; for example, index 2 gives ENotation and index 0
      /// gives EngineeringUnits.
      /// </summary>
      private void _cmbDataDisplaySampleValues_SelectedIndexChanged(object sender, EventArgs e)
      {
         DataRecorder.GetInstance().SetDisplaySampleValuesType(
            GetDisplaySampleValuesTypeFromComboIndex(_cmbDataDisplaySampleValues.SelectedIndex));
      }

      //
      // Data Export Controls
      //

      private void _chkDataExportTimeAbsolute_CheckedChanged(object sender, EventArgs e)
      {
         DataRecorder.GetInstance().SetDataExportTimeAbsolute(_chkDataExportTimeAbsolute.Checked);
         // The UTC/Local choice matters only when some time column is exported, so those radios
         // are dimmed unless Absolute or Relative is checked. For example, unchecking Absolute
         // while Relative is off dims them.
         _updateExportTimeFormatControls(_chkDataExportTimeAbsolute.Checked || _chkDataExportTimeRelative.Checked);
      }

      private void _chkDataExportRelativeTime_CheckedChanged(object sender, EventArgs e)
      {
         DataRecorder.GetInstance().SetDataExportTimeRelative(_chkDataExportTimeRelative.Checked);
         _updateExportTimeFormatControls(_chkDataExportTimeAbsolute.Checked || _chkDataExportTimeRelative.Checked);
      }

      private void _radioTimeUTC_CheckedChanged(object sender, EventArgs e)
      {
         // Radios raise CheckedChanged both when checked and when unchecked. Only the newly
         // checked one writes, so a switch stores one value, not two.
         if (_radioTimeUTC.Checked)
         {
            DataRecorder.GetInstance().SetDataAbsoluteTimeFormat(DataRecorderProperties.AbsoluteTimeFormatEnum.UTC);
         }
      }

      private void _radioTimeLocal_CheckedChanged(object sender, EventArgs e)
      {
         if (_radioTimeLocal.Checked)
         {
            DataRecorder.GetInstance().SetDataAbsoluteTimeFormat(DataRecorderProperties.AbsoluteTimeFormatEnum.Local);
         }
      }

      private void _radioDelimiterComma_CheckedChanged(object sender, EventArgs e)
      {
         if (_radioDelimiterComma.Checked)
         {
            DataRecorder.GetInstance().SetDataExportDelimiter(",");
         }
      }

      private void _radioDelimiterTab_CheckedChanged(object sender, EventArgs e)
      {
         if (_radioDelimiterTab.Checked)
         {
            DataRecorder.GetInstance().SetDataExportDelimiter("\t");
         }
      }

      private void _radioDelimiterSpace_CheckedChanged(object sender, EventArgs e)
      {
         if (_radioDelimiterSpace.Checked)
         {
            DataRecorder.GetInstance().SetDataExportDelimiter(" ");
         }
      }

      //
      // Graph Formatting Controls
      //

      private void _upDwnDataRecordEvery_ValueChanged(object sender, EventArgs e)
      {
         // Stores N, then recomputes the graph step as the sampling interval times N. For example,
         // with an interval of 100, changing N from 1 to 10 moves the step from 100 to 1000 ms.
         DataRecorder.GetInstance().SetDataRecordEveryNValues((int)_upDwnDataRecordEvery.Value);
         
         if (_dataGraph != null)
         {
            _dataGraph.SetTimeIncrementMilliseconds(Controller.GetInstance().CurrentSamplingInterval * DataRecorder.GetInstance().RecorderProperties.RecordEveryNValues);
         }
      }

      private void _chkDataRecordEveryAverage_CheckedChanged(object sender, EventArgs e)
      {
         DataRecorder.GetInstance().SetDataRecordEveryAverage(_chkDataRecordEveryAverage.Checked);
      }

      private void _chkDataAutoSave_CheckedChanged(object sender, EventArgs e)
      {
         DataRecorder.GetInstance().SetDataAutoSave(_chkDataAutoSave.Checked);
      }

      /// <summary>
      /// Dimming is updated for this radio's mode on every change, but only the radio that became
      /// checked updates the graph. Expand sends no range.
      /// </summary>
      private void _radioGraphTimeExpand_CheckedChanged(object sender, EventArgs e)
      {
         _updateGraphOptionsXTimeControls(DataGraphProperties.XTimeModeEnum.Expand);

         if (_dataGraph != null)
         {
            if (_radioGraphTimeExpand.Checked)
            {
               _dataGraph.SetTimeMode(DataGraphProperties.XTimeModeEnum.Expand);
               _userDBCDataGraph.Redraw();
            }
         }
      }

      /// <summary>
      /// Last mode uses a range from 0 up to the Last value in minutes. For example, 2.50 gives
      /// SetTimeModeRangeMins(Last, 0.0, 2.5).
      /// </summary>
      private void _radioGraphTimeLast_CheckedChanged(object sender, EventArgs e)
      {
         _updateGraphOptionsXTimeControls(DataGraphProperties.XTimeModeEnum.Last);

         if (_dataGraph != null)
         {
            if (_radioGraphTimeLast.Checked)
            {
               _dataGraph.SetTimeModeRangeMins(DataGraphProperties.XTimeModeEnum.Last, 
                  0.0, (double) _upDwnGraphTimeLast.Value);

               _userDBCDataGraph.Redraw();
            }
         }
      }

      private void _upDwnGraphTimeLast_ValueChanged(object sender, EventArgs e)
      {
         _dataGraph.SetTimeRangeMins(0.0, (double) _upDwnGraphTimeLast.Value);
         _userDBCDataGraph.Redraw();
      }

      /// <summary>
      /// From/To mode sends both up-downs. For example, From 0.0 and the designer default To of 15
      /// give SetTimeModeRangeMins(FromTo, 0.0, 15.0).
      /// </summary>
      private void _radioGraphTimeFrom_CheckedChanged(object sender, EventArgs e)
      {
         _updateGraphOptionsXTimeControls(DataGraphProperties.XTimeModeEnum.FromTo);

         if (_dataGraph != null)
         {
            if (_radioGraphTimeFromTo.Checked)
            {
               _dataGraph.SetTimeModeRangeMins(DataGraphProperties.XTimeModeEnum.FromTo, 
                  (double) _upDwnGraphTimeFrom.Value, (double) _upDwnGraphTimeTo.Value);
               _userDBCDataGraph.Redraw();
            }
         }
      }

      /// <summary>
      /// Range edits apply only while From/To is selected. Otherwise the values wait until that
      /// radio is checked, when _radioGraphTimeFrom_CheckedChanged sends both.
      /// </summary>
      private void _upDwnGraphTimeFrom_ValueChanged(object sender, EventArgs e)
      {
         if (_dataGraph != null)
         {
            if (_radioGraphTimeFromTo.Checked)
            {
               _dataGraph.SetTimeRangeMins((double) _upDwnGraphTimeFrom.Value, (double) _upDwnGraphTimeTo.Value);
               _userDBCDataGraph.Redraw();
            }
         }
      }

      private void _upDwnGraphTimeTo_ValueChanged(object sender, EventArgs e)
      {
         if (_dataGraph != null)
         {
            if (_radioGraphTimeFromTo.Checked)
            {
               _dataGraph.SetTimeRangeMins((double) _upDwnGraphTimeFrom.Value, (double) _upDwnGraphTimeTo.Value);
               _userDBCDataGraph.Redraw();
            }
         }
      }

      /// <summary>
      /// Polarity is always sent together with the current zero-baseline flag. The baseline
      /// checkbox is dimmed for Dual and bright for Pos or Neg, and the redraw runs on both
      /// checking and unchecking.
      /// </summary>
      private void _radioGraphPosNeg_CheckedChanged(object sender, EventArgs e)
      {
         if (_radioGraphPosNeg.Checked)
         {
            _dataGraph.SetPolarityMode(DataGraphProperties.YPolarityModeEnum.Dual, _chkGraphZeroBaseline.Checked);
         }
         _updateGraphOptionsZeroBaselineControls(DataGraphProperties.YPolarityModeEnum.Dual);
         _userDBCDataGraph.Redraw();
      }

      private void _radioGraphPos_CheckedChanged(object sender, EventArgs e)
      {
         if (_radioGraphPos.Checked)
         {
            _dataGraph.SetPolarityMode(DataGraphProperties.YPolarityModeEnum.Pos, _chkGraphZeroBaseline.Checked);
         }
         _updateGraphOptionsZeroBaselineControls(DataGraphProperties.YPolarityModeEnum.Pos);
         _userDBCDataGraph.Redraw();
      }

      private void _radioGraphNeg_CheckedChanged(object sender, EventArgs e)
      {
         if (_radioGraphNeg.Checked)
         {
            _dataGraph.SetPolarityMode(DataGraphProperties.YPolarityModeEnum.Neg, _chkGraphZeroBaseline.Checked);
         }
         _updateGraphOptionsZeroBaselineControls(DataGraphProperties.YPolarityModeEnum.Neg);
         _userDBCDataGraph.Redraw();
      }

      /// <summary>
      /// The flag also travels with every later SetPolarityMode call, because those calls read this
      /// checkbox.
      /// </summary>
      private void _chkGraphZeroBaseline_CheckedChanged(object sender, EventArgs e)
      {
         _dataGraph.SetZeroBaseline(_chkGraphZeroBaseline.Checked);
         _userDBCDataGraph.Redraw();
      }

      /// <summary>
      /// KeyPreview is set in the designer, so the form sees the key before the focused control.
      /// Only lowercase 'r' toggles recording.
      /// </summary>
      private void FormData_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == 'r')
         {
            ToggleRecording();
         }
      }

      /// <summary>
      /// Removal uses fresh delegate instances, which still match because delegates compare by
      /// target and method. This runs after FormData_FormClosing has saved settings, and FormMain
      /// is notified last.
      /// </summary>
      private void FormData_FormClosed(object sender, FormClosedEventArgs e)
      {
         DataRecorder dr = DataRecorder.GetInstance();

         dr.DataRecorderNewDataMessageEvent_NTS -=
            new DataRecorderNewDataEventHandler(DataRecorderNewDataMessageEvent);
         dr.DataRecorderSampleIntervalChangedMessageEvent_NTS -=
           new DataRecorderSampleIntervalChangedEventHandler(DataRecorderSampleIntervalChangedMessageEvent);

         Controller.GetInstance().InterpretedMessageEvent_NTS -= 
            new ControllerInterpretedEventHandler(ControllerInterpretedMessageEvent);

         _parent.OnFormDataClosed(this);
      }

      private void FormData_FormClosing(object sender, FormClosingEventArgs e)
      {
         SaveSettings();
      }

      //
      // Events
      //

      //
      // Respond to any data ... appears as .Net _binded_ event handler
      // respond to the DataRecorder.NewDataMessageEvent event that means 
      // data was recieved from the controller/picoammeter 
      //

      private void DataRecorderNewDataMessageEvent(object source, DataRecorderNewDataMessageEventArgs args)
      {
         // Wraps the formatted strings in the form's own args type and hands off to
         // UpdateDataControlsNewData, which handles the thread switch.
         UpdateDataControlsNewData(new FormDataNewDataMessageEventArgs(args.FormattedDataStrings));
      }

      //
      // Respond to a message with new sample interval
      //

      private void DataRecorderSampleIntervalChangedMessageEvent(object source, DataRecorderSampleIntervalChangedMessageEventArgs args)
      {
         UpdateDataControlsSampleIntervalChanged(new FormDataSampleIntervalChangedMessageEventArgs(args.TimeMilliseconds)); 
      }

      //
      // Respond to Device ID message event.
      //

      private void ControllerInterpretedMessageEvent(object source, ControllerInterpretedMessageEventArgs args)
      {
         // Only device ID messages are used here; every other interpreted message type is ignored.
         switch (args.Message.Type)
         {
            case PicoammeterMessage.MessageType.DeviceIDMessage:
                  UpdateDeviceIDControls(new FormMainInterpretedDeviceIDMessageEventArgs((DeviceIDMessage) args.Message));
               break;
         }
      }

      //
      // Called by a control's BeginInvoke() to update the Vectors
      // in the new .Net World, controls must be updated from the thread
      // that created them ... we have this called from the recorder async thread
      //

      private delegate void UpdateDataControlsNewDataHandler(FormDataNewDataMessageEventArgs e);
      /// <summary>
      /// Re-entrant marshalling: when called on the recorder thread, it posts itself to _txtData's
      /// UI thread with BeginInvoke without waiting, then returns. The posted call finds
      /// InvokeRequired false and does the work. The null and IsDisposed checks turn late events
      /// after closing into no-ops.
      /// </summary>
      private void UpdateDataControlsNewData(FormDataNewDataMessageEventArgs e)
      {
         //
         // this is done to resolve a performance issue with the TextBox ...
         // it seems that the overhead of adding a new line to the texbox
         // when the character count gets so high forces the non-async thraed which was
         // updating the textbox before , but this async thread is less than a fraction of a second
         // behind but still real time enough for display, to lose sync with the original thread
         // anyway that put the entire process in a never-ending loop which never causes text
         // on the user's screen update ... it is as if their Main thread simply got blocked waiting
         // for the textbox update to finish ... which took forver.
         // this work around seems a bit sketchy but it performs well:
         // the main thread of the framework is simply blocked out until it can finish
         // its changes on the controls and textbox, and in this way it gets a point in time to pause
         // 

         // User.System.Culture..i.e. fixes charting issues against English with non-engisg OS 
         Thread.CurrentThread.CurrentCulture = ApplicationSettings.GetCulture();
         // The culture is set on whichever thread runs this, so both the event thread and the UI
         // thread get it on the re-entered call.
         Thread.CurrentThread.CurrentUICulture = ApplicationSettings.GetCulture();
         
         UpdateDataControlsNewDataHandler d = new UpdateDataControlsNewDataHandler(UpdateDataControlsNewData);

         if (_txtData != null)
         {
            if (_txtData.InvokeRequired)
            {
               _txtData.BeginInvoke(d, new Object[] { e });
               return;
            }
            
            if (!_txtData.IsDisposed) 
            {
               int updated = 0;

               // handle only possible zero strings, but usually just one

               foreach (string str in e.FormattedDataStrings)
               {
                  // A newline goes only between entries, so the box never starts with an empty
                  // line. For example, "a" then "b" into an empty box give "a" + NewLine + "b".
                  if (_txtData.TextLength == 0)
                  {
                     _txtData.AppendText(str);
                  }
                  else
                  {
                     _txtData.AppendText(Environment.NewLine + str);
                  }

                  updated++;
               }

               // The number of appended strings goes to the graph, and it is 0 when the list is
               // empty; the redraw follows either way.
               _dataGraph.OnNewData(updated);

               _userDBCDataGraph.Redraw();
            }
         }
      }

      //
      // called from the controller/event when there is a sample interval
      // update from the instrument.
      //

      private delegate void UpdateDataControlsSampleIntervalChangedHandler(FormDataSampleIntervalChangedMessageEventArgs e);
      /// <summary>
      /// Same BeginInvoke pattern as UpdateDataControlsNewData, with _txtData as the control that
      /// decides the thread.
      /// </summary>
      private void UpdateDataControlsSampleIntervalChanged(FormDataSampleIntervalChangedMessageEventArgs e)
      {
        // User.System.Culture..i.e. fixes charting issues against English with non-engisg OS 
        Thread.CurrentThread.CurrentCulture = ApplicationSettings.GetCulture();
        Thread.CurrentThread.CurrentUICulture = ApplicationSettings.GetCulture();

        UpdateDataControlsSampleIntervalChangedHandler d = new UpdateDataControlsSampleIntervalChangedHandler(UpdateDataControlsSampleIntervalChanged);

         if (_txtData != null)
         {
            if (_txtData.InvokeRequired)
            {
               _txtData.BeginInvoke(d, new Object[] { e });
               return;
            }
            
            if (!_txtData.IsDisposed) 
            {
               // Uses the interval carried by the event rather than
               // Controller.CurrentSamplingInterval, times N. For example, 250 ms with N = 4 gives
               // 1000 ms per point.
               _dataGraph.SetTimeIncrementMilliseconds(e.TimeMilliseconds 
                  * DataRecorder.GetInstance().RecorderProperties.RecordEveryNValues);
               _userDBCDataGraph.Redraw();
            }
         }
      }

      //
      // called from the controller/event link by asyc beginInvoke
      // when the Device ID Message Arrives
      //

      private delegate void UpdateDeviceIDControlsHandler(FormMainInterpretedDeviceIDMessageEventArgs e);
      /// <summary>
      /// Same pattern, with _txtDeviceID as the target. Each message replaces the text, so the
      /// latest device ID wins.
      /// </summary>
      private void UpdateDeviceIDControls(FormMainInterpretedDeviceIDMessageEventArgs e)
      {
        // User.System.Culture..i.e. fixes charting issues against English with non-engisg OS 
        Thread.CurrentThread.CurrentCulture = ApplicationSettings.GetCulture();
        Thread.CurrentThread.CurrentUICulture = ApplicationSettings.GetCulture();

        UpdateDeviceIDControlsHandler d = new UpdateDeviceIDControlsHandler(UpdateDeviceIDControls);

         if (_txtDeviceID != null)
         {
            if (_txtDeviceID.InvokeRequired)
            {
               _txtDeviceID.BeginInvoke(d, new Object[] { e });
               return;
            }

            if (!_txtDeviceID.IsDisposed)
            {
               DeviceIDMessage msg = e.Message;

               _txtDeviceID.Text = msg.DeviceIDString;
            }
         }
      }
      #endregion Methods

      #region MessageHandlers

      //
      // Callback messages
      //

      [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
      protected override void WndProc(ref Message m)
      {
         //
         // Check for window message
         // usb device change notification
         //

         if (m.HWnd == this.Handle)
         {
            // Only these three message numbers, and only when addressed to this form's own handle,
            // go to FormMain.OnWndProcChild and skip default processing. Every other message
            // reaches base.WndProc.
            switch (m.Msg)
            {
               case 1025:
                  _parent.OnWndProcChild(ref m);
                  return;
               case 1026:
                  _parent.OnWndProcChild(ref m);
                  return;
               case 1027:
                  _parent.OnWndProcChild(ref m);
                  return;
               default:
                  break;
            }
         }

         base.WndProc(ref m);
      }

      #endregion MessageHandlers

      #region Private

      /// <summary>
      /// Sets the caption first, then starts the recorder; _stopRecording mirrors it.
      /// </summary>
      private void _startRecording()
      {
         _btnRecord.Text = "Stop Recording";

         DataRecorder.GetInstance().StartRecording();
      }

      private void _stopRecording()
      {
         _btnRecord.Text = "Record";

         DataRecorder.GetInstance().StopRecording();
      }

      /// <summary>
      /// Inverse of the constructor's switch; -1 (no selection) and any other index fall back to
      /// EngineeringUnits.
      /// </summary>
      private DataRecorderProperties.DisplaySampleValuesEnum GetDisplaySampleValuesTypeFromComboIndex(int index)
      {
         switch (index)
         {
            case 0:
               return (DataRecorderProperties.DisplaySampleValuesEnum.EngineeringUnits);
            case 1:
               return (DataRecorderProperties.DisplaySampleValuesEnum.Engineering);
            case 2:
               return (DataRecorderProperties.DisplaySampleValuesEnum.ENotation);
            default:
               return (DataRecorderProperties.DisplaySampleValuesEnum.EngineeringUnits);
         }
      }

      /// <summary>
      /// Only the text colour changes and the buttons stay clickable, so Save and Clear test for
      /// empty text themselves.
      /// </summary>
      private void _updateDataAvailableControls(bool enable)
      {
         _btnSaveData.ForeColor = (enable ? _colorTextEnabled : _colorTextDisabled);
         _btnClearData.ForeColor = (enable ? _colorTextEnabled : _colorTextDisabled);
         _btnCopyData.ForeColor = (enable ? _colorTextEnabled : _colorTextDisabled);
      }

      /// <summary>
      /// Brightens the Last controls in Last mode and the From/To controls in FromTo mode; in
      /// Expand every range control is dimmed.
      /// </summary>
      private void _updateGraphOptionsXTimeControls(DataGraphProperties.XTimeModeEnum mode)
      {
         _upDwnGraphTimeLast.ForeColor = (mode == DataGraphProperties.XTimeModeEnum.Last ? 
            _colorTextEnabled : _colorTextDisabled);
         _lblGraphTimeMinsLast.ForeColor = (mode == DataGraphProperties.XTimeModeEnum.Last ? 
            _colorTextEnabled : _colorTextDisabled);

         _upDwnGraphTimeFrom.ForeColor = (mode == DataGraphProperties.XTimeModeEnum.FromTo ? 
            _colorTextEnabled : _colorTextDisabled);
         _upDwnGraphTimeTo.ForeColor = (mode == DataGraphProperties.XTimeModeEnum.FromTo ? 
            _colorTextEnabled : _colorTextDisabled);
         _lblGraphTimeTo.ForeColor = (mode == DataGraphProperties.XTimeModeEnum.FromTo ? 
            _colorTextEnabled : _colorTextDisabled);
         _lblGraphTimeMinsFrom.ForeColor = (mode == DataGraphProperties.XTimeModeEnum.FromTo ? 
            _colorTextEnabled : _colorTextDisabled);
      }

      /// <summary>
      /// Inverted sense: dimmed for Dual, bright for Pos or Neg.
      /// </summary>
      private void _updateGraphOptionsZeroBaselineControls(DataGraphProperties.YPolarityModeEnum mode)
      {
         _chkGraphZeroBaseline.ForeColor = (mode == DataGraphProperties.YPolarityModeEnum.Dual ? 
            _colorTextDisabled : _colorTextEnabled);
      }

      private void _updateExportTimeFormatControls(bool enable)
      {
         _radioTimeLocal.ForeColor = (enable ? _colorTextEnabled : _colorTextDisabled);
         _radioTimeUTC.ForeColor = (enable ? _colorTextEnabled : _colorTextDisabled);
      }

      /// <summary>
      /// Static and computed on each read; it is the dim colour paired with _colorTextEnabled in
      /// every dimming helper.
      /// </summary>
      private static Color _colorTextDisabled
      {
         get { return (Color.FromArgb(96, 72, 72)); }

      }
      #endregion Private

      #region MouseHoveringStuff

      /// <summary>
      /// Passes the pointer position to DataGraph's static grabXandY, then builds the readout from
      /// the static hover fields as last set through SetHoverTime and SetHoverData. A null field
      /// prints as empty text. Time shows two decimals in the thread's culture, so 1.5 shows as
      /// "1.50".
      /// </summary>
      private void _userDBCDataGraph_MouseMove(object sender, MouseEventArgs e)
      {
         DataGraph.grabXandY(e.X, e.Y);
         this.Invoke(new MethodInvoker(delegate()
         {

            txtValue.Text = "Current: " + dataDisplay +
                            "     Time: " + String.Format("{0:0.00}", timeDisplay) + " " +
                            strTimeLabelMins;

         }));
         _userDBCDataGraph.Invalidate();
         _userDBCDataGraph.Redraw();
      }

      /// <summary>
      /// These fields are static, so every FormData instance shares them, and the static setters
      /// below write them without a form reference.
      /// </summary>
      static private double timeDisplay;
      static private String dataDisplay;
      static private String strTimeLabelMins;

      /// <summary>
      /// xTimeLabelMins picks the unit label: true gives "mins." and false gives "secs". For
      /// example, (2.25, true) reads as "Time: 2.25 mins.".
      /// </summary>
      static public void SetHoverTime(double time, bool xTimeLabelMins)
      {
         timeDisplay = time;

         if (xTimeLabelMins)
         {
            strTimeLabelMins = "mins.";
         }
         else
         {
            strTimeLabelMins = "secs";
         }
      }

      static public void SetHoverData(String data)
      {
         dataDisplay = data;
      }

      /// <summary>
      /// Only the value text changes; the time and its unit keep their last settings.
      /// </summary>
      static public void SetHoverDataNotAvailable()
      {
         dataDisplay = "N/A";
      }

      /// <summary>
      /// Tells DataGraph the pointer has left and replaces the readout with fixed text; the hover
      /// fields keep their values until the next move.
      /// </summary>
      private void _userDBCDataGraph_MouseLeave(object sender, EventArgs e)
      {
         DataGraph.mouseLeaveXY();
         this.Invoke(new MethodInvoker(delegate()
         {
            txtValue.Text = "Value: Gone";
         }));
      }
      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Designer components created with this.components, including _saveTimer, are disposed
         // only on explicit disposal; base.Dispose runs in both cases.
         if( disposing )
         {
            if (this.components != null)
            {
               this.components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
        
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormData));
         this._txtData = new System.Windows.Forms.TextBox();
         this._btnRecord = new System.Windows.Forms.Button();
         this._grpDataOptions = new System.Windows.Forms.GroupBox();
         this._btnAutoSaveFile = new System.Windows.Forms.Button();
         this._chkDataAutoSave = new System.Windows.Forms.CheckBox();
         this._lblRecordEveryUnits = new System.Windows.Forms.Label();
         this._lblRecordEvery = new System.Windows.Forms.Label();
         this._chkDataRecordEveryAverage = new System.Windows.Forms.CheckBox();
         this._upDwnDataRecordEvery = new System.Windows.Forms.NumericUpDown();
         this._chkDataRecordOutOfRange = new System.Windows.Forms.CheckBox();
         this._chkDataRecordUnstable = new System.Windows.Forms.CheckBox();
         this._cmbDataDisplaySampleValues = new System.Windows.Forms.ComboBox();
         this._lblDataDisplaySampleValues = new System.Windows.Forms.Label();
         this._chkDataDisplayStability = new System.Windows.Forms.CheckBox();
         this._btnSaveData = new System.Windows.Forms.Button();
         this._btnCopyData = new System.Windows.Forms.Button();
         this._grpData = new System.Windows.Forms.GroupBox();
         this._btnClearData = new System.Windows.Forms.Button();
         this._grpGraph = new System.Windows.Forms.GroupBox();
         this.txtValue = new System.Windows.Forms.TextBox();
         this._txtDeviceID = new System.Windows.Forms.TextBox();
         this._grpFormattingOptions = new System.Windows.Forms.GroupBox();
         this._grpGraphOptions = new System.Windows.Forms.GroupBox();
         this._btnCopyGraph = new System.Windows.Forms.Button();
         this.panel1 = new System.Windows.Forms.Panel();
         this.label1 = new System.Windows.Forms.Label();
         this._radioGraphNeg = new System.Windows.Forms.RadioButton();
         this._radioGraphPosNeg = new System.Windows.Forms.RadioButton();
         this._radioGraphPos = new System.Windows.Forms.RadioButton();
         this._chkGraphZeroBaseline = new System.Windows.Forms.CheckBox();
         this._upDwnGraphTimeTo = new System.Windows.Forms.NumericUpDown();
         this._lblGraphTimeMinsFrom = new System.Windows.Forms.Label();
         this._lblGraphTimeTo = new System.Windows.Forms.Label();
         this._upDwnGraphTimeFrom = new System.Windows.Forms.NumericUpDown();
         this._lblGraphTimeMinsLast = new System.Windows.Forms.Label();
         this._upDwnGraphTimeLast = new System.Windows.Forms.NumericUpDown();
         this._radioGraphTimeFromTo = new System.Windows.Forms.RadioButton();
         this._radioGraphTimeLast = new System.Windows.Forms.RadioButton();
         this._radioGraphTimeExpand = new System.Windows.Forms.RadioButton();
         this._lblGraphTimeScale = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this._btnShowHide = new System.Windows.Forms.Button();
         this._grpExportOptions = new System.Windows.Forms.GroupBox();
         this.panel3 = new System.Windows.Forms.Panel();
         this._radioDelimiterTab = new System.Windows.Forms.RadioButton();
         this._radioDelimiterSpace = new System.Windows.Forms.RadioButton();
         this._radioDelimiterComma = new System.Windows.Forms.RadioButton();
         this.panel2 = new System.Windows.Forms.Panel();
         this._radioTimeUTC = new System.Windows.Forms.RadioButton();
         this._radioTimeLocal = new System.Windows.Forms.RadioButton();
         this._lbExportDelimiter = new System.Windows.Forms.Label();
         this._chkDataExportTimeRelative = new System.Windows.Forms.CheckBox();
         this._chkDataExportTimeAbsolute = new System.Windows.Forms.CheckBox();
         this._saveTimer = new System.Windows.Forms.Timer(this.components);
         this._userDBCDataGraph = new DoubleBufferedControl();
         this._grpDataOptions.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._upDwnDataRecordEvery)).BeginInit();
         this._grpData.SuspendLayout();
         this._grpGraph.SuspendLayout();
         this._grpFormattingOptions.SuspendLayout();
         this._grpGraphOptions.SuspendLayout();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._upDwnGraphTimeTo)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._upDwnGraphTimeFrom)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._upDwnGraphTimeLast)).BeginInit();
         this._grpExportOptions.SuspendLayout();
         this.panel3.SuspendLayout();
         this.panel2.SuspendLayout();
         this.SuspendLayout();
         // 
         // _txtData
         // 
         this._txtData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
         this._txtData.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._txtData.ForeColor = System.Drawing.Color.PaleGoldenrod;
         this._txtData.Location = new System.Drawing.Point(13, 53);
         this._txtData.MaxLength = 0;
         this._txtData.Multiline = true;
         this._txtData.Name = "_txtData";
         this._txtData.ReadOnly = true;
         this._txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this._txtData.Size = new System.Drawing.Size(167, 262);
         this._txtData.TabIndex = 7;
         this._txtData.TextChanged += new System.EventHandler(this._txtData_TextChanged);
         // 
         // _btnRecord
         // 
         this._btnRecord.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
         this._btnRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnRecord.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._btnRecord.ForeColor = System.Drawing.Color.LightGray;
         this._btnRecord.Location = new System.Drawing.Point(13, 19);
         this._btnRecord.Name = "_btnRecord";
         this._btnRecord.Size = new System.Drawing.Size(167, 26);
         this._btnRecord.TabIndex = 6;
         this._btnRecord.Text = "Record";
         this._btnRecord.UseVisualStyleBackColor = true;
         this._btnRecord.Click += new System.EventHandler(this._btnRecord_Click);
         // 
         // _grpDataOptions
         // 
         this._grpDataOptions.Controls.Add(this._btnAutoSaveFile);
         this._grpDataOptions.Controls.Add(this._chkDataAutoSave);
         this._grpDataOptions.Controls.Add(this._lblRecordEveryUnits);
         this._grpDataOptions.Controls.Add(this._lblRecordEvery);
         this._grpDataOptions.Controls.Add(this._chkDataRecordEveryAverage);
         this._grpDataOptions.Controls.Add(this._upDwnDataRecordEvery);
         this._grpDataOptions.Controls.Add(this._chkDataRecordOutOfRange);
         this._grpDataOptions.Controls.Add(this._chkDataRecordUnstable);
         this._grpDataOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._grpDataOptions.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._grpDataOptions.ForeColor = System.Drawing.Color.LightGray;
         this._grpDataOptions.Location = new System.Drawing.Point(14, 423);
         this._grpDataOptions.Name = "_grpDataOptions";
         this._grpDataOptions.Size = new System.Drawing.Size(196, 177);
         this._grpDataOptions.TabIndex = 8;
         this._grpDataOptions.TabStop = false;
         this._grpDataOptions.Text = "Record Options";
         // 
         // _btnAutoSaveFile
         // 
         this._btnAutoSaveFile.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnAutoSaveFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
         this._btnAutoSaveFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnAutoSaveFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnAutoSaveFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._btnAutoSaveFile.ForeColor = System.Drawing.Color.LightGray;
         this._btnAutoSaveFile.Location = new System.Drawing.Point(93, 145);
         this._btnAutoSaveFile.Name = "_btnAutoSaveFile";
         this._btnAutoSaveFile.Size = new System.Drawing.Size(66, 22);
         this._btnAutoSaveFile.TabIndex = 20;
         this._btnAutoSaveFile.Text = "File...";
         this._btnAutoSaveFile.UseVisualStyleBackColor = true;
         this._btnAutoSaveFile.Click += new System.EventHandler(this._btnAutoSaveFile_Click);
         // 
         // _chkDataAutoSave
         // 
         this._chkDataAutoSave.AutoSize = true;
         this._chkDataAutoSave.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._chkDataAutoSave.Location = new System.Drawing.Point(11, 148);
         this._chkDataAutoSave.Name = "_chkDataAutoSave";
         this._chkDataAutoSave.Size = new System.Drawing.Size(76, 17);
         this._chkDataAutoSave.TabIndex = 11;
         this._chkDataAutoSave.Text = "Auto-save";
         this._chkDataAutoSave.UseVisualStyleBackColor = true;
         this._chkDataAutoSave.CheckedChanged += new System.EventHandler(this._chkDataAutoSave_CheckedChanged);
         // 
         // _lblRecordEveryUnits
         // 
         this._lblRecordEveryUnits.AutoSize = true;
         this._lblRecordEveryUnits.Location = new System.Drawing.Point(82, 90);
         this._lblRecordEveryUnits.Name = "_lblRecordEveryUnits";
         this._lblRecordEveryUnits.Size = new System.Drawing.Size(45, 13);
         this._lblRecordEveryUnits.TabIndex = 10;
         this._lblRecordEveryUnits.Text = "samples";
         // 
         // _lblRecordEvery
         // 
         this._lblRecordEvery.AutoSize = true;
         this._lblRecordEvery.Location = new System.Drawing.Point(8, 67);
         this._lblRecordEvery.Name = "_lblRecordEvery";
         this._lblRecordEvery.Size = new System.Drawing.Size(72, 13);
         this._lblRecordEvery.TabIndex = 9;
         this._lblRecordEvery.Text = "Record every";
         // 
         // _chkDataRecordEveryAverage
         // 
         this._chkDataRecordEveryAverage.AutoSize = true;
         this._chkDataRecordEveryAverage.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._chkDataRecordEveryAverage.Location = new System.Drawing.Point(65, 111);
         this._chkDataRecordEveryAverage.Name = "_chkDataRecordEveryAverage";
         this._chkDataRecordEveryAverage.Size = new System.Drawing.Size(67, 17);
         this._chkDataRecordEveryAverage.TabIndex = 8;
         this._chkDataRecordEveryAverage.Text = "Average";
         this._chkDataRecordEveryAverage.UseVisualStyleBackColor = true;
         this._chkDataRecordEveryAverage.CheckedChanged += new System.EventHandler(this._chkDataRecordEveryAverage_CheckedChanged);
         // 
         // _upDwnDataRecordEvery
         // 
         this._upDwnDataRecordEvery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
         this._upDwnDataRecordEvery.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._upDwnDataRecordEvery.ForeColor = System.Drawing.Color.White;
         this._upDwnDataRecordEvery.Location = new System.Drawing.Point(13, 86);
         this._upDwnDataRecordEvery.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
         this._upDwnDataRecordEvery.Name = "_upDwnDataRecordEvery";
         this._upDwnDataRecordEvery.Size = new System.Drawing.Size(66, 21);
         this._upDwnDataRecordEvery.TabIndex = 7;
         this._upDwnDataRecordEvery.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this._upDwnDataRecordEvery.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this._upDwnDataRecordEvery.ValueChanged += new System.EventHandler(this._upDwnDataRecordEvery_ValueChanged);
         // 
         // _chkDataRecordOutOfRange
         // 
         this._chkDataRecordOutOfRange.AutoSize = true;
         this._chkDataRecordOutOfRange.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._chkDataRecordOutOfRange.Location = new System.Drawing.Point(11, 24);
         this._chkDataRecordOutOfRange.Name = "_chkDataRecordOutOfRange";
         this._chkDataRecordOutOfRange.Size = new System.Drawing.Size(159, 17);
         this._chkDataRecordOutOfRange.TabIndex = 0;
         this._chkDataRecordOutOfRange.Text = "Record out-of-range values";
         this._chkDataRecordOutOfRange.UseVisualStyleBackColor = true;
         this._chkDataRecordOutOfRange.CheckedChanged += new System.EventHandler(this._chkDataRecordOutOfRange_CheckedChanged);
         // 
         // _chkDataRecordUnstable
         // 
         this._chkDataRecordUnstable.AutoSize = true;
         this._chkDataRecordUnstable.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._chkDataRecordUnstable.Location = new System.Drawing.Point(11, 45);
         this._chkDataRecordUnstable.Name = "_chkDataRecordUnstable";
         this._chkDataRecordUnstable.Size = new System.Drawing.Size(138, 17);
         this._chkDataRecordUnstable.TabIndex = 1;
         this._chkDataRecordUnstable.Text = "Record unstable values";
         this._chkDataRecordUnstable.UseVisualStyleBackColor = true;
         this._chkDataRecordUnstable.CheckedChanged += new System.EventHandler(this._chkDataRecordUnstable_CheckedChanged);
         // 
         // _cmbDataDisplaySampleValues
         // 
         this._cmbDataDisplaySampleValues.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
         this._cmbDataDisplaySampleValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this._cmbDataDisplaySampleValues.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._cmbDataDisplaySampleValues.ForeColor = System.Drawing.Color.LightGray;
         this._cmbDataDisplaySampleValues.FormattingEnabled = true;
         this._cmbDataDisplaySampleValues.Items.AddRange(new object[] {
            "Engineering (units)",
            "Engineering (no units)",
            "Scientific (E) Notation"});
         this._cmbDataDisplaySampleValues.Location = new System.Drawing.Point(9, 59);
         this._cmbDataDisplaySampleValues.Name = "_cmbDataDisplaySampleValues";
         this._cmbDataDisplaySampleValues.Size = new System.Drawing.Size(174, 21);
         this._cmbDataDisplaySampleValues.TabIndex = 19;
         this._cmbDataDisplaySampleValues.SelectedIndexChanged += new System.EventHandler(this._cmbDataDisplaySampleValues_SelectedIndexChanged);
         // 
         // _lblDataDisplaySampleValues
         // 
         this._lblDataDisplaySampleValues.AutoSize = true;
         this._lblDataDisplaySampleValues.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._lblDataDisplaySampleValues.ForeColor = System.Drawing.Color.LightGray;
         this._lblDataDisplaySampleValues.Location = new System.Drawing.Point(9, 41);
         this._lblDataDisplaySampleValues.Name = "_lblDataDisplaySampleValues";
         this._lblDataDisplaySampleValues.Size = new System.Drawing.Size(118, 13);
         this._lblDataDisplaySampleValues.TabIndex = 20;
         this._lblDataDisplaySampleValues.Text = "Sample Value Notation:";
         // 
         // _chkDataDisplayStability
         // 
         this._chkDataDisplayStability.AutoSize = true;
         this._chkDataDisplayStability.Location = new System.Drawing.Point(12, 20);
         this._chkDataDisplayStability.Name = "_chkDataDisplayStability";
         this._chkDataDisplayStability.Size = new System.Drawing.Size(138, 17);
         this._chkDataDisplayStability.TabIndex = 2;
         this._chkDataDisplayStability.Text = "Display stability / range";
         this._chkDataDisplayStability.UseVisualStyleBackColor = true;
         this._chkDataDisplayStability.CheckedChanged += new System.EventHandler(this._chkDataDisplayStability_CheckedChanged);
         // 
         // _btnSaveData
         // 
         this._btnSaveData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnSaveData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
         this._btnSaveData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnSaveData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnSaveData.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._btnSaveData.ForeColor = System.Drawing.Color.LightGray;
         this._btnSaveData.Location = new System.Drawing.Point(13, 323);
         this._btnSaveData.Name = "_btnSaveData";
         this._btnSaveData.Size = new System.Drawing.Size(51, 31);
         this._btnSaveData.TabIndex = 9;
         this._btnSaveData.Text = "Save";
         this._btnSaveData.UseVisualStyleBackColor = true;
         this._btnSaveData.Click += new System.EventHandler(this._btnSaveData_Click);
         // 
         // _btnCopyData
         // 
         this._btnCopyData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnCopyData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
         this._btnCopyData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnCopyData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnCopyData.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._btnCopyData.ForeColor = System.Drawing.Color.White;
         this._btnCopyData.Location = new System.Drawing.Point(65, 323);
         this._btnCopyData.Name = "_btnCopyData";
         this._btnCopyData.Size = new System.Drawing.Size(53, 31);
         this._btnCopyData.TabIndex = 10;
         this._btnCopyData.Text = "Copy";
         this._btnCopyData.UseVisualStyleBackColor = true;
         this._btnCopyData.Click += new System.EventHandler(this._btnCopyData_Click);
         // 
         // _grpData
         // 
         this._grpData.Controls.Add(this._btnClearData);
         this._grpData.Controls.Add(this._btnRecord);
         this._grpData.Controls.Add(this._btnCopyData);
         this._grpData.Controls.Add(this._txtData);
         this._grpData.Controls.Add(this._btnSaveData);
         this._grpData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._grpData.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._grpData.ForeColor = System.Drawing.Color.LightGray;
         this._grpData.Location = new System.Drawing.Point(14, 2);
         this._grpData.Name = "_grpData";
         this._grpData.Size = new System.Drawing.Size(196, 363);
         this._grpData.TabIndex = 9;
         this._grpData.TabStop = false;
         this._grpData.Text = "Data";
         // 
         // _btnClearData
         // 
         this._btnClearData.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnClearData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
         this._btnClearData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnClearData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnClearData.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._btnClearData.ForeColor = System.Drawing.Color.White;
         this._btnClearData.Location = new System.Drawing.Point(119, 323);
         this._btnClearData.Name = "_btnClearData";
         this._btnClearData.Size = new System.Drawing.Size(60, 31);
         this._btnClearData.TabIndex = 11;
         this._btnClearData.Text = "Clear";
         this._btnClearData.UseVisualStyleBackColor = true;
         this._btnClearData.Click += new System.EventHandler(this._btnClearData_Click);
         // 
         // _grpGraph
         // 
         this._grpGraph.Controls.Add(this.txtValue);
         this._grpGraph.Controls.Add(this._txtDeviceID);
         this._grpGraph.Controls.Add(this._userDBCDataGraph);
         this._grpGraph.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._grpGraph.ForeColor = System.Drawing.Color.White;
         this._grpGraph.Location = new System.Drawing.Point(227, 1);
         this._grpGraph.Name = "_grpGraph";
         this._grpGraph.Size = new System.Drawing.Size(695, 400);
         this._grpGraph.TabIndex = 10;
         this._grpGraph.TabStop = false;
         this._grpGraph.Text = "Graph";
         // 
         // txtValue
         // 
         this.txtValue.AcceptsReturn = true;
         this.txtValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
         this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.txtValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.txtValue.ForeColor = System.Drawing.Color.PaleGoldenrod;
         this.txtValue.Location = new System.Drawing.Point(478, 16);
         this.txtValue.Name = "txtValue";
         this.txtValue.ReadOnly = true;
         this.txtValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.txtValue.Size = new System.Drawing.Size(201, 14);
         this.txtValue.TabIndex = 8;
         this.txtValue.Text = "Value: ";
         this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // _txtDeviceID
         // 
         this._txtDeviceID.AcceptsReturn = true;
         this._txtDeviceID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
         this._txtDeviceID.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._txtDeviceID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._txtDeviceID.ForeColor = System.Drawing.Color.PaleGoldenrod;
         this._txtDeviceID.Location = new System.Drawing.Point(15, 16);
         this._txtDeviceID.Name = "_txtDeviceID";
         this._txtDeviceID.ReadOnly = true;
         this._txtDeviceID.Size = new System.Drawing.Size(73, 14);
         this._txtDeviceID.TabIndex = 6;
         this._txtDeviceID.Text = "ID:";
         // 
         // _grpFormattingOptions
         // 
         this._grpFormattingOptions.Controls.Add(this._cmbDataDisplaySampleValues);
         this._grpFormattingOptions.Controls.Add(this._chkDataDisplayStability);
         this._grpFormattingOptions.Controls.Add(this._lblDataDisplaySampleValues);
         this._grpFormattingOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._grpFormattingOptions.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._grpFormattingOptions.ForeColor = System.Drawing.Color.LightGray;
         this._grpFormattingOptions.Location = new System.Drawing.Point(229, 509);
         this._grpFormattingOptions.Name = "_grpFormattingOptions";
         this._grpFormattingOptions.Size = new System.Drawing.Size(246, 91);
         this._grpFormattingOptions.TabIndex = 12;
         this._grpFormattingOptions.TabStop = false;
         this._grpFormattingOptions.Text = "Formatting Options";
         // 
         // _grpGraphOptions
         // 
         this._grpGraphOptions.Controls.Add(this._btnCopyGraph);
         this._grpGraphOptions.Controls.Add(this.panel1);
         this._grpGraphOptions.Controls.Add(this._upDwnGraphTimeTo);
         this._grpGraphOptions.Controls.Add(this._lblGraphTimeMinsFrom);
         this._grpGraphOptions.Controls.Add(this._lblGraphTimeTo);
         this._grpGraphOptions.Controls.Add(this._upDwnGraphTimeFrom);
         this._grpGraphOptions.Controls.Add(this._lblGraphTimeMinsLast);
         this._grpGraphOptions.Controls.Add(this._upDwnGraphTimeLast);
         this._grpGraphOptions.Controls.Add(this._radioGraphTimeFromTo);
         this._grpGraphOptions.Controls.Add(this._radioGraphTimeLast);
         this._grpGraphOptions.Controls.Add(this._radioGraphTimeExpand);
         this._grpGraphOptions.Controls.Add(this._lblGraphTimeScale);
         this._grpGraphOptions.Controls.Add(this.label2);
         this._grpGraphOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._grpGraphOptions.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._grpGraphOptions.ForeColor = System.Drawing.Color.LightGray;
         this._grpGraphOptions.Location = new System.Drawing.Point(227, 423);
         this._grpGraphOptions.Name = "_grpGraphOptions";
         this._grpGraphOptions.Size = new System.Drawing.Size(695, 79);
         this._grpGraphOptions.TabIndex = 11;
         this._grpGraphOptions.TabStop = false;
         this._grpGraphOptions.Text = "Graph Options";
         // 
         // _btnCopyGraph
         // 
         this._btnCopyGraph.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnCopyGraph.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
         this._btnCopyGraph.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnCopyGraph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnCopyGraph.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._btnCopyGraph.ForeColor = System.Drawing.Color.LightGray;
         this._btnCopyGraph.Location = new System.Drawing.Point(624, 30);
         this._btnCopyGraph.Name = "_btnCopyGraph";
         this._btnCopyGraph.Size = new System.Drawing.Size(55, 29);
         this._btnCopyGraph.TabIndex = 19;
         this._btnCopyGraph.Text = "Copy";
         this._btnCopyGraph.UseVisualStyleBackColor = true;
         this._btnCopyGraph.Click += new System.EventHandler(this._btnCopyGraph_Click);
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.label1);
         this.panel1.Controls.Add(this._radioGraphNeg);
         this.panel1.Controls.Add(this._radioGraphPosNeg);
         this.panel1.Controls.Add(this._radioGraphPos);
         this.panel1.Controls.Add(this._chkGraphZeroBaseline);
         this.panel1.Location = new System.Drawing.Point(15, 45);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(558, 26);
         this.panel1.TabIndex = 18;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(1, 3);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(65, 13);
         this.label1.TabIndex = 12;
         this.label1.Text = "Y (Current):";
         // 
         // _radioGraphNeg
         // 
         this._radioGraphNeg.AutoSize = true;
         this._radioGraphNeg.Location = new System.Drawing.Point(300, 2);
         this._radioGraphNeg.Name = "_radioGraphNeg";
         this._radioGraphNeg.Size = new System.Drawing.Size(63, 17);
         this._radioGraphNeg.TabIndex = 17;
         this._radioGraphNeg.TabStop = true;
         this._radioGraphNeg.Text = "- (Neg.)";
         this._radioGraphNeg.UseVisualStyleBackColor = true;
         this._radioGraphNeg.CheckedChanged += new System.EventHandler(this._radioGraphNeg_CheckedChanged);
         // 
         // _radioGraphPosNeg
         // 
         this._radioGraphPosNeg.AutoSize = true;
         this._radioGraphPosNeg.Location = new System.Drawing.Point(86, 2);
         this._radioGraphPosNeg.Name = "_radioGraphPosNeg";
         this._radioGraphPosNeg.Size = new System.Drawing.Size(106, 17);
         this._radioGraphPosNeg.TabIndex = 13;
         this._radioGraphPosNeg.TabStop = true;
         this._radioGraphPosNeg.Text = "+/- (Pos. / Neg.)";
         this._radioGraphPosNeg.UseVisualStyleBackColor = true;
         this._radioGraphPosNeg.CheckedChanged += new System.EventHandler(this._radioGraphPosNeg_CheckedChanged);
         // 
         // _radioGraphPos
         // 
         this._radioGraphPos.AutoSize = true;
         this._radioGraphPos.Location = new System.Drawing.Point(219, 3);
         this._radioGraphPos.Name = "_radioGraphPos";
         this._radioGraphPos.Size = new System.Drawing.Size(65, 17);
         this._radioGraphPos.TabIndex = 16;
         this._radioGraphPos.TabStop = true;
         this._radioGraphPos.Text = "+ (Pos.)";
         this._radioGraphPos.UseVisualStyleBackColor = true;
         this._radioGraphPos.CheckedChanged += new System.EventHandler(this._radioGraphPos_CheckedChanged);
         // 
         // _chkGraphZeroBaseline
         // 
         this._chkGraphZeroBaseline.AutoSize = true;
         this._chkGraphZeroBaseline.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this._chkGraphZeroBaseline.Location = new System.Drawing.Point(391, 3);
         this._chkGraphZeroBaseline.Name = "_chkGraphZeroBaseline";
         this._chkGraphZeroBaseline.Size = new System.Drawing.Size(107, 17);
         this._chkGraphZeroBaseline.TabIndex = 14;
         this._chkGraphZeroBaseline.Text = "Zero (0) Baseline";
         this._chkGraphZeroBaseline.UseVisualStyleBackColor = true;
         this._chkGraphZeroBaseline.CheckedChanged += new System.EventHandler(this._chkGraphZeroBaseline_CheckedChanged);
         // 
         // _upDwnGraphTimeTo
         // 
         this._upDwnGraphTimeTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
         this._upDwnGraphTimeTo.DecimalPlaces = 1;
         this._upDwnGraphTimeTo.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._upDwnGraphTimeTo.ForeColor = System.Drawing.Color.LightGray;
         this._upDwnGraphTimeTo.Location = new System.Drawing.Point(496, 15);
         this._upDwnGraphTimeTo.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
         this._upDwnGraphTimeTo.Name = "_upDwnGraphTimeTo";
         this._upDwnGraphTimeTo.Size = new System.Drawing.Size(61, 21);
         this._upDwnGraphTimeTo.TabIndex = 11;
         this._upDwnGraphTimeTo.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
         this._upDwnGraphTimeTo.ValueChanged += new System.EventHandler(this._upDwnGraphTimeTo_ValueChanged);
         // 
         // _lblGraphTimeMinsFrom
         // 
         this._lblGraphTimeMinsFrom.AutoSize = true;
         this._lblGraphTimeMinsFrom.Location = new System.Drawing.Point(561, 17);
         this._lblGraphTimeMinsFrom.Name = "_lblGraphTimeMinsFrom";
         this._lblGraphTimeMinsFrom.Size = new System.Drawing.Size(32, 13);
         this._lblGraphTimeMinsFrom.TabIndex = 10;
         this._lblGraphTimeMinsFrom.Text = "mins.";
         // 
         // _lblGraphTimeTo
         // 
         this._lblGraphTimeTo.AutoSize = true;
         this._lblGraphTimeTo.Location = new System.Drawing.Point(475, 17);
         this._lblGraphTimeTo.Name = "_lblGraphTimeTo";
         this._lblGraphTimeTo.Size = new System.Drawing.Size(17, 13);
         this._lblGraphTimeTo.TabIndex = 9;
         this._lblGraphTimeTo.Text = "to";
         // 
         // _upDwnGraphTimeFrom
         // 
         this._upDwnGraphTimeFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
         this._upDwnGraphTimeFrom.DecimalPlaces = 1;
         this._upDwnGraphTimeFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._upDwnGraphTimeFrom.ForeColor = System.Drawing.Color.LightGray;
         this._upDwnGraphTimeFrom.Location = new System.Drawing.Point(412, 15);
         this._upDwnGraphTimeFrom.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
         this._upDwnGraphTimeFrom.Name = "_upDwnGraphTimeFrom";
         this._upDwnGraphTimeFrom.Size = new System.Drawing.Size(61, 21);
         this._upDwnGraphTimeFrom.TabIndex = 8;
         this._upDwnGraphTimeFrom.ValueChanged += new System.EventHandler(this._upDwnGraphTimeFrom_ValueChanged);
         // 
         // _lblGraphTimeMinsLast
         // 
         this._lblGraphTimeMinsLast.AutoSize = true;
         this._lblGraphTimeMinsLast.Location = new System.Drawing.Point(299, 18);
         this._lblGraphTimeMinsLast.Name = "_lblGraphTimeMinsLast";
         this._lblGraphTimeMinsLast.Size = new System.Drawing.Size(32, 13);
         this._lblGraphTimeMinsLast.TabIndex = 7;
         this._lblGraphTimeMinsLast.Text = "mins.";
         // 
         // _upDwnGraphTimeLast
         // 
         this._upDwnGraphTimeLast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
         this._upDwnGraphTimeLast.DecimalPlaces = 2;
         this._upDwnGraphTimeLast.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._upDwnGraphTimeLast.ForeColor = System.Drawing.Color.LightGray;
         this._upDwnGraphTimeLast.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
         this._upDwnGraphTimeLast.Location = new System.Drawing.Point(232, 15);
         this._upDwnGraphTimeLast.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
         this._upDwnGraphTimeLast.Name = "_upDwnGraphTimeLast";
         this._upDwnGraphTimeLast.Size = new System.Drawing.Size(66, 21);
         this._upDwnGraphTimeLast.TabIndex = 6;
         this._upDwnGraphTimeLast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this._upDwnGraphTimeLast.ValueChanged += new System.EventHandler(this._upDwnGraphTimeLast_ValueChanged);
         // 
         // _radioGraphTimeFromTo
         // 
         this._radioGraphTimeFromTo.AutoSize = true;
         this._radioGraphTimeFromTo.Location = new System.Drawing.Point(354, 16);
         this._radioGraphTimeFromTo.Name = "_radioGraphTimeFromTo";
         this._radioGraphTimeFromTo.Size = new System.Drawing.Size(53, 17);
         this._radioGraphTimeFromTo.TabIndex = 5;
         this._radioGraphTimeFromTo.TabStop = true;
         this._radioGraphTimeFromTo.Text = "From:";
         this._radioGraphTimeFromTo.UseVisualStyleBackColor = true;
         this._radioGraphTimeFromTo.CheckedChanged += new System.EventHandler(this._radioGraphTimeFrom_CheckedChanged);
         // 
         // _radioGraphTimeLast
         // 
         this._radioGraphTimeLast.AutoSize = true;
         this._radioGraphTimeLast.Location = new System.Drawing.Point(183, 16);
         this._radioGraphTimeLast.Name = "_radioGraphTimeLast";
         this._radioGraphTimeLast.Size = new System.Drawing.Size(49, 17);
         this._radioGraphTimeLast.TabIndex = 4;
         this._radioGraphTimeLast.TabStop = true;
         this._radioGraphTimeLast.Text = "Last:";
         this._radioGraphTimeLast.UseVisualStyleBackColor = true;
         this._radioGraphTimeLast.CheckedChanged += new System.EventHandler(this._radioGraphTimeLast_CheckedChanged);
         // 
         // _radioGraphTimeExpand
         // 
         this._radioGraphTimeExpand.AutoSize = true;
         this._radioGraphTimeExpand.Location = new System.Drawing.Point(101, 16);
         this._radioGraphTimeExpand.Name = "_radioGraphTimeExpand";
         this._radioGraphTimeExpand.Size = new System.Drawing.Size(61, 17);
         this._radioGraphTimeExpand.TabIndex = 3;
         this._radioGraphTimeExpand.TabStop = true;
         this._radioGraphTimeExpand.Text = "Expand";
         this._radioGraphTimeExpand.UseVisualStyleBackColor = true;
         this._radioGraphTimeExpand.CheckedChanged += new System.EventHandler(this._radioGraphTimeExpand_CheckedChanged);
         // 
         // _lblGraphTimeScale
         // 
         this._lblGraphTimeScale.AutoSize = true;
         this._lblGraphTimeScale.Location = new System.Drawing.Point(16, 18);
         this._lblGraphTimeScale.Name = "_lblGraphTimeScale";
         this._lblGraphTimeScale.Size = new System.Drawing.Size(50, 13);
         this._lblGraphTimeScale.TabIndex = 2;
         this._lblGraphTimeScale.Text = "X (Time):";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(15, 29);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(499, 13);
         this.label2.TabIndex = 15;
         this.label2.Text = "__________________________________________________________________________________";
         // 
         // _btnShowHide
         // 
         this._btnShowHide.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnShowHide.FlatAppearance.BorderSize = 2;
         this._btnShowHide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
         this._btnShowHide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
         this._btnShowHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._btnShowHide.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._btnShowHide.ForeColor = System.Drawing.Color.LightGray;
         this._btnShowHide.Location = new System.Drawing.Point(27, 377);
         this._btnShowHide.Name = "_btnShowHide";
         this._btnShowHide.Size = new System.Drawing.Size(157, 26);
         this._btnShowHide.TabIndex = 13;
         this._btnShowHide.Text = "Show Options";
         this._btnShowHide.UseVisualStyleBackColor = true;
         this._btnShowHide.Click += new System.EventHandler(this._btnShowHide_Click);
         // 
         // _grpExportOptions
         // 
         this._grpExportOptions.Controls.Add(this.panel3);
         this._grpExportOptions.Controls.Add(this.panel2);
         this._grpExportOptions.Controls.Add(this._lbExportDelimiter);
         this._grpExportOptions.Controls.Add(this._chkDataExportTimeRelative);
         this._grpExportOptions.Controls.Add(this._chkDataExportTimeAbsolute);
         this._grpExportOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this._grpExportOptions.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._grpExportOptions.ForeColor = System.Drawing.Color.LightGray;
         this._grpExportOptions.Location = new System.Drawing.Point(495, 509);
         this._grpExportOptions.Name = "_grpExportOptions";
         this._grpExportOptions.Size = new System.Drawing.Size(427, 91);
         this._grpExportOptions.TabIndex = 14;
         this._grpExportOptions.TabStop = false;
         this._grpExportOptions.Text = "Export Options";
         // 
         // panel3
         // 
         this.panel3.Controls.Add(this._radioDelimiterTab);
         this.panel3.Controls.Add(this._radioDelimiterSpace);
         this.panel3.Controls.Add(this._radioDelimiterComma);
         this.panel3.Location = new System.Drawing.Point(191, 34);
         this.panel3.Name = "panel3";
         this.panel3.Size = new System.Drawing.Size(195, 35);
         this.panel3.TabIndex = 11;
         // 
         // _radioDelimiterTab
         // 
         this._radioDelimiterTab.AutoSize = true;
         this._radioDelimiterTab.Location = new System.Drawing.Point(81, 4);
         this._radioDelimiterTab.Name = "_radioDelimiterTab";
         this._radioDelimiterTab.Size = new System.Drawing.Size(43, 17);
         this._radioDelimiterTab.TabIndex = 9;
         this._radioDelimiterTab.TabStop = true;
         this._radioDelimiterTab.Text = "Tab";
         this._radioDelimiterTab.UseVisualStyleBackColor = true;
         this._radioDelimiterTab.CheckedChanged += new System.EventHandler(this._radioDelimiterTab_CheckedChanged);
         // 
         // _radioDelimiterSpace
         // 
         this._radioDelimiterSpace.AutoSize = true;
         this._radioDelimiterSpace.Location = new System.Drawing.Point(134, 4);
         this._radioDelimiterSpace.Name = "_radioDelimiterSpace";
         this._radioDelimiterSpace.Size = new System.Drawing.Size(54, 17);
         this._radioDelimiterSpace.TabIndex = 8;
         this._radioDelimiterSpace.TabStop = true;
         this._radioDelimiterSpace.Text = "Space";
         this._radioDelimiterSpace.UseVisualStyleBackColor = true;
         this._radioDelimiterSpace.CheckedChanged += new System.EventHandler(this._radioDelimiterSpace_CheckedChanged);
         // 
         // _radioDelimiterComma
         // 
         this._radioDelimiterComma.AutoSize = true;
         this._radioDelimiterComma.Location = new System.Drawing.Point(7, 4);
         this._radioDelimiterComma.Name = "_radioDelimiterComma";
         this._radioDelimiterComma.Size = new System.Drawing.Size(60, 17);
         this._radioDelimiterComma.TabIndex = 7;
         this._radioDelimiterComma.TabStop = true;
         this._radioDelimiterComma.Text = "Comma";
         this._radioDelimiterComma.UseVisualStyleBackColor = true;
         this._radioDelimiterComma.CheckedChanged += new System.EventHandler(this._radioDelimiterComma_CheckedChanged);
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this._radioTimeUTC);
         this.panel2.Controls.Add(this._radioTimeLocal);
         this.panel2.Location = new System.Drawing.Point(11, 35);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(133, 27);
         this.panel2.TabIndex = 10;
         // 
         // _radioTimeUTC
         // 
         this._radioTimeUTC.AutoSize = true;
         this._radioTimeUTC.Location = new System.Drawing.Point(8, 5);
         this._radioTimeUTC.Name = "_radioTimeUTC";
         this._radioTimeUTC.Size = new System.Drawing.Size(45, 17);
         this._radioTimeUTC.TabIndex = 4;
         this._radioTimeUTC.TabStop = true;
         this._radioTimeUTC.Text = "UTC";
         this._radioTimeUTC.UseVisualStyleBackColor = true;
         this._radioTimeUTC.CheckedChanged += new System.EventHandler(this._radioTimeUTC_CheckedChanged);
         // 
         // _radioTimeLocal
         // 
         this._radioTimeLocal.AutoSize = true;
         this._radioTimeLocal.Location = new System.Drawing.Point(61, 5);
         this._radioTimeLocal.Name = "_radioTimeLocal";
         this._radioTimeLocal.Size = new System.Drawing.Size(49, 17);
         this._radioTimeLocal.TabIndex = 5;
         this._radioTimeLocal.TabStop = true;
         this._radioTimeLocal.Text = "Local";
         this._radioTimeLocal.UseVisualStyleBackColor = true;
         this._radioTimeLocal.CheckedChanged += new System.EventHandler(this._radioTimeLocal_CheckedChanged);
         // 
         // _lbExportDelimiter
         // 
         this._lbExportDelimiter.AutoSize = true;
         this._lbExportDelimiter.Location = new System.Drawing.Point(187, 20);
         this._lbExportDelimiter.Name = "_lbExportDelimiter";
         this._lbExportDelimiter.Size = new System.Drawing.Size(52, 13);
         this._lbExportDelimiter.TabIndex = 6;
         this._lbExportDelimiter.Text = "Delimiter:";
         // 
         // _chkDataExportTimeRelative
         // 
         this._chkDataExportTimeRelative.AutoSize = true;
         this._chkDataExportTimeRelative.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._chkDataExportTimeRelative.Location = new System.Drawing.Point(11, 68);
         this._chkDataExportTimeRelative.Name = "_chkDataExportTimeRelative";
         this._chkDataExportTimeRelative.Size = new System.Drawing.Size(125, 17);
         this._chkDataExportTimeRelative.TabIndex = 2;
         this._chkDataExportTimeRelative.Text = "Export Relative Time";
         this._chkDataExportTimeRelative.UseVisualStyleBackColor = true;
         this._chkDataExportTimeRelative.CheckedChanged += new System.EventHandler(this._chkDataExportRelativeTime_CheckedChanged);
         // 
         // _chkDataExportTimeAbsolute
         // 
         this._chkDataExportTimeAbsolute.AutoSize = true;
         this._chkDataExportTimeAbsolute.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this._chkDataExportTimeAbsolute.Location = new System.Drawing.Point(11, 20);
         this._chkDataExportTimeAbsolute.Name = "_chkDataExportTimeAbsolute";
         this._chkDataExportTimeAbsolute.Size = new System.Drawing.Size(128, 17);
         this._chkDataExportTimeAbsolute.TabIndex = 1;
         this._chkDataExportTimeAbsolute.Text = "Export Absolute Time";
         this._chkDataExportTimeAbsolute.UseVisualStyleBackColor = true;
         this._chkDataExportTimeAbsolute.CheckedChanged += new System.EventHandler(this._chkDataExportTimeAbsolute_CheckedChanged);
         // 
         // _saveTimer
         // 
         this._saveTimer.Interval = 60000;
         this._saveTimer.Tick += new System.EventHandler(this._saveTimer_Tick);
         // 
         // _userDBCDataGraph
         // 
         this._userDBCDataGraph.Location = new System.Drawing.Point(15, 35);
         this._userDBCDataGraph.Name = "_userDBCDataGraph";
         this._userDBCDataGraph.Size = new System.Drawing.Size(664, 354);
         this._userDBCDataGraph.TabIndex = 0;
         this._userDBCDataGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this._userDBCDataGraph_MouseMove);
         this._userDBCDataGraph.MouseLeave += new System.EventHandler(this._userDBCDataGraph_MouseLeave);
         // 
         // FormData
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
         this.ClientSize = new System.Drawing.Size(935, 608);
         this.Controls.Add(this._grpExportOptions);
         this.Controls.Add(this._btnShowHide);
         this.Controls.Add(this._grpFormattingOptions);
         this.Controls.Add(this._grpGraphOptions);
         this.Controls.Add(this._grpGraph);
         this.Controls.Add(this._grpData);
         this.Controls.Add(this._grpDataOptions);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.Name = "FormData";
         this.Text = "Actuel  -  Data";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormData_FormClosing);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormData_FormClosed);
         this.Load += new System.EventHandler(this.FormData_Load);
         this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormData_KeyPress);
         this._grpDataOptions.ResumeLayout(false);
         this._grpDataOptions.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this._upDwnDataRecordEvery)).EndInit();
         this._grpData.ResumeLayout(false);
         this._grpData.PerformLayout();
         this._grpGraph.ResumeLayout(false);
         this._grpGraph.PerformLayout();
         this._grpFormattingOptions.ResumeLayout(false);
         this._grpFormattingOptions.PerformLayout();
         this._grpGraphOptions.ResumeLayout(false);
         this._grpGraphOptions.PerformLayout();
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this._upDwnGraphTimeTo)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._upDwnGraphTimeFrom)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._upDwnGraphTimeLast)).EndInit();
         this._grpExportOptions.ResumeLayout(false);
         this._grpExportOptions.PerformLayout();
         this.panel3.ResumeLayout(false);
         this.panel3.PerformLayout();
         this.panel2.ResumeLayout(false);
         this.panel2.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }
   #endregion FormData
}
