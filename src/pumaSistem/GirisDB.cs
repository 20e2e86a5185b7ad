using System;
using System.Data;

namespace pumaSistem
{
    /// <summary>The kinds of definition that an entry screen offers.</summary>
    public enum UIGirisTip { OdemeGun }

    /// <summary>Value kinds of a cursor read; cInteger is what an empty integer field reads as.</summary>
    public static class VTPK
    {
        public const int cInteger = 0;
    }

    /// <summary>The definition tables behind the entry screens.</summary>
    public static class VTC
    {
        /// <summary>The rows of a definition kind, e.g. the payment days (Kod, Gun, BASLIK).</summary>
        public static DataTable PlastikKasa(UIGirisTip tip)
        {
            return VTS.Tablo(VTS.Baglanti(), "SELECT * FROM " + tip + " ORDER BY Kod");
        }

        /// <summary>The vehicle accounts (CariID, CariKod) that a query maps accounts to.</summary>
        public static DataTable CariToArac()
        {
            return VTS.Tablo(VTS.Baglanti(), "SELECT CariID, CariKod FROM CariKart WHERE CariTipi = 2");
        }
    }

    /// <summary>A forward cursor over a table: EOF, MoveNext and typed reads of the current row.</summary>
    public class VTImlec
    {
        private readonly DataRow[] m_objSatirlar;
        private int m_intSira;

        public VTImlec(DataRow[] satirlar)
        {
            m_objSatirlar = satirlar;
        }

        public bool EOF
        {
            get { return m_intSira >= m_objSatirlar.Length; }
        }

        public void MoveNext()
        {
            m_intSira++;
        }

        public string Text(string alan)
        {
            return Convert.ToString(m_objSatirlar[m_intSira][alan]);
        }

        public int Integer(string alan, int bos)
        {
            object deger = m_objSatirlar[m_intSira][alan];
            return deger == DBNull.Value ? bos : Convert.ToInt32(deger);
        }
    }

    /// <summary>
    /// An entry source: its rows (Tablo), a cursor over them (PlastikKasa) and a code lookup
    /// (Kod) to choose one of them.
    /// </summary>
    public class GirisDB
    {
        public DataTable Tablo { get; private set; }
        public VTImlec PlastikKasa { get; private set; }
        public DevExpress.XtraEditors.LookUpEdit Kod { get; } = new DevExpress.XtraEditors.LookUpEdit();

        /// <summary>Takes the rows, kept to those that the DataTable filter selects when one is given.</summary>
        public void Setup(DataTable kaynak, string filtre)
        {
            Tablo = kaynak;
            PlastikKasa = new VTImlec(kaynak.Select(filtre));
        }
    }
}
