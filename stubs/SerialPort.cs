// Stand-in, off Windows, for System.IO.Ports.SerialPort and the FTDI USB serial driver beneath it.
// Mono's SerialPort never raises DataReceived, so ComManager compiles against this class instead.
// There is one port, COM3, and on its other end is the simulated picoammeter (Actuel.Stubs.Picoammeter).
// Like the FTDI driver, it registers the port's name in HKLM, where ComManager looks for it.
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Actuel.Stubs;
using Microsoft.Win32;

namespace System.IO.Ports
{
    public class SerialPort : IDisposable
    {
        #region Construction and Destruction
        public SerialPort( string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits )
        {
            PortName = portName;
            ReadTimeout = _infiniteTimeout;
            NewLine = "\n";
            _toPort = _receiveFromInstrument;
        }

        public void Dispose()
        {
            Close();
        }
        #endregion

        #region Notifications
        // Raised on a worker thread when the instrument has sent something, as on Windows.
        public event SerialDataReceivedEventHandler DataReceived;
        #endregion

        #region Public interface
        public static string[] GetPortNames()
        {
            return new string[] { _ourPortName };
        }

        public string PortName { get; private set; }
        public int ReadTimeout { get; set; }
        public string NewLine { get; set; }

        public bool IsOpen
        {
            get
            {
                lock ( _lock )
                {
                    return _isOpen;
                }
            }
        }

        // ComManager only hands it to the garbage collector.
        public Stream BaseStream
        {
            get { return Stream.Null; }
        }

        public void Open()
        {
            if ( PortName != _ourPortName )
            {
                throw new IOException( "The port '" + PortName + "' does not exist." );
            }

            lock ( _lock )
            {
                if ( _isOpen )
                {
                    throw new InvalidOperationException( "The port is already open." );
                }
                _isOpen = true;
            }

            Thread events = new Thread( _raiseDataReceived );
            events.IsBackground = true;
            events.Name = "SerialPort " + PortName + " events";
            events.Start();

            Picoammeter.GetInstance().Attach( _toPort );
        }

        public void Close()
        {
            Picoammeter.GetInstance().Detach( _toPort );

            lock ( _lock )
            {
                _isOpen = false;
                _received.Clear();
                Monitor.PulseAll( _lock );
            }
        }

        public void WriteLine( string text )
        {
            if ( !IsOpen )
            {
                throw new InvalidOperationException( "The port is closed." );
            }

            Picoammeter.GetInstance().Receive( text + NewLine );
        }

        // Waits up to ReadTimeout for a whole line, as SerialPort does.
        public string ReadLine()
        {
            lock ( _lock )
            {
                int end = Environment.TickCount + ReadTimeout;
                while ( true )
                {
                    if ( !_isOpen )
                    {
                        throw new InvalidOperationException( "The port is closed." );
                    }

                    string received = _received.ToString();
                    int endOfLine = received.IndexOf( NewLine, StringComparison.Ordinal );
                    if ( endOfLine >= 0 )
                    {
                        _received.Remove( 0, endOfLine + NewLine.Length );
                        return received.Substring( 0, endOfLine );
                    }

                    if ( ReadTimeout == _infiniteTimeout )
                    {
                        Monitor.Wait( _lock );
                    }
                    else
                    {
                        int wait = end - Environment.TickCount;
                        if ( wait <= 0 )
                        {
                            throw new TimeoutException( "The operation has timed out." );
                        }
                        Monitor.Wait( _lock, wait );
                    }
                }
            }
        }

        public void DiscardInBuffer()
        {
            lock ( _lock )
            {
                _received.Clear();
            }
        }

        // What is written goes straight to the instrument: nothing waits to be sent.
        public void DiscardOutBuffer()
        {
        }
        #endregion

        #region The FTDI driver
        private const string _ourPortName = "COM3";
        private const string _driverKey = @"SYSTEM\CurrentControlSet\Enum\FTDIBUS\VID_0403+PID_6001+RBD9103A\0000\Device Parameters";

        // The FTDI driver registers the port's name when the instrument is plugged in. ComManager reads the
        // registry before it first lists the ports, so this runs when the program's assembly is loaded.
        // Mono keeps HKLM as files under /etc/mono/registry (writing there needs root) or $MONO_REGISTRY_PATH.
        [ModuleInitializer]
        internal static void RegisterPortName()
        {
            try
            {
                using ( RegistryKey key = Registry.LocalMachine.CreateSubKey( _driverKey ) )
                {
                    if ( ( key.GetValue( "PortName" ) as string ) != _ourPortName )
                    {
                        key.SetValue( "PortName", _ourPortName );
                    }
                }
            }
            catch ( Exception ex )
            {
                Console.WriteLine( "Stand-in FTDI driver: cannot register " + _ourPortName + " in HKLM\\" + _driverKey
                    + " (run as root, or set MONO_REGISTRY_PATH to a writable folder): " + ex.Message );
            }
        }
        #endregion

        #region Private details
        private const int _infiniteTimeout = -1;

        private readonly object _lock = new object();
        private readonly StringBuilder _received = new StringBuilder();
        private readonly Action<string> _toPort;
        private bool _isOpen;
        private bool _dataArrived;

        // The instrument's end of the cable.
        private void _receiveFromInstrument( string text )
        {
            lock ( _lock )
            {
                if ( !_isOpen )
                {
                    return;
                }
                _received.Append( text );
                _dataArrived = true;
                Monitor.PulseAll( _lock );
            }
        }

        // One thread per open port raises DataReceived, in turn, whenever something new has arrived.
        // The handler's arguments are not made: their constructor is internal, and ComManager ignores them.
        private void _raiseDataReceived()
        {
            while ( true )
            {
                lock ( _lock )
                {
                    while ( _isOpen && !_dataArrived )
                    {
                        Monitor.Wait( _lock );
                    }
                    if ( !_isOpen )
                    {
                        return;
                    }
                    _dataArrived = false;
                }

                SerialDataReceivedEventHandler handler = DataReceived;
                if ( handler != null )
                {
                    handler( this, null );
                }
            }
        }
        #endregion
    }
}

namespace System.Runtime.CompilerServices
{
    // net48 lacks it; the compiler needs only the name.
    [AttributeUsage( AttributeTargets.Method, Inherited = false )]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
