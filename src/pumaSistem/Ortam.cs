using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace pumaSistem
{
    /// <summary>The working environment the login chose, and the small checks the definition screens share.</summary>
    public static class Ortam
    {
        public static int FirmaNo { get; set; }
        /// <summary>The company database whose cards and lists are read.</summary>
        public static string Mekan { get; set; } = string.Empty;
        public static int CalismaYili { get; set; }

        /// <summary>The program's own folder, where its files are kept and saved by default.</summary>
        public static string SistemDosyaYolu
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>The number an editor holds, whatever its text looks like; 0 when it holds none.</summary>
        public static double VeriOku_Input(DevExpress.XtraEditors.BaseEdit editor)
        {
            object deger = editor.EditValue;
            if (deger == null || deger == DBNull.Value || Convert.ToString(deger).Trim().Length == 0) return 0;
            double sayi;
            if (deger is IConvertible && !(deger is string)) return Convert.ToDouble(deger);
            return double.TryParse(Convert.ToString(deger), NumberStyles.Any, CultureInfo.CurrentCulture, out sayi) ? sayi : 0;
        }

        /// <summary>Asks the question; true when the user answers Yes.</summary>
        public static bool VeriSilMi(string soru)
        {
            return MessageBox.Show(soru, VTM.ProgramAdi, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>The last part of a path: the file name.</summary>
        public static string YolSon(string yol)
        {
            return Path.GetFileName(yol);
        }

        /// <summary>Tells the user that the record was changed (true) or added.</summary>
        public static void UyariMesaji_DegisiklikKontrol(bool degisiklik)
        {
            MessageBox.Show(degisiklik ? "Kayıt güncellendi." : "Yeni kayıt eklendi.", VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Whether a row of the list has a text field equal to the text; when none has, the
        /// message is shown.
        /// </summary>
        public static bool KoduOlmayanKayitKontrol(object kaynak, string metin, string mesaj)
        {
            foreach (object satir in (IEnumerable)kaynak ?? new object[0])
                foreach (PropertyDescriptor saha in TypeDescriptor.GetProperties(satir))
                    if (string.Equals(Convert.ToString(saha.GetValue(satir)), metin, StringComparison.CurrentCultureIgnoreCase))
                        return true;
            MessageBox.Show(mesaj, VTM.ProgramAdi, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    
        /// <summary>The number a value holds (a code, an ID, an editor's value); 0 when it holds none.</summary>
        public static long SayiDonustur(object deger)
        {
            long sayi;
            return long.TryParse(Convert.ToString(deger).Trim(), out sayi) ? sayi : 0;
        }

        /// <summary>The digits of the text, in their order.</summary>
        public static string SadeceSayiKalsin(string metin)
        {
            System.Text.StringBuilder rakamlar = new System.Text.StringBuilder();
            foreach (char c in metin ?? "")
                if (char.IsDigit(c)) rakamlar.Append(c);
            return rakamlar.ToString();
        }

        /// <summary>
        /// The companies ticked in a list (items whose value is a FirmaNo) as one bit code: bit 0
        /// for company 1, bit 1 for company 2, ...; 0 when none is ticked.
        /// </summary>
        public static long Firma_BitKodu_Yap(IEnumerable ogeler)
        {
            long bitKodu = 0;
            foreach (object oge in ogeler)
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem firma = oge as DevExpress.XtraEditors.Controls.CheckedListBoxItem;
                if (firma == null || firma.CheckState != CheckState.Checked) continue;
                long no = SayiDonustur(firma.Value);
                if (no > 0 && no < 64) bitKodu |= 1L << (int)(no - 1);
            }
            return bitKodu;
        }
}
}
