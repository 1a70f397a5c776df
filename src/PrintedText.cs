using System.Drawing;
using System;

namespace ST630
{
    /// <summary>
    /// Class for text handling while printing
    /// </summary>
    class PrintedText : IDisposable
    {
        /// <summary>
        /// The text in the variable display font (non bold font)
        /// </summary>
        private string text;

        /// <summary>
        /// The value in value display font (bold font)
        /// </summary>
        private string value;

        /// <summary>
        /// The size of the text in the variable display font (non bold font)
        /// </summary>
        private SizeF text_size;

        /// <summary>
        /// A reference to the graphic canvas.
        /// </summary>
        private Graphics g;


        /// <summary>
        /// The text font. Used to write a text in variable display.
        /// </summary>
        private Font text_font = new Font("Arial", 10, FontStyle.Regular);

        /// <summary>
        /// The text font. Used to write a value in variable display.
        /// </summary>
        private Font value_font = new Font("Arial", 10, FontStyle.Bold);

        /// <summary>
        /// Constructor to fill the member variables of the text print control.
        /// </summary>
        /// <param name="t">The text in the text box  (non-bold)</param>
        /// <param name="v">The value in the value box  (bold)</param>
        /// <param name="graphics">Pointer to the graphics canvas.</param>
        public PrintedText(string t, string v, Graphics graphics)
        {
            // The key is translated here. When no translation exists, the key itself is shown.
            text = ST630.ResourceHandler.GetTranslatedString(t);
            value = v;
            // The Graphics must stay valid while DrawText and DrawValue are used. A print page
            // Graphics is valid only during its PrintPage event.
            g = graphics;
            // The size is measured once, without the bullet and colon that DrawText adds.
            // PrintVariables leaves 50 extra units for them.
            text_size = g.MeasureString(text, text_font);
        }

        /// <summary>
        /// Returns the size of the text in the variable display font
        /// </summary>
        public SizeF TextSize
        {
            get { return text_size; }
        }

        /// <summary>
        /// Draws a bullet, followed by the text followed with ':' using the text display font.
        /// </summary>
        /// <param name="x">X position of the text</param>
        /// <param name="y">Y position of the text</param>
        public void DrawText (float x, float y)
        {
            g.DrawString("• " + text + ":", text_font, Brushes.Black, new PointF(x, y));
        }

        /// <summary>
        /// Draws text, using the value display font.
        /// </summary>
        /// <param name="x">X position of the text</param>
        /// <param name="y">Y position of the text</param>
        public void DrawValue(float x, float y)
        {
            g.DrawString(value, value_font, Brushes.Black, new PointF(x, y));
        }

        /// <summary>
        /// dispose method for memory cleanup.
        /// </summary>
        public void Dispose()
        {
            // Only the fonts are owned here. The Graphics belongs to the caller and is not
            // disposed.
            text_font.Dispose();
            value_font.Dispose();
        }
    }
}
