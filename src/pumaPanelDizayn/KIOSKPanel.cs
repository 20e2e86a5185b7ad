/*
 * Keeps design properties for named controls of a kiosk panel: a fixed catalogue of property
 * definitions with their defaults, built in the constructor, and a dictionary from control name to
 * that control's own overridden copies. Writers (OzellikAta, OzellikSisfirla, Sifirla) change only
 * the dictionary. Readers (Ozellik, OzellikPoint, OzellikRect, OzellikSize, OzellikData) look a
 * code up in the control's list first, then fall back to the catalogue default, and last to null,
 * an empty string or a zero value. Data and Yukle turn the dictionary into text and back, and
 * DosyaKaydet and DosyaYukle keep that text in a UTF-16 file.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Runtime.CompilerServices;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace pumaPanelDizayn
{
    public class KIOSKPanel
    {
        /// <summary>
        /// Horizontal alignment of tiles; KIOSKPanelForm only tests for Orta, which spreads spare
        /// row width between tiles.
        /// </summary>
        public enum HizaYatay { Sol, Orta, Sag }
        /// <summary>
        /// Vertical alignment; in KIOSKPanelForm.Sonraki any value but Ust adds a spread to the
        /// step between rows.
        /// </summary>
        public enum HizaDikey { Ust, Orta, Alt }
        /// <summary>
        /// The catalogue: one definition per property code with its display name, type and default.
        /// It is filled once in the constructor and no other method changes it, so it is the
        /// fallback for every read.
        /// </summary>
        private List<Ozellik> m_lstKontrolOzellik;
        /// <summary>
        /// Control name to the overrides set for that control; a control appears here only after
        /// OzellikAta has stored at least one catalogue code for it.
        /// </summary>
        private Dictionary<string, List<Ozellik>> m_dicDizayn;

        /// <summary>
        /// Builds a two-column table, Tip as the enum's int and TipAdi as its name, with one row
        /// per member of HizaYatay when yatay is true, else of HizaDikey; Sol, for example, gives
        /// the row 0, "Sol".
        /// </summary>
        public static DataTable HizaTipTablo(bool yatay)
        {
            DataTable tablo = new DataTable();
            tablo.Columns.Add("Tip", typeof(int));
            tablo.Columns.Add("TipAdi", typeof(string));

            if (yatay)
            {
                tablo.Rows.Add(((int)HizaYatay.Sol), (HizaYatay.Sol.ToString()));
                tablo.Rows.Add(((int)HizaYatay.Orta), (HizaYatay.Orta.ToString()));
                tablo.Rows.Add(((int)HizaYatay.Sag), (HizaYatay.Sag.ToString()));
            }
            else
            {
                tablo.Rows.Add(((int)HizaDikey.Ust), (HizaDikey.Ust.ToString()));
                tablo.Rows.Add(((int)HizaDikey.Orta), (HizaDikey.Orta.ToString()));
                tablo.Rows.Add(((int)HizaDikey.Alt), (HizaDikey.Alt.ToString()));
            }

            return tablo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KIOSKPanel()
        {
            m_lstKontrolOzellik = new List<Ozellik>();
            // Dizayn defaults to an empty byte array; KontrolOzellikTablo leaves this code out of
            // the table it builds.
            m_lstKontrolOzellik.Add(new Ozellik("Dizayn", "Kontrol Dýzayný", typeof(byte[]), new byte[0]));
            m_lstKontrolOzellik.Add(new Ozellik("IslemYapma", "Iþlem Yapma", typeof(bool), true));
            // The tile layout that KIOSKPanelForm reads from the control "Genel": a 120x120 tile with
            // the picture over the name and price and the info strip at the bottom, no forbidden area.
            m_lstKontrolOzellik.Add(new Ozellik("PanelYasakBolge", "Panel Yasak Bölge", typeof(Rectangle), new Rectangle(0, 0, 0, 0)));
            m_lstKontrolOzellik.Add(new Ozellik("YaziBolge", "Yazı Bölge", typeof(Rectangle), new Rectangle(2, 86, 116, 16)));
            m_lstKontrolOzellik.Add(new Ozellik("ResimBolge", "Resim Bölge", typeof(Rectangle), new Rectangle(20, 2, 80, 80)));
            m_lstKontrolOzellik.Add(new Ozellik("BilgiBolge", "Bilgi Bölge", typeof(Rectangle), new Rectangle(0, 104, 120, 16)));
            m_lstKontrolOzellik.Add(new Ozellik("StokAltPanelBoyut", "Stok Alt Panel Boyut", typeof(Size), new Size(120, 120)));
            m_lstKontrolOzellik.Add(new Ozellik("StokAltPanelOfsetBasla", "Stok Alt Panel Ofset Başla", typeof(Point), new Point(4, 4)));
            m_lstKontrolOzellik.Add(new Ozellik("StokAltPanelOfset", "Stok Alt Panel Ofset", typeof(Point), new Point(4, 4)));
            // Alignments are stored as the enums' int values, so readers convert with
            // Convert.ToInt32 before casting back to the enum.
            m_lstKontrolOzellik.Add(new Ozellik("PanelYatayHiza", "Panel Yatay Hiza", typeof(int), (int)HizaYatay.Sol));
            m_lstKontrolOzellik.Add(new Ozellik("PanelDikeyHiza", "Panel Dikey Hiza", typeof(int), (int)HizaDikey.Ust));
            // Price ratio; KIOSKPanelForm multiplies each product's price by it before showing it.
            m_lstKontrolOzellik.Add(new Ozellik("FiyatOr", "Fiyat Oranı", typeof(double), 1d));

            m_dicDizayn = new Dictionary<string, List<Ozellik>>();
        }

        /// <summary>
        /// Drops every control's overrides; the catalogue stays, so every read then gives defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sifirla()
        {
            m_dicDizayn.Clear();
        }

        /// <summary>
        /// An empty control name clears all controls; any other name removes only that control, and
        /// a name not in the dictionary is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sifirla(string kontrol)
        {
            if (kontrol == string.Empty)
                Sifirla();
            else
            {
                if (m_dicDizayn.ContainsKey(kontrol))
                    m_dicDizayn.Remove(kontrol);
            }
        }

        /// <summary>
        /// Writes each control as its name and "::", then its set properties as code::value pairs
        /// joined by ";;", closed by "||". Example: Genel with YaziBolge and StokAltPanelOfset set
        /// gives Genel::YaziBolge::{X=2,Y=86,Width=116,Height=16};;StokAltPanelOfset::{X=4,Y=4}||.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Data()
        {
            StringBuilder sb = new StringBuilder();

            foreach (KeyValuePair<string, List<Ozellik>> item in m_dicDizayn)
            {
                sb.Append(item.Key);
                sb.Append("::");

                int s = 0;

                foreach (Ozellik ozellik in item.Value)
                {
                    // Properties cleared by OzellikSisfirla are left out, so after a reload they
                    // read as their default; a control whose every property is cleared writes only
                    // its name, "::" and "||", which Yukle skips.
                    if (ozellik.Mevcut == null)
                        continue;

                    // s counts the pairs already written, so the separator goes between pairs and
                    // never before the first.
                    if (s > 0) sb.Append(";;");
                    sb.Append(ozellik.Kod);
                    sb.Append("::");
                    sb.Append(ozellik.Data());
                    s++;
                }

                sb.Append("||");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Replaces all overrides with those read from text in the form Data writes. Sifirla runs
        /// first, so controls absent from the text lose their old values. Malformed pieces are
        /// skipped and the result is true whatever the text held.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Yukle(string data)
        {
            Sifirla();

            string[] parca = data.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string parc in parca)
            {
                // The count of 2 splits only at the first "::", into the control name and the rest
                // that holds the pairs; a piece with nothing after its name gives fewer than two
                // parts and is skipped.
                string[] kontrolParca = parc.Split(new string[] { "::" }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (kontrolParca.Length < 2)
                    continue;
                string[] ozellikler = kontrolParca[1].Split(new string[] { ";;" }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string ozelk in ozellikler)
                {
                    // Without a count, a value that itself held "::" would be cut to its first
                    // part, since only ozellik[1] is used.
                    string[] ozellik = ozelk.Split(new string[] { "::" }, StringSplitOptions.RemoveEmptyEntries);
                    if (ozellik.Length < 2)
                        continue;
                    // The string overload parses the value by the catalogue type, and codes not in
                    // the catalogue are dropped there.
                    OzellikAta(kontrolParca[0], ozellik[0], ozellik[1]);
                }
            }

            return true;
        }

        /// <summary>
        /// Clears the first override with this code for the control by setting its value to null
        /// rather than removing it; reads then give the catalogue default and Data leaves it out.
        /// An unknown control or code does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OzellikSisfirla(string kontrol, string kod)
        {
            if (!m_dicDizayn.ContainsKey(kontrol))
                return;

            foreach (Ozellik item in m_dicDizayn[kontrol])
            {
                if (item.Kod == kod)
                {
                    item.Mevcut = null;
                    return;
                }
            }
        }

        /// <summary>
        /// Stores deger as the control's value for a catalogue code; unknown codes are ignored. The
        /// value is kept as given, with no type check, and OzellikPoint, OzellikRect and
        /// OzellikSize cast it, so it must be of the property's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OzellikAta(string kontrol, string kod, object deger)
        {
            foreach (Ozellik item in m_lstKontrolOzellik)
            {
                if (item.Kod == kod)
                {
                    List<Ozellik> liste;
                    // The control's existing list is reused; a new list enters the dictionary only
                    // once a property is added to it below.
                    if (m_dicDizayn.ContainsKey(kontrol))
                        liste = m_dicDizayn[kontrol];
                    else
                        liste = new List<Ozellik>();

                    foreach (Ozellik item2 in liste)
                    {
                        if (item2.Kod == kod)
                        {
                            item2.Mevcut = deger;
                            return;
                        }
                    }

                    // The override is a fresh copy of the catalogue definition, so setting its
                    // value never changes the catalogue default.
                    Ozellik ozl = new Ozellik(item.Kod, item.Isim, item.Tip, item.Varsayilan);
                    liste.Add(ozl);
                    m_dicDizayn[kontrol] = liste;
                    ozl.Mevcut = deger;

                    break;
                }
            }
        }

        /// <summary>
        /// Same lookup as the object overload, but the text goes through Ozellik.Data(string),
        /// which parses only Point, Rectangle and Size; for any other type the stored value becomes
        /// null and reads give the default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OzellikAta(string kontrol, string kod, string deger)
        {
            foreach (Ozellik item in m_lstKontrolOzellik)
            {
                if (item.Kod == kod)
                {
                    List<Ozellik> liste;
                    if (m_dicDizayn.ContainsKey(kontrol))
                        liste = m_dicDizayn[kontrol];
                    else
                        liste = new List<Ozellik>();

                    foreach (Ozellik item2 in liste)
                    {
                        if (item2.Kod == kod)
                        {
                            item2.Data(deger);
                            return;
                        }
                    }

                    Ozellik ozl = new Ozellik(item.Kod, item.Isim, item.Tip, item.Varsayilan);
                    liste.Add(ozl);
                    m_dicDizayn[kontrol] = liste;

                    ozl.Data(deger);

                    break;
                }
            }
        }

        /// <summary>
        /// Returns the control's set value for the code, else the catalogue default, else null when
        /// the code is unknown. Example: Ozellik("Genel", "FiyatOr") with nothing set gives the
        /// default 1d.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Ozellik(string kontrol, string kod)
        {
            if (m_dicDizayn.ContainsKey(kontrol))
            {
                List<Ozellik> liste = m_dicDizayn[kontrol];

                foreach (Ozellik item in liste)
                {
                    if (item.Kod == kod)
                    {
                        if (item.Mevcut != null)
                            return item.Mevcut;

                        // The code is in the control's list but cleared, so the catalogue default
                        // answers.
                        foreach (Ozellik item2 in m_lstKontrolOzellik)
                        {
                            if (item2.Kod == kod)
                                return item2.Varsayilan;
                        }

                        return null;
                    }
                }
            }

            // Reached when the control has no overrides or none for this code.
            foreach (Ozellik item in m_lstKontrolOzellik)
            {
                if (item.Kod == kod)
                    return item.Varsayilan;
            }

            return null;
        }

        /// <summary>
        /// Same fallback order as Ozellik, cast to Point, with (0, 0) for an unknown code; a code
        /// whose value is not a Point throws InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point OzellikPoint(string kontrol, string kod)
        {
            if (m_dicDizayn.ContainsKey(kontrol))
            {
                List<Ozellik> liste = m_dicDizayn[kontrol];

                foreach (Ozellik item in liste)
                {
                    if (item.Kod == kod)
                    {
                        if (item.Mevcut != null)
                            return ((Point)item.Mevcut);

                        foreach (Ozellik item2 in m_lstKontrolOzellik)
                        {
                            if (item2.Kod == kod)
                                return ((Point)item2.Varsayilan);
                        }

                        return new Point(0, 0);
                    }
                }
            }

            foreach (Ozellik item in m_lstKontrolOzellik)
            {
                if (item.Kod == kod)
                    return ((Point)item.Varsayilan);
            }

            return new Point(0, 0);
        }

        /// <summary>
        /// As OzellikPoint for Rectangle codes; KIOSKPanelForm reads its four regions this way, and
        /// an unknown code gives an empty rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle OzellikRect(string kontrol, string kod)
        {
            if (m_dicDizayn.ContainsKey(kontrol))
            {
                List<Ozellik> liste = m_dicDizayn[kontrol];

                foreach (Ozellik item in liste)
                {
                    if (item.Kod == kod)
                    {
                        if (item.Mevcut != null)
                            return ((Rectangle)item.Mevcut);

                        foreach (Ozellik item2 in m_lstKontrolOzellik)
                        {
                            if (item2.Kod == kod)
                                return ((Rectangle)item2.Varsayilan);
                        }

                        return new Rectangle(0, 0, 0, 0);
                    }
                }
            }

            foreach (Ozellik item in m_lstKontrolOzellik)
            {
                if (item.Kod == kod)
                    return ((Rectangle)item.Varsayilan);
            }

            return new Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// As OzellikPoint for Size codes; KIOSKPanelForm replaces a zero-width result with
        /// 120x120.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Size OzellikSize(string kontrol, string kod)
        {
            if (m_dicDizayn.ContainsKey(kontrol))
            {
                List<Ozellik> liste = m_dicDizayn[kontrol];

                foreach (Ozellik item in liste)
                {
                    if (item.Kod == kod)
                    {
                        if (item.Mevcut != null)
                            return ((Size)item.Mevcut);

                        foreach (Ozellik item2 in m_lstKontrolOzellik)
                        {
                            if (item2.Kod == kod)
                                return ((Size)item2.Varsayilan);
                        }

                        return new Size(0, 0);
                    }
                }
            }

            foreach (Ozellik item in m_lstKontrolOzellik)
            {
                if (item.Kod == kod)
                    return ((Size)item.Varsayilan);
            }

            return new Size(0, 0);
        }

        /// <summary>
        /// Same fallback order, returned as text through ToString, with an empty string for an
        /// unknown code; KIOSKPanelForm turns the FiyatOr text back into a double this way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string OzellikData(string kontrol, string kod)
        {
            if (m_dicDizayn.ContainsKey(kontrol))
            {
                List<Ozellik> liste = m_dicDizayn[kontrol];

                foreach (Ozellik item in liste)
                {
                    if (item.Kod == kod)
                    {
                        if (item.Mevcut != null)
                            return item.Mevcut.ToString();

                        foreach (Ozellik item2 in m_lstKontrolOzellik)
                        {
                            if (item2.Kod == kod)
                                return item2.Varsayilan.ToString();
                        }

                        return string.Empty;
                    }
                }
            }

            foreach (Ozellik item in m_lstKontrolOzellik)
            {
                if (item.Kod == kod)
                    return item.Varsayilan.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Lists the catalogue itself, name, code and default, one row per definition in
        /// constructor order; overrides are not shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GenelOzellikTablo()
        {
            DataTable tablo = new DataTable();
            tablo.Columns.Add("Özellik", typeof(string));
            tablo.Columns.Add("Kodu", typeof(string));
            tablo.Columns.Add("Varsayýlan", typeof(string));

            foreach (Ozellik ozellik in m_lstKontrolOzellik)
            {
                tablo.Rows.Add(new object[] { ozellik.Isim, ozellik.Kod, ozellik.Varsayilan });
            }

            return tablo;
        }

        /// <summary>
        /// Lists every catalogue property but Dizayn with the value the control would read through
        /// Ozellik, so unset codes show their default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable KontrolOzellikTablo(string kontrol)
        {
            DataTable tablo = new DataTable();
            tablo.Columns.Add("Özellik", typeof(string));
            tablo.Columns.Add("Deðer", typeof(object));

            foreach (Ozellik item in m_lstKontrolOzellik)
            {
                if (item.Kod != "Dizayn")
                    tablo.Rows.Add(new object[] { item.Isim, Ozellik(kontrol, item.Kod) });
            }

            return tablo;
        }

        /// <summary>
        /// Writes Data() as UTF-16 text over any existing file; file system errors are not caught,
        /// and true is returned once the write ends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DosyaKaydet(string dosya)
        {
            System.IO.File.WriteAllText(dosya, Data(), System.Text.Encoding.Unicode);
            return true;
        }

        /// <summary>
        /// Reads the file with the same UTF-16 encoding DosyaKaydet writes and hands the text to
        /// Yukle, so a load replaces all current overrides.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DosyaYukle(string dosya)
        {
            return Yukle(System.IO.File.ReadAllText(dosya, Encoding.Unicode));
        }
    }
}
