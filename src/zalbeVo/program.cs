using System;
using System.Windows.Forms;
using AnaForm = zalbeVo.frmMain;
using pumaSistem;

namespace zalbeVo
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must be called before any window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception raised in a screen is shown and the program goes on, as .NET Framework does
            // (Mono installs no such handling and ends the program).
            Application.ThreadException += HataGoster;
           
            // Runs before the main form is built, so the connection list id is already set when
            // AnaForm is constructed.
            Baglanti.ListeId = AnaForm.BaglantiFormIdGetir();
            Application.Run(new AnaForm());
        }

        /// <summary>Shows an exception raised in a screen in the standard exception dialog; Quit ends the program.</summary>
        static void HataGoster(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // The ribbon creates its screens by reflection: the screen's own exception is inside the wrapper.
            Exception hata = e.Exception is System.Reflection.TargetInvocationException && e.Exception.InnerException != null ? e.Exception.InnerException : e.Exception;
            using (ThreadExceptionDialog dialog = new ThreadExceptionDialog(hata))
                if (dialog.ShowDialog() == DialogResult.Abort) Application.Exit();
        }

    }
}
