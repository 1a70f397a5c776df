/*
 * Builds 256-byte EEPROM images by writing little-endian fields at fixed addresses, wraps each
 * image in an acquired EEPROM, and checks what ST630EepromMap decodes from it: the alarm list, the
 * fault list and the production time. Each test fills an image, checks the result, then overwrites
 * a few fields in the same array and builds a fresh map. A fresh map is needed because Map copies
 * the bytes into a new list, so an earlier map never sees later writes. The MainForm collection
 * keeps these tests apart from the others that replace Program.mainForm.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace ST630.Tests
{
    [Collection( "MainForm" )]
    public class EepromMapTests
    {
        /// <summary>
        /// Overwrites bytes in place from address onward; Array.Copy throws if the bytes would run
        /// past the end of the 256-byte image.
        /// </summary>
        private static void Put( byte[] image, int address, params byte[] bytes )
        {
            Array.Copy( bytes, 0, image, address, bytes.Length );
        }

        /// <summary>
        /// The EEPROM is created as Acquired before Value is set, the state a completed read leaves
        /// it in.
        /// </summary>
        private static ST630EepromMap Map( byte[] image )
        {
            EEPROM eeprom = new EEPROM( EepromStatus.Acquired );
            eeprom.Value = new List<byte>( image );
            return new ST630EepromMap( eeprom );
        }

        [Fact]
        public void AlarmsAreSortedWithRemoteSourcesInStoredByteOrder()
        {
            byte[] image = new byte[256];
            Put( image, 0x00, 0x10, 0x27, 0x00 );                          // 10000 hours
            Put( image, 0x31, 0xB8, 0x0B, 0x00, 0xE8, 0x03, 0x00 );        // 3000, 1000, then empty
            Put( image, 0x51, 0x12, 0x34, 0x56, 0x00, 0x00, 0x00 );        // remote, then local
            Put( image, 0xAF, 0x82, 0x41 );

            // Three slots give only two alarms because the slot with zero hours is left out. The
            // result is ordered by hours, so the 1000-hour slot comes first although it is stored
            // second.
            List<ST630EepromALarm> alarms = Map( image ).Alarms();

            Assert.Equal( 2, alarms.Count );
            Assert.Equal( 1000, alarms[0].Hours );
            Assert.Equal( 0, alarms[0].Source );
            Assert.Equal( 3000, alarms[1].Hours );
            // The three stored source bytes 0x12, 0x34, 0x56 read as 0x123456, in the order they
            // are stored, while the first alarm's zero source marks a local alarm.
            Assert.Equal( 0x123456, alarms[1].Source );
            Assert.Equal( WiSafe2.AlarmTypes.HeatAlarms, alarms[1].AlarmType );

            // Translation reads the main window's culture, English at start.
            Program.mainForm = new MainForm();
            VirtualST630 unit = new VirtualST630();
            unit.reference_save_time = new DateTime( 2026, 1, 10, 12, 0, 0 );
            // ToStringList gives the alarm type first and the source second; a zero source prints
            // as Local and a remote one as six hex digits.
            List<string> local = alarms[0].ToStringList( unit );
            Assert.Equal( "Smoke alarms", local[0] );
            Assert.Equal( "Local", local[1] );
            Assert.Equal( "123456", alarms[1].ToStringList( unit )[1] );

            // An empty first slot: the filled second slot keeps its own source and type.
            Put( image, 0x31, 0x00, 0x00, 0x00 );
            // The byte at 0xAF changes together with the cleared slot, so the one remaining alarm
            // must take its source and type from its own slot and not from the first.
            Put( image, 0xAF, 0x82, 0x81 );
            alarms = Map( image ).Alarms();
            Assert.Single( alarms );
            Assert.Equal( 0, alarms[0].Source );
            Assert.Equal( WiSafe2.AlarmTypes.SmokeAlarms, alarms[0].AlarmType );
        }

        [Fact]
        public void FaultsTakeTheFirstFaultInOrderAndTheProductionDate()
        {
            byte[] image = new byte[256];
            Put( image, 0x00, 0x10, 0x27, 0x00 );
            // Decimal 111 is 0x6F, so this first-fault record lies below the fault codes at 0x75
            // and the hour counts at 0x89.
            Put( image, 111, 0x04, 0x00, 0x64, 0x00, 0x00 );               // first fault: low battery at 100
            Put( image, 0x75, 0x10, 0x00 );                                // degraded chamber
            Put( image, 0x89, 0xD0, 0x07, 0x00 );                          // at 2000

            ST630EepromMap map = Map( image );
            // The first-fault record and the one filled slot come back in that order; the
            // production field at 189 is still all zero, so ProductionTime stays null.
            List<ST630EepromFault> faults = map.Faults();

            Assert.Equal( 2, faults.Count );
            Assert.Equal( 100, faults[0].Hours );
            Assert.Equal( (int) ST630Fault.LowBattery, faults[0].Fault );
            Assert.Equal( (int) ST630Fault.DegradedChamber, faults[1].Fault );
            Assert.Null( map.ProductionTime );

            // An empty first slot: the filled second slot keeps its own fault code.
            Put( image, 0x75, 0x10, 0x00, 0x04, 0x00 );
            Put( image, 0x89, 0x00, 0x00, 0x00, 0xD0, 0x07, 0x00 );
            // Index 0 is still the first-fault record, so the filled second slot lands at index 1.
            Assert.Equal( (int) ST630Fault.LowBattery, Map( image ).Faults()[1].Fault );

            Put( image, 189, 0x00, 0x00, 0x01 );
            // A single nonzero byte in the production field is enough to make ProductionTime
            // non-null, and the expected value follows from that one byte.
            Assert.Equal( new DateTime( 2000, 1, 2, 1, 0, 0 ), Map( image ).ProductionTime );
        }
    }
}
