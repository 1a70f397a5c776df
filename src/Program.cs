using System;
using System.Windows.Forms;

namespace ST630
{
    /// <summary>
    /// Program class with the Main function - application starting point.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Main application form, created in the application initialization.
        /// </summary>
        public static MainForm mainForm;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The form is kept in a static field because ResourceHandler reads its Culture.
            // Translation fails before this is set.
            mainForm = new MainForm();
            Application.Run(mainForm);
        }
    }
}
