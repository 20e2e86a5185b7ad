/*
 * Builds a receipt printout from the current-account movements of one document. The constructor
 * loads the design and field catalogue, reads the movements by operation type and serial number,
 * and cuts them into pages of KalemSayisi lines. For each page it puts the slice in Nesneler,
 * fills the boxes in Kutular and hands each line to Cikti. Kutular is overwritten per page and per
 * line, so a line's values must be in place before KalemEkle runs. Yazdir later previews or prints
 * what Cikti collected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using pumaSistem;
using pumaCari;
using pumaMerkez;
using pumaStok;
using pumaPersonel;
using pumaUretim;

namespace pumaYazdir
{
    public class Makbuz
    {
        private Dizayn m_objDizayn;
        private SahaTaslak m_objSahaTaslak;
        private Cikti m_objCikti;

        /// <summary>
        /// The page count is the number of items divided by KalemSayisi, rounded up. m_intKalem is
        /// the running line number shown in KALEMNO and is not reset between pages.
        /// </summary>
        private int m_intSayfaSayi;
        private int m_intSayfa;
        private int m_intKalem;

        #region Methods

        /// <summary>
        /// Returns the card for id from cariler, building and storing it on first use so later
        /// movements of the same customer reuse one card. Id 0 means no customer and gives null,
        /// which CariEkle turns into empty strings.
        /// </summary>
        CariKart Cari(SqlConnection scn, SqlTransaction trn, Dictionary<long, CariKart> cariler, long id)
        {
            if (id == 0)
            {
                return null;
            }

            if (!cariler.ContainsKey(id))
            {
                CariKart cari = new CariKart(id);
                cariler[id] = cari;
                return cari;
            }
            else
            {
                return cariler[id];
            }
        }

        /// <summary>
        /// Replaces any custom fields on the movement with customer header values plus the running
        /// line number, so layout fields can read them; a missing customer gives empty strings. The
        /// province of a shipment's customer (CariIlSat) is kept.
        /// </summary>
        void CariEkle(SqlConnection scn, SqlTransaction trn, Dictionary<long, CariKart> cariler, int kalemno, pumaCari.CariHareket hrk)
        {
            CariKart cari = Cari(scn, trn, cariler, hrk.CariID);
            // This is read before the list is replaced below. The constructor put this value only
            // on the first movement, and the new list would drop it.
            string ilSat = hrk.CustomFields != null ? hrk.CustomFields.Deger("CariIlSat") : null;
            hrk.CustomFields = new CustomFieldList();
            if (ilSat != null) hrk.CustomFields.Add("CariIlSat", ilSat);

            hrk.CustomFields.Add("CariKod", (cari != null) ? cari.CariKod : "");
            hrk.CustomFields.Add("CariIsim", (cari != null) ? cari.CariKisaUnvan : "");
            hrk.CustomFields.Add("CariAdres", (cari != null) ? cari.CariAdres : "");
            hrk.CustomFields.Add("CariVergiDaire", (cari != null) ? cari.CariVergiDairesi : "");
            hrk.CustomFields.Add("CariVergiNo", (cari != null) ? cari.CariVergiNo : "");
            hrk.CustomFields.Add("CariDefterTip", (cari != null) ? cari.CariDefterTip : "");

            // kalemno is the running number across pages. For example, with 10 lines a page the
            // first line of page two gets 11.
            hrk.CustomFields.Add("CariDekontNo", kalemno);
        }

        /// <summary>
        /// With sevkiyat, the province of the project's customer is added to the first movement.
        /// The project comes from that movement's ProjeID field and the customer from the first
        /// MUSTERI key of the project's custom fields. A missing or zero ProjeID, or a project
        /// without that key, skips this.
        /// </summary>
        public Makbuz(SqlConnection scn, SqlTransaction trn, string dizaynkod, pumaCari.CariHareket.CariIslemTipi islemtip, string serino, bool sevkiyat = false)
        {
            //CSC
            m_objDizayn = new Dizayn(EvrakTip.Makbuz); m_objDizayn.Yukle(scn, trn, dizaynkod);
            m_objSahaTaslak = new SahaTaslak(m_objDizayn.Kagit);
            //
            m_objCikti = new Cikti(m_objDizayn);
            CariHareketList hrk = pumaCari.CariHareket.Makbuz(scn, trn, islemtip, serino);
            if (sevkiyat == true && hrk.Count > 0)
            {
                long[] projeid = hrk.Disks[0].CustomFields.SorgulaInt64("ProjeID");
                if (projeid.Length > 0 && projeid[0] > 0L)
                {
                    ProjeKart proje = ProjeCrud.Read(scn, trn, projeid[0]).Disks[0];
                    Dictionary<string, object> keys = proje.CustomFields.SorgulaKeys("MUSTERI");
                    if (keys.Count > 0)
                    {
                        // The key's value is unboxed to long, so it must have been stored as a
                        // long.
                        long musteriid = (long)keys.First().Value;
                        CariKart musteriCari = new CariKart(musteriid);
                        hrk.Disks[0].CustomFields.Add("CariIlSat", musteriCari.CariAdrIl);
                    }
                }
            }

            // For example, 23 movements with KalemSayisi 10 gives ceil(2.3) = 3 pages. No
            // movements gives 0 pages.
            m_intSayfaSayi = (int)Math.Ceiling((Double)hrk.Count / m_objDizayn.KalemSayisi);
            m_intSayfa = 0;
            m_intKalem = 0;

            if (hrk.Written > 0)
            {
                Dictionary<long, CariKart> cariler = new Dictionary<long, CariKart>();
                
                // SaveType2 3 boxes show the catalogue's display name for their Value code. They
                // are set here once and set again on each page after the other box types.
                DataRow[] k2 = m_objDizayn.Sabit.Select("SaveType2=3");
                foreach (DataRow r2 in k2)
                {
                    m_objDizayn.Kutular[(string)r2["Field2"]] = m_objSahaTaslak.SahaOnIzleme((string)r2["Value"]);
                }

                for (int i = 0; i < m_intSayfaSayi; i++)
                {
                    CariHareketList ch = new CariHareketList();
                    // Takes indexes i*K up to (i+1)*K-1 and stops at the list's end. For example,
                    // with K 10 and 23 movements, page three takes indexes 20 to 22.
                    for (int j = i * m_objDizayn.KalemSayisi; j < (i + 1) * m_objDizayn.KalemSayisi; j++)
                    {
                        if (j == hrk.Count) break;
                        ch.Disks.Add(hrk.Disks[j]);
                    }
                    // Published under CariHP so the design's item fields read this page's slice.
                    m_objDizayn.Nesneler["CariHP"] = ch;

                    // Type 0 boxes match the field name anywhere in the first movement's custom
                    // fields; type 1 also needs the row's Seq. A match shows the catalogue name
                    // for the code, which is ##### when the catalogue lacks it. No match shows
                    // ##### too.
                    DataRow[] k = m_objDizayn.Sabit.Select("SaveType2 IN (0,1)");
                    foreach (DataRow r in k)
                    {
                        DataRow[] bas;
                        if ((int)r["SaveType2"] == 0)
                            bas = ch.Disks[0].CustomFields.Fields.Select("Field='" + (string)r["Value"] + "'");
                        else
                            bas = ch.Disks[0].CustomFields.Fields.Select("Field='" + (string)r["Value"] + "' AND Seq='" + (string)r["Seq"] + "'");

                        if (bas.Length > 0)
                            m_objDizayn.Kutular[(string)r["Field2"]] = m_objSahaTaslak.SahaOnIzleme((string)r["Value"]);
                        else
                            m_objDizayn.Kutular[(string)r["Field2"]] = "#####";
                    }

                    // Type 2 boxes look for the field at Seq 1_0_0 on the page's first movement.
                    DataRow[] kalem = m_objDizayn.Sabit.Select("SaveType2=2");
                    foreach (DataRow r in kalem)
                    {
                        pumaCari.CariHareket disk = ch.Disks[0];
                        DataRow[] bul = disk.CustomFields.Fields.Select("Field='" + (string) r["Value"] + "' AND Seq='1_0_0'");
                        if (bul.Length > 0)
                            m_objDizayn.Kutular[(string)r["Field2"]] = m_objSahaTaslak.SahaOnIzleme((string)r["Value"]);
                        else
                            m_objDizayn.Kutular[(string)r["Field2"]] = "#####";
                    }

                    DataRow[] k1 = m_objDizayn.Sabit.Select("SaveType2=3");
                    foreach (DataRow r1 in k1)
                    {
                        m_objDizayn.Kutular[(string)r1["Field2"]] = m_objSahaTaslak.SahaOnIzleme((string)r1["Value"]);
                    }

                    for (int j = 0; j < m_objDizayn.KalemSayisi; j++)
                    {
                        if (j == ch.Count)
                        {
                            break;
                        }
                        m_intKalem += 1;
                        m_objDizayn.Kutular["KALEMNO"] = m_intKalem.ToString();
                        // The customer fields go onto the movement before KalemEkle, so the line
                        // is written with them.
                        CariEkle(scn, trn, cariler, m_intKalem, ch.Disks[j]);
                        m_objCikti.KalemEkle(m_objDizayn, m_objSahaTaslak);
                        // Cleared after each line so the next line or page does not carry these
                        // values over.
                        m_objDizayn.Kutular["KALEMNO"] = "";
                        m_objDizayn.Kutular["CARIKOD"] = "";
                        m_objDizayn.Kutular["CARIISIM"] = "";
                    }
                }
            }
        }

        /// <summary>
        /// The preview output is saved first in both cases. Then either the preview window opens,
        /// or printing starts with SayfaYazdir as the page handler.
        /// </summary>
        public void Yazdir(Form owner, bool preview)
        {
            string filename = m_objCikti.OnIzlemeKaydet();
            if (preview)
            {
                m_objCikti.OnIzleme(owner);
            }
            else
            {
                m_objCikti.Yazdir(owner, SayfaYazdir);
            }
        }

        private void SayfaYazdir(object sender, PrintPageEventArgs e)
        {
            m_objCikti.SayfaBitir(e, m_objDizayn, m_objSahaTaslak);
        }
        #endregion
    }
}
