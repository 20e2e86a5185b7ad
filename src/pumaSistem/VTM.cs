using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace pumaSistem
{
    /// <summary>The program's name, its texts by key, and the report of an error to the user.</summary>
    public static class VTM
    {
        public static string ProgramAdi = "zalbeVo";

        /// <summary>The texts of the screens, read from Lng.txt beside the program (lines "key=text").</summary>
        public static class Lng
        {
            private static Dictionary<string, string> m_objMetinler;

            /// <summary>The text of the key, or the key itself when the file has none.</summary>
            public static string Get(string anahtar)
            {
                if (m_objMetinler == null)
                {
                    Dictionary<string, string> metinler = new Dictionary<string, string>();
                    string dosya = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lng.txt");
                    if (File.Exists(dosya))
                        foreach (string satir in File.ReadAllLines(dosya))
                        {
                            int esit = satir.IndexOf('=');
                            if (esit > 0 && !satir.StartsWith("#")) metinler[satir.Substring(0, esit)] = satir.Substring(esit + 1);
                        }
                    m_objMetinler = metinler;
                }
                string metin;
                return m_objMetinler.TryGetValue(anahtar, out metin) ? metin : anahtar;
            }
        }

        public static void Bildir(Exception hata)
        {
            MessageBox.Show(hata.Message, ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class XTMsg
    {
        /// <summary>Gives the form and its controls the texts that Lng.txt holds for "FormName:ControlName.Text".</summary>
        public static void Lng(Form form)
        {
            Lng(form.Name, form);
        }

        private static void Lng(string formAdi, Control control)
        {
            string anahtar = formAdi + ":" + control.Name + ".Text";
            string metin = VTM.Lng.Get(anahtar);
            if (metin != anahtar) control.Text = metin;
            foreach (Control alt in control.Controls) Lng(formAdi, alt);
        }
    }
}
