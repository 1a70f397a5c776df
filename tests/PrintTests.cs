/*
 * Renders one report page of an acquired unit into a bitmap by calling PrintHandler's private page
 * handler through reflection, without any print dialog. It then checks that the lower half of the
 * page was drawn on and that no second page is requested. The unit comes from
 * ReportTests.AcquiredUnit, so the page shows the same data the report tests save and open.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using Xunit;

namespace ST630.Tests
{
    [Collection( "MainForm" )]
    public class PrintTests
    {
        [Fact]
        public void ReportPageOfAnAcquiredUnitIsDrawn()
        {
            // Translation reads the main window's culture.
            Program.mainForm = new MainForm();
            BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            using ( PrintHandler printer = new PrintHandler() )
            using ( Bitmap page = new Bitmap( 850, 1100 ) )
            using ( Graphics g = Graphics.FromImage( page ) )
            {
                g.Clear( Color.White );
                // PrintST630 sets these before it shows the print dialog.
                typeof( PrintHandler ).GetField( "st630", field ).SetValue( printer, ReportTests.AcquiredUnit() );
                typeof( PrintHandler ).GetField( "return_info", field ).SetValue( printer, new UnitReturnInfo( "B-17", "RAN-4", "Dropped" ) );
                // The margin bounds span 100 to 750 across and 100 to 1000 down inside an 850 by
                // 1100 page, the page size of the bitmap.
                PrintPageEventArgs e = new PrintPageEventArgs( g, new Rectangle( 100, 100, 650, 900 ), new Rectangle( 0, 0, 850, 1100 ), null );

                typeof( PrintHandler ).GetMethod( "printDocument_PrintPage", field ).Invoke( printer, new object[] { null, e } );

                // The detailed information and the return information fill the page's lower half.
                int drawn = 0;
                // Every second pixel in each direction is sampled from y 550 down; a red channel
                // below 128 counts as dark, so faint grey edges around text do not count.
                for ( int y = 550; y < 1100; y += 2 )
                {
                    for ( int x = 0; x < 850; x += 2 )
                    {
                        if ( page.GetPixel( x, y ).R < 128 )
                        {
                            drawn++;
                        }
                    }
                }
                Assert.True( drawn > 500, drawn + " dark pixels in the lower half" );
                // A single call must finish the report, since HasMorePages false ends the print
                // job.
                Assert.False( e.HasMorePages );
            }
        }
    }
}
