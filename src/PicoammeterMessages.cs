/*
 * Turns raw text from the picoammeter into typed message objects. Parse splits a block of text
 * into lines, picks a message class from the character after a leading '&', and keeps only the
 * messages whose constructor reports them valid through the out parameter. Every message
 * constructor chains to the base, which stores the raw text and sets valid to false first, so a
 * subclass should set valid to true only after all its checks pass. SampleReadMessage decodes the
 * status, range, signed value and units of a standard sample line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Actuel
{
    /// <summary>
    /// Base of all parsed messages; each subclass constructor sets Type, which callers such as
    /// ControllerSentMessage switch on.
    /// </summary>
    public abstract class PicoammeterMessage
    {
        public enum MessageType
        {
            SampleReadMessage,
            SampleIntervalChangedMessage,
            DeviceIDMessage,
            ProductKeyMessage,
            HighSpeedSampleReadMessage,
        }

        public string RawMessage { get; private set; }
        public MessageType Type { get; protected set; }

        /// <summary>
        /// Every message starts out invalid; derived constructors decide whether it becomes valid.
        /// </summary>
        public PicoammeterMessage(string rawMessage, out bool valid)
        {
            this.RawMessage = rawMessage;
            valid = false;
        }

        /// <summary>
        /// Returns the valid messages found in rawMessage, in the order they appear, or null rather
        /// than an empty array when none are valid, so callers must check for null.
        /// </summary>
        public static PicoammeterMessage[] Parse(string rawMessage)
        {
            List<PicoammeterMessage> outputList = new List<PicoammeterMessage>();
            // Splitting on each newline character separately means that, when NewLine is CR LF,
            // each pair leaves an empty entry between its two parts; such entries fail the '&'
            // test below and are dropped, as are lines without a leading '&'.
            string[] splitMessages = rawMessage.Split(Environment.NewLine.ToCharArray());
                foreach (string message in splitMessages)
                {
                    // The length check guarantees that the type character at index 1 exists; a
                    // lone "&" is skipped.
                    if (message.StartsWith("&") && message.Length > 1)
                    {
                        bool valid;
                        // Uppercase S marks a standard sample read and lowercase s a high-speed
                        // one. Each branch continues to the next line, so at most one class is
                        // tried per line, and a line with any other type letter is ignored.
                        if (message.Substring(1, 1) == "S")
                        {
                            valid = false;
                            SampleReadMessage m = new SampleReadMessage(message, out valid);
                            if (valid == true)
                            {
                                outputList.Add(m);
                            }
                            continue;
                        }
                        if (message.Substring(1, 1) == "s")
                        {
                            valid = false;
                            HighSpeedSampleReadMessage m = new HighSpeedSampleReadMessage(message, out valid);
                            if (valid == true)
                            {
                                outputList.Add(m);
                            }
                            continue;
                        }
                        if (message.Substring(1, 1) == "I")
                        {
                            valid = false;
                            SampleIntervalChangedMessage m = new SampleIntervalChangedMessage(message, out valid);
                            if (valid == true)
                            {
                                outputList.Add(m);
                            }
                            continue;
                        }
                        if (message.Substring(1, 1) == "P")
                        {
                            valid = false;
                            DeviceIDMessage m = new DeviceIDMessage(message, out valid);
                            if (valid == true)
                            {
                                outputList.Add(m);
                            }
                            continue;
                        }
                        if (message.Substring(1, 1) == "K")
                        {
                            valid = false;
                            ProductKeyMessage m = new ProductKeyMessage(message, out valid);
                            if (valid == true)
                            {
                                outputList.Add(m);
                            }
                            continue;
                        }
                    }
                }
                if (outputList.Count > 0)
                {
                    return outputList.ToArray();
                }
                return null;
       }
    }

    /// <summary>
    /// Shared holder for the fields of both kinds of sample read; it parses nothing itself and
    /// leaves valid false.
    /// </summary>
    public class SampleReadMessageBase : PicoammeterMessage
    {
        public enum SamplePolarity
        {
            Positive,
            Negative
        }

        public enum SampleStatus
        {
            Stable,
            Unstable,
            UnderRange,
            OverRange
        }
        /// <summary>
        /// The value returned in the read message.
        /// </summary>
        public string Value { get; protected set; }

        /// <summary>
        /// The polarity of the sample.
        /// </summary>
        public SamplePolarity Polarity { get; protected set; }

        /// <summary>
        /// The stability of the sample.
        /// </summary>
        public SampleStatus Status { get; protected set; }

        /// <summary>
        /// The current range of the picoammeter.
        /// </summary>
        public string Range { get; protected set; }

        /// <summary>
        /// The units of the sample.
        /// </summary>
        public string Units { get; protected set; }

        public SampleReadMessageBase(string rawMessage, out bool valid)
            : base(rawMessage, out valid)
        {
        }
    }

    /// <summary>
    /// Parses a line of four comma-separated fields: status, range, signed value and units. For
    /// example, "&amp;S=,R=200nA,+12.34,nA" gives Status Stable, Range "200nA", Polarity Positive,
    /// Value "12.34" and Units "nA".
    /// </summary>
    public class SampleReadMessage : SampleReadMessageBase
    {
        public SampleReadMessage(string rawMessage, out bool valid)
            : base(rawMessage, out valid)
        { 
            // Defaults
            this.Type = MessageType.SampleReadMessage;
            // Set again here so that every early return below leaves the message invalid.
            valid = false;

            // Check for status, range, sample, units
            string[] input = rawMessage.Split(',');
            // Any field count other than four, including one caused by an extra comma, rejects the
            // line.
            if (input.Length != 4)
            {
                return;
            }

            string sample = input[0];
            string range = input[1];
            string value = input[2];
            string unit = input[3];

            // First should be '&S'
            if (!sample.StartsWith("&S"))
            {
                return;
            }

            // Checking for status
            switch (sample.Substring(2, 1))
            {
                // The third character of the first field encodes the status: '=' stable, '*'
                // unstable, '<' under range, '>' over range.
                case "=":
                    this.Status = SampleStatus.Stable;
                    break;
                case "*":
                    this.Status = SampleStatus.Unstable;
                    break;
                case "<":
                    this.Status = SampleStatus.UnderRange;
                    break;
                case ">":
                    this.Status = SampleStatus.OverRange;
                    break;
                // Any other status character is treated as Unstable instead of rejecting the line.
                default:
                    this.Status = SampleStatus.Unstable;
                    break;
            }

            

            // Range
            this.Range = range.Substring(range.IndexOf('=') + 1);
            // Range keeps the text after the first '=', or the whole field if there is none, and
            // must end in 'A'. Fields assigned before a failed check stay set, but Parse discards
            // the message because valid remains false.
            if (!this.Range.EndsWith("A"))
            {
                return;
            }

            // A value without a leading '+' or '-' is rejected; the sign is stored as Polarity and
            // stripped from Value, so Value holds only the magnitude text.
            if (value.Substring(0, 1) == "+")
            {
                this.Polarity = SamplePolarity.Positive;
            }
            else if (value.Substring(0, 1) == "-")
            {
                this.Polarity = SamplePolarity.Negative;
            }
            else
            {
                return;
            }

            // Value
            this.Value = value.Remove(0, 1);

            // Units
            this.Units = unit.Substring(0, 2);
            // Only the first two characters of the units field are kept, so "nAx" becomes "nA",
            // and the result must end in 'A'.
            if (!this.Units.EndsWith("A"))
            {
                return;
            }

            // Everything is ok
            valid = true;
        }
    }
}
