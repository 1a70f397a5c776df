using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using WiSafe2;

namespace ST630
{
    /// <summary>
    /// The messenger to the unit over the diagnostic cable's serial port. Sends commands and
    /// raises CommandReceivedEvent, with the command as sender, for each complete command that
    /// arrives.
    /// </summary>
    class CommandHandler
    {
        #region Fields
        /// <summary>
        /// Raised on the reading thread, once for each complete command.
        /// </summary>
        public event CommandReceived CommandReceivedEvent;

        private SerialPort port;
        /// <summary>
        /// Received bytes not yet used; a command that arrives in several reads is put together here.
        /// </summary>
        private List<byte> buffer = new List<byte>();
        private Thread reader;
        private volatile bool reading;
        #endregion //Fields

        /// <summary>
        /// Opens the port at 9600 8N1 and starts the reading thread. Under Mono DataReceived never
        /// fires, so the port is read on a thread of its own.
        /// </summary>
        public void Open( string portName )
        {
            port = new SerialPort( portName );
            port.ReadTimeout = 50;
            port.Open();
            reading = true;
            reader = new Thread( ReadPort );
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// Stops the reading thread and closes the port.
        /// </summary>
        public void Close()
        {
            reading = false;
            if ( reader != null )
            {
                reader.Join();
            }
            if ( port != null )
            {
                port.Close();
            }
        }

        public void ClearBuffer()
        {
            lock ( buffer )
            {
                buffer.Clear();
            }
        }

        public void Send( Cmd cmd )
        {
            byte[] bytes = cmd.GetByteCommand();
            port.Write( bytes, 0, bytes.Length );
        }

        private void ReadPort()
        {
            byte[] data = new byte[256];
            while ( reading )
            {
                try
                {
                    int count = port.Read( data, 0, data.Length );
                    Receive( data, count );
                }
                catch ( TimeoutException )
                {
                }
            }
        }

        /// <summary>
        /// Adds received bytes to the buffer and raises the event for each command that is
        /// complete at its type's ExpectedLength. A byte whose id no command has is dropped.
        /// </summary>
        internal void Receive( byte[] data, int count )
        {
            List<Cmd> received = new List<Cmd>();
            lock ( buffer )
            {
                for ( int i = 0; i < count; i++ )
                {
                    buffer.Add( data[i] );
                }
                while ( buffer.Count > 0 )
                {
                    int length = CommandFactory.Get( new byte[] { buffer[0] } ).ExpectedLength;
                    if ( length < 1 )
                    {
                        buffer.RemoveAt( 0 );
                        continue;
                    }
                    if ( buffer.Count < length )
                    {
                        break;
                    }
                    received.Add( CommandFactory.Get( buffer.GetRange( 0, length ).ToArray() ) );
                    buffer.RemoveRange( 0, length );
                }
            }

            CommandReceived handler = CommandReceivedEvent;
            foreach ( Cmd cmd in received )
            {
                if ( handler != null )
                {
                    handler( cmd, EventArgs.Empty );
                }
            }
        }
    }
}
