/*
 * Wraps the serial link to a picoammeter in a process-wide controller. Public methods build short
 * ASCII commands starting with '&' and pass them to ComManager. Text from the port comes back
 * through ReadComManagerEvent. Every successful write and every received block is reported on
 * events whose handlers are each started with BeginInvoke, so they run on thread-pool threads
 * rather than on the caller's or the port's thread. Received text is also passed to
 * PicoammeterMessage.Parse, and each parsed message gets its own InterpretedMessageEvent_NTS call.
 * Range, sampling interval and sampling flag are cached here and change only after the matching
 * command was written.
 */
using System;

namespace Actuel
{
    /// <summary>
    /// Carries one block of text read from the port as ComManager delivered it, which may be
    /// several lines joined by newlines.
    /// </summary>
    public class ControllerRawMessageReceivedEventArgs : EventArgs
    {
        string _message;

        public ControllerRawMessageReceivedEventArgs( string message )
        {
            _message = message;
        }

        public string Message
        {
            get { return _message; }
        }
    }

    public class ControllerRawCommandSentEventArgs : EventArgs
    {
        private string _command;

        public ControllerRawCommandSentEventArgs( string command )
        {
            _command = command;
        }

        public string Command
        {
            get { return _command; }
        }
    }

    /// <summary>
    /// Carries one message produced by PicoammeterMessage.Parse; a single received block can yield
    /// several of these, each raised separately.
    /// </summary>
    public class ControllerInterpretedMessageEventArgs : EventArgs
    {
        PicoammeterMessage _message;

        public ControllerInterpretedMessageEventArgs( PicoammeterMessage message )
        {
            _message = message;
        }

        public PicoammeterMessage Message
        {
            get { return _message; }
        }
    }

    public sealed class Controller
    {
        #region Construction , Destruction and private variables
        /// <summary>
        /// Created during type initialization; the constructor fetches the ComManager singleton, so
        /// both exist as soon as GetInstance is first used.
        /// </summary>
        static Controller _instance = new Controller();
        public static Controller GetInstance() { return _instance; }

        Controller()
        {
            _comManager = ComManager.GetInstance();
            CurrentSamplingInterval = 0;
            IsSampling = false;
            _currentRange = 0;
            _messageReceived = false;
        }

        /// <summary>
        /// Last range accepted by SetRange (0 to 7), starting at 0; SetOffsetNull(false) resends
        /// it.
        /// </summary>
        int _currentRange;
        ComManager _comManager;
        /// <summary>
        /// Set to true by the completion callback of a raw-message handler; nothing in this class
        /// sets it back to false.
        /// </summary>
        bool _messageReceived;

        #endregion

        #region Public Interface
        public int CurrentSamplingInterval { get; private set; }

        public int Range
        {
            get { return _currentRange; }
            private set { }
        }

        public bool IsSampling { get; private set; }
        public bool MessageReceived
        {
            get { return _messageReceived; }
            private set { }
        }

        public bool Connect( out string errorMessage, bool highSpeed )
        {
            errorMessage = "";

            // Open returns true at once when the port is already open, so a repeated Connect does
            // not reopen the port but does send "&A" again.
            if ( _comManager.Open( out errorMessage, highSpeed ) )
            {
                SendCommandLiteral("&A");
                // Removing before adding keeps exactly one subscription however many times Connect
                // succeeds; removing a handler that was never added does nothing.
                _comManager.ReadEvent -= new EventHandler<ComManagerReadEventArgs>( ReadComManagerEvent );
                _comManager.ReadEvent += new EventHandler<ComManagerReadEventArgs>( ReadComManagerEvent );
                return true;
            }

            return false;
        }

        public bool CheckIfPortOpen()
        {
            return _comManager.IsPortOpen();
        }

        /// <summary>
        /// The speed command goes out at the current baud rate, and only afterwards does ComManager
        /// close and reopen the port at the new rate. Thread.Yield only offers the time slice to
        /// other threads and sets no fixed delay. The return value reflects the command write, not
        /// whether the reopen worked.
        /// </summary>
        public bool SetPortSpeed( bool highSpeed )
        {
            bool retBool = _sendPortSpeedCommand( highSpeed );

            for (int i = 0; i < 10; i++ )
            {
                System.Threading.Thread.Yield();
            }

            _comManager.SetPortSpeed(highSpeed);

            return retBool;

        }

        #endregion

        #region Notifications
        public event EventHandler< ControllerRawCommandSentEventArgs > RawCommandSentEvent;
        public event EventHandler< ControllerRawMessageReceivedEventArgs > RawMessageReceivedEvent_NTS;
        public event EventHandler< ControllerInterpretedMessageEventArgs > InterpretedMessageEvent_NTS;

        /// <summary>
        /// Runs on whatever thread raises ComManager.ReadEvent, which is the serial port's
        /// data-received thread. Delegate BeginInvoke accepts only a single target, hence the walk
        /// over GetInvocationList. Every handler and message gets its own asynchronous call, so
        /// handlers can run concurrently and finish in any order.
        /// </summary>
        void ReadComManagerEvent( object source, ComManagerReadEventArgs args )
        {
            if ( RawMessageReceivedEvent_NTS != null )
            {
                foreach ( EventHandler< ControllerRawMessageReceivedEventArgs > del in RawMessageReceivedEvent_NTS.GetInvocationList() )
                {
                    // Note this uses an asynchronous invoke with a callback so that the originating thread is not used to call the handler
                    del.BeginInvoke( this, new ControllerRawMessageReceivedEventArgs( args.DataFromCom ), _rawMessageReceivedEventCompleted, null );
                }
            }

            // Interpreted messages
            PicoammeterMessage[] messageObject = PicoammeterMessage.Parse( args.DataFromCom );
            // Parse may return null, in which case only the raw event was raised for this block.
            if ( messageObject != null )
            {
                foreach ( PicoammeterMessage picoMsg in messageObject )
                {

                    if ( InterpretedMessageEvent_NTS != null )
                    {
                        foreach ( EventHandler< ControllerInterpretedMessageEventArgs > del in InterpretedMessageEvent_NTS.GetInvocationList() )
                        {
                            // Note this uses an asynchronous invoke with a callback so that the originating thread is not used to call the handler
                            del.BeginInvoke( this, new ControllerInterpretedMessageEventArgs( picoMsg ), _interpretedMessageReceivedEventCompleted, null );
                        }
                    }
                } 
            }
        }
        #endregion

        #region public commands
        /// <summary>
        /// State changes only after the command was written, so a failed write leaves IsSampling
        /// and CurrentSamplingInterval as they were.
        /// </summary>
        public bool StartSampling( int intervalInMilliseconds, bool highSpeed )
        {
            bool success = SendCommandLiteral( _createSamplingIntervalCommandString(intervalInMilliseconds, highSpeed) );
            if ( success )
            {
                CurrentSamplingInterval = intervalInMilliseconds;
                IsSampling = true;
            }

            return success;
        }

        public bool StopSampling()
        {
            // An interval of zero is sent as the stop command; SampleOnce sends the same string.
            bool success = SendCommandLiteral( "&I0000" );
            if ( success )
            {
                CurrentSamplingInterval = 0;
                IsSampling = false;
            }

            return success;
        }

        public bool SampleOnce()
        {
            // && short-circuits, so "&S" is not sent if the first write fails. IsSampling and
            // CurrentSamplingInterval are not changed here.
            return SendCommandLiteral("&I0000") && SendCommandLiteral("&S");
        }

        public bool SetSamplingInterval( int intervalInMilliseconds, bool highSpeed )
        {
            bool success = false;

            // When not sampling, nothing is sent and false is returned; StartSampling is the way
            // to begin.
            if ( IsSampling )
            {
                success = SendCommandLiteral( _createSamplingIntervalCommandString( intervalInMilliseconds, highSpeed ) );
                if ( success )
                {
                    CurrentSamplingInterval = intervalInMilliseconds;
                }
            }

            return success;
        }

        public bool SetOffsetNull( bool offsetNullOn )
        {
            if ( offsetNullOn )
            {
                return SendCommandLiteral( "&N" );
            }
            else
            {
                // Turning the offset null off resends the current range, e.g. range 3 gives "&R3".
                string cmd = "&R" + _currentRange.ToString();
                return SendCommandLiteral( cmd );
            }
        }

        public bool SetBias(bool biasOn)
        {
            if (biasOn)
            {
                return SendCommandLiteral("&B1");
            }
            else
            {
                return SendCommandLiteral("&B0");
            }
        }
        
        public bool SetInputGroundEnable( bool groundEnable )
        {
            if ( groundEnable )
            {
                return SendCommandLiteral( "&G1" );
            }
            else
            {
                return SendCommandLiteral( "&G0" );
            }
        }

        public bool RequestDeviceID()
        {
            return SendCommandLiteral("&P");
        }

        public bool SetDeviceID( string deviceID )
        {
            // The ID text is appended as given with no length or character check; an empty string
            // sends the same "&P" as RequestDeviceID.
            return SendCommandLiteral("&P" + deviceID);
        }

        public bool RequestProductKey()
        {
            return SendCommandLiteral("&K");
        }

        public bool SetRange( int range )
        {
            // Out-of-range values return false without writing anything; _currentRange changes
            // only on a successful write.
            if ( ( range >= 0 ) && ( range <= 7 ) )
            {
                string cmd = "&R" + range.ToString();
                bool success = SendCommandLiteral( cmd );
                if ( success )
                {
                    _currentRange = range;
                }
                return success;
            }
            else
            {
                return false;
            }
        }

        public bool SetFilter( int value )
        {
            string str;

            // Only 0, 2, 4, 8, 16, 32 and 64 have their own codes; any other value, say 10, sends
            // "&F032".
            switch ( value )
            {
                case 0:
                    str = "&F000";
                    break;
                case 2:
                    str = "&F002";
                    break;
                case 4:
                    str = "&F004";
                    break;
                case 8:
                    str = "&F008";
                    break;
                case 16:
                    str = "&F016";
                    break;
                case 64:
                    str = "&F064";
                    break;
                case 32:
                default:
                    str = "&F032";
                    break;
            }

            return SendCommandLiteral( str );
        }

        public bool SetHighSpeedFilter( int value )
        {
            string str;

            // Any value outside 0 to 6 falls back to "&f2".
            switch (value)
            {

                case 0:
                    str = "&f0";
                    break;
                case 1:
                    str = "&f1";
                    break;
                case 6:
                    str = "&f6";
                    break;
                case 3:
                    str = "&f3";
                    break;
                case 4:
                    str = "&f4";
                    break;
                case 5:
                    str = "&f5";
                    break;
                case 2:
                default:
                    str = "&f2";
                    break;
            }

            return SendCommandLiteral( str );
        }

        public bool StoreSettings()
        {
            return SendCommandLiteral( "&Z" );
        }

        /// <summary>
        /// Every command method ends here. _writeLine returns false when the port is closed or the
        /// write throws, and then no RawCommandSentEvent is raised. Handlers see the command
        /// without the line terminator that WriteLine appends.
        /// </summary>
        public bool SendCommandLiteral( string command )
        {
            bool successfulSend = _comManager._writeLine( command );

            if ( successfulSend )
            {
                if ( RawCommandSentEvent != null )
                {
                    foreach (EventHandler<ControllerRawCommandSentEventArgs> del in RawCommandSentEvent.GetInvocationList())
                    {
                        // Note this uses an asynchronous invoke with a callback so that the originating thread is not used to call the handler
                        del.BeginInvoke( this, new ControllerRawCommandSentEventArgs( command ), _rawCommandSentEventCompleted, null);
                    }
                }
            }

            return successfulSend;
        }

        /// <summary>
        /// The cast to System.Runtime.Remoting.Messaging.AsyncResult recovers the delegate
        /// BeginInvoke was called on. EndInvoke completes that call and rethrows, on this callback
        /// thread, any exception the handler threw.
        /// </summary>
        void _rawCommandSentEventCompleted( IAsyncResult iAR )
        {
            ( ( EventHandler< ControllerRawCommandSentEventArgs > ) ( ( System.Runtime.Remoting.Messaging.AsyncResult ) iAR ).AsyncDelegate ).EndInvoke( iAR );
        }

        void _rawMessageReceivedEventCompleted( IAsyncResult iAR )
        {
            ( ( EventHandler< ControllerRawMessageReceivedEventArgs > ) ( ( System.Runtime.Remoting.Messaging.AsyncResult ) iAR ).AsyncDelegate ).EndInvoke( iAR );

            // Reached only when EndInvoke returned normally, so a raw handler that throws does not
            // set the flag.
            _messageReceived = true;
        }

        void _interpretedMessageReceivedEventCompleted( IAsyncResult iAR )
        {
            ( ( EventHandler< ControllerInterpretedMessageEventArgs > ) ( ( System.Runtime.Remoting.Messaging.AsyncResult ) iAR ).AsyncDelegate ).EndInvoke( iAR );
        }
        #endregion

        #region Private details

        /// <summary>
        /// Pads the interval to at least four digits after the prefix, "&amp;i" for high speed and
        /// "&amp;I" otherwise. For example, 5 gives "&amp;I0005", 50 with highSpeed gives
        /// "&amp;i0050", 1500 gives "&amp;I1500", and 12345 is not trimmed, giving "&amp;I12345".
        /// </summary>
        string _createSamplingIntervalCommandString( int intervalInMilliseconds, bool highSpeed)
        {
            string intervalCode = highSpeed ? "&i" : "&I";
            string retval = intervalInMilliseconds.ToString();

            if ( intervalInMilliseconds < 10 )
            {
                retval = intervalCode + "000" + retval;
            }
            else if ( intervalInMilliseconds < 100 )
            {
                retval = intervalCode + "00" + retval;
            }
            else if ( intervalInMilliseconds < 1000 )
            {
                retval = intervalCode + "0" + retval;
            }
            else
            {
                retval = intervalCode + retval;
            }

            return retval;
        }

        /// <summary>
        /// Sent through SendCommandLiteral, so the speed change is also reported on
        /// RawCommandSentEvent.
        /// </summary>
        private bool _sendPortSpeedCommand( bool highSpeed )
        {
            if ( highSpeed )
            {
                return SendCommandLiteral( "&UF" );
            }
            else
            {
                return SendCommandLiteral( "&US" );
            }
        }

        #endregion
    }
}
