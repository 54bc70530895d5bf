/*
 * Owns the one serial port the application uses. It finds the port of a USB serial adapter by
 * matching a vendor and product ID in the Windows registry, opens it at one of two baud rates,
 * writes command lines and gathers incoming lines into blocks. _openPort takes the first port that
 * both appears in the registry search and exists now according to SerialPort.GetPortNames, and
 * that opens without error. Incoming data is read on the serial port's event thread until a short
 * read timeout, then handed to ReadEvent subscribers synchronously on that thread. Changing speed
 * means closing and reopening the port through ReOpen.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace Actuel
{
    public sealed class ComManager : IDisposable
    {
        #region Construction and Destruction
        /// <summary>
        /// Single instance created at type initialization; the constructor does nothing, so no port
        /// is opened until Open or ReOpen is called.
        /// </summary>
        static ComManager _instance = new ComManager();
        public static ComManager GetInstance() { return _instance; }

        ComManager()
        {
        }
        #endregion

        #region Notifications
        public event EventHandler<ComManagerReadEventArgs> ReadEvent;
        #endregion

        #region IDisposeable Interface
        public void Dispose()
        {
            _dispose( true );
            GC.SuppressFinalize( this );
        }
        #endregion

        #region Public interface
        public bool Open( out string errorMessage, bool highSpeed )
        {
            errorMessage = "";

            if ( IsPortOpen() )
            {
                return true;
            }

            return _openPort( out errorMessage, highSpeed );
        }

        /// <summary>
        /// Buffered data in both directions is discarded before closing, so unread input and unsent
        /// output are lost. A new SerialPort is created even when the open one was working.
        /// </summary>
        public bool ReOpen( out string errorMessage, bool highSpeed )
        {
            errorMessage = "";

            if ( IsPortOpen() )
            {
                _comPort.DiscardInBuffer();
                _comPort.DiscardOutBuffer();
                _comPort.Close();
                _comPort.Dispose();
                _comPort = null;
            }

            return _openPort( out errorMessage, highSpeed );
        }

        /// <summary>
        /// True only when a port object exists, reports open, and still has the name recorded by
        /// _openPort. An exception while checking is logged and counted as closed.
        /// </summary>
        public bool IsPortOpen()
        {
            if ( _comPort != null )
            {
                try
                {
                    if ( _comPort.IsOpen && ( _comPort.PortName == _comPortName ) )
                    {
                        return true;
                    }
                }
                catch ( Exception ex )
                {
                    _handleComPortException( ex );
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The error text from ReOpen is discarded; only the success flag reaches the caller.
        /// </summary>
        public bool SetPortSpeed( bool high )
        {
            string strError = "";

            return ReOpen( out strError, high );

        }
        #endregion

        #region Private details
        private SerialPort _comPort;
        private string _comPortName;

        private bool _disposed;

        /// <summary>
        /// The highSpeed flag in _openPort picks between these two rates.
        /// </summary>
        private const int _highSpeedBaudRate = 230400;
        private const int _lowSpeedBaudRate = 57600;

        /// <summary>
        /// Writes message followed by NewLine, which _openPort sets to Environment.NewLine. Returns
        /// false without writing when IsPortOpen fails, and false after logging if the write
        /// throws.
        /// </summary>
        public bool _writeLine( string message )
        {
            if ( IsPortOpen() == false )
            {
                return false;
            }

            try
            {
                _comPort.WriteLine( message );
            }
            catch ( Exception ex )
            {
                _handleComPortException( ex );
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on a thread owned by SerialPort. With ReadTimeout at 10 ms, the loop keeps reading
        /// lines until none arrives within that time, so one ReadEvent can carry several lines,
        /// each ended by Environment.NewLine. Any exception other than a timeout is logged, and
        /// everything read so far is dropped. Subscribers run on this same thread before the method
        /// returns.
        /// </summary>
        private void _portDataReceived( object sender, SerialDataReceivedEventArgs e )
        {
            if ( IsPortOpen() == false )
            {
                return;
            }

            string messageComplete = "";

            while ( true )
            {
                try
                {
                    messageComplete += _comPort.ReadLine();
                    messageComplete += Environment.NewLine;
                }
                catch ( TimeoutException )
                {
                    // break out of the while loop when we timeout
                    break;
                }
                catch ( Exception exCom )
                {
                    _handleComPortException( exCom );
                    return;
                }
            }

            // A block holding only a single line terminator is not reported.
            if ((messageComplete != "") && (messageComplete != Environment.NewLine))
            {

                // Only one leading NUL character is removed.
                if ( messageComplete.StartsWith( "\0", StringComparison.Ordinal ) )
                {
                    messageComplete = messageComplete.Remove( 0, 1 );
                }

                if ( ReadEvent != null )
                {
                    ReadEvent( this, new ComManagerReadEventArgs( messageComplete ) );
                }
            }
        }

        /// <summary>
        /// Closing happens only on the first call with disposing true. Re-registering the base
        /// stream for finalization undoes the GC.SuppressFinalize in _openPort; if no port was ever
        /// opened, the resulting exception is swallowed by the empty catch.
        /// </summary>
        private void _dispose( bool disposing )
        {
            if ( !_disposed )
            {
                if ( disposing )
                {
                    if ( IsPortOpen() )
                    {
                        _comPort.Close();
                    }
                }
            }
            try
            {
                GC.ReRegisterForFinalize( _comPort.BaseStream );
            }
            catch
            {

            }

            _disposed = true;
        }

        /// <summary>
        /// SerialPort.GetPortNames sets the order in which candidates are tried, and a port must
        /// also be in the registry list. After a failed open the exception text goes into
        /// errorMessage and the next candidate is tried. errorMessage therefore holds the last
        /// failure, or stays empty when no matching port exists.
        /// </summary>
        private bool _openPort( out string errorMessage, bool highSpeed )
        {
            errorMessage = "";

            int baudRate;
            if ( highSpeed )
            {
                baudRate = _highSpeedBaudRate;
            }
            else
            {
                baudRate = _lowSpeedBaudRate;
            }

            string vid = "0403";
            string pid = "6001";
            List<string> ourComPorts = _getOurPortNames( vid, pid );
            foreach ( string portName in SerialPort.GetPortNames() )
            {
                if (ourComPorts.Contains(portName))
                {
                    try
                    {
                        _comPort = new SerialPort( portName, baudRate, Parity.None, 8, StopBits.One );
                        _comPort.ReadTimeout = 10;
                        _comPort.Open();
                        // Suppresses the finalizer of the underlying stream while the port is in
                        // use; _dispose registers it again.
                        GC.SuppressFinalize( _comPort.BaseStream );
                        _comPort.NewLine = Environment.NewLine;
                        _comPort.DataReceived += _portDataReceived;
                        _comPortName = portName;
                        return true;

                    }
                    catch ( Exception ex )
                    {
                        _handleComPortException( ex );
                        errorMessage = ex.ToString();
                        _comPortName = "";
                        _comPort.Dispose();
                        _comPort = null;
                        continue;
                    }
                }
            }
            return false;
        }

        /**************************************************************
        * 
        * The idea is that we can specify the VID and PID of the
        * USB to serial converter used in our products, then the code
        * will do its best to query the registry to find the port
        * name associated with our product so we don't have to
        * bother with the port name or searching through all ports
        * one at a time to figure it out.
        * 
        **************************************************************/
        private static List<string> _getOurPortNames(string VID, string PID)
        {
            // The '.' in the pattern matches any single character between the VID and PID parts of
            // a device key name, and matching ignores case.
            Regex r = new Regex(string.Format(@"^VID_{0}.PID_{1}", VID, PID), RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();
            RegistryKey rk1 = Registry.LocalMachine, rk2, rk3, rk4;
            if (rk1 == null)
                return comports;

            // Walks HKLM\SYSTEM\CurrentControlSet\Enum\<enumerator>\<device>\<instance>\Device
            // Parameters and collects the PortName value under each device key matching the
            // pattern. Entries here may describe adapters that are not attached now; _openPort
            // only uses names also returned by GetPortNames.
            rk2 = rk1.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum");
            if (rk2 == null) return comports;
            foreach (string s3 in rk2.GetSubKeyNames())
            {
                rk3 = rk2.OpenSubKey(s3);
                // If an enumerator or matching device key cannot be opened, the search ends there
                // and returns the names found so far.
                if (rk3 == null)
                    return comports;
                foreach (string s in rk3.GetSubKeyNames())
                {
                    if (r.Match(s).Success)
                    {
                        rk4 = rk3.OpenSubKey(s);
                        if (rk4 == null)
                            return comports;
                        foreach (string s2 in rk4.GetSubKeyNames())
                        {
                            RegistryKey rk5 = rk4.OpenSubKey(s2);
                            if (rk5 != null)
                            {
                                RegistryKey rk6 = rk5.OpenSubKey("Device Parameters");
                                if (rk6 != null)
                                {
                                    string val = (string)rk6.GetValue("PortName");
                                    if (val != "") comports.Add(val);
                                    rk6.Close();
                                }
                                rk5.Close();
                            }
                        }
                        rk4.Close();
                    }
                }
                rk3.Close();
            }
            rk2.Close();
            return comports;
        }

        /// <summary>
        /// Only logs to the console; each caller decides what to return afterwards.
        /// </summary>
        private void _handleComPortException( Exception ex )
        {
            System.Console.WriteLine("Com Port exception: " + ex.ToString());
        }
        #endregion
    }



    /// <summary>
    /// Holds one block of text, possibly several lines, with a single leading NUL already removed.
    /// </summary>
    public class ComManagerReadEventArgs : EventArgs
    {
        string _dataFromCom;

        public ComManagerReadEventArgs( string dataFromCom )
        {
            _dataFromCom = dataFromCom;
        }

        public string DataFromCom
        {
            get { return _dataFromCom; }
        }
    }
}
