/*
 * Reads the ST630's raw EEPROM image and turns fixed address ranges into logged faults, alarms,
 * self tests, activations and hour counters. Values are built by GetInteger, which assembles
 * little-endian numbers from consecutive bytes, and GetTimes, which scans a run of three-byte hour
 * stamps and keeps only the non-zero ones. Faults and Alarms then rescan the same stamp slots to
 * pair each kept stamp with the code stored at the matching slot of a parallel table. Each event
 * list is sorted by hour before it is returned, and every event gets the current
 * hours-since-production reading as its reference.
 */
using System;
using System.Collections.Generic;
using WiSafe2;

namespace ST630
{
    internal class ST630EepromMap
    {
        #region Fields
        private static int LAST_5_ACTIVATION_TIME_INDEX = 0x0a;
        private static int ALARM_TIME_INDEX = 0x31;
        private static int FAULT_TIME_INDEX = 0x89;
        private static int SELF_TEST_TIME_INDEX = 0xc1;
        private static int FAULT_INDEX = 0x75;
        private static int ALARM_TYPE_INDEX = 0xAF;
        private static int ALARM_REMOTE_INDEX = 0x51;
        
        private static int HOURS_SINCE_PRODUCTION = 0;
        private static int HOURS_OPERATING = 3;
        private static int HOURS_FIRST_ACTIVATION = 6;
        private static int PRODUCTION_DATE_STAMP = 189;

        private static int FIRST_FAULT = 111;
        private static int FIRST_FAULT_TIME = 113;

        private static int FAULT_TYPE_SIZE = 2;
        private static int REMOTE_SOURCE_SIZE = 3;
        private static int TIME_SIZE = 3;
        
        private EEPROM eeprom;
        #endregion Fields

        public ST630EepromMap( EEPROM memory )
        {
            this.eeprom = memory;
        }

        #region "Faults"
        public List<ST630EepromFault> Faults()
        {
            List<ST630EepromFault> faults = new List<ST630EepromFault>();

            // The first fault has its own stamp and code outside the ten-slot table, and it is
            // added only when its stamp is non-zero.
            int first_fault_time = GetInteger( FIRST_FAULT_TIME, TIME_SIZE );
            if ( first_fault_time > 0 )
            {
                int first_fault_type = GetInteger( FIRST_FAULT, FAULT_TYPE_SIZE );
                faults.Add( new ST630EepromFault( first_fault_time, HoursSinceProduction, first_fault_type ) );
            }

            List<TimeEvent> fault_times = GetTimes( FAULT_TIME_INDEX, 10 );
            int eeprom_index = -1;
            foreach ( TimeEvent ev in fault_times )
            {
                // The entry's EEPROM slot, past the empty ones, picks its fault code, two bytes per
                // slot from FAULT_INDEX. Example: the third slot reads 0x75 + 4 = 0x79.
                do { eeprom_index++; } while ( GetInteger( FAULT_TIME_INDEX + TIME_SIZE * eeprom_index, TIME_SIZE ) <= 0 );
                int fault = GetInteger( FAULT_INDEX + FAULT_TYPE_SIZE * eeprom_index, FAULT_TYPE_SIZE );

                faults.Add( new ST630EepromFault( ev.Hours, HoursSinceProduction, fault ) );
            }
            // Sorting after the merge puts the separately stored first fault into hour order with
            // the table entries.
            faults.Sort( delegate( ST630EepromFault a, ST630EepromFault b ) { return a.Hours.CompareTo( b.Hours ); } );
            return faults;
        }

        public List<ST630EepromALarm> Alarms()
        {
            List<ST630EepromALarm> alarms = new List<ST630EepromALarm>();
            List<TimeEvent> time_points = GetTimes( ALARM_TIME_INDEX, 10 );
            int eeprom_index = -1;
            foreach ( TimeEvent ev in time_points )
            {
                // The entry's EEPROM slot, past the empty ones, picks its source and type.
                do { eeprom_index++; } while ( GetInteger( ALARM_TIME_INDEX + TIME_SIZE * eeprom_index, TIME_SIZE ) <= 0 );
                // Sources are three bytes per slot, in a table parallel to the alarm stamps.
                int source = GetInteger( ALARM_REMOTE_INDEX + REMOTE_SOURCE_SIZE * eeprom_index, REMOTE_SOURCE_SIZE );
                
                // Reverses the byte order GetInteger produced: stored bytes 01 02 03 are read as
                // 0x030201 and become 0x010203 here.
                int source_swap = ((source & 0xff) << 16) +
                                   (source & 0xff00) +
                                   ((source & 0xff0000) >> 16);

                // The alarm type is a single byte per slot, indexed by the same slot number as the
                // source.
                int alarm_type = eeprom[ALARM_TYPE_INDEX + eeprom_index];

                alarms.Add( new ST630EepromALarm( ev.Hours, HoursSinceProduction, source_swap, alarm_type ) );
            }


            alarms.Sort( delegate( ST630EepromALarm a, ST630EepromALarm b ) { return a.Hours.CompareTo( b.Hours ); } );
            return alarms;
        }

        public List<TimeEvent> LastFiveSelfTests()
        {
            // Five three-byte stamps are read; empty slots are dropped, so fewer than five may
            // come back.
            List<TimeEvent> self_tests = GetTimes( SELF_TEST_TIME_INDEX, 5 );

            self_tests.Sort( delegate( TimeEvent a, TimeEvent b ) { return a.Hours.CompareTo( b.Hours ); } );
            return self_tests;
        }

        public List<TimeEvent> LastFiveActivationsLog()
        {
            List<TimeEvent> activations = GetTimes( LAST_5_ACTIVATION_TIME_INDEX, 5 );

            activations.Sort( delegate( TimeEvent a, TimeEvent b ) { return a.Hours.CompareTo( b.Hours ); } );
            return activations;
        }

        #endregion "Faults"

        #region "Variables"
        public int HoursSinceProduction
        {
            get { return GetInteger( HOURS_SINCE_PRODUCTION, TIME_SIZE ); }
        }
        public int OperationalHours
        {
            get { return GetInteger( HOURS_OPERATING, TIME_SIZE ); }
        }
        public int FirstActivationHour
        {
            get { return GetInteger( HOURS_FIRST_ACTIVATION, TIME_SIZE ); }
        }

        public int SelfTestCounter
        {
            get { return eeprom[208]; }
        }

        public DateTime? ProductionTime
        {
            get
            {
                int year_start_date_stamp = GetInteger( PRODUCTION_DATE_STAMP, TIME_SIZE );

                // A zero stamp means no production date was written, so null is returned instead
                // of the base date.
                if ( year_start_date_stamp == 0 )
                {
                    return null;
                }

                // Swaps the outer bytes as Alarms does and adds 24 hours. Example: a read of
                // 0x010000 becomes 1 + 24 = 25 hours after the start of 2000.
                int year_time_stamp =
                    ( (year_start_date_stamp & 0xff) << 16) +
                    ( year_start_date_stamp & 0xff00) +
                    ( (year_start_date_stamp & 0xff0000) >> 16) + 24;

                DateTime production = new DateTime( 2000, 1, 1 );
                production = production.AddHours( year_time_stamp );

                return production;
            }
        }
        #endregion "variables"

        /// <summary>
        /// Returns only non-zero stamps in slot order, so list positions stop matching EEPROM slots
        /// once a slot is empty; Faults and Alarms rescan for that reason.
        /// </summary>
        private List<TimeEvent> GetTimes( int start_address, int count )
        {
            List<TimeEvent> list = new List<TimeEvent>();
            for ( int i = 0; i < count; i++ )
            {
                int save_time = GetInteger( start_address + TIME_SIZE * i, TIME_SIZE );
                if ( save_time > 0 )
                {
                    list.Add(
                        new TimeEvent( save_time, HoursSinceProduction ) );
                }
            }

            return list;
        }


        // The ST630's eeprom is in little endian, which might mean some badly looking bit-shifting
        public int GetInteger( int address, int bytes )
        {
            // With bytes = 0 the loop never runs, so the result is 0.
            int result = 0;
            // Walks from the highest address down and shifts left each time, so the byte at
            // address ends up lowest: bytes 0x10 0x20 0x30 give 0x302010.
            for ( int i = address + bytes; i > address; --i )
            {
                result = result << 8;
                result += eeprom[i - 1];
            }

            return result;
        }
    }
}
