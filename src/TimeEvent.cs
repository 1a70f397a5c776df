/*
 * Holds an hour stamp from the detector's counter and turns it into a wall-clock time. It counts
 * back from a reference time by the gap to the current hours-since-production.
 */
using System;
using System.Collections.Generic;
using WiSafe2;

namespace ST630
{
    /// <summary>
    /// Save time time values
    /// </summary>
    internal class TimeEvent
    {
        #region Fields
        private int total_hours;
        private int hours_since_manufacture;
        private DateTime dt;
        public DateTime reference_save_time 
        {
            get { return dt; }
            set { dt = value; }
        }

        /// <summary>
        /// Looked up once per instance; FindSystemTimeZoneById throws when the system has no zone
        /// with this id.
        /// </summary>
        private TimeZoneInfo china_time_zone = TimeZoneInfo.FindSystemTimeZoneById( "China Standard Time" );

        #endregion Fields

        #region Constructors

        public TimeEvent( int hours, int hours_since_manufacture )
        {
            this.total_hours = hours;
            this.hours_since_manufacture = hours_since_manufacture;
        }

        #endregion Constructors

        /// <summary>
        /// Goes back (hours_since_manufacture - total_hours) hours from dt, working in China
        /// Standard Time and converting back to local. For example, a counter of 1000 and a stamp
        /// of 940 give 60 hours before the reference.
        /// </summary>
        public DateTime Time()
        {
            return TimeZoneInfo.ConvertTime(
                TimeZoneInfo.ConvertTime( dt, TimeZoneInfo.Local, china_time_zone ).AddHours( -(hours_since_manufacture - total_hours) ),
                china_time_zone, TimeZoneInfo.Local );
        }

        public int Hours
        {
            get { return total_hours; }
        }

        public virtual List<string> ToStringList( VirtualST630 uut )
        {
            List<string> list = new List<string>();
            // The unit's reference time is copied first, since Time() reads dt and would otherwise
            // count from a default DateTime.
            this.dt = uut.reference_save_time;
            list.Add( Time().ToString( "dd.MM.yy H:00" ) );
            return list;
        }
    }
}
