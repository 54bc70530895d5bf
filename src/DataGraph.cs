/*
 * Keeps a bounded window of samples copied from the shared DataRecorder and draws it with GDI+ as
 * a time-versus-current chart with a grid, axis labels and a mouse hover readout. The time mode
 * decides how the window behaves: Last slides over the newest samples, FromTo holds a fixed index
 * range, and Expand or any other mode grows the time axis as it fills. The setters and OnNewData
 * update _data, the time range and the capacity _maxNumPoints, then refresh the polarity-adjusted
 * extremes that Draw reads. Draw keeps the Y axis limits between calls, so they change only when
 * the data nears or leaves an edge. The hover position lives in static fields that grabXandY and
 * mouseLeaveXY set and Draw reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Actuel
{
    public class DataGraph
    {
        /// <summary>
        /// Graph public properties.  Do not modify externally.
        /// </summary>
        public DataGraphProperties GraphProperties { get { return _graphProperties; } private set { _graphProperties = value; } }

        /// <summary>
        /// Constructor.  All public properties will be assigned user-default values.
        /// </summary>
        public DataGraph()
        {
            // Saved defaults are copied into the properties here, but Clear below still resets the
            // working range to 0..1 minute. TimeLast, TimeFrom and TimeTo take effect only once a
            // SetTime call applies them.
            _graphProperties.XTimeMode = ApplicationSettings.GetInstance().GraphXTimeMode;
            _graphProperties.YPolarityMode = ApplicationSettings.GetInstance().GraphYPolarityMode;
            _graphProperties.ZeroBaseline = ApplicationSettings.GetInstance().GraphZeroBaseline;
            _graphProperties.TimeLast = ApplicationSettings.GetInstance().GraphXTimeLastMins;
            _graphProperties.TimeFrom = ApplicationSettings.GetInstance().GraphXTimeFromMins;
            _graphProperties.TimeTo = ApplicationSettings.GetInstance().GraphXTimeToMins;

            // _data must exist before Clear runs, since Clear empties it.
            _data = new List<double>();
            // The default resolution is in minutes: 0.00166666667 × 60 gives 0.1 s per sample.
            _timeIncrement = 0.00166666667;

            // With the default resolution, Clear yields a 0..1 minute window that holds 601 points
            // (600 steps plus the start point).
            Clear();
        }

      

        /// <summary>
        /// Stores the cursor position in static fields, so every DataGraph instance sees the same
        /// hover state. Draw reads it on the next paint and cancels the hover if the point lies
        /// outside the plot area.
        /// </summary>
        public static void grabXandY(float xPos, float yPos)
        {
            xPosition = xPos;
            yPosition = yPos;
            inHover = true;
        }

        /// <summary>
        /// Ends the hover. Draw also ends it by itself when the stored position falls outside the
        /// plot area.
        /// </summary>
        public static void mouseLeaveXY()
        {
            inHover = false;
        }

        /// <summary>
        /// Writes the current properties back as defaults; the constructor reads the same six
        /// settings.
        /// </summary>
        public void SaveDefaultProperties()
        {
            ApplicationSettings.GetInstance().GraphXTimeMode = _graphProperties.XTimeMode;
            ApplicationSettings.GetInstance().GraphYPolarityMode = _graphProperties.YPolarityMode;
            ApplicationSettings.GetInstance().GraphZeroBaseline = _graphProperties.ZeroBaseline;
            ApplicationSettings.GetInstance().GraphXTimeLastMins = _graphProperties.TimeLast;
            ApplicationSettings.GetInstance().GraphXTimeFromMins = _graphProperties.TimeFrom;
            ApplicationSettings.GetInstance().GraphXTimeToMins = _graphProperties.TimeTo;
        }

        /// <summary>
        /// Clear all stored data.
        /// </summary>
        public void Clear()
        {
            // Keeps _timeIncrement and the graph properties, and resets only the range, capacity,
            // axis limits and data.
            _timeStart = 0.0;
            _timeEnd = 1.0;
            _maxNumPoints = _calculateMaxNumPointsGraphData();
            // Zero axis limits put the margin percentages in Draw under the lower threshold, so
            // the first Draw recomputes both limits from the data.
            _graphMin = 0.0; _graphMax = 0.0;
            _data.Clear();
            _updateGraphDataInformation();
        }


        #region Graph Data Properties

        /// <summary>
        /// Set time mode and ranges.
        /// </summary>
        /// <param name="xTimeMode">Next time mode state</param>
        /// <param name="timeStartMins">Time start in minutes, only for XTimeMode.FromTo.Only update time start/end in FromTo mode.</param>
        /// <param name="timeEndMins">Ending time in minutes.  For Last mode, this represents the number of previous minutes to look at.</param>
        public void SetTimeModeRangeMins(DataGraphProperties.XTimeModeEnum xTimeMode, double timeStartMins, double timeEndMins)
        {
            _graphProperties.XTimeMode = xTimeMode;
            switch (_graphProperties.XTimeMode)
            {
                // Last mode ignores timeStartMins. The window always starts at 0 and timeEndMins
                // is its length, so the capacity is the number of newest points that fit in that
                // many minutes.
                case DataGraphProperties.XTimeModeEnum.Last:
                    _timeStart = 0;
                    _timeEnd = timeEndMins;
                    _graphProperties.TimeLast = _timeEnd;
                    _maxNumPoints = _calculateMaxNumPointsGraphData();
                    if (_data.Count > _maxNumPoints)
                    {
                        // Drops the oldest samples from the front until the count equals the new
                        // capacity; e.g. 700 points with capacity 601 removes 99.
                        for (int z=_data.Count - _maxNumPoints, w=0; w<z; w++)
                        {
                            _data.RemoveAt(0);
                        }                        
                    }
                    break;
                // FromTo reloads from the recorder the samples whose indices fall between the two
                // times; see _updateData.
                case DataGraphProperties.XTimeModeEnum.FromTo:
                    _timeStart = timeStartMins;
                    _timeEnd = timeEndMins;
                    _graphProperties.TimeFrom = timeStartMins;
                    _graphProperties.TimeTo = timeEndMins;
                    _maxNumPoints = _calculateMaxNumPointsGraphData();
                    _updateData(true);
                    break;
                // Expand and any unknown mode span all recorded data, with at least one minute of
                // axis, and reload every recorded sample.
                case DataGraphProperties.XTimeModeEnum.Expand:
                default:
                    DataRecorder dataRecorder = DataRecorder.GetInstance();
                    double dataMin = dataRecorder.CalculateStartTimeMinutes();
                    double dataMax = dataRecorder.CalculateEndTimeMinutes();
                    _timeStart = dataMin;
                    // e.g. a recorder end of 0.4 minutes gives an axis end of 1.0.
                    _timeEnd = dataMax > 1.0 ? dataMax : 1.0;
                    _maxNumPoints = _calculateMaxNumPointsGraphData();
                    _updateData(false);
                    if (_data.Count > _maxNumPoints)
                    {
                        // When the reloaded data exceeds capacity, the end is recomputed from the
                        // capacity and then the capacity from the new end. This lengthens the axis
                        // by about one increment.
                        _timeEnd = _calculateTimeEndGraphData();
                        _maxNumPoints = _calculateMaxNumPointsGraphData();
                    }
                    break;                
            }
            // Extremes are refreshed after every mode, because the data set may have been trimmed
            // or reloaded.
            _updateGraphDataInformation();
        }

        /// <summary>
        /// Reuses the current working start and end, so switching to Last takes the old end as the
        /// window length; e.g. FromTo 5..10 becomes Last showing 10 minutes.
        /// </summary>
        public void SetTimeMode(DataGraphProperties.XTimeModeEnum xTimeMode)
        {
            _graphProperties.XTimeMode = xTimeMode;
            SetTimeModeRangeMins(xTimeMode, _timeStart, _timeEnd);
        }

        public void SetTimeRangeMins(double timeStartMins, double timeEndMins)
        {
            // The From/To properties are stored even when the current mode is not FromTo, so they
            // are kept for a later switch. In Last mode only timeEndMins is used.
            _graphProperties.TimeFrom = timeStartMins;
            _graphProperties.TimeTo = timeEndMins;
            SetTimeModeRangeMins(_graphProperties.XTimeMode,timeStartMins, timeEndMins);
        }

        /// <summary>
        /// Set data graph capture time resolution.  Resolution is in minutes.
        /// </summary>
        /// <param name="timeIncrementMins"></param>
        public void SetTimeIncrementMins(double timeIncrementMins)
        {
            // Zero is ignored because the increment divides the time range when the capacity is
            // computed.
            if (timeIncrementMins == 0)
                return;

            _timeIncrement = timeIncrementMins;
            _maxNumPoints = _calculateMaxNumPointsGraphData();

            // If the existing data no longer fits, the capacity is raised to the data count and
            // the axis end is stretched to match, and no samples are dropped. E.g. 500 ms on a
            // 0..1 minute range gives capacity 121; 601 stored points then raise it to 601, with
            // an end near 5.01 minutes.
            if (_data.Count > _maxNumPoints)
            {
                _maxNumPoints = _data.Count;
                _timeEnd = _calculateTimeEndGraphData();                
            }
        }

        /// <summary>
        /// Set data graph capture time resolution.  Resolution is in milliseconds.
        /// </summary>
        /// <param name="timeIncrementMilliseconds"></param>
        public void SetTimeIncrementMilliseconds(int timeIncrementMilliseconds)
        {
            // Floating-point division keeps sub-minute values; e.g. 100 ms gives about 0.001667
            // minutes. A value of 0 ms is ignored by the callee.
            SetTimeIncrementMins(timeIncrementMilliseconds / 1000.0 / 60.0);
        }

        public void SetPolarityMode(DataGraphProperties.YPolarityModeEnum yPolarityMode, bool zeroBaseline)
        {
            // Only the extremes are refreshed here; Draw recomputes the axis from them on the next
            // paint.
            _graphProperties.YPolarityMode = yPolarityMode;
            _graphProperties.ZeroBaseline = zeroBaseline;
            _updateGraphDataInformation();
        }

        public void SetZeroBaseline(bool zeroBaseline)
        {
            SetPolarityMode(_graphProperties.YPolarityMode, zeroBaseline);
        }

        /// <summary>
        /// Update the internal buffer with new data, and re-evaluate if time window needs to change.
        /// </summary>
        /// <param name="numberOfSamples">Update data window with the number of samples in circular buffer.</param>
        public void OnNewData(int numberOfSamples)
        {
            double nextDataPoint;
            // The new samples are the last numberOfSamples entries in the recorder, so indices run
            // from totalDataCount − numberOfSamples to totalDataCount − 1. The first failed read
            // stops the rest of the batch.
            int totalDataCount = DataRecorder.GetInstance().GetDataCount();

            for (int z = 0; z < numberOfSamples; z++)
            {
                int dataIndex = totalDataCount - numberOfSamples + z;
                if (!DataRecorder.GetInstance().GetDataPointAt(dataIndex, out nextDataPoint))
                    return;

                switch (_graphProperties.XTimeMode)
                {
                    // Last works as a sliding window: at capacity, the oldest point is dropped
                    // before the newest is added.
                    case DataGraphProperties.XTimeModeEnum.Last:
                        if (_data.Count == _maxNumPoints)
                            _data.RemoveAt(0);
                        _data.Add(nextDataPoint);
                        break;
                    // FromTo keeps only the first samples up to capacity and discards later ones.
                    case DataGraphProperties.XTimeModeEnum.FromTo:
                        if (_data.Count < _maxNumPoints)
                        {
                            _data.Add(nextDataPoint);
                        }
                        break;
                    case DataGraphProperties.XTimeModeEnum.Expand:
                    default:
                        // Expand multiplies the end value by 1.5 once the list is at least 80%
                        // full. E.g. end 1.0 with capacity 601 reaches 481 points (0.8003), giving
                        // end 1.5 and capacity 901. The Count > 1 test skips the check for an
                        // empty or single-point list.
                        if (_data.Count > 1 && ( (double)_data.Count / _maxNumPoints) >= THRESHOLD_GRAPH_EXPAND)
                        {
                            _timeEnd =  (_timeEnd * 1.5);
                            _maxNumPoints = _calculateMaxNumPointsGraphData();
                        }
                        _data.Add(nextDataPoint);
                        break;                    
                }
                // Extremes are recomputed after every sample by scanning the whole list with Min
                // and Max.
                _updateGraphDataInformation();
            }
        }

        #endregion

        #region Drawing Functions

        /// <summary>
        /// Private enum for Y axis unit conversion (10^x base unit).
        /// </summary>
        private enum YUnits
        {
            nA,
            uA,
            mA
        }

        /// <summary>
        /// Draw changes state as well as painting: it rewrites _graphMin, _graphMax and the hover
        /// fields. Repeated paints therefore settle on stable axis limits, and the hover readout
        /// follows the latest cursor position.
        /// </summary>
        public void Draw(Graphics dc, Rectangle controlRect)
        {
            // precalculations
            double dataRange = _dataMax - _dataMin;
            double graphRange = _graphMax - _graphMin;
            double yTopDelta = _graphMax - _dataMax;
            double yBotDelta = _dataMin - _graphMin;
            // These are the gaps between the data extremes and the axis limits, as a fraction of
            // the axis range. A zero range gives 0, which forces the limits to be recomputed
            // below.
            double yTopDeltaPercent = (graphRange > 0 ? yTopDelta / graphRange : 0);
            double yBotDeltaPercent = (graphRange > 0 ? yBotDelta / graphRange : 0);

            // Precalculations for Y axis range adjustment thresholds
            if (yTopDeltaPercent < Math.Abs(THRESHOLD_AXIS_MARGINAL) || yTopDeltaPercent > Math.Abs(THRESHOLD_AXIS_MAXIMAL))
            {
                // The top limit is reset only when its gap falls under 2.5% or exceeds 12.5% of
                // the range, which gives hysteresis. The new limit adds 12.5% of the data range,
                // or of the value itself when the data is flat; e.g. data 0..100 gives a top of
                // 112.5.
                _graphMax = (dataRange == 0) ? (_dataMax + Math.Abs((_dataMax * MARGIN_FACTOR_DEFAULT))) : (_dataMax + Math.Abs((dataRange * MARGIN_FACTOR_DEFAULT)));
            }

            if (yBotDeltaPercent < Math.Abs(THRESHOLD_AXIS_MARGINAL) || yBotDeltaPercent > Math.Abs(THRESHOLD_AXIS_MAXIMAL))
            {
                // The same rule, mirrored for the bottom limit.
                _graphMin = (dataRange == 0) ? (_dataMin - Math.Abs((_dataMin * MARGIN_FACTOR_DEFAULT))) : (_dataMin - Math.Abs((dataRange * MARGIN_FACTOR_DEFAULT)));
            }

            // determine X axis units: secs or mins            
            string xAxisText;
            bool isInMinutes = true;
            // Ranges of one minute or less are labelled in seconds. xTimeLabelMins carries this
            // choice to the hover readout.
            if ((_timeEnd - _timeStart) <= 1.0)
            {
                xAxisText = X_AXIS_TEXT_IN_SECS;
                isInMinutes = false;
                xTimeLabelMins = false;
            }
            else
            {
                xAxisText = X_AXIS_TEXT_IN_MINS;
                xTimeLabelMins = true;
            }

            // determine Y axis units: nA uA mA
            string yAxisText;
            YUnits yAxisUnits;
            // Stored values are scaled as amperes. nA is chosen while the top and the bottom's
            // magnitude are both under 2 uA, uA while they are under 2 mA, and mA otherwise. E.g.
            // a top of 1.5e-6 shows as 1500 nA, and 5e-6 as 5 uA.
            if (((_graphMax * YUNIT_FACTOR_1E6) < GRAPH_MIN_DISPLAYED_BASE_UNIT) && ((Math.Abs(_graphMin) * YUNIT_FACTOR_1E6) < GRAPH_MIN_DISPLAYED_BASE_UNIT))
            {
                yAxisText = Y_AXIS_TEXT_IN_nA;
                yAxisUnits = YUnits.nA;
            }
            else if (((_graphMax * YUNIT_FACTOR_1E3) < GRAPH_MIN_DISPLAYED_BASE_UNIT) && ((Math.Abs(_graphMin * YUNIT_FACTOR_1E3) < GRAPH_MIN_DISPLAYED_BASE_UNIT)))
            {
                yAxisText = Y_AXIS_TEXT_IN_uA;
                yAxisUnits = YUnits.uA;
            }
            else
            {
                yAxisText = Y_AXIS_TEXT_IN_mA;
                yAxisUnits = YUnits.mA;
            }

            graphRange = _graphMax - _graphMin;
            double graphMinInYUnits = _yToYUnits(_graphMin, yAxisUnits);
            double graphMaxInYUnits = _yToYUnits(_graphMax, yAxisUnits);
            double graphRangeYUnits = _yToYUnits(graphRange, yAxisUnits);
            // The divider is the largest of 1, 10, 100 or 1000 not above the range in display
            // units. Rounding then snaps the limits to whole multiples of that power of ten.
            double graphDivider = 1;
            if (graphRangeYUnits >= 1000)
            {
                graphDivider = 1000;
            }
            else if (graphRangeYUnits >= 100)
            {
                graphDivider = 100;
            }
            else if (graphRangeYUnits >= 10)
            {
                graphDivider = 10;
            }
            graphRangeYUnits /= graphDivider;
            graphMaxInYUnits /= graphDivider;
            graphMinInYUnits /= graphDivider;

            // Limits within 2 scaled units of zero snap to zero, then the bottom is floored and
            // the top ceiled. E.g. 130..870 nA: divider 100 gives 1.3..8.7, the bottom snaps to 0
            // and the top ceils to 9, so the axis becomes 0..900 nA.
            if (graphRangeYUnits <= 10)
            {
                graphMinInYUnits = (graphMinInYUnits <= 2 && graphMinInYUnits >= 0) ? 0.0 : graphMinInYUnits;
                graphMaxInYUnits = (graphMaxInYUnits >= -2 && graphMaxInYUnits <= 0) ? 0.0 : graphMaxInYUnits;

                graphMinInYUnits = Math.Floor(graphMinInYUnits);
                graphMaxInYUnits = Math.Ceiling(graphMaxInYUnits);
            }

            graphRangeYUnits *= graphDivider;
            graphMaxInYUnits *= graphDivider;
            graphMinInYUnits *= graphDivider;

            _graphMin = _yUnitsToY(graphMinInYUnits, yAxisUnits);
            _graphMax = _yUnitsToY(graphMaxInYUnits, yAxisUnits);

            // Rounding is kept from pushing the axis across zero when all the data lies on one
            // side of it.
            if (_graphMin < 0.0 && _dataMin >= 0.0)
                _graphMin = 0.0;
            if (_graphMax > 0.0 && _dataMax <= 0.0)
                _graphMax = 0.0;

            // negative polarity is displayed as absolute values
            if (this._graphProperties.YPolarityMode == DataGraphProperties.YPolarityModeEnum.Neg)
            {
                // Negative mode shows magnitudes, so the limits swap and become positive, e.g.
                // −900..0 becomes 0..900. The Y labels get a minus sign prefixed below.
                double previousGraphMax = _graphMax;
                _graphMax = Math.Abs(_graphMin);
                _graphMin = Math.Abs(previousGraphMax);
            }

            graphRange = _graphMax - _graphMin;
            graphRangeYUnits = _yToYUnits(graphRange, yAxisUnits);

            // draw background panel
            Color panelBackground = Color.FromArgb(0, 0, 0);
            dc.Clear(panelBackground);

            // draw external margin
            Pen borderPen = new Pen(Color.FromArgb(64, 32, 32));
            dc.DrawRectangle(borderPen, Rectangle.Inflate(controlRect, -10, -10));

            // draw panel area            
            Rectangle innerRect = new System.Drawing.Rectangle(new System.Drawing.Point(80, 40), Rectangle.Inflate(controlRect, -65, -50).Size);
            // The plot area is anchored at (80, 40) and is 130 pixels narrower and 100 pixels
            // shorter than the control, which leaves room for the axis labels.
            Color innerBorderColor = Color.LemonChiffon;
            Pen innerBorderPen = new Pen(innerBorderColor);
            dc.DrawLine(innerBorderPen, new System.Drawing.Point(innerRect.Left, innerRect.Bottom), new System.Drawing.Point(innerRect.Right, innerRect.Bottom));
            dc.DrawLine(innerBorderPen, new System.Drawing.Point(innerRect.Left, innerRect.Bottom), new System.Drawing.Point(innerRect.Left, innerRect.Top));

            // draw grid
            Pen gridPen = new Pen(Color.SaddleBrown);
            Font axisNumbersFont = new Font("Tahoma", 9.75f);
            SolidBrush axisNumbersBrush = new SolidBrush(innerBorderColor);
            // Both axes get ten equal divisions whatever the control size.
            double gridX = (double)innerRect.Width / 10;
            double gridY = (double)innerRect.Height / 10;            
            double timeDelta = _timeEnd - _timeStart;

            // draw X grid
            for (int z = 1; z <= 10; z++)
            {                
                // Adding 0.5 before the int cast rounds to the nearest pixel for positive
                // coordinates.
                int gridXPos = (int)(innerRect.Left + (z * gridX + 0.5));
                System.Drawing.Point gridXBottom = new System.Drawing.Point(gridXPos, innerRect.Bottom - 1);
                dc.DrawLine(gridPen, gridXBottom, new System.Drawing.Point(gridXPos, innerRect.Top));

                // draw X grid/axis numbers
                string txt;
                double tick = _timeStart + (timeDelta / 10) * z;
                // Minute labels go on every second line. Second labels go on every fifth line,
                // converted from minutes by ×60; e.g. a 0..1 range labels 30 and 60.
                if ((z % 2 == 0) && isInMinutes)
                {
                    txt = tick.ToString("0.0");

                    System.Drawing.SizeF szTxt = dc.MeasureString(txt, axisNumbersFont);
                    dc.DrawString(txt, axisNumbersFont, axisNumbersBrush, new System.Drawing.PointF(gridXBottom.X - (szTxt.Width / 2), gridXBottom.Y + 5));

                }
                else if (z % 5 == 0 && !isInMinutes)
                {
                    tick *= 60;
                    txt = tick.ToString("0");

                    System.Drawing.SizeF szTxt = dc.MeasureString(txt, axisNumbersFont);
                    dc.DrawString(txt, axisNumbersFont, axisNumbersBrush, new System.Drawing.PointF(gridXBottom.X - (szTxt.Width / 2), gridXBottom.Y + 5));
                }
            }

            // draw Y grid
            for (int z = 0; z <= 10; z++)
            {
                int gridYPos = (int)(innerRect.Bottom - (z * gridY + 0.5));
                System.Drawing.Point gridYBottom = new System.Drawing.Point(innerRect.Left + 1, gridYPos);
                // The bottom division coincides with the drawn axis, so it gets a label but no
                // grid line.
                if (z != 0)
                {
                    dc.DrawLine(gridPen, gridYBottom, new System.Drawing.Point(innerRect.Right, gridYPos));
                }

                // draw Y grid/axis numbers                
                if ((z % 2 == 0) || z == 0)
                {
                    // Each label is the axis value at that division in the chosen unit; e.g. an
                    // axis of 0..900 nA puts 180.00 at the second division.
                    string txt = (_yToYUnits(((graphRange * z) / 10.0) + _graphMin, yAxisUnits).ToString("0.00"));

                    if (this._graphProperties.YPolarityMode == DataGraphProperties.YPolarityModeEnum.Neg)
                        txt = "-" + txt;

                    System.Drawing.SizeF szTxt = dc.MeasureString(txt, axisNumbersFont);
                    dc.DrawString(txt, axisNumbersFont, axisNumbersBrush, new System.Drawing.PointF(gridYBottom.X - szTxt.Width - 5, gridYBottom.Y - szTxt.Height / 2));
                }
            }

            // draw axis labels
            Font axisLabelFont = new Font("Tahoma", 9.75f);
            SolidBrush axisLabelBrush = new SolidBrush(innerBorderColor);
            SizeF txtSize = dc.MeasureString(xAxisText, axisLabelFont);
            dc.DrawString(xAxisText, axisLabelFont, axisLabelBrush, ((innerRect.Left + (innerRect.Width) / 2) - (txtSize.Width / 2)), innerRect.Bottom + 20);
            txtSize = dc.MeasureString(yAxisText, axisLabelFont);
            dc.DrawString(yAxisText, axisLabelFont, axisLabelBrush, innerRect.Left - 50, innerRect.Bottom - ((innerRect.Height) / 2) - (txtSize.Height / 2));

            // draw plot
            Pen plotPen = new Pen(Color.Khaki);
            // X positions scale by sample index against the capacity, not the current count. A
            // partly filled window therefore draws from the left and stops short of the right
            // edge.
            double plotYScaleFactor = (innerRect.Height / graphRange);
            double plotXScaleFactor = (double)innerRect.Width / (_maxNumPoints - 1);
            Point previousPoint = new Point();

            if (_data.Count > 1)
            {
                int count = 0;
                double y = 0.0;
                double yPrevious = 0.0;
                Point prevPoint = new Point();
                Point nextPoint = new Point();

                ////////////////////////
                //Fix for special case when we should only display one pixel
                // but a large number of data, shrink the drawn area and rely on display adapter black magic to do it properly so we dont' get a black screen of death
                

                //First, Determine how many pixels are we gonna draw on
                int displayResolutionXAxisScaleFactor = 1;
                double plotMaxDisplayablePixelsX = 15360;
                // At most 15360 points are visited. The step is the count divided by that limit,
                // rounded up; e.g. 40000 points give a step of 3.
                displayResolutionXAxisScaleFactor = (int)(Math.Ceiling(_data.Count / plotMaxDisplayablePixelsX));

                Console.WriteLine("Count: " + _data.Count + ", Resolution Scale: " + displayResolutionXAxisScaleFactor);

                // Skipped points still advance count by the step, so drawn points keep their true
                // index positions.
                for (int z = 0; z < _data.Count; z+=displayResolutionXAxisScaleFactor)
                {
                    y = _data[z];

                     // Pos clamps negative values to zero. Neg plots the magnitude of negative
                     // values and zero for positive ones, matching the flipped axis.
                     switch (this._graphProperties.YPolarityMode) 
                     {
                         case DataGraphProperties.YPolarityModeEnum.Pos:
                             y = y > 0 ? y : 0;
                             break;
                         case DataGraphProperties.YPolarityModeEnum.Neg:
                             y = y < 0 ? Math.Abs(y) : 0;
                             break;
                         case DataGraphProperties.YPolarityModeEnum.Dual:
                         default:
                             break;
                     }

                    // A segment is drawn only from the second visited point on, joining the
                    // previous visited value to this one.
                    if (count > 0)
                    {
                        prevPoint.X = (int)(innerRect.Left + ((count-displayResolutionXAxisScaleFactor) * plotXScaleFactor) + 0.5);
                        prevPoint.Y = (int)(innerRect.Bottom - ((yPrevious - _graphMin) * plotYScaleFactor) + 0.5);
                        // Points above the plot area are clamped to its top edge.
                        prevPoint.Y = prevPoint.Y < innerRect.Top ? innerRect.Top : prevPoint.Y;

                        nextPoint.X = (int)(innerRect.Left + (count * plotXScaleFactor) + 0.5);
                        nextPoint.Y = (int)(innerRect.Bottom - ((y - _graphMin) * plotYScaleFactor) + 0.5);                        
                        nextPoint.Y = nextPoint.Y < innerRect.Top ? innerRect.Top : nextPoint.Y;

                        dc.DrawLine(plotPen, prevPoint, nextPoint);
                        // previousPoint ends up as the last drawn point, which the hover code uses
                        // as the right edge of the plotted data.
                        previousPoint = nextPoint;
                    }
                    yPrevious = y;
                    count+=displayResolutionXAxisScaleFactor;

                }
            }

            // overlay: data info
            Font axisInfoFont = new Font("Tahoma", 8.25f);
            SolidBrush axisInfoBrush = new SolidBrush(innerBorderColor);
            Point infoPoint = new Point(innerRect.Left + 5, innerRect.Top - (int)(dc.MeasureString("info", axisInfoFont).Height) - 2);
            dc.DrawString("Min: " + _yToYUnits(_dataMin, yAxisUnits).ToString("0.00") + "    Max: " + _yToYUnits(_dataMax, yAxisUnits).ToString("0.00") + " " + yAxisText, axisInfoFont, axisInfoBrush, infoPoint);

            // Drawing objects are disposed here because each paint creates new ones.
            borderPen.Dispose();            
            innerBorderPen.Dispose();
            gridPen.Dispose();
            plotPen.Dispose();
            axisNumbersBrush.Dispose();
            axisLabelBrush.Dispose();
            axisInfoBrush.Dispose();

            axisNumbersFont.Dispose();
            axisLabelFont.Dispose();
            axisInfoFont.Dispose();

             

            //If mouse is in hover state, then grab X and Y values and call helper function.
            //checks to see if xPos and yPos came from MouseMove event and are inside the inner rectangle.
            //if yes, draw a line where hover is for reference.
            Pen hoverLine = new Pen(Color.DarkRed);
            int tCount = _data.Count();

            // MouseLeave event sometimes does not get fired because processor is too busy.  In that case check to see
            //mouse pointer is still inside the graph, otherwise dont display tooltip or end mouse hover.

            if (xPosition < innerRect.Left || xPosition > innerRect.Right || yPosition < innerRect.Top || yPosition > innerRect.Bottom)
            {
                // Hover is ended whenever the stored position lies outside the plot area.
                inHover = false;
            }


            



            if (inHover)
            {
                // The cursor time comes from its fraction of the plot width and is first computed
                // in seconds. It is turned back into minutes when minute labels are used, and a
                // minute value over 3600 is divided by 3600. E.g. a 0..1 range, width 500 and a
                // cursor 125 px in gives 15 s.
                timeToSend = (_timeStart + timeDelta / innerRect.Width * (xPosition - innerRect.Left)) * 60;
                if (xTimeLabelMins)
                {
                    timeToSend /= 60;
                }
                if (xTimeLabelMins && timeToSend > 3600)
                {
                    timeToSend = ( ( (timeToSend / 60) / 60) );
                }

                // visual signal
                int d = previousPoint.X - innerRect.Left;
                int x = (int)(xPosition - innerRect.Left);
                string stringValue = "Error";
                float itemYValue;

                // Only positions left of the last drawn point report a value; further right, the
                // readout is marked not available.
                if (xPosition < previousPoint.X)
                {
                    float ratio = (float)x / d;
                    int i = (int)Math.Round((ratio * (tCount - 1)));
                    itemYValue = 0.0f;
                    // An index outside the list leaves the value at zero and does not stop the
                    // paint.
                    try
                    {
                        itemYValue = (float)_data[i];
                    }
                    catch
                    {                   
                    
                    }

                    // The marker line is drawn at the index's plot position, which can sit
                    // slightly off the cursor.
                    dc.DrawLine(hoverLine, new Point((int)((innerRect.Left + i * plotXScaleFactor) + 0.5), innerRect.Bottom), new Point((int)((innerRect.Left + i * plotXScaleFactor) + 0.5), innerRect.Top));
                    // The value is formatted in the same unit as the Y axis.
                    switch (yAxisUnits)
                    {
                        case YUnits.mA:
                            stringValue = ((1000.0f * itemYValue).ToString() + " mA");
                            break;
                        case YUnits.uA:
                            stringValue = ((1000000.0f * itemYValue).ToString() + " uA");
                            break;
                        case YUnits.nA:
                            stringValue = ((1000000000.0f * itemYValue).ToString() + " nA");
                            break;

                    }

                    FormData.SetHoverData(stringValue);
                }
                else
                {
                    FormData.SetHoverDataNotAvailable();
                }

                // The time is reported whenever hover is active, even when no value is.
                FormData.SetHoverTime(timeToSend, xTimeLabelMins);
            }
            hoverLine.Dispose();

        }
        #endregion

        #region Private Data Members

        /// <summary>
        /// Fill ratio at which Expand mode lengthens the time axis.
        /// </summary>
        private const double THRESHOLD_GRAPH_EXPAND = 0.8;
        /// <summary>
        /// Axis gap fractions: below the marginal one or above the maximal one, Draw recomputes a
        /// limit with the default margin.
        /// </summary>
        private const double THRESHOLD_AXIS_MARGINAL = 0.025;
        private const double THRESHOLD_AXIS_MAXIMAL = 0.125;
        private const double MARGIN_FACTOR_DEFAULT = 0.125;
        /// <summary>
        /// Factors from a stored value to mA, uA and nA; the conversion helpers fall back to the nA
        /// factor.
        /// </summary>
        private const double YUNIT_FACTOR_1E3 = 1000.0;
        private const double YUNIT_FACTOR_1E6 = 1e+06;
        private const double YUNIT_FACTOR_1E9 = 1e+09;
        /// <summary>
        /// Smallest value kept in a unit before Draw moves to the next larger unit.
        /// </summary>
        private const double GRAPH_MIN_DISPLAYED_BASE_UNIT = 2.0;
        private const string X_AXIS_TEXT_IN_SECS = "Time (secs.)";
        private const string X_AXIS_TEXT_IN_MINS = "Time (mins.)";
        private const string Y_AXIS_TEXT_IN_nA = "nA";
        private const string Y_AXIS_TEXT_IN_uA = "uA";
        private const string Y_AXIS_TEXT_IN_mA = "mA";

        /// <summary>
        /// Samples currently shown, oldest first; Last and FromTo keep the count at or below
        /// _maxNumPoints.
        /// </summary>
        private IList<double> _data;
        /// <summary>
        /// Number of samples that span the time range at the current increment; Draw also uses it
        /// as the basis for X spacing.
        /// </summary>
        private int _maxNumPoints;
        /// <summary>
        /// Axis limits, kept between Draw calls so that Draw's hysteresis can compare against them.
        /// </summary>
        private double _graphMin;
        private double _graphMax;
        /// <summary>
        /// Polarity-adjusted data extremes, set by _updateGraphDataInformation.
        /// </summary>
        private double _dataMin;
        private double _dataMax;

        private DataGraphProperties _graphProperties;

        /// <summary>
        /// Working time range and sample interval, all in minutes.
        /// </summary>
        private double _timeStart,
                       _timeEnd,
                       _timeIncrement;

        #endregion

        #region Private Functions for Data Recalculation

        /// <summary>
        /// Pos lifts the bottom to zero when the data dips below zero or a zero baseline is set,
        /// e.g. −0.2..5 becomes 0..5. Neg lowers the top to zero by the same rule, and Dual keeps
        /// both extremes.
        /// </summary>
        private void _updateGraphDataInformation()
        {            
            if (_data.Count > 0)
            {
                double min = _data.Min();
                double max = _data.Max();

                switch (_graphProperties.YPolarityMode)
                {
                    case DataGraphProperties.YPolarityModeEnum.Pos:
                        _dataMin = (min < 0 || _graphProperties.ZeroBaseline) ? 0 : min;
                        _dataMax = max;
                        break;
                    case DataGraphProperties.YPolarityModeEnum.Neg:
                        _dataMin = min;
                        _dataMax = (max > 0 || _graphProperties.ZeroBaseline) ? 0 : max;
                        break;
                    case DataGraphProperties.YPolarityModeEnum.Dual:
                    default:
                        _dataMin = min;
                        _dataMax = max;
                        break;
                }                
            }
            else
            {
                _dataMin = 0;
                _dataMax = 0;
            }
        }

        private int _calculateMaxNumPointsGraphData()
        {
            // Both ends of the range are counted, hence the +1. Convert.ToInt32 rounds to nearest,
            // so 1/0.00166666667 ≈ 599.9999999 gives 600, and 601 points.
            return Convert.ToInt32((_timeEnd - _timeStart) / _timeIncrement) + 1;
        }

        private double _calculateTimeEndGraphData()
        {
            // Multiplies the full point count by the increment, so the result lies one increment
            // past the end that the capacity implies.
            return ((_maxNumPoints * _timeIncrement) + _timeStart);
        }

        private void _updateData(bool fromTo)
        {            
            // Both branches start by emptying _data, and an empty recorder leaves it empty.
            _data.Clear();
            DataRecorder dataRecorder = DataRecorder.GetInstance();
            int totalDataCount = dataRecorder.GetDataCount();            
            if (totalDataCount == 0)
                return;

            if (fromTo)
            {
                // Times map to recorder indices as time divided by increment, so sample i sits i
                // increments after zero; e.g. 1..2 minutes at 0.1 s gives indices 600..1200.
                int from = Convert.ToInt32(_timeStart / _timeIncrement);
                int to = Convert.ToInt32(_timeEnd / _timeIncrement);
                if (from >= totalDataCount)
                {
                    return;
                }

                // The upper index is clipped to the last recorded sample; a start past the data
                // leaves the list empty.
                to = (to >= totalDataCount) ? totalDataCount - 1 : to;
                double nextDataPoint;
                for (int q = from; q <= to; q++)
                {
                    if (!dataRecorder.GetDataPointAt(q, out nextDataPoint))
                        return;

                    _data.Add(nextDataPoint);
                }
            }
            else
            {
                // Copies every recorded sample in enumeration order.
                foreach (CurrentSampleData sampleData in dataRecorder)
                {
                    _data.Add(sampleData.ValueAsDouble);
                }
            }
        }

        /// <summary>
        /// Converts a stored value to display units; any other unit falls to nA.
        /// </summary>
        private static double _yToYUnits(double y, YUnits yUnits)
        {
            switch (yUnits)
            {
                case YUnits.mA:
                    return (y * YUNIT_FACTOR_1E3);
                case YUnits.uA:
                    return (y * YUNIT_FACTOR_1E6);
                case YUnits.nA:
                default:
                    return (y * YUNIT_FACTOR_1E9);
            }
        }

        /// <summary>
        /// Inverse of _yToYUnits, used to turn rounded display limits back into stored values.
        /// </summary>
        private static double _yUnitsToY(double y, YUnits yUnits)
        {
            switch (yUnits)
            {
                case YUnits.mA:
                    return (y / YUNIT_FACTOR_1E3);
                case YUnits.uA:
                    return (y / YUNIT_FACTOR_1E6);
                case YUnits.nA:
                default:
                    return (y / YUNIT_FACTOR_1E9);
            }
        }
        #endregion

        /// <summary>
        /// Shared by all instances and set by the static hover methods.
        /// </summary>
        private static float xPosition, yPosition;
        private static bool inHover;
        /// <summary>
        /// Set by Draw: the last hover time sent, and whether the X axis is in minutes.
        /// </summary>
        private double timeToSend;
        private bool xTimeLabelMins;
    }
}
