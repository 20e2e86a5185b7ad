/*
 * Builds a personnel statement printout for one person and date range. It reads the statement
 * lines and cuts them into pages of KalemSayisi lines. For each page it publishes the slice as
 * PersonelDekont, fills header and item boxes, then adds each line to Cikti. Header boxes can
 * instead show the period or texts that Shared computes from the person's card and the dates.
 * Yazdir previews or prints the collected output.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Printing;
using pumaSistem;
using pumaCari;
using pumaMerkez;
using pumaStok;
using pumaPersonel;
using pumaUretim;
using DevExpress.XtraEditors;
using pumaHavuz;
using System.Linq;

namespace pumaYazdir
{
    public class PersonelDekont
    {
        private Dizayn m_objDizayn;
        private SahaTaslak m_objSahaTaslak;
        private Cikti m_objCikti;

        private int m_intSayfaSayi;
        private int m_intSayfa;
        private int m_intKalem;

        #region Methods
        public PersonelDekont(SqlConnection scn, SqlTransaction trn, string dizaynkod, long personelid, DateTime baslangic, DateTime bitis, string islemkosul, bool blokmaas)
        {
            //CSC
            m_objDizayn = new Dizayn(EvrakTip.PersonelDekont); m_objDizayn.Yukle(scn, trn, dizaynkod);
            m_objSahaTaslak = new SahaTaslak(m_objDizayn.Kagit);

            m_objCikti = new Cikti(m_objDizayn);

            int nDevam = 0;
            // The first list in the result holds the lines to print.
            PersonelDekontList hrk = PersonelYonet.DekontListe(scn, trn, personelid, baslangic, bitis, islemkosul, blokmaas, DmnFiltreName.GenelTamam, out nDevam).Disks[0];

            if (hrk.Written > 0)
            {
                // The person is read as a customer card. Its CariOzelKod6 feeds the Sabit displays
                // below.
                CariKart pkart = new CariKart(personelid);

                // For example, 5 lines with 4 per page gives 2 pages, the second holding one line.
                m_intSayfaSayi = (int)Math.Ceiling((Double)hrk.Count / m_objDizayn.KalemSayisi);
                m_intSayfa = 0;
                m_intKalem = 0;
                for (int i = 0; i < m_intSayfaSayi; i++)
                {
                    PersonelDekontList ph = new PersonelDekontList();
                    for (int j = i * m_objDizayn.KalemSayisi; j < (i + 1) * m_objDizayn.KalemSayisi; j++)
                    {
                        if (j == hrk.Count)
                            break;
                        ph.Disks.Add(hrk.Disks[j]);
                    }
                    m_objDizayn.Nesneler["PersonelDekont"] = ph;

                    DataRow[] k = m_objDizayn.Sabit.Select("SaveType2 IN (0,1)");
                    foreach (DataRow r in k)
                    {
                        DataRow[] bas;
                        if ((int)r["SaveType2"]==0)
                            bas = ph.Disks[0].CustomFields.Fields.Select("Field='" + (string)r["Value"] + "'");
                        else
                            bas = ph.Disks[0].CustomFields.Fields.Select("Field='" + (string)r["Value"] + "' AND Seq='" + (string)r["Seq"]+ "'");

                        // The checks run in order and the first hit wins: Ozet first, then the
                        // markers in Value2, then a field match. A row carrying a marker therefore
                        // shows the computed text even when the field is missing from the first
                        // line. Ozet shows the start and end dates in short form joined by " - ".
                        if (r["Value"].ToString() == "Ozet")
                        {
                            m_objDizayn.Kutular[(string)r["Field2"]] = baslangic.ToShortDateString() + " - " + bitis.ToShortDateString();
                        }
                        else if (r["Value2"].ToString().Contains("#SabitDonemDisplay"))
                        {
                            m_objDizayn.Kutular[(string)r["Field2"]] = Shared.SabitDonemDisplay(scn, trn, baslangic.Date, bitis.Date, true);
                        }
                        else if (r["Value2"].ToString().Contains("#SabitDisplay"))
                        {
                            m_objDizayn.Kutular[(string)r["Field2"]] = Shared.SabitDisplay(scn, trn, pkart.CariOzelKod6, baslangic.Date, bitis.Date, true);
                        }
                        else if (r["Value2"].ToString().Contains("#SabitBilgiDisplay"))
                        {
                            m_objDizayn.Kutular[(string)r["Field2"]] = Shared.SabitBilgiDisplay(scn, trn, pkart.CariOzelKod6, baslangic.Date, bitis.Date, true);
                        }
                        else if (bas.Length > 0)
                        {
                            m_objDizayn.Kutular[(string)r["Field2"]] = m_objSahaTaslak.SahaOnIzleme((string)r["Value"]);
                        }
                        else
                        {
                            m_objDizayn.Kutular[(string)r["Field2"]] = "#####";
                        }
                    }

                    DataRow[] kalem = m_objDizayn.Sabit.Select("SaveType2=2");
                    foreach (DataRow r in kalem)
                    {
                        var disk = ph.Disks[0];
                        // Item boxes are matched at Seq 1_0_0_0_0_0 on the page's first line.
                        DataRow[] bul = disk.CustomFields.Fields.Select("Field='" + (string)r["Value"] + "' AND Seq='1_0_0_0_0_0'");
                        if (bul.Length > 0)
                            m_objDizayn.Kutular[(string)r["Field2"]] = m_objSahaTaslak.SahaOnIzleme((string)r["Value"]);
                        else
                            m_objDizayn.Kutular[(string)r["Field2"]] = "#####";
                    }
                    // Only KALEMNO is set per line, and it keeps counting across pages.
                    for (int j = 0; j < m_objDizayn.KalemSayisi; j++)
                    {
                        if (j == ph.Count)
                        {
                            break;
                        }
                        m_intKalem += 1;
                        m_objDizayn.Kutular["KALEMNO"] = m_intKalem.ToString();
                        m_objCikti.KalemEkle(m_objDizayn, m_objSahaTaslak);
                    }
                }
            }
        }

        public void Yazdir(Form owner, bool preview)
        {
            string filename = m_objCikti.OnIzlemeKaydet();
            if (preview)
                m_objCikti.OnIzleme(owner);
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
