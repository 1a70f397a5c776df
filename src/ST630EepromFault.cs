/*
 * Holds one logged fault, its hour stamp and a fault bitmask, and renders it as a line of
 * translated fault names followed by the inherited time text.
 */
using System.Collections.Generic;

namespace ST630
{
    internal class ST630EepromFault : TimeEvent
    {
        #region Fields
        private int fault_id;
        #endregion //Fields

        #region Constructor
        public ST630EepromFault( int hours, int hours_since_manufacture, int fault_id )
            : base( hours, hours_since_manufacture )
        {
            this.fault_id = fault_id;
        }
        #endregion Constructor

        public int Fault
        {
            get { return fault_id; }
        }

        public override List<string> ToStringList( VirtualST630 uut )
        {
            List<string> result = new List<string>();

            ST630Faults faults = new ST630Faults( fault_id );
            // Each set fault adds its name plus ", ", so the last one keeps a trailing separator;
            // a mask with no known bits gives an empty string.
            string s = "";
            foreach ( ST630Fault fault in faults )
            {
                s += ResourceHandler.GetTranslatedString( fault.ToString() );
                s += ", ";
            }
            result.Add( s );

            result.AddRange( base.ToStringList( uut ) );
            return result;
        }

    }
}
