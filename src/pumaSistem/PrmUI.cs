using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace pumaSistem
{
    /// <summary>The kind of value a parameter holds.</summary>
    public enum CFGUIVeriTipi { Ikili, Sayi, TamSayi, Tarih, Saat, TarihSaat, Metin, Liste }

    /// <summary>How a parameter is compared: a fixed value, one value per option (Degisken), or a formula.</summary>
    public enum CFGUIKiyasTipi { Sabit, Degisken, FormulDegiskenli }

    /// <summary>
    /// A cursor over the program parameters (table Parametre, options in ParametreSecenek) for
    /// the parameter screen. Row is the parameter's place in the screen's table, where a list
    /// parameter compared per option is followed by one row per option.
    /// </summary>
    public class PrmUI
    {
        private readonly SqlConnection m_objBaglanti;
        private DataTable m_datParametre;
        private DataTable m_datSecenek;
        private int m_intSira;
        private int m_intRow;

        /// <summary>The option fields: "value1", "metin1", ...</summary>
        public string ValueMember = "value";
        public string DisplayMember = "metin";

        public PrmUI(SqlConnection baglanti)
        {
            m_objBaglanti = baglanti;
        }

        public void DoldurUI()
        {
            m_datParametre = VTS.Tablo(m_objBaglanti, "SELECT * FROM Parametre ORDER BY ModulBaslik, SatirNo");
            m_datSecenek = VTS.Tablo(m_objBaglanti, "SELECT * FROM ParametreSecenek ORDER BY SatirNo, SiraNo");
            m_intSira = 0;
            m_intRow = 0;
        }

        public bool EOF
        {
            get { return m_intSira >= m_datParametre.Rows.Count; }
        }

        public void MoveNext()
        {
            m_intRow += 1 + (Tip == CFGUIVeriTipi.Liste && KiyasTip == CFGUIKiyasTipi.Degisken ? Secenekler().Length : 0);
            m_intSira++;
        }

        private DataRow Satir
        {
            get { return m_datParametre.Rows[m_intSira]; }
        }

        private DataRow[] Secenekler()
        {
            return m_datSecenek.Select("SatirNo = " + SatirNo, "SiraNo");
        }

        public int Row { get { return m_intRow; } }
        public int SatirNo { get { return Convert.ToInt32(Satir["SatirNo"]); } }
        public string ModulBaslik { get { return Convert.ToString(Satir["ModulBaslik"]); } }
        public string Baslik { get { return Convert.ToString(Satir["Baslik"]); } }
        public CFGUIVeriTipi Tip { get { return (CFGUIVeriTipi)Convert.ToInt32(Satir["Tip"]); } }
        public CFGUIKiyasTipi KiyasTip { get { return (CFGUIKiyasTipi)Convert.ToInt32(Satir["KiyasTip"]); } }

        /// <summary>
        /// The stored text of a field: Veri or VeriD of the parameter, metinN / valueN of its N-th
        /// option, or "Veri" + an option's value for that option's own setting.
        /// </summary>
        public string String(string alan)
        {
            DataRow secenek;
            string sutun = Alan(alan, out secenek);
            if (sutun == null) return string.Empty;
            return Convert.ToString((secenek ?? Satir)[sutun], CultureInfo.InvariantCulture);
        }

        private string Alan(string alan, out DataRow secenek)
        {
            secenek = null;
            if (alan == "Veri" || alan == "VeriD") return alan;
            DataRow[] secenekler = Secenekler();
            foreach (string[] ad in new[] { new[] { DisplayMember, "Metin" }, new[] { ValueMember, "Deger" } })
            {
                int n;
                if (alan.StartsWith(ad[0]) && int.TryParse(alan.Substring(ad[0].Length), out n))
                {
                    if (n < 1 || n > secenekler.Length) return null;
                    secenek = secenekler[n - 1];
                    return ad[1];
                }
            }
            foreach (DataRow s in secenekler)
                if ("Veri" + Convert.ToString(s["Deger"]) == alan)
                {
                    secenek = s;
                    return "Veri";
                }
            return null;
        }

        public int Integer(string alan)
        {
            int deger;
            return int.TryParse(String(alan), NumberStyles.Integer, CultureInfo.InvariantCulture, out deger) ? deger : 0;
        }

        public double Double(string alan)
        {
            double deger;
            return double.TryParse(String(alan), NumberStyles.Float, CultureInfo.InvariantCulture, out deger) ? deger : 0;
        }

        /// <summary>The value of a field in the parameter's own type: a number, a date or a text.</summary>
        public object Value(string alan)
        {
            if (alan != "Veri") return String(alan);
            switch (Tip)
            {
                case CFGUIVeriTipi.Sayi: return Double(alan);
                case CFGUIVeriTipi.TamSayi: return Integer(alan);
                case CFGUIVeriTipi.Tarih:
                case CFGUIVeriTipi.Saat:
                case CFGUIVeriTipi.TarihSaat:
                    DateTime tarih;
                    if (DateTime.TryParse(String(alan), CultureInfo.InvariantCulture, DateTimeStyles.None, out tarih)) return tarih;
                    return DBNull.Value;
                default: return String(alan);
            }
        }

        /// <summary>Writes the value to the field when it differs from the stored one.</summary>
        public void Updated(string alan, object deger)
        {
            DataRow secenek;
            string sutun = Alan(alan, out secenek);
            if (sutun == null) return;

            string metin;
            if (deger is DateTime) metin = ((DateTime)deger).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            else if (deger is bool) metin = (bool)deger ? "1" : "0";
            else metin = Convert.ToString(deger, CultureInfo.InvariantCulture);
            bool ikili;
            if (Tip == CFGUIVeriTipi.Ikili && bool.TryParse(metin, out ikili)) metin = ikili ? "1" : "0";
            if (metin == Convert.ToString((secenek ?? Satir)[sutun], CultureInfo.InvariantCulture)) return;

            (secenek ?? Satir)[sutun] = metin;
            if (secenek == null)
                VTS.Calistir(m_objBaglanti, "UPDATE Parametre SET " + sutun + " = @p0 WHERE SatirNo = @p1", metin, SatirNo);
            else
                VTS.Calistir(m_objBaglanti, "UPDATE ParametreSecenek SET " + sutun + " = @p0 WHERE SatirNo = @p1 AND SiraNo = @p2", metin, SatirNo, secenek["SiraNo"]);
        }

        /// <summary>Puts the parameter back to its default value.</summary>
        public void Reset(int satir)
        {
            VTS.Calistir(m_objBaglanti, "UPDATE Parametre SET Veri = Varsayilan WHERE SatirNo = @p0", satir);
        }
    }
}
