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
           
            // Runs before the main form is built, so the connection list id is already set when
            // AnaForm is constructed.
            Baglanti.ListeId = AnaForm.BaglantiFormIdGetir();
            Application.Run(new AnaForm());
        }

    }
}
