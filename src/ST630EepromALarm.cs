/*
 * Holds one alarm read from the detector's EEPROM log: its hour stamp, a source address and an
 * alarm type. It turns the alarm into display columns: alarm name, then source, then the inherited
 * time text.
 */
using System;
using System.Collections.Generic;
using WiSafe2;

namespace ST630
{
    class ST630EepromALarm : TimeEvent
    {
        private int source;
        private WiSafe2.AlarmTypes type;

        public ST630EepromALarm( int hours, int hours_since_manufacture, int source, int type )
            : base( hours, hours_since_manufacture )
        {
            // Stays None when no AlarmTypes value equals the raw type; if several members share
            // that value, the last one listed wins.
            AlarmTypes at = AlarmTypes.None;

            foreach ( AlarmTypes a in Enum.GetValues( typeof( AlarmTypes ) ) )
            {
                if ( (int) a == type )
                {
                    at = a;
                }
            }

            this.source = source;
            this.type = at;
        }

        public WiSafe2.AlarmTypes AlarmType
        {
            get { return type; }
        }

        public int Source
        {
            get { return source; }
        }

        public override List<string> ToStringList( VirtualST630 uut )
        {
            List<string> list = new List<string>();
            // Source 0 is always shown as a local smoke alarm, whatever type was stored. Any other
            // source is shown in hex, e.g. 0x010203 becomes "10203".
            if ( Source == 0 )
            {
                list.Add( ResourceHandler.GetTranslatedString( WiSafe2.AlarmTypes.SmokeAlarms.ToString() ) );
                list.Add( ResourceHandler.GetTranslatedString( "Local" ) );
                list.AddRange( base.ToStringList( uut ) );
            }
            else
            {
                list.Add( ResourceHandler.GetTranslatedString( this.AlarmType.ToString() ) );
                list.Add( Source.ToString("X") );

                list.AddRange( base.ToStringList( uut ) );
            }
            return list;
        }
    }
}
