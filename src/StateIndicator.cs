/*
 * A user control that pairs a text label with an LED picture. Setting State swaps the picture, and
 * Text reads and writes the label directly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ST630.Properties;

namespace ST630
{
    public partial class StateIndicator : UserControl
    {
        #region Fields

        private StateIndicatorValue state;

        #endregion //Fields

        public StateIndicator()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer's picture is replaced by the image
            // for NotChecked.
            State = StateIndicatorValue.NotChecked;
        }

        /// <summary>
        /// These attributes let the designer show, save and bind the label's text through the
        /// control's own Text property.
        /// </summary>
        [ EditorBrowsable( EditorBrowsableState.Always ) ]
        [ Browsable( true ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        [ Bindable( true ) ]
        public override string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public StateIndicatorValue State
        {
            get { return state; }
            set
            {
                state = value;
                // Only OK and Fault have their own images; NotChecked and any other value show the
                // clear LED.
                switch ( state )
                {
                    case StateIndicatorValue.OK:
                        StatusImage.Image = ST630.Properties.Resources.GreenLED;
                        break;

                    case StateIndicatorValue.Fault:
                        StatusImage.Image = ST630.Properties.Resources.RedLED;
                        break;

                    default:
                        StatusImage.Image = ST630.Properties.Resources.ClearLED;
                        break;
                }
            }
        }
    }
}
