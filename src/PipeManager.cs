using System;
using System.IO;
using System.IO.Pipes;

namespace Actuel
{
    public sealed class PipeManager : IDisposable
    {
        // Singlton pattern instance.
        private static PipeManager _instance = new PipeManager();

        private bool _disposed;
        private bool _serverOpened;
        private bool _clientOpened;

        #region Public Methods

        /// <summary>
        /// Gets an instance of the pipemanager (singlton pattern).
        /// </summary>
        /// <returns>Pipe Manager Instance.</returns>
        public static PipeManager GetInstance()
        {
            return _instance;
        }

        private PipeManager()
        {

        }

        /// <summary>
        /// De-construtor.
        /// </summary>
        public void Dispose()
        {
            // Dispose of this instance.
            _dispose(true);

            // Mark no need to dispose if this instance is finalized.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Open the client end of the pipe.
        /// </summary>
        public bool OpenClient()
        {
            if ( _clientOpened )
            {
                return true;
            }

            using (NamedPipeClientStream readPipe = new NamedPipeClientStream(".", "ActuelPipe", PipeDirection.In))
            {
                try
                {
                    readPipe.Connect(50);
                }
                catch
                {
                    return false;
                }

                _clientOpened = true;

                using (StreamReader msgReader = new StreamReader(readPipe))
                {
                    do
                    {

                    }
                    while (msgReader.ReadLine() != null);
                }
            }

            _clientOpened = false;

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        private void _dispose( bool disposing )
        {
            // Check if we're disposing already.
            if ( _disposed )
            {
                return;
            }

            _disposed = true;
        }

        #endregion
    }
}
