// Stand-in, off Windows, for the RBD picoammeter at the other end of the USB serial port (stubs/SerialPort.cs).
// It answers the commands that Controller sends with the lines that PicoammeterMessage.Parse reads.
// Its input current, in amperes, is the environment variable ACTUEL_STANDIN_CURRENT (else 1.2345 nA),
// with a slow ripple of 1 % so that a graph moves. Its state outlives the port being closed and reopened.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;

namespace Actuel.Stubs
{
    public class Picoammeter
    {
        #region Construction
        static Picoammeter _instance = new Picoammeter();
        internal static Picoammeter GetInstance() { return _instance; }

        Picoammeter()
        {
            _clock = Stopwatch.StartNew();
            _timer = new Timer( _sampleTimerTick );
        }
        #endregion

        #region Public interface
        // The input current in amperes, without the ripple.
        public static double InputCurrent
        {
            get
            {
                double current;
                string text = Environment.GetEnvironmentVariable( "ACTUEL_STANDIN_CURRENT" );
                if ( double.TryParse( text, NumberStyles.Float, CultureInfo.InvariantCulture, out current ) )
                {
                    return current;
                }
                return _defaultCurrent;
            }
        }

        // The key that &K answers: "000" is an instrument without the high-speed and high-voltage options.
        // Nothing in the program sets it; a test may.
        public static string ProductKey { get; set; } = "9103-000";
        #endregion

        #region The cable to the serial port
        internal void Attach( Action<string> toPort )
        {
            lock ( _lock )
            {
                _toPort = toPort;
            }
        }

        internal void Detach( Action<string> toPort )
        {
            lock ( _lock )
            {
                if ( _toPort == toPort )
                {
                    _toPort = null;
                }
            }
        }

        // What the port writes: commands, each ending with a new line.
        internal void Receive( string text )
        {
            lock ( _lock )
            {
                _commandText.Append( text );
                string commands = _commandText.ToString();
                int endOfCommand;
                while ( ( endOfCommand = commands.IndexOfAny( _endOfLine ) ) >= 0 )
                {
                    _execute( commands.Substring( 0, endOfCommand ).Trim() );
                    commands = commands.Substring( endOfCommand + 1 );
                }
                _commandText.Clear();
                _commandText.Append( commands );
            }
        }
        #endregion

        #region Private details
        private const double _defaultCurrent = 1.2345e-9;
        private const double _rippleFraction = 0.01;
        private const double _ripplePeriodSeconds = 20.0;
        private const int _samplesPerHighSpeedLine = 10;

        private static readonly char[] _endOfLine = { '\r', '\n' };

        // Full scale and units of ranges 0 to 7.
        private static readonly string[] _rangeNames = { "002nA", "020nA", "200nA", "002uA", "020uA", "200uA", "002mA", "020mA" };

        private readonly object _lock = new object();
        private readonly StringBuilder _commandText = new StringBuilder();
        private readonly Stopwatch _clock;
        private readonly Timer _timer;
        private Action<string> _toPort;

        private string _deviceID = "9103 stand-in";
        private int _range;
        private double _offset;
        private bool _grounded;
        private bool _settling;
        private int _intervalMilliseconds;
        private bool _highSpeed;

        private void _execute( string command )
        {
            if ( !command.StartsWith( "&" ) || ( command.Length < 2 ) )
            {
                return;
            }

            string argument = command.Substring( 2 );
            switch ( command[ 1 ] )
            {
                case 'I':
                    _setSamplingInterval( argument, false );
                    break;
                case 'i':
                    _setSamplingInterval( argument, true );
                    break;
                case 'S':
                    _send( _sampleLine() );
                    break;
                case 'R':
                    if ( ( argument.Length == 1 ) && ( argument[ 0 ] >= '0' ) && ( argument[ 0 ] <= '7' ) )
                    {
                        _range = argument[ 0 ] - '0';
                        _offset = 0.0;
                        _settling = true;
                    }
                    break;
                case 'N':
                    _offset = _input( _clock.Elapsed.TotalSeconds );
                    break;
                case 'G':
                    if ( ( argument == "0" ) || ( argument == "1" ) )
                    {
                        _grounded = ( argument == "1" );
                    }
                    break;
                case 'P':
                    if ( argument == "" )
                    {
                        _send( "&P,DeviceID=" + _deviceID );
                    }
                    else
                    {
                        _deviceID = argument;
                    }
                    break;
                case 'K':
                    _send( "&K,ProductKey=" + ProductKey );
                    break;
                default:
                    // &B bias, &F and &f filters, &U port speed, &Z store settings, &A: accepted; the simulated
                    // reading does not depend on them.
                    break;
            }
        }

        private void _setSamplingInterval( string argument, bool highSpeed )
        {
            int interval;
            if ( !int.TryParse( argument, NumberStyles.None, CultureInfo.InvariantCulture, out interval ) || ( interval > 9999 ) )
            {
                return;
            }

            _intervalMilliseconds = interval;
            _highSpeed = highSpeed;
            _send( "&I,Interval=" + interval.ToString( "D4", CultureInfo.InvariantCulture ) );

            if ( interval == 0 )
            {
                _timer.Change( Timeout.Infinite, Timeout.Infinite );
            }
            else
            {
                _timer.Change( interval, interval );
            }
        }

        private void _sampleTimerTick( object state )
        {
            lock ( _lock )
            {
                if ( _intervalMilliseconds == 0 )
                {
                    return;
                }
                _send( _highSpeed ? _highSpeedLine() : _sampleLine() );
            }
        }

        // &S=,Range=002nA,+1.2345,nA
        private string _sampleLine()
        {
            double reading = _input( _clock.Elapsed.TotalSeconds ) - _offset;
            return "&S" + _status( Math.Abs( reading ) ) + ",Range=" + _rangeNames[ _range ] + "," + _format( reading ) + "," + _units();
        }

        // &s=,Range=002nA, ten values taken across the interval ,nA
        private string _highSpeedLine()
        {
            double now = _clock.Elapsed.TotalSeconds;
            double step = _intervalMilliseconds / 1000.0 / _samplesPerHighSpeedLine;
            string values = "";
            double largest = 0.0;
            for ( int i = _samplesPerHighSpeedLine - 1; i >= 0; i-- )
            {
                double reading = _input( now - ( i * step ) ) - _offset;
                largest = Math.Max( largest, Math.Abs( reading ) );
                values += "," + _format( reading );
            }
            return "&s" + _status( largest ) + ",Range=" + _rangeNames[ _range ] + values + "," + _units();
        }

        private double _input( double seconds )
        {
            if ( _grounded )
            {
                return 0.0;
            }
            return InputCurrent * ( 1.0 + ( _rippleFraction * Math.Sin( 2.0 * Math.PI * seconds / _ripplePeriodSeconds ) ) );
        }

        // Over range above full scale, under range below one count (a twenty-thousandth of full scale),
        // unstable on the first reading after a range change.
        private string _status( double largestReading )
        {
            double fullScale = int.Parse( _rangeNames[ _range ].Substring( 0, 3 ), CultureInfo.InvariantCulture ) * _unitInAmperes();
            bool settling = _settling;
            _settling = false;

            if ( largestReading > fullScale )
            {
                return ">";
            }
            if ( largestReading < ( fullScale / 20000.0 ) )
            {
                return "<";
            }
            if ( settling )
            {
                return "*";
            }
            return "=";
        }

        private string _format( double reading )
        {
            double value = reading / _unitInAmperes();
            return ( value < 0.0 ? "-" : "+" ) + Math.Abs( value ).ToString( "0.0000", CultureInfo.InvariantCulture );
        }

        private string _units()
        {
            return _rangeNames[ _range ].Substring( 3 );
        }

        private double _unitInAmperes()
        {
            switch ( _units() )
            {
                case "nA":
                    return 1.0e-9;
                case "uA":
                    return 1.0e-6;
                default:
                    return 1.0e-3;
            }
        }

        private void _send( string line )
        {
            if ( _toPort != null )
            {
                _toPort( line + Environment.NewLine );
            }
        }
        #endregion
    }
}
