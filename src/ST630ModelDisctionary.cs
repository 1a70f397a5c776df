/*
 * Maps a numeric model code to its product name, returning "?" for any code other than 1148 and
 * 785.
 */
namespace ST630
{
    public static class ST630ModelDisctionary
    {
        public static string GetModel( int model )
        {
            switch( model )
            {
                case 1148:
                    return "ST-630-DE";

                case 785:
                    return "WST-630";

                default:
                    return "?";
            }
        }
    }
}
