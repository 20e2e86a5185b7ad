/*
 * Describes one printable field: its object, field path, display name, item flag and format, plus
 * the parsed #token form. The static helpers find, add and remove list entries by object, path and
 * item flag together. The same path can therefore appear once as a header field and once as an
 * item field.
 */
using System.Collections.Generic;
using pumaSistem;

namespace pumaYazdir
{
    public class SahaBilgi
    {
        #region Constructors
        public SahaBilgi()
        {
        }

        #endregion

        #region Attributes
        /// <summary>
        /// SahaTaslak builds this code as object_field, adding -&gt; for item fields.
        /// </summary>
        public string Kod
        {
            get { return m_strKod; }
            set { m_strKod = value; }
        }
        private string m_strKod;
        public string Nesne
        {
            get { return m_strNesne; }
            set { m_strNesne = value; }
        }
        private string m_strNesne;
        public string Saha
        {
            get { return m_strSaha; }
            set { m_strSaha = value; }
        }
        private string m_strSaha;
        public string Isim
        {
            get { return m_strIsim; }
            set { m_strIsim = value; }
        }
        private string m_strIsim;

        /// <summary>
        /// True for fields written on item rows, false for header fields.
        /// </summary>
        public bool Kalem
        {
            get { return m_blnKalem; }
            set { m_blnKalem = value; }
        }
        private bool m_blnKalem;
        public string Format
        {
            get { return m_strFormat; }
            set { m_strFormat = value; }
        }
        private string m_strFormat;
        /// <summary>The type a #token's value is read as (int for KALEM_NO).</summary>
        public System.Type Tip { get; set; }
        /// <summary>The token's name, e.g. CARI.CariKod or KALEM_NO.</summary>
        public string Terk { get; set; }
        /// <summary>The token as written, with its #.</summary>
        public string Text { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// The #token at the start of metin (the text after a '#'): letters, digits, '_' and '.'
        /// inside the name; null when none.
        /// </summary>
        public static SahaBilgi Bilgi(string metin)
        {
            // Counts the name's length. A '.' joins only when a letter or digit follows it, so a
            // trailing dot ends the token. For example, "CARI.CariKod, x" gives CARI.CariKod, and
            // text starting with a space gives null.
            int n = 0;
            while (n < metin.Length && (char.IsLetterOrDigit(metin[n]) || metin[n] == '_' || (metin[n] == '.' && n + 1 < metin.Length && char.IsLetterOrDigit(metin[n + 1])))) n++;
            if (n == 0) return null;
            string terk = metin.Substring(0, n);
            // The comparison goes through ToUpper, so kalem_no in any case is also read as int.
            return new SahaBilgi { Terk = terk, Text = "#" + terk, Tip = terk.ToUpper() == "KALEM_NO" ? typeof(int) : typeof(string) };
        }

        /// <summary>
        /// Linear search. The two tests together require equal item flags, and the first match's
        /// index is returned, or -1 when there is none.
        /// </summary>
        public static int BilgiInd(List<SahaBilgi> liste, string nesne, string saha, bool kalem)
        {
            for (int i = 0; i < liste.Count; i++)
            {
                if (liste[i].Nesne == nesne && liste[i].Saha == saha && liste[i].Kalem && kalem)
                {
                    return i;
                }

                if (liste[i].Nesne == nesne && liste[i].Saha == saha && !liste[i].Kalem && !kalem)
                {
                    return i;
                }

            }

            return -1;
        }

        public static SahaBilgi Bilgi (List<SahaBilgi> liste, string nesne, string saha, bool kalem)
        {
            int ind = BilgiInd(liste, nesne, saha, kalem);
            if (ind > -1)
            {
                return liste[ind];
            }

            return null;
        }

        /// <summary>
        /// Adds only when no entry with the same object, path and item flag exists. It returns the
        /// new index, or -1 for a duplicate and leaves the list unchanged.
        /// </summary>
        public static int BilgiEkle(List<SahaBilgi> liste, SahaBilgi sb)
        {
            SahaBilgi sbl = Bilgi(liste, sb.Nesne, sb.Saha, sb.Kalem);
            if (sbl == null)
            {
                liste.Add(sb);
                return liste.Count - 1;
            }

            return -1;
        }

        /// <summary>
        /// Removes only the first match; a missing entry is ignored.
        /// </summary>
        public static void BilgiCikar(List<SahaBilgi> liste, string nesne, string saha, bool kalem)
        {
            int ind = BilgiInd(liste, nesne, saha, kalem);
            if (ind > -1)
            {
                liste.RemoveAt(ind);
            }
        }

        #endregion
    }
}
