/*
 * Expands a fault bitmask into every ST630Fault value that shares a set bit with it; a mask of
 * zero gives an empty list.
 */
using System;
using System.Collections.Generic;

namespace ST630
{
    internal class ST630Faults : List<ST630Fault>
    {
        public ST630Faults( int fault )
            : base()
        {
            foreach ( ST630Fault af in Enum.GetValues( typeof( ST630Fault ) ) )
            {
                if ( ( (int) af & fault ) > 0 )
                {
                    Add( af );
                }
            }
        }
    }
}
