using ApplicationManager;
using DevExpress.Utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace TeltaZo
{
    /// <summary>
    /// Classe base per la manipolazione di una applicazione
    /// </summary>
    public static class App
    {
        private static bool designMode;
        private static Thread mainThread;

        static App()
        {
            // This first value is overwritten a few lines below, so only the second assignment
            // decides DesignMode.
            designMode = BaseLibNet2020.ConfigStream.UncheckDisk(3156) != 0;

            // The thread captured here belongs to whichever thread first touches App, so call Init
            // early from the startup thread.
            mainThread = Thread.CurrentThread;
            ApplicationBase.Current = new App.ClientApplication();

            // vi is filled once here; ApplicationName reads it and depends on this constructor
            // having run.
            vi = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            // This value is final for the process lifetime, because no other member assigns
            // designMode.
            designMode = Path.GetFileNameWithoutExtension(vi.FileName) == BaseLibNet2020.AddinStream.UncheckDisk(2022);
        }

        /// <summary>
        /// Empty method to force the Static constructor
        /// </summary>
        public static void Init()
        {
        }

        /// <summary>
        /// Reda True se il programma è attivo in DesignMode
        /// </summary>
        /// <returns></returns>
        public static bool DesignMode
        {
            get
            {
                return designMode;
            }
        }

        #region debug

        /// <summary>
        /// Restituisce True se è attiva la modalità debug. <br/>
        /// Se True i messaggi passati ai messaggi di gestione applicativa <br/>
        /// hanno il messaggio arricchito con informazioni di debug. <br/>
        /// </summary>
        public static bool debug
        {
            get
            {
                // Read on every access, not cached, unlike DesignMode.
                return BaseLibNet2020.ConfigStream.UncheckDisk(3116) != 0;
            }
        }

        #endregion debug

        public static string PathExe
        {
            get
            {
                return Path.GetDirectoryName(Application.ExecutablePath);
            }
        }

        public static string NameExe
        {
            get
            {
                return Path.GetFileName(Application.ExecutablePath);
            }
        }
        public static FileVersionInfo vi;
        public static string ApplicationName
        {
            get
            {
                return vi.ProductName;
            }
        }

        /// <summary>
        /// Visualizza un messaggio d'errore.
        /// </summary>
        public static void Error(string title, string text)
        {
            // The dialog result is discarded; use the Message overload that returns DialogResult
            // when the answer matters.
            DevExpress.XtraEditors.XtraMessageBox.Show(text, title, (MessageBoxButtons)BaseLibNet2020.ConfigStream.UncheckDisk(3120), (MessageBoxIcon)BaseLibNet2020.ConfigStream.UncheckDisk(3124));
        }

        /// <summary>
        /// Visualizza un messaggio d'errore.
        /// </summary>
        public static void Error(string Text)
        {
            // Same as the two-argument overload, but the caption is supplied by the library
            // instead of the caller.
            DevExpress.XtraEditors.XtraMessageBox.Show(Text, string.Empty, (MessageBoxButtons)BaseLibNet2020.ConfigStream.UncheckDisk(3128), (MessageBoxIcon)BaseLibNet2020.ConfigStream.UncheckDisk(3132));
        }

        /// <summary>
        /// Visualizza un messaggio nella message box standard.
        /// </summary>
        public static void Message(string Text)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(Text, string.Empty);
        }

        /// <summary>
        /// Visualizza un messaggio nella message box standard.
        /// </summary>
        public static void Message(string Title, string Text)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(Text, Title);
        }

        /// <summary>
        /// Visualizza un messaggio nella message box standard.
        /// </summary>
        public static DialogResult Message(string Title, string Text, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // The only message helper that returns the user's choice; defaults give no icon and
            // focus on the first button.
            return DevExpress.XtraEditors.XtraMessageBox.Show(Text, Title, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Restituisce true se l'applicazione è in grado di abilitarsi  al privilegio di amministratore<br/>
        /// </summary>
        /// <returns></returns>
        public static bool ElevatePrivileges()
        {
            // Early exit: when this check passes, no new process is started and the result comes
            // from a fixed value.
            if (App.isAdministrator)
            {
                return BaseLibNet2020.ConfigStream.UncheckDisk(3136) != 0;
            }

            string arguments = string.Empty;
            // Rebuilds one argument string from the current command-line items, starting from a
            // configured index rather than necessarily zero.
            for (int i = BaseLibNet2020.ConfigStream.UncheckDisk(3140); i < Environment.GetCommandLineArgs().Length; i += BaseLibNet2020.ConfigStream.UncheckDisk(3144))
            {
                // A separator is added only between items, so a single item produces no leading
                // text.
                if (!string.IsNullOrEmpty(arguments))
                {
                    arguments = string.Concat(arguments, BaseLibNet2020.AddinStream.UncheckDisk(874));
                }
                arguments = string.Concat(arguments, Environment.GetCommandLineArgs()[i]);
            }
            // The start info is built before its verb and arguments are set; the order of the next
            // two calls does not matter, but both must precede the start.
            ProcessStartInfo startInfo = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName);
            startInfo.Verb = BaseLibNet2020.AddinStream.UncheckDisk(2011);
            startInfo.Arguments = arguments;
            // The returned process is not awaited or inspected; success of the restart is not
            // reflected in the return value. A user who cancels the elevation prompt makes the
            // start throw: then nothing restarts, this process goes on and the answer is false.
            try
            {
                Process.Start(startInfo);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return false;
            }

            Application.Exit();
            return BaseLibNet2020.ConfigStream.UncheckDisk(3148) != 0;
        }

        /// <summary>
        /// determina se l'utente corrente è un amministratore
        /// </summary>
        public static bool isAdministrator
        {
            get
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole((WindowsBuiltInRole)BaseLibNet2020.ConfigStream.UncheckDisk(3152));
            }
        }

        /// <summary>
        /// Adapter registered in the static constructor so ApplicationManager can show waits and
        /// messages through this library.
        /// </summary>
        private class ClientApplication : ApplicationManager.ApplicationBase
        {
            public ClientApplication()
            {
            }

            public override IDisposable Wait()
            {
                // Callers are expected to dispose the returned object to end the wait state.
                return new CursorWait();
            }

            public override void Show(string message)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(message);
            }
        }

    }
}
