/*
 * Covers the read path from the serial port up to the form. One test starts the unit script from
 * stubs on a device path and reads it through the menu. Another feeds bytes straight into
 * CommandHandler to check how it splits a stream into commands, and a third checks that a copied
 * Cmd keeps its bytes after the first one is collected. StartUnit climbs from the test output
 * directory to the folder holding stubs, so it works from any build directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using WiSafe2;
using Xunit;

namespace ST630.Tests
{
    [Collection( "MainForm" )]
    public class ReadTests
    {
        /// <summary>
        /// Starts the stand-in unit of stubs/ on a port of its own; the caller stops it.
        /// </summary>
        internal static Process StartUnit( string port )
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while ( !Directory.Exists( Path.Combine( root, "stubs" ) ) )
            {
                // TrimEnd drops the trailing slash of BaseDirectory; otherwise GetDirectoryName
                // would return the same directory and the loop would never climb. If no ancestor
                // holds stubs, root ends up null and the loop throws.
                root = Path.GetDirectoryName( root.TrimEnd( '/' ) );
            }
            Process unit = Process.Start( new ProcessStartInfo( "python3",
                Path.Combine( root, "stubs", "unit.py" ) + " --port " + port ) { UseShellExecute = false } );
            // Waits at most 100 × 50 ms = 5 s for the script to create the port file; on timeout
            // the process is still returned and the caller's File.Exists check fails.
            for ( int i = 0; i < 100 && !File.Exists( port ); i++ )
            {
                Thread.Sleep( 50 );
            }
            return unit;
        }

        [Fact]
        public void ReadsTheStandInUnitThroughTheMenu()
        {
            Process standIn = StartUnit( "/dev/ttyUSB9" );
            Program.mainForm = new MainForm();
            try
            {
                // Without these the read would stop at a message box.
                Assert.True( File.Exists( "/dev/ttyUSB9" ), "the stand-in unit did not start" );
                // An unset LD_PRELOAD becomes an empty string, so Contains fails with an assertion
                // rather than throwing on null.
                Assert.Contains( "modemlines.so", Environment.GetEnvironmentVariable( "LD_PRELOAD" ) ?? "" );
                MainForm form = Program.mainForm;
                form.Show();
                // The read uses the saved port setting, so it has to name the script's device
                // before the menu click.
                Properties.Settings.Default.PortName = "/dev/ttyUSB9";
                MainFormTests.Click( form, "readToolStripMenuItem" );

                Assert.Equal( "2.05", MainFormTests.Find<Label>( form, "labelFirmwareValue" ).Text );
                Assert.Equal( "1A2B3C", MainFormTests.Find<Label>( form, "labelSerialNumberValue" ).Text );
                Assert.Contains( "EEPROM: Acquired", MainFormTests.Find<Label>( form, "labelFlagsValue" ).Text );
                DataGridViewRowCollection alarms = MainFormTests.Find<DataGridView>( form, "dataGridViewAlarms" ).Rows;
                Assert.Equal( 3, alarms.Count );
                Assert.Equal( "CO Alarms", alarms[0].Cells[0].Value );
                Assert.Equal( "A1B2C3", alarms[0].Cells[1].Value );
            }
            finally
            {
                // This cleanup runs even when an assertion fails, so the script process and its
                // device file never outlive the test.
                Program.mainForm.Dispose();
                standIn.Kill();
                standIn.WaitForExit();
                File.Delete( "/dev/ttyUSB9" );
            }
        }

        [Fact]
        public void CommandHandlerPutsPiecesTogetherAndDropsUnknownBytes()
        {
            CommandHandler handler = new CommandHandler();
            List<Cmd> received = new List<Cmd>();
            // Handlers get the decoded command as sender, so the list records the commands in the
            // order they arrive.
            handler.CommandReceivedEvent += delegate( object sender, EventArgs e ) { received.Add( (Cmd) sender ); };

            // An unknown id (0x00), then an identification in two reads, then an ACK.
            handler.Receive( new byte[] { 0x00, 145, 0x3C, 0x2B, 0x1A }, 5 );
            Assert.Empty( received );
            // The length argument counts the bytes to take: 7 of the 8 here, so the trailing 0xFF
            // is never seen.
            handler.Receive( new byte[] { 0x7C, 0x04, 1, 0x05, 5, 2, 70, 0xFF }, 7 );

            // The leading unknown byte is discarded, and the four bytes after it are held until
            // the second call completes the identification. The last byte taken then forms the
            // ACK.
            Assert.Equal( 2, received.Count );
            CmdAlarmIdent ident = Assert.IsType<CmdAlarmIdent>( received[0] );
            Assert.True( ident.Valid );
            // The asserted values read the multi-byte fields low byte first: 0x3C, 0x2B, 0x1A give
            // 0x1A2B3C, and 0x7C, 0x04 give 1148.
            Assert.Equal( 0x1A2B3C, ident.DeviceID );
            Assert.Equal( 1148, ident.Model );
            Assert.IsType<CmdACK>( received[1] );

            // The bytes of a command not yet complete are dropped by ClearBuffer.
            handler.Receive( new byte[] { 0x94, 1, 2 }, 3 );
            handler.ClearBuffer();
            handler.Receive( new byte[] { 71 }, 1 );
            // The single byte arrives as the third command on its own, so the dropped partial
            // bytes did not absorb it.
            Assert.IsType<CmdNACK>( received[2] );
        }

        /// <summary>
        /// Kept out of line so that the CmdACK it copies is unreachable once this returns, letting
        /// the collection below finalize it while the copy lives on.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private static Cmd CopyOfAnAck()
        {
            return new Cmd( new CmdACK() );
        }

        [Fact]
        public void ACopyKeepsItsBytesWhenTheOriginalIsFinalized()
        {
            Cmd copy = CopyOfAnAck();
            // Collecting and then waiting runs the pending finalizers before the copy's bytes are
            // read.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Equal( new byte[] { 70 }, copy.GetByteCommand() );
        }
    }
}
