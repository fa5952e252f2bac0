/*
 * Starts the Windows Forms main window only when no other process already holds the named mutex.
 * If one does, it shows an "already running" notice instead. The notice is in Chinese when the
 * current culture's language is Chinese and in English otherwise.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace EvneRia
{
    internal static class Program
    {
        /// <summary>
        /// Set once at the start of Main: 1 for a Chinese culture, 0 for any other. It is read only
        /// to pick the notice text and caption.
        /// </summary>
        private static int LanguageNum;

        public const string MutexId = "LT778CE.yourcompany.yourapp";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "zh")
            {
                LanguageNum = 1;
            }
            else
            {
                LanguageNum = 0;
            }
            bool created;
            // created is true only when this call creates the named mutex and takes initial
            // ownership. A second process that opens the existing mutex gets false and falls
            // through to the notice.
            var mutex = new Mutex(true, MutexId, out created);

            try
            {
                if (created)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Application.Run blocks until the main form closes, so the mutex stays held
                    // for the whole session. A new launch meanwhile hits the else branch.
                    Application.Run(new MainForm());
                }
                else
                {
                    MessageBox.Show(LanguageNum == 0? "An instance of the application is already running.": "应用程序已经在运行。", LanguageNum == 0 ? "Application Running" : "应用程序运行", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            finally
            {
                if (mutex != null)
                {
                    mutex.Dispose();
                }
            }
        }
    }
}
