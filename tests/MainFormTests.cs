/*
 * Drives MainForm the way a user would: Find looks up controls by name anywhere in the form tree,
 * and Click fires a menu entry by name. The language test uses both to check that labels, grid
 * headers, the status text and the menu itself are retranslated when the language changes. The
 * empty collection class only names the MainForm collection, so that test classes marked with it
 * run one after another.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ST630.Tests
{
    /// <summary>
    /// Tests that create MainForm share Program.mainForm, so they run one at a time.
    /// </summary>
    [CollectionDefinition( "MainForm", DisableParallelization = true )]
    public class MainFormCollection
    {
    }

    [Collection( "MainForm" )]
    public class MainFormTests
    {
        /// <summary>
        /// Takes the first match and throws if no control has that name or if it is of another
        /// type.
        /// </summary>
        internal static T Find<T>( Control form, string name ) where T : Control
        {
            return (T) form.Controls.Find( name, true )[0];
        }

        /// <summary>
        /// Only the direct drop-down items of each top-level menu are searched, not nested
        /// submenus. An item name found under more than one menu is clicked once per menu.
        /// </summary>
        internal static void Click( MainForm form, string item )
        {
            // Mono's Items.Find does not look into drop-down items.
            foreach ( ToolStripMenuItem menu in Find<MenuStrip>( form, "menuStrip" ).Items.OfType<ToolStripMenuItem>() )
            {
                // The string indexer gives null when no item has that name, so menus without the
                // item are passed over.
                ToolStripItem found = menu.DropDownItems[item];
                if ( found != null )
                {
                    found.PerformClick();
                }
            }
        }

        [Fact]
        public void SwitchesToDeutschAndBack()
        {
            Program.mainForm = new MainForm();
            using ( MainForm form = Program.mainForm )
            {
                form.Show();
                DataGridView alarms = Find<DataGridView>( form, "dataGridViewAlarms" );
                Label flags = Find<Label>( form, "labelFlagsValue" );
                Assert.Equal( "Serial number", Find<Label>( form, "labelSerialNumber" ).Text );
                Assert.Equal( "Alarm type", alarms.Columns["ColumnAlarmType"].HeaderText );
                // Before any read, the status text reports the EEPROM as not acquired and the
                // model as unknown.
                Assert.Contains( "EEPROM: Not acquired", flags.Text );
                Assert.Equal( "?", Find<Label>( form, "labelModelValue" ).Text );
                // A top-level separator is no menu item; the switch must pass over it.
                Find<MenuStrip>( form, "menuStrip" ).Items.Insert( 0, new ToolStripSeparator() );

                Click( form, "deutschToolStripMenuItem" );
                Assert.Equal( "Seriennummer", Find<Label>( form, "labelSerialNumber" ).Text );
                Assert.Equal( "Alarmtyp", alarms.Columns["ColumnAlarmType"].HeaderText );
                Assert.Contains( "EEPROM: Nicht erfasst", flags.Text );
                // The menu's own text is translated as well, not only the form's controls.
                Assert.Equal( "Sprache", Find<MenuStrip>( form, "menuStrip" ).Items["languageToolStripMenuItem"].Text );

                Click( form, "englishToolStripMenuItem" );
                Assert.Equal( "Serial number", Find<Label>( form, "labelSerialNumber" ).Text );
                Assert.Equal( "Alarm type", alarms.Columns["ColumnAlarmType"].HeaderText );
                // The flags label is rebuilt on switching back, so its other lines, such as the
                // calibration state, are English again too.
                Assert.Contains( "Calibrated: ?", flags.Text );
            }
        }
    }
}
