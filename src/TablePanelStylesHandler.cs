/*
 * Copies a TableLayoutPanel's column and row styles when built, and can later put them back after
 * the panel's style lists have been emptied.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace ST630
{
    /// <summary>
    /// Class that handles styles of TableLayoutPanelControls
    /// </summary>
    class TablePanelStylesHandler
    {
        #region Fields
        private List<ColumnStyle> columns;
        private List<RowStyle> rows;
        private TableLayoutPanel panel;
        #endregion //Fields

        #region Constructors
        /// <summary>
        /// Empty design
        /// </summary>
        public TablePanelStylesHandler()
        {
            // This form leaves panel null, so ResetStyles can only be used on an instance built
            // with a panel.
            this.columns = new List<ColumnStyle>();
            this.rows = new List<RowStyle>();
        }

        public TablePanelStylesHandler( TableLayoutPanel panel )
        {
            this.columns = new List<ColumnStyle>();
            this.rows = new List<RowStyle>();

            // The references are copied into separate lists, so clearing panel.ColumnStyles later
            // does not empty them.
            foreach ( ColumnStyle style in panel.ColumnStyles )
            {
                columns.Add( style );
            }

            foreach ( RowStyle style in panel.RowStyles )
            {
                rows.Add( style );
            }

            this.panel = panel;
        }
        #endregion Constructors

        public void ResetStyles()
        {
            // Restores only when the collection is completely empty; a panel that still has some
            // styles keeps them as they are. Fresh ColumnStyle objects are added, copying each
            // saved SizeType and Width.
            if ( panel.ColumnStyles.Count == 0 )
            {
                foreach ( ColumnStyle style in columns )
                {
                    panel.ColumnStyles.Add( new ColumnStyle( style.SizeType, style.Width ) );
                }
            }

            if (panel.RowStyles.Count == 0)
            {
                foreach (RowStyle style in rows)
                {
                    panel.RowStyles.Add( new RowStyle( style.SizeType, style.Height ) );
                }
            }
        }
    }
}
