/*
 * Maps one row of the table RaporHavuzTezgahSatis, keyed by HavuzID and KalemNo, to fields. Init
 * sets defaults, and the keyed constructors then call Load, which copies a row into the fields
 * only when the query finds exactly one. Save sends all fields to a stored procedure and takes
 * back the HavuzID, InUse counts rows with the key and Delete removes them. Results come back as
 * ResultInfo: Sonuc for success, Str for a message and Return1 to Return4 for values.
 */
using System;
using pumaSistem;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace pumaRapor
{
    public class RaporHavuzTezgahSatis
    {
        /// <summary>
        /// First key part; only Load and Save set it, Save replacing it with the value the
        /// procedure returns.
        /// </summary>
        private long m_lngHavuzID;
        /// <summary>
        /// Second key part; only Load sets it, so a new object saves with KalemNo 0.
        /// </summary>
        private int m_intKalemNo;
        private string m_strKaynak;
        private long m_lngMusteriID;
        private string m_strDepoKod;
        private string m_strDepoIsim;
        private string m_strKIOSKKod;
        private string m_strKIOSKIsim;
        private string m_strKullaniciAdi;
        private DateTime m_dtmTarih;
        private int m_intMasaNo;
        private bool m_blnIade;
        private DateTime m_dtmKayitZamani;
        private bool m_blnBayat;
        private string m_strStokIslemGurup;
        private string m_strStokGurupKod;
        private string m_strStokGurupIsim;
        private string m_strStokAltGurupKod;
        private string m_strStokAltGurupIsim;
        private string m_strStokKod;
        private string m_strStokIsim;
        private double m_dblMiktar1;
        private string m_strBirim1;
        private double m_dblMiktar2;
        private string m_strBirim2;
        private double m_dblFiyat;
        private double m_dblTutar;
        private string m_strAciklama;
        private string m_strKriterler;

        public long HavuzID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_lngHavuzID; } }
        public int KalemNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_intKalemNo; } }
        public string Kaynak { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strKaynak; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strKaynak = value; } }
        public long MusteriID { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_lngMusteriID; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_lngMusteriID = value; } }
        public string DepoKod { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strDepoKod; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strDepoKod = value; } }
        public string DepoIsim { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strDepoIsim; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strDepoIsim = value; } }
        public string KIOSKKod { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strKIOSKKod; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strKIOSKKod = value; } }
        public string KIOSKIsim { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strKIOSKIsim; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strKIOSKIsim = value; } }
        public string KullaniciAdi { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strKullaniciAdi; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strKullaniciAdi = value; } }
        public DateTime Tarih { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_dtmTarih; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_dtmTarih = value; } }
        public int MasaNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_intMasaNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_intMasaNo = value; } }
        public bool Iade { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_blnIade; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_blnIade = value; } }
        public DateTime KayitZamani { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_dtmKayitZamani; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_dtmKayitZamani = value; } }
        public bool Bayat { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_blnBayat; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_blnBayat = value; } }
        public string StokIslemGurup { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strStokIslemGurup; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strStokIslemGurup = value; } }
        public string StokGurupKod { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strStokGurupKod; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strStokGurupKod = value; } }
        public string StokGurupIsim { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strStokGurupIsim; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strStokGurupIsim = value; } }
        public string StokAltGurupKod { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strStokAltGurupKod; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strStokAltGurupKod = value; } }
        public string StokAltGurupIsim { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strStokAltGurupIsim; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strStokAltGurupIsim = value; } }
        public string StokKod { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strStokKod; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strStokKod = value; } }
        public string StokIsim { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strStokIsim; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strStokIsim = value; } }
        public double Miktar1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_dblMiktar1; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_dblMiktar1 = value; } }
        public string Birim1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strBirim1; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strBirim1 = value; } }
        public double Miktar2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_dblMiktar2; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_dblMiktar2 = value; } }
        public string Birim2 { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strBirim2; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strBirim2 = value; } }
        public double Fiyat { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_dblFiyat; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_dblFiyat = value; } }
        public double Tutar { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_dblTutar; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_dblTutar = value; } }
        public string Aciklama { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strAciklama; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strAciklama = value; } }
        public string Kriterler { [MethodImpl(MethodImplOptions.NoInlining)] get { return m_strKriterler; } [MethodImpl(MethodImplOptions.NoInlining)] set { m_strKriterler = value; } }

        /// <summary>
        /// Sets the values a new or unloaded object keeps: empty strings, zeros, StokKod "0", units
        /// "1", and the date and time from Sistem. The stock group fields are not set here and stay
        /// null, which Save sends as DBNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init()
        {
            m_lngHavuzID = 0;
            m_intKalemNo = 0;
            m_strKaynak = string.Empty;
            m_lngMusteriID = 0;
            m_strDepoKod = string.Empty;
            m_strDepoIsim = string.Empty;
            m_strKIOSKKod = string.Empty;
            m_strKIOSKIsim = string.Empty;
            m_strKullaniciAdi = string.Empty;
            m_dtmTarih = Sistem.Tarih;
            m_intMasaNo = 0;
            m_blnIade = false;
            m_dtmKayitZamani = Sistem.Zaman;
            m_blnBayat = false;
            m_strStokKod = "0";
            m_strStokIsim = string.Empty;
            m_dblMiktar1 = 0;
            m_strBirim1 = "1";
            m_dblMiktar2 = 0;
            m_strBirim2 = "1";
            m_dblFiyat = 0;
            m_dblTutar = 0;
            m_strAciklama = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RaporHavuzTezgahSatis()
        {
            Init();
        }

        /// <summary>
        /// Loads the row with this key over Sistem.SqlConnection(); the ResultInfo from Load is
        /// dropped, so a key that finds no row leaves the object with Init's values, HavuzID 0
        /// included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RaporHavuzTezgahSatis(long HavuzID, int KalemNo)
        {
            SqlConnection scn;

            Init();

            scn = Sistem.SqlConnection();
            Load(scn, null, "HavuzID = " + HavuzID.ToString() + " AND KalemNo = " + KalemNo.ToString());
        }

        /// <summary>
        /// Same load on the caller's connection and transaction; RaporHavuzTezgahSatisList.Load
        /// uses it for each row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RaporHavuzTezgahSatis(SqlConnection scn, SqlTransaction trn, long HavuzID, int KalemNo)
        {
            Init();

            Load(scn, trn, "HavuzID = " + HavuzID.ToString() + " AND KalemNo = " + KalemNo.ToString());
        }

        /// <summary>
        /// Selects rows matching SqlWhere, a raw condition placed after WHERE, and fills the fields
        /// only when exactly one row comes back. A failed query's ResultInfo is returned as it
        /// came, and the fields stay as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultInfo Load(SqlConnection scn, SqlTransaction trn, string SqlWhere)
        {
            SqlCommand cmd;
            DataTable dt;
            ResultInfo ri;

            // A null or empty condition matches every row, so it succeeds only when the table
            // holds a single row.
            if (SqlWhere == null || SqlWhere.Length == 0)
                SqlWhere = "1 = 1";

            cmd = new SqlCommand("SELECT * FROM RaporHavuzTezgahSatis WHERE " + SqlWhere, scn, trn);
            dt = Sistem.SqlDataTable(cmd, out ri);

            if (!ri.Sonuc)
                return ri;

            switch (dt.Rows.Count)
            {
                // No row: failure with Return1 false and the fields unchanged.
                case 0:
                    ri.Sonuc = false;
                    ri.Str = "Kayýt Bulunamadý";
                    ri.Return1 = false;
                    ri.Return2 = null;
                    ri.Return3 = null;
                    ri.Return4 = null;

                    return ri;

                case 1:
                    // Convert.ToString turns a database NULL into an empty string, but the
                    // numeric, date and bool conversions throw on it, so those columns must hold
                    // values.
                    m_lngHavuzID = Convert.ToInt64(dt.Rows[0]["HavuzID"]);
                    m_intKalemNo = Convert.ToInt32(dt.Rows[0]["KalemNo"]);
                    m_strKaynak = Convert.ToString(dt.Rows[0]["Kaynak"]);
                    m_lngMusteriID = Convert.ToInt64(dt.Rows[0]["MusteriID"]);
                    m_strDepoKod = Convert.ToString(dt.Rows[0]["DepoKod"]);
                    m_strDepoIsim = Convert.ToString(dt.Rows[0]["DepoIsim"]);
                    m_strKIOSKKod = Convert.ToString(dt.Rows[0]["KIOSKKod"]);
                    m_strKIOSKIsim = Convert.ToString(dt.Rows[0]["KIOSKIsim"]);
                    m_strKullaniciAdi = Convert.ToString(dt.Rows[0]["KullaniciAdi"]);
                    m_dtmTarih = Convert.ToDateTime(dt.Rows[0]["Tarih"]);
                    m_intMasaNo = Convert.ToInt32(dt.Rows[0]["MasaNo"]);
                    m_blnIade = Convert.ToBoolean(dt.Rows[0]["Iade"]);
                    m_dtmKayitZamani = Convert.ToDateTime(dt.Rows[0]["KayitZamani"]);
                    m_blnBayat = Convert.ToBoolean(dt.Rows[0]["Bayat"]);
                    m_strStokIslemGurup = Convert.ToString(dt.Rows[0]["StokIslemGurup"]);
                    m_strStokGurupKod = Convert.ToString(dt.Rows[0]["StokGurupKod"]);
                    m_strStokGurupIsim = Convert.ToString(dt.Rows[0]["StokGurupIsim"]);
                    m_strStokAltGurupKod = Convert.ToString(dt.Rows[0]["StokAltGurupKod"]);
                    m_strStokAltGurupIsim = Convert.ToString(dt.Rows[0]["StokAltGurupIsim"]);
                    m_strStokKod = Convert.ToString(dt.Rows[0]["StokKod"]);
                    m_strStokIsim = Convert.ToString(dt.Rows[0]["StokIsim"]);
                    m_dblMiktar1 = Convert.ToDouble(dt.Rows[0]["Miktar1"]);
                    m_strBirim1 = Convert.ToString(dt.Rows[0]["Birim1"]);
                    m_dblMiktar2 = Convert.ToDouble(dt.Rows[0]["Miktar2"]);
                    m_strBirim2 = Convert.ToString(dt.Rows[0]["Birim2"]);
                    m_dblFiyat = Convert.ToDouble(dt.Rows[0]["Fiyat"]);
                    m_dblTutar = Convert.ToDouble(dt.Rows[0]["Tutar"]);
                    m_strAciklama = Convert.ToString(dt.Rows[0]["Aciklama"]);

                    // Success reports Return1 true.
                    ri.Sonuc = true;
                    ri.Str = string.Empty;
                    ri.Return1 = true;
                    ri.Return2 = null;
                    ri.Return3 = null;
                    ri.Return4 = null;

                    return ri;

                // More than one row: failure, and no field is changed.
                default:
                    ri.Sonuc = false;
                    ri.Str = "Çok Kayýt Bulundu";
                    ri.Return1 = false;
                    ri.Return2 = null;
                    ri.Return3 = null;
                    ri.Return4 = null;

                    return ri;
            }
        }

        /// <summary>
        /// Writes the object through the stored procedure pdyRaporHavuzTezgahSatisSave with one
        /// parameter per loaded field, inside the caller's transaction. When Sistem.Istake is true
        /// it returns a failure at once without touching the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultInfo Save(SqlConnection scn, SqlTransaction trn)
        {
            ResultInfo ri;
            SqlCommand cmd;
            object sonuc;

            ri = new ResultInfo();

            if (Sistem.Istake)
            {
                ri.Sonuc = false;
                ri.Str = "Ýþlem Baþka Kullanýcý Tarafýndan Gerçekleþtiriliyor";
                ri.Return1 = false;
                ri.Return2 = null;
                ri.Return3 = null;
                ri.Return4 = null;

                return ri;
            }

            cmd = new SqlCommand("pdyRaporHavuzTezgahSatisSave", scn, trn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@HavuzID", m_lngHavuzID);
            cmd.Parameters.AddWithValue("@KalemNo", m_intKalemNo);
            // Null strings go as DBNull, since a parameter whose Value is null is treated as not
            // supplied.
            cmd.Parameters.AddWithValue("@Kaynak", (object)m_strKaynak ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@MusteriID", m_lngMusteriID);
            cmd.Parameters.AddWithValue("@DepoKod", (object)m_strDepoKod ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@DepoIsim", (object)m_strDepoIsim ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@KIOSKKod", (object)m_strKIOSKKod ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@KIOSKIsim", (object)m_strKIOSKIsim ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@KullaniciAdi", (object)m_strKullaniciAdi ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Tarih", m_dtmTarih);
            cmd.Parameters.AddWithValue("@MasaNo", m_intMasaNo);
            cmd.Parameters.AddWithValue("@Iade", m_blnIade);
            cmd.Parameters.AddWithValue("@KayitZamani", m_dtmKayitZamani);
            cmd.Parameters.AddWithValue("@Bayat", m_blnBayat);
            cmd.Parameters.AddWithValue("@StokIslemGurup", (object)m_strStokIslemGurup ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@StokGurupKod", (object)m_strStokGurupKod ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@StokGurupIsim", (object)m_strStokGurupIsim ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@StokAltGurupKod", (object)m_strStokAltGurupKod ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@StokAltGurupIsim", (object)m_strStokAltGurupIsim ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@StokKod", (object)m_strStokKod ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@StokIsim", (object)m_strStokIsim ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Miktar1", m_dblMiktar1);
            cmd.Parameters.AddWithValue("@Birim1", (object)m_strBirim1 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Miktar2", m_dblMiktar2);
            cmd.Parameters.AddWithValue("@Birim2", (object)m_strBirim2 ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Fiyat", m_dblFiyat);
            cmd.Parameters.AddWithValue("@Tutar", m_dblTutar);
            cmd.Parameters.AddWithValue("@Aciklama", (object)m_strAciklama ?? DBNull.Value);

            // The first column of the first row the procedure returns is taken as the HavuzID; no
            // row or NULL gives 0.
            sonuc = cmd.ExecuteScalar();
            m_lngHavuzID = (sonuc == null || sonuc == DBNull.Value) ? 0 : Convert.ToInt64(sonuc);

            // HavuzID is overwritten before this check, so after a failed save it is 0 or the
            // negative value returned, and InUse and Delete then use that key; a result of -1
            // gives the message with HavuzID : -1.
            if (m_lngHavuzID <= 0)
            {
                ri.Sonuc = false;
                ri.Str = "Kaydetme Hata, HavuzID : " + m_lngHavuzID.ToString() + ", KalemNo : " + m_intKalemNo.ToString();
                ri.Return1 = false;
                ri.Return2 = null;
                ri.Return3 = null;
                ri.Return4 = null;

                return ri;
            }

            // Return1 carries the HavuzID and Return2 the KalemNo of the stored row.
            ri.Sonuc = true;
            ri.Str = string.Empty;
            ri.Return1 = m_lngHavuzID;
            ri.Return2 = m_intKalemNo;
            ri.Return3 = null;
            ri.Return4 = null;

            return ri;
        }

        /// <summary>
        /// Gives the number of stored rows with this row's HavuzID and KalemNo: 0 when it is not saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public long InUse(SqlConnection scn, SqlTransaction trn)
        {
            SqlCommand cmd;

            // The key goes as parameters; COUNT(*) comes back as an int and is widened to long.
            cmd = new SqlCommand("SELECT COUNT(*) FROM RaporHavuzTezgahSatis WHERE HavuzID = @HavuzID AND KalemNo = @KalemNo", scn, trn);
            cmd.Parameters.AddWithValue("@HavuzID", m_lngHavuzID);
            cmd.Parameters.AddWithValue("@KalemNo", m_intKalemNo);

            return Convert.ToInt64(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Removes the stored row with this object's key inside the caller's transaction, refusing
        /// at once when Sistem.Istake is true. The count of deleted rows is not read, so a key with
        /// no row still reports success, and the fields are left as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultInfo Delete(SqlConnection scn, SqlTransaction trn)
        {
            ResultInfo ri;
            SqlCommand cmd;

            ri = new ResultInfo();

            if (Sistem.Istake)
            {
                ri.Sonuc = false;
                ri.Str = "Ýþlem Baþka Kullanýcý Tarafýndan Gerçekleþtiriliyor";
                ri.Return1 = false;
                ri.Return2 = null;
                ri.Return3 = null;
                ri.Return4 = null;

                return ri;
            }

            cmd = new SqlCommand("DELETE FROM RaporHavuzTezgahSatis WHERE HavuzID = @HavuzID AND KalemNo = @KalemNo", scn, trn);
            cmd.Parameters.AddWithValue("@HavuzID", m_lngHavuzID);
            cmd.Parameters.AddWithValue("@KalemNo", m_intKalemNo);
            cmd.ExecuteNonQuery();

            ri.Sonuc = true;
            ri.Str = string.Empty;
            ri.Return1 = true;
            ri.Return2 = null;
            ri.Return3 = null;
            ri.Return4 = null;

            return ri;
        }
    }
}
