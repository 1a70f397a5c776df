using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ST630
{
    /// <summary>
    /// Class for handling the paint printout interaction.
    /// </summary>
    class PrintHandler : IDisposable
    {
        /// <summary>
        /// The document to print.
        /// </summary>
        private PrintDocument document;
        /// <summary>
        /// The font used to write the main header.
        /// </summary>
        private Font main_header_font = new Font("Arial", 14, FontStyle.Bold | FontStyle.Underline);
        /// <summary>
        /// The font used to write the header.
        /// </summary>
        private Font header_font = new Font("Arial", 14, FontStyle.Bold);
        /// <summary>
        /// The font used to write the normal text.
        /// </summary>
        private Font text_font = new Font("Arial", 10, FontStyle.Regular);

        /// <summary>
        /// The ST630 representation to print
        /// </summary>
        VirtualST630 st630;

        /// <summary>
        /// The graphical interface to drow the print on, also responcible for dimentions.
        /// </summary>
        Graphics g;

        /// <summary>
        /// The return information of the unit to print.
        /// </summary>
        UnitReturnInfo return_info;


        /// <summary>
        /// Constructor
        /// </summary>
        public PrintHandler()
        {
            document = new PrintDocument();
            // The handler is subscribed once here, and every Print call raises it for each page.
            document.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
        }

        /// <summary>
        /// Prints ST630 based on the current representation.
        /// </summary>
        /// <param name="uut">The unit to print.</param>
        /// <param name="info">The return information of the unit.</param>
        public void PrintST630(VirtualST630 uut, UnitReturnInfo info)
        {      
            // PrintPage reads these fields, so they must be set before Print is called.
            st630 = uut;
            return_info = info;
            PrintDialog pDialog = new PrintDialog();
            pDialog.Document = document;
            DialogResult result = pDialog.ShowDialog();
            pDialog.Dispose();

            // Cancelling the dialog prints nothing.
            if (result == DialogResult.OK)
                document.Print();
        }

        /// <summary>
        /// Event called for each printed page. Draws the printed text on a canvas so it could be visualized.
        /// </summary>
        /// <param name="sender">The element the created the event</param>
        /// <param name="e">The print event arguments, including the canvas.</param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // HasMorePages is never set, so exactly one page is produced with the whole report on
            // it.
            g = e.Graphics;
            List<PrintedText> variables = new List<PrintedText>();
            float y = e.MarginBounds.Y;
            float x = e.MarginBounds.X;
            // rowPadding is the indent. Section text is indented by 20 under each main header and
            // reset to the margin before the next one.
            float rowPadding = x;
            float padding = 20;
            /**
             * Page layout:
             *  Top right corner will have the logo of the printout.
             *  General information.
             *  Faults list.
             *  
             *  StatusPageOpEration DATA...
             *  
             *  Detailed information.
             *  AlarmHistory
             *  
             *  Return information.
             */

            /**
             * Initial page.
             */
            GraphicsUnit units = GraphicsUnit.Pixel;
            Image logo = ST630.Properties.Resources.logo;
            RectangleF componentSize = logo.GetBounds(ref units);
            // The logo goes at fixed page coordinates, ignoring the margins. The source rectangle
            // is the whole image.
            g.DrawImage(logo, new RectangleF(new Point(720, 40), new Size(60, 60)), componentSize, GraphicsUnit.Pixel);
            logo.Dispose();
            y = PrintMainHeaderText(ST630.ResourceHandler.GetTranslatedString("PrintReportHeader"), rowPadding, y);
            rowPadding += padding;
            
            // Without communication every value prints as "?", so the layout stays the same.
            if (st630.COMStatus == UUTComStatus.CommunicationOK)
            {
                variables.Add(new PrintedText("labelFirmware.Text", st630.AlarmID.VersionNumber, g));
                // The serial number prints in upper-case hex, e.g. 255 prints "FF".
                variables.Add(new PrintedText("labelSerialNumber.Text", st630.AlarmID.DeviceID.ToString("X"), g));
                variables.Add(new PrintedText("labelModel.Text", ST630ModelDisctionary.GetModel(st630.AlarmID.Model), g));
            }
            else
            {
                variables.Add(new PrintedText("labelFirmware.Text", "?", g));
                variables.Add(new PrintedText("labelSerialNumber.Text", "?", g));
                variables.Add(new PrintedText("labelModel.Text", "?", g));
            }
            y = PrintVariables(variables, rowPadding, y);
            variables.Clear();
            
            y = PrintHeaderText(ST630.ResourceHandler.GetTranslatedString("Faults"), rowPadding, y);
            
            if (st630.COMStatus == UUTComStatus.CommunicationOK)
            {
                ST630Faults faults = st630.Faults;
                if (faults.Count > 0)
                {
                    foreach (ST630Fault fault in faults)
                    {
                        // The fault text is used as a translation key. An untranslated fault
                        // prints as its raw text with an empty value.
                        variables.Add(new PrintedText(fault.ToString(), "", g));
                    }
                    y = PrintVariables(variables, rowPadding, y);
                    variables.Clear();
                }
                else
                {
                    y = PrintNormalText(ST630.ResourceHandler.GetTranslatedString("None"), rowPadding, y);
                }
            }
            else
            {
                y = PrintNormalText(ST630.ResourceHandler.GetTranslatedString("communicationError.Text"), rowPadding, y);
            }

            y = PrintHeaderText(ST630.ResourceHandler.GetTranslatedString("OperationalData"), rowPadding, y);
            if (st630.COMStatus == UUTComStatus.CommunicationOK)
            {
                variables.Add(new PrintedText("reflectionTreshold.Text", st630.ReflectionThreshold.ToString(), g));
                variables.Add(new PrintedText("thermoptekVoltage.Text", st630.Thermoptek.ToString() + " mV", g));
                variables.Add(new PrintedText("IRCurrent.Text", st630.IRCurrent.ToString(), g));
                variables.Add(new PrintedText("smokeThreshold.Text", st630.SmokeThreshold.ToString(), g));
                variables.Add(new PrintedText("batteryVoltage.Text", st630.BatteryVoltage.ToString() + " mV", g));
                variables.Add(new PrintedText("smokeLevel.Text", st630.SmokeLevel.ToString(), g));
            }
            else
            {
                variables.Add(new PrintedText("reflectionTreshold.Text", "?", g));
                variables.Add(new PrintedText("thermoptekVoltage.Text", "?", g));
                variables.Add(new PrintedText("IRCurrent.Text", "?", g));
                variables.Add(new PrintedText("smokeThreshold.Text", "?", g));
                variables.Add(new PrintedText("batteryVoltage.Text", "?", g));
                variables.Add(new PrintedText("smokeLevel.Text", "?", g));
            }
            y = PrintVariables(variables, rowPadding, y);
            /**
             * End initial page data.
             */
            rowPadding = x;

            /**
             * Detailed information.
             */
            y = PrintMainHeaderText(ST630.ResourceHandler.GetTranslatedString("DetailedInformation"), rowPadding, y);
            rowPadding += padding;

            // The history tables need the retrieved EEPROM data. Otherwise one notice line
            // replaces the whole section.
            if(st630.EEPROM.Status == EepromStatus.Acquired)
            { 
                List<List<string>> rows = new List<List<string>> ();
                ST630EepromMap eeprom = new ST630EepromMap(st630.EEPROM);
                foreach (ST630EepromALarm alarm in eeprom.Alarms())
                {
                    rows.Add(alarm.ToStringList(st630));
                }
                y = PrintHeaderText(ST630.ResourceHandler.GetTranslatedString("AlarmHistory"), rowPadding, y);
                if (rows.Count > 0)
                {
                    List<string> alarmHeader = ST630.ResourceHandler.AlarmTableHeader();
                    // The table spans the full margin width, split evenly among the header
                    // columns.
                    y = PrintTableHeader(new PointF(rowPadding, y), e.MarginBounds.Width, alarmHeader, g);
                    y = PrintTable(new PointF(rowPadding, y), e.MarginBounds.Width, rows, g);
                }
                else
                {
                    y = PrintNormalText(ST630.ResourceHandler.GetTranslatedString("Empty"), rowPadding, y);
                }

                rows.Clear();
                foreach (ST630EepromFault fault in eeprom.Faults())
                {
                    rows.Add(fault.ToStringList(st630));
                }
                y = PrintHeaderText(ST630.ResourceHandler.GetTranslatedString("FaultHistory"), rowPadding, y);
                if (rows.Count > 0)
                {
                    List<string> faultHeader = ST630.ResourceHandler.FaultTableHeader();
                    y = PrintTableHeader(new PointF(rowPadding, y), e.MarginBounds.Width, faultHeader, g);
                    y = PrintTable(new PointF(rowPadding, y), e.MarginBounds.Width, rows, g);
                }
                else
                {
                    y = PrintNormalText(ST630.ResourceHandler.GetTranslatedString("Empty"), rowPadding, y);
                }

                rows.Clear();
                foreach (TimeEvent activation in eeprom.LastFiveActivationsLog())
                {
                    rows.Add(activation.ToStringList(st630));
                }
                // Activations and self tests print side by side from the same startY, each half
                // the margin width minus 10.
                float startY = y;
                float y1 = 0;
                float y2 = 0;
                y = PrintHeaderText(ST630.ResourceHandler.GetTranslatedString("Activations"), rowPadding, startY);
                if (rows.Count > 0)
                {
                    y1 = PrintTable(new PointF(rowPadding, y), e.MarginBounds.Width / 2 - 10, rows, g);
                }
                else
                {
                    y1 = PrintNormalText(ST630.ResourceHandler.GetTranslatedString("Empty"), rowPadding, y);
                }

                rows.Clear();
                foreach (TimeEvent selTest in eeprom.LastFiveSelfTests())
                {
                    rows.Add(selTest.ToStringList(st630));
                }
                y = PrintHeaderText(ST630.ResourceHandler.GetTranslatedString("SelfTests"), rowPadding + e.MarginBounds.Width / 2, startY);
                if (rows.Count > 0)
                {
                    y2 = PrintTable(new PointF(rowPadding + e.MarginBounds.Width / 2, y), e.MarginBounds.Width / 2 - 10, rows, g);
                }
                else
                {
                    y2 = PrintNormalText(ST630.ResourceHandler.GetTranslatedString("Empty"), rowPadding + e.MarginBounds.Width / 2, y);
                    
                }

                // The report continues below whichever of the two columns ended lower.
                y = Math.Max(y2, y1);
                /**
                 * Additional properties at the end of the detailed page.
                 */
                variables.Clear();
                variables.Add(new PrintedText("labelSelfTestCount.Text", eeprom.SelfTestCounter.ToString(), g));
                variables.Add(new PrintedText("labelHoursSinceManufacture.Text", eeprom.HoursSinceProduction.ToString(), g));
                // The date is estimated from the print time: 48 hours since production gives a
                // date two days before printing.
                variables.Add(new PrintedText("labelEstimatedProductionDate.Text", (DateTime.Now.AddHours(-eeprom.HoursSinceProduction)).ToLongDateString(), g));
                string pd = "";
                // A missing production time prints the translated "Unknown".
                if (!eeprom.ProductionTime.HasValue)
                {
                    pd = ST630.ResourceHandler.GetTranslatedString("Unknown");
                }
                else
                {
                    pd = eeprom.ProductionTime.Value.ToLongDateString();
                }
                variables.Add(new PrintedText("labelProductionDate.Text", pd, g));
                
                y = PrintVariables(variables, rowPadding, y);
            }
            else
            {
                y = PrintNormalText(ST630.ResourceHandler.GetTranslatedString("InformationNotAvilable"), rowPadding, y);
            }/**
             * End detailed page.
             */
            rowPadding = x;

            /**
             * Return information.
             */
            y = PrintMainHeaderText(ST630.ResourceHandler.GetTranslatedString("groupBoxReturn.Text"), rowPadding, y);
            rowPadding += padding;
            variables.Clear();
            variables.Add(new PrintedText("labelBatchNumber.Text", return_info.BatchNumber, g));
            variables.Add(new PrintedText("labelRAN.Text", return_info.RAN, g));
            string comment = "\r\n";
            // The value is only a line break, so the label prints with no value and the comment
            // text follows on the next lines.
            variables.Add(new PrintedText("textBoxComment.Text", comment, g));
            y = PrintVariables(variables, rowPadding, y);
            variables.Clear();

            /**
             * Wraps the comment at the first space after 90 characters.
             */
            int lineLength = 0;
            comment = " " + return_info.Comment;
            // Length is read on every pass, so inserted breaks are scanned too. A break goes
            // before the first space once more than 90 characters are counted, e.g. a space at
            // position 95 starts a new line.
            for (int i = 0; i < comment.Length; i++)
            {
                lineLength++;
                if (lineLength > 90 && comment.Substring(i, 1) == " ")
                {
                    lineLength = 0;
                    // After the insert, index i holds the carriage return and the space moves to
                    // i+2. Counting restarts from here.
                    comment = comment.Insert(i, "\r\n");
                }
            }
            y = PrintNormalText(comment, rowPadding, y);
        }

        /**
         * Function forr printing a main header (large font text underlined)
         * Parameter:
         *  text: The text to display.
         *  x: Coordinates for the text (upper left corner)
         *  y: Coordinates for the text (upper left corner)
         * 
         */
        private float PrintMainHeaderText(string text, float x, float y)
        {
            SizeF text_size = g.MeasureString(text, main_header_font);
            // This leaves 0.2 line heights above the text and moves 1.2 below its top, 1.4 heights
            // in total.
            y += text_size.Height * 0.2f;
            g.DrawString(text, main_header_font, Brushes.Black, new PointF(x, y));
            y += text_size.Height * 1.2f;
            return y;
        }

        /**
         * Function forr printing a header (large font text)
         * Parameter:
         *  text: The text to display.
         *  x: Coordinates for the text (upper left corner)
         *  y: Coordinates for the text (upper left corner)
         * 
         */
        private float PrintHeaderText(string text, float x, float y)
        {
            SizeF text_size = g.MeasureString(text, header_font);
            y += text_size.Height * 0.2f;
            g.DrawString(text, header_font, Brushes.Black, new PointF(x, y));
            y += text_size.Height * 1.2f;
            return y;
        }

        /**
         * Function forr printing text (normal font size)
         * Parameter:
         *  text: The text to display.
         *  x: Coordinates for the text (upper left corner)
         *  y: Coordinates for the text (upper left corner)
         * 
         */
        private float PrintNormalText(string text, float x, float y)
        {
            // The advance uses the 14-point header font height while the text is drawn at 10
            // points, so normal lines get header spacing. Multi-line text is measured as a whole,
            // so the advance covers every line.
            SizeF text_size = g.MeasureString(text, header_font);
            g.DrawString(text, text_font, Brushes.Black, new PointF(x, y));
            y += text_size.Height * 1.2f;
            return y;
        }

        /**
         * Function forr printing texts and values which are on the same line (label + value or variable + value)
         * Parameters:
         *  variables: The texts (labels) to display - non bold font, each followed by its value - bold font.
         *  x: Coordinates for the text followed by the value (upper left corner)
         *  y: Coordinates for the text followed by the value (upper left corner)
         * 
         */
        private float PrintVariables(List<PrintedText> variables, float x, float y)
        {
            float start_y = y;
            float max_x = 0;
            // The first pass draws the labels and finds the widest one. The second pass puts every
            // value in one column at x + widest + 50.
            for (int i = 0; i < variables.Count; i++)
            {
                if (max_x < variables[i].TextSize.Width)
                    max_x = variables[i].TextSize.Width;
                variables[i].DrawText(x, y);
                // Rows advance by the label height only.
                y += variables[i].TextSize.Height;
            }
            y = start_y;
            for (int i = 0; i < variables.Count; i++)
            { 
                variables[i].DrawValue(x + 50f + max_x, y);
                y += variables[i].TextSize.Height;
            }              
            // Returns the y below the last row.
            return y;
        }

        /**
         * Function for printing a table header.
         * Parameters:
         *  point - table size upper left corner.
         *  width - table width - Used to automatically deduce the singly row width.
         *  value - The table column names (headerText of the columns)
         *  g - The image to draw the table and text
         */
        private float PrintTableHeader(PointF point, float width, List<string> value, Graphics g)
        {
            Font boldFont = new Font("Arial", 8, FontStyle.Bold);
            float height = point.Y;
            for (int i = 0; i < value.Count; i++)
            {
                // Cell width is width divided by the column count, e.g. 650 wide with 3 columns
                // gives 216.67 each. The text is not clipped to the cell.
                float x = point.X + i * (width / value.Count);
                g.DrawRectangle(Pens.Black, x, height, width / value.Count, boldFont.Height);
                g.DrawString(value[i], boldFont, Brushes.Black, x, height);
            }
            height += boldFont.Height;
            boldFont.Dispose();
            return height;
        }

        /**
         * Function for printing a table.
         * Parameters:
         *  point - table size upper left corner.
         *  width - table width - Used to automatically deduce the singly row width.
         *  values - The table row (column values)
         *  g - The image to draw the table and text
         */
        private float PrintTable (PointF point, float width, List<List<string>> values, Graphics g)
        {
            Font font = new Font("Arial", 8, FontStyle.Regular);
            float height = point.Y;
            // An empty list returns point.Y unchanged. Callers print an "Empty" line instead.
            if (values.Count > 0)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    List<string> row = values[i];
                    for (int j = 0; j < row.Count; j++)
                    {
                        // Cell width follows each row's own column count, so rows with different
                        // counts do not line up.
                        float x = point.X + j * (width / row.Count);
                        g.DrawRectangle(Pens.Black, x, height, width / row.Count, font.Height);
                        g.DrawString(row[j], font, Brushes.Black, x, height);
                    }
                    height += font.Height;
                }
                // One blank row is left below a non-empty table.
                height += font.Height;
            }
            font.Dispose();
            return height;
        }


        /// <summary>
        /// Free memory execution.
        /// </summary>
        public void Dispose()
        {
            text_font.Dispose();
            header_font.Dispose();
            main_header_font.Dispose();
            // This disposes the fonts and the print document, so the handler must not be used
            // afterwards.
            document.Dispose();
        }
    }
}
