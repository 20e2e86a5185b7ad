using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace pumaSistem
{
    /// <summary>
    /// A command text of lines: bare commands ("TABLE CARI", "ADD") and fields ("Name=value", the
    /// value quoted as 'text' with '' for a quote, a number, or NULL). Ekle writes it, SatirHepsi
    /// gives it, and Al / AlAlan read it back in the order it was written.
    /// </summary>
    public class QueryParser
    {
        private readonly List<KeyValuePair<string, object>> m_lstKomut = new List<KeyValuePair<string, object>>();
        private readonly StringBuilder m_objMetin = new StringBuilder();
        private int m_intSira;

        /// <summary>When set, every field value is written as a quoted text.</summary>
        public bool StrCumle;

        public QueryParser(string komut)
        {
            int i = 0;
            while (i < komut.Length)
            {
                int son = komut.IndexOfAny(new[] { '=', '\n' }, i);
                if (son < 0 || komut[son] == '\n')
                {
                    string ad = (son < 0 ? komut.Substring(i) : komut.Substring(i, son - i)).Trim();
                    if (ad.Length > 0) m_lstKomut.Add(new KeyValuePair<string, object>(ad, null));
                    i = son < 0 ? komut.Length : son + 1;
                    continue;
                }
                string alan = komut.Substring(i, son - i).Trim();
                i = son + 1;
                object deger;
                if (i < komut.Length && komut[i] == '\'')
                {
                    StringBuilder metin = new StringBuilder();
                    for (i++; i < komut.Length; i++)
                    {
                        if (komut[i] == '\'' && i + 1 < komut.Length && komut[i + 1] == '\'') { metin.Append('\''); i++; }
                        else if (komut[i] == '\'') { i++; break; }
                        else metin.Append(komut[i]);
                    }
                    deger = metin.ToString();
                }
                else
                {
                    int satirSonu = komut.IndexOf('\n', i);
                    string ham = (satirSonu < 0 ? komut.Substring(i) : komut.Substring(i, satirSonu - i)).Trim();
                    deger = ham == "NULL" ? (object)DBNull.Value : ham;
                    i = satirSonu < 0 ? komut.Length : satirSonu;
                }
                m_lstKomut.Add(new KeyValuePair<string, object>(alan, deger));
            }
        }

        /// <summary>Takes the command when it is the next one; false leaves the place as it was.</summary>
        public bool Al(string komut)
        {
            if (m_intSira >= m_lstKomut.Count || m_lstKomut[m_intSira].Value != null || m_lstKomut[m_intSira].Key != komut)
                return false;
            m_intSira++;
            return true;
        }

        /// <summary>The value of the field when it is the next one, else DBNull.</summary>
        public object AlAlan(string alan)
        {
            if (m_intSira >= m_lstKomut.Count || m_lstKomut[m_intSira].Value == null || m_lstKomut[m_intSira].Key != alan)
                return DBNull.Value;
            return m_lstKomut[m_intSira++].Value;
        }

        /// <summary>A field that may hold several lines.</summary>
        public object AlAlanMemo(string alan)
        {
            return AlAlan(alan);
        }

        public object AlAlanInt(string alan)
        {
            object deger = AlAlan(alan);
            return deger == DBNull.Value ? deger : Convert.ToInt32(deger, CultureInfo.InvariantCulture);
        }

        public void Ekle(string komut)
        {
            m_objMetin.Append(komut).Append('\n');
        }

        public void Ekle(string alan, object deger)
        {
            m_objMetin.Append(alan).Append('=');
            if (deger == null || deger == DBNull.Value) m_objMetin.Append("NULL");
            else if (StrCumle || deger is string) m_objMetin.Append('\'').Append(Convert.ToString(deger, CultureInfo.InvariantCulture).Replace("'", "''")).Append('\'');
            else m_objMetin.Append(Convert.ToString(deger, CultureInfo.InvariantCulture));
            m_objMetin.Append('\n');
        }

        public string SatirHepsi()
        {
            return m_objMetin.ToString();
        }
    }
}
