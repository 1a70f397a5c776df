using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.ComponentModel;
using System.Resources;


namespace ST630
{
    /// <summary>
    /// Class for string handling in the different languages.
    /// Uses the different resource files.
    /// </summary>
    static class ResourceHandler
    {
        /// <summary>
        /// Returns a specified string, resulting in the selected language.
        /// </summary>
        /// <param name="value">String Key</param>
        /// <returns>For example - English: Comment, Deutsch: Bermerkungen, etc...</returns>
        public static string GetTranslatedString(string value)
        {
            // Program.mainForm is required here, so calling this before the form exists throws.
            CultureInfo culture = Program.mainForm.Culture;
            // Lookup order is the generic resources, then MainForm's own resources, then the key
            // itself. A missing key never returns null.
            string result = Resources.GenericResource.ResourceManager.GetString(value, culture);
            if (result == null)
            {
                // A new resource manager is created on every miss.
                result = new ComponentResourceManager(typeof(MainForm)).GetString(value, culture);
            }
            if (result == null)
                result = value;
            return result;
        }

        /// <summary>
        /// Builds the table header of detailed - alarm history. - string List
        /// </summary>
        /// <returns></returns>
        public static List<string> AlarmTableHeader()
        {
            // There are three columns, and PrintTableHeader divides the table width by this count.
            List<string> row = new List<string>();
            row.Add(GetTranslatedString("ColumnAlarmType.HeaderText"));
            row.Add(GetTranslatedString("ColumnAlarmSource.HeaderText"));
            row.Add(GetTranslatedString("ColumnAlarmTime.HeaderText"));
            return row;
        }

        /// <summary>
        /// Builds the table header of detailed - fault history. - string List
        /// </summary>
        /// <returns></returns>
        public static List<string> FaultTableHeader()
        {
            // There are two columns, so each header cell takes half the table width.
            List<string> row = new List<string>();
            row.Add(GetTranslatedString("ColumnFault.HeaderText"));
            row.Add(GetTranslatedString("ColumnFaultTime.HeaderText"));
            return row;
        }
    }
}
