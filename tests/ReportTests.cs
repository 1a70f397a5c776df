/*
 * Saves and opens unit reports through DeviceStatusXML and checks both the full round trip and how
 * opening copes with odd content. Each test instance gets its own temporary file, which Serialise
 * or Open writes and Dispose deletes. Command turns a hex string into a Cmd through
 * CommandFactory, and AcquiredUnit uses it to build a unit with identification, operational and
 * live data and a full EEPROM dump; PrintTests uses that unit too. Report wraps the three fixed
 * command strings in XML, so each case varies only the communication status, the eeprom element
 * and the return info.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WiSafe2;
using Xunit;

namespace ST630.Tests
{
    [Collection( "MainForm" )]
    public class ReportTests : IDisposable
    {
        private const string IDENT = "913C2B1A7C0401050502";
        private const string OPP = "94A4013601FA001400";
        private const string LIVE = "932C010C00FEFF2300F401FE018002C20B580203C409B0094001";
        /// <summary>
        /// GetTempFileName creates an empty file at once, so every test instance owns a distinct
        /// file.
        /// </summary>
        private string path = Path.GetTempFileName();

        public ReportTests()
        {
            // Deserialise reads the main window's culture.
            Program.mainForm = new MainForm();
        }

        public void Dispose()
        {
            File.Delete( path );
        }

        /// <summary>
        /// Spaces are removed first, then each pair of hex digits becomes one byte; an odd final
        /// digit is ignored because the length is halved and rounded down.
        /// </summary>
        private static Cmd Command( string hex )
        {
            hex = hex.Replace( " ", "" );
            byte[] bytes = new byte[hex.Length / 2];
            for ( int i = 0; i < bytes.Length; i++ )
            {
                bytes[i] = Convert.ToByte( hex.Substring( i * 2, 2 ), 16 );
            }
            return CommandFactory.Get( bytes );
        }

        private VirtualST630 Open( string report, out UnitReturnInfo info )
        {
            // A null report keeps whatever the file already holds, as the round-trip test needs
            // after Serialise.
            if ( report != null )
            {
                File.WriteAllText( path, report );
            }
            VirtualST630 unit = null;
            info = null;
            // Both references start null, so each result comes only from the file.
            new DeviceStatusXML( path ).Deserialise( ref unit, ref info );
            return unit;
        }

        private static string Report( string comStatus, string eeprom, string returnInfo )
        {
            return "<SA_report><ref_time_de>10.01.26 12:00</ref_time_de><ref_time_en>10.01.26 12:00</ref_time_en>" +
                   "<uut ComStatus=\"" + comStatus + "\"><command>" + IDENT + "</command><command>" + OPP +
                   "</command><command>" + LIVE + "</command>" + eeprom + "</uut>" + returnInfo + "</SA_report>";
        }

        /// <summary>
        /// A unit as a read leaves it, with an acquired EEPROM.
        /// </summary>
        internal static VirtualST630 AcquiredUnit()
        {
            VirtualST630 unit = new VirtualST630();
            unit.AlarmID = (CmdAlarmIdent) Command( IDENT );
            unit.OperationalData = (CmdOppData) Command( OPP );
            unit.LiveData = (CmdLiveData) Command( LIVE );
            unit.COMStatus = UUTComStatus.CommunicationOK;
            unit.reference_save_time = new DateTime( 2026, 3, 4, 15, 42, 0 );
            List<Cmd> dump = new List<Cmd>();
            for ( int i = 0; i < 64; i++ )
            {
                // The address byte steps by 4 from 0x00 to 0xFC while i varies the content, so
                // each of the 64 dump commands differs.
                dump.Add( Command( "C63C2B1A" + ( i * 4 ).ToString( "X2" ) + "0102" + i.ToString( "X2" ) + "FF" ) );
            }
            unit.EEPROM = new EEPROM( dump );
            return unit;
        }

        [Fact]
        public void SavedUnitOpensAgainWithItsReturnInfo()
        {
            VirtualST630 unit = AcquiredUnit();
            UnitReturnInfo info = new UnitReturnInfo( "B-17", "RAN-4", "Dropped in transit" );

            // Return info goes to Serialise only when it is valid; otherwise null is passed.
            new DeviceStatusXML( path ).Serialise( unit, info.Valid ? info : null );
            UnitReturnInfo openedInfo;
            VirtualST630 opened = Open( null, out openedInfo );

            Assert.Equal( UUTComStatus.CommunicationOK, opened.COMStatus );
            List<Cmd> expected = unit.GetAllCommands(), actual = opened.GetAllCommands();
            // Compares the commands in their saved order; a shorter reopened list makes the index
            // throw and fails the test.
            for ( int i = 0; i < expected.Count; i++ )
            {
                Assert.Equal( expected[i].GetByteCommand(), actual[i].GetByteCommand() );
            }
            Assert.Equal( EepromStatus.Acquired, opened.EEPROM.Status );
            Assert.Equal( unit.EEPROM.Value, opened.EEPROM.Value );
            // The reopened reference time keeps the hour but not the minutes, so 15:42 comes back
            // as 15:00.
            Assert.Equal( new DateTime( 2026, 3, 4, 15, 0, 0 ), opened.reference_save_time );
            Assert.Equal( "B-17", openedInfo.BatchNumber );
            Assert.Equal( "RAN-4", openedInfo.RAN );
            Assert.Equal( "Dropped in transit", openedInfo.Comment );
        }

        [Fact]
        public void OpenHandlesEachBranchOfTheReport()
        {
            UnitReturnInfo info;
            // 512 hex digits give 256 bytes, a full image, so this element is valid by length; the
            // 0102 case below is the short one.
            string fullEeprom = "<eeprom Status=\"Acquired\">" + new string( 'A', 512 ) + "</eeprom>";
            string returnInfo = "<return_info><batch_number>B</batch_number><ran>R</ran><comment>C</comment></return_info>";

            // A unit that was not communicating: no command is read.
            VirtualST630 unit = Open( Report( "CommunicationError", fullEeprom, returnInfo ), out info );
            // With a non-OK communication status the EEPROM element is ignored as well, but the
            // return info is still read.
            Assert.Null( unit.AlarmID );
            Assert.Equal( EepromStatus.NotAcquired, unit.EEPROM.Status );
            Assert.Equal( "B", info.BatchNumber );

            // EEPROM data of the wrong length.
            unit = Open( Report( "CommunicationOK", "<eeprom Status=\"Acquired\">0102</eeprom>", "" ), out info );
            Assert.Equal( UUTComStatus.CommunicationOK, unit.COMStatus );
            Assert.Equal( EepromStatus.Corrupted, unit.EEPROM.Status );

            // An EEPROM status number that names no member.
            unit = Open( Report( "CommunicationOK", "<eeprom Status=\"99\" />", "" ), out info );
            // A number that matches no EepromStatus member falls back to NotAcquired instead of
            // failing the open.
            Assert.Equal( EepromStatus.NotAcquired, unit.EEPROM.Status );

            // No return_info: empty return info.
            Assert.Equal( "", info.BatchNumber );
            Assert.False( info.Valid );
        }
    }
}
