using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;

namespace ST630
{
    /// <summary>
    /// This class contains the ability for a Form to change language during the lifetime of the form
    /// Can also be extended to track any translated string that might change due to a culture change
    /// and change the string in OnCultureChanged.
    /// </summary>
    public partial class TranslatedForm : Form
    {
        #region Fields
        /// <summary>
        /// Starts null, so the first assignment of Culture always applies resources.
        /// </summary>
        protected CultureInfo culture;
        /// <summary>
        /// Never assigned here; a subclass must set it before Culture is changed.
        /// </summary>
        protected ComponentResourceManager resManager;
        #endregion //Fields

        // Make it possible for the subclass to decide when the culture should change
        public event EventHandler CultureChanged;

        #region Culture handling
        // Assign all resources for the parent control and all underlying controls
        private void ApplyResources( Control parent, CultureInfo culture )
        {
            // Each control's Name is its resource key, so controls must keep the names used in the
            // resx.
            resManager.ApplyResources( parent, parent.Name, culture );
            foreach ( Control c in parent.Controls )
            {
                ApplyResources( c, culture );
            }

            // DataGridView columns and menu items are not in Controls, so they are handled
            // separately. The type checks are exact, so subclasses of these controls are not
            // covered.
            if ( parent.GetType() == typeof( DataGridView ) )
            {
                DataGridView gridView = (DataGridView) parent;
                foreach ( DataGridViewColumn col in gridView.Columns )
                {
                    resManager.ApplyResources( col, col.Name, culture );
                }
            }

            if ( parent.GetType() == typeof( MenuStrip ) )
            {
                MenuStrip menuStrip = (MenuStrip) parent;
                foreach ( ToolStripItem tsmi in menuStrip.Items )
                {
                    ApplyResources( tsmi, culture );
                }
            }
        }

        /// <summary>
        /// Recurses through drop-down items so nested menus are translated too.
        /// </summary>
        private void ApplyResources( ToolStripItem item, CultureInfo culture )
        {
            resManager.ApplyResources( item, item.Name, culture );

            if ( item is ToolStripMenuItem )
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem) item;
                foreach ( ToolStripItem tsmi in menuItem.DropDownItems )
                {
                    ApplyResources( tsmi, culture );
                }
            }
        }

        // Change culture and languages
        public CultureInfo Culture
        {
            get { return culture; }
            set
            {
                // Assigning the current culture again does nothing and raises no event.
                if ( culture != value )
                {
                    // Only CurrentCulture changes, not CurrentUICulture; resources are applied
                    // with the culture passed in.
                    Thread.CurrentThread.CurrentCulture = value;
                    ApplyResources( this, value );
                    culture = value;
                    // Raised after resources are applied and the field updated, so handlers
                    // already see the new Culture.
                    OnCultureChanged();
                }
            }
        }

        protected void OnCultureChanged()
        {
            // Copied to a local so a handler removed between the null check and the call cannot
            // cause a null call.
            EventHandler handler = CultureChanged;
            if ( handler != null )
            {
                handler( this, EventArgs.Empty );
            }
        }
        #endregion CultureHandling

        #region Initialisation
        public TranslatedForm()
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TranslatedForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "TranslatedForm";
            this.Load += new System.EventHandler(this.TranslatedForm_Load);
            this.ResumeLayout(false);

        }
        #endregion Initialisation

        private void TranslatedForm_Load(object sender, EventArgs e)
        {

        }
    }
}
