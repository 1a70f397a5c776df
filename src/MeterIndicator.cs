using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ST630
{
    /// <summary>
    /// Class for meter display, Used by the status panel.
    /// </summary>
    public partial class MeterIndicator : UserControl
    {
        /// <summary>
        /// The unit suffix text, Example: "mA"
        /// </summary>
        private string unitSuffix;
        /// <summary>
        /// The meter value between 0 and 100 (0-120 degrees)
        /// </summary>
        private float analogValue;
        /// <summary>
        /// The colored segment first level, 
        /// Used to mark the readings below the min level.
        /// </summary>
        private float lowerLimit;
        /// <summary>
        /// The colored segment second level, 
        /// Used to mark the readings above the max level.
        /// </summary>
        private float upperLimit;
        /// <summary>
        /// The first level reading of the meter, Used as zero point for the analog indicator.
        /// </summary>
        private float minValue;
        /// <summary>
        /// The second level reading of the meter. Used as full scale point for the analog indicator.
        /// </summary>
        private float maxValue;
        /// <summary>
        /// The second line of the title. Used only in metered operational data.
        /// </summary>
        private string titletwo;
        /// <summary>
        /// The Display type. Used for analog / digital display.
        /// </summary>
        private MeterIndicatorType meterType;

        /// <summary>
        /// Creates the meter indicator control
        /// </summary>
        public MeterIndicator()
        {
            InitializeComponent();
            // Drawing scales with Width, so the whole control is repainted on every resize.
            this.ResizeRedraw = true;
            lowerLimit = 0;
            upperLimit = 100;
            minValue = 0;
            maxValue = 100;
            meterType = MeterIndicatorType.Analog;
            unitSuffix = "";
        }

        /// <summary>
        /// Initializes the control after it lost connection with the device. The meter will display reseted values.
        /// </summary>
        public void Reset()
        {
            analogValue = 0;
            unitLabel.Text = unitSuffix;
            minLabel.Text = MinValue.ToString();
            maxLabel.Text = MaxValue.ToString();
            // Tag must be set, because a null Tag throws here. An "SL" meter resets to full scale
            // instead of zero.
            if (Tag.ToString() == "SL")
            {
                analogValue = 100;
            }
            Invalidate();
        }

        /// <summary>
        /// Represent the meter reading value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float Value
        {
            get { return analogValue; }
            set
            {
                // Tag must be set before Value is assigned. "BV" and "TV" readings are divided by
                // 1000 and shown with two decimals, e.g. 3140 shows "3.14".
                if (Tag.ToString() == "BV")
                {
                    value /= 1000;
                    unitLabel.Text = value.ToString("F2");
                }
                else if (Tag.ToString() == "TV")
                {
                    value /= 1000;
                    unitLabel.Text = value.ToString("F2");
                }
                else
                {
                    unitLabel.Text = value.ToString();
                }
                unitLabel.Text = (unitLabel.Text + " " + unitSuffix).TrimEnd();
                // This maps the reading onto the 0..100 scale, so MinValue and MaxValue must
                // differ. Example: min 2, max 4, value 3 gives (100 / 2) * 1 = 50. Results outside
                // 0..100 are limited only by the needle clamp in OnPaint.
                analogValue = (100 / (maxValue - minValue)) * (value - minValue);
                Invalidate();
            }
        }

        /// <summary>
        /// Override of the paint function, used to draw the meter.
        /// </summary>
        /// <param name="e">Paint arguments.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the background is painted first, which erases the previous needle before
            // drawing.
            base.OnPaintBackground(e);
            int contWidth = this.Width;
            Single degreeValue;

            // All geometry is laid out for a 325-unit-wide control and scaled by this factor.
            // Height is not used.
            Single resizeFactorx = ((Single)contWidth / 325);
            if (meterType == MeterIndicatorType.Digital)
            {
                LinearGradientBrush gradient = new LinearGradientBrush(new Point(0, 10), new Point(this.Width, 10), Color.FromArgb(255, 255, 255, 255), Color.FromArgb(255, 0, 0, 255));
                Pen bgPen = new Pen(gradient);
                // This uses integer arithmetic: a 200-wide control gives 8000 / 325 = 24.
                bgPen.Width = 40 * contWidth / 325;
                // The bounding box 10,75,300,300 gives centre (160,225) and radius 150. Start -150
                // with sweep 120 covers the upper third of the circle, symmetric about the
                // vertical.
                e.Graphics.DrawArc(bgPen, 10 * resizeFactorx, 75 * resizeFactorx, 300 * resizeFactorx, 300 * resizeFactorx, -150, 120);
                AdjustableArrowCap arrow = new AdjustableArrowCap(4, 8);
                bgPen.CustomEndCap = arrow;
                bgPen.Color = Color.Black;
                bgPen.Width = 4 * contWidth / 325;
                Int32 lineLenght = 148;
                // The 0..100 scale becomes 0..120 degrees, shifted by -60 so that 50 points
                // straight up. 0 gives -60 degrees and 100 gives +60 degrees, then the value is
                // converted to radians.
                degreeValue = (float)(((analogValue * 6 / 5) - 60) * (Math.PI / 180));
                // 1.10 rad is about 63 degrees, so out-of-range values stop just past the arc
                // ends.
                if (degreeValue > 1.10f)
                    degreeValue = 1.10f;

                if (degreeValue < -1.10f)
                    degreeValue = -1.10f;

                // Sine gives the horizontal offset and cosine the vertical one, because the angle
                // is measured from straight up. A length of 148 keeps the tip just inside the 150
                // radius.
                Int32 x1Portion = (int)(lineLenght * Math.Sin(degreeValue));
                Int32 y1Portion = (int)(lineLenght * Math.Cos(degreeValue));

                // The start y subtracts 15 unscaled units, so the needle base offset does not
                // follow the resize factor.
                e.Graphics.DrawLine(bgPen, (160 * resizeFactorx), (225 * resizeFactorx) - 15, (160 + x1Portion) * resizeFactorx, (225 - y1Portion) * resizeFactorx);
                arrow.Dispose();
                gradient.Dispose();
                bgPen.Dispose();
            }
            else
            {
                Pen bgPen = new Pen(Color.FromArgb(0, 190, 30));
                bgPen.Width = 40 * contWidth / 325;
                e.Graphics.DrawArc(bgPen, 10 * resizeFactorx, 75 * resizeFactorx, 300 * resizeFactorx, 300 * resizeFactorx, -150, 120);
                bgPen.Color = Color.FromArgb(235, 0, 0);
                // Limits are in 0..100 scale units, not reading units. Example: lowerLimit 20
                // paints red over the first 24 degrees from the left end.
                if (lowerLimit > 0)
                {
                    degreeValue = lowerLimit * 6 / 5;
                    e.Graphics.DrawArc(bgPen, 10 * resizeFactorx, 75 * resizeFactorx, 300 * resizeFactorx, 300 * resizeFactorx, -150, degreeValue);
                }
                // Example: upperLimit 80 starts red at 96 - 150 = -54 and sweeps 24 degrees to the
                // right end.
                if (upperLimit != 100)
                {
                    degreeValue = upperLimit * 6 / 5;
                    e.Graphics.DrawArc(bgPen, 10 * resizeFactorx, 75 * resizeFactorx, 300 * resizeFactorx, 300 * resizeFactorx, degreeValue - 150, 120 - degreeValue);
                }
                AdjustableArrowCap arrow = new AdjustableArrowCap(4, 8);
                bgPen.CustomEndCap = arrow;
                bgPen.Color = Color.Black;
                bgPen.Width = 4 * contWidth / 325;
                Int32 lineLenght = 148;
                degreeValue = (float)(((analogValue * 6 / 5) - 60) * (Math.PI / 180));
                if (degreeValue > 1.10f)
                    degreeValue = 1.10f;

                if (degreeValue < -1.10f)
                    degreeValue = -1.10f;

                Int32 x1Portion = (int)(lineLenght * Math.Sin(degreeValue));
                Int32 y1Portion = (int)(lineLenght * Math.Cos(degreeValue));

                e.Graphics.DrawLine(bgPen, (160 * resizeFactorx), (225 * resizeFactorx) - 15, (160 + x1Portion) * resizeFactorx, (225 - y1Portion) * resizeFactorx);
                arrow.Dispose();
                bgPen.Dispose();
            }
        }

        /// <summary>
        /// The title of the control
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return title.Text;
            }
            set
            {
                // Text is forwarded to the title label so the designer title appears on the
                // control.
                title.Text = value;
            }
        }

        /// <summary>
        /// The display type for the meter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public MeterIndicatorType MeterType
        {
            get { return meterType; }
            set { meterType = value; }
        }

        /// <summary>
        /// The suffix to be used beside the meter value. For example "mA"
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Unit
        {
            get { return unitSuffix; }
            set { unitSuffix = value; }
        }

        /// <summary>
        /// The second line of the title.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string TitleTwo
        {
            get { return titletwo; }
            set
            {
                titletwo = value;
                title2.Text = titletwo;
                Invalidate();
            }
        }

        /// <summary>
        /// The lower limit, the readings below it are marked on the meter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float LowerLim
        {
            get { return lowerLimit; }
            set { lowerLimit = value; }
        }

        /// <summary>
        /// The upper limit, the readings above it are marked on the meter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float UpperLim
        {
            get { return upperLimit; }
            set { upperLimit = value; }
        }

        /// <summary>
        /// The first reading of the meter, viewed on zero scale
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float MinValue
        {
            get { return minValue; }
            // Only the label and the paint are refreshed. The needle keeps its old scaling until
            // Value is set again.
            set { minValue = value; minLabel.Text = value.ToString(); Invalidate(); }
        }

        /// <summary>
        /// The second reading of the meter, viewed on full scale.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always),
        Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; maxLabel.Text = value.ToString(); Invalidate(); }
        }

        private void MeterIndicator_Load(object sender, EventArgs e)
        {

        }

        private void MeterIndicator_Load_1(object sender, EventArgs e)
        {

        }

        private void minLabel_Click(object sender, EventArgs e)
        {

        }
    }
}
