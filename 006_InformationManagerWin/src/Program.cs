/*
 * Starts the application. It copies settings files from an older settings folder, loads the
 * settings and asks for a language on first run. It then applies that language as the culture for
 * current and future threads, installs global exception handling that reports errors over HTTP,
 * and runs the main form.
 */
using System;
using System.Windows.Forms;
using InformationManagerLogic;
using System.IO;
using ExceptionHandling;
using ExceptionHandling.Sending;
using System.Globalization;
using System.Threading;
using LanleBex.Dialogs;

namespace InformationManagerWin
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // Migration errors are swallowed so that a failed copy never blocks startup.
                UpgradeAlleNoFiles();
            } 
            catch(Exception)
            {
            }
            AppSettings.Load();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // "undef" marks that no language has been chosen yet; the choice is saved so this
            // dialog appears only once.
            if(AppSettings.Lang == "undef")
            {
                LanguageSelectionDlg languageSelectionDlg = new LanguageSelectionDlg();
                languageSelectionDlg.ShowDialog();
                AppSettings.Lang = languageSelectionDlg.SelectedLang;
                AppSettings.Save();
            }

            CultureInfo culture = new CultureInfo(AppSettings.Lang);
            // The defaults cover threads created later; the current thread already exists and
            // needs its own assignment below.
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            GlobalExceptionLogic.KillAppOnException = true;
            GlobalExceptionLogic.AddHandler();
            GlobalExceptionLogic.Sending = new HttpSender() { Subject = "Error reporting CaldeRa", PostUrl = "https://ixnenex.de/error_reporting.php" };

            Application.Run(new InformationManagerWin.MainForm());
        }

        // Portiert alte AlleNo-Daten in das neue CaldeRa-Settings-Verzeichnis
        private static void UpgradeAlleNoFiles()
        {
            string oldSettingsPath = GetSettingsPath("AlleNo");
            string newSettingsPath = GetSettingsPath("CaldeRa");

            string oldLruFile = Path.Combine(oldSettingsPath, "lru.xml");
            string newLruFile = Path.Combine(newSettingsPath, "lru.xml");

            string oldRegFile = Path.Combine(oldSettingsPath, "reg.txt");
            string newRegFile = Path.Combine(newSettingsPath, "reg.txt");

            // Nothing happens unless the old folder exists.
            if (Directory.Exists(oldSettingsPath))
            {
                if (!Directory.Exists(newSettingsPath))
                {
                    Directory.CreateDirectory(newSettingsPath);
                }
                // Only the recent-projects list and the registration file are copied, and an
                // existing file in the new folder is never overwritten, so repeated starts are
                // harmless.
                if (File.Exists(oldLruFile) && !File.Exists(newLruFile))
                {
                    File.Copy(oldLruFile, newLruFile);
                }
                if (File.Exists(oldRegFile) && !File.Exists(newRegFile))
                {
                    File.Copy(oldRegFile, newRegFile);
                }
            }
        }

        private static string GetSettingsPath(string appName)
        {
            // Joins the per-user local application data folder with the given name.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), appName);
        }
    }
}
