/*
 * Builds a stock transfer printout for one date and batch number. It reads the transfer lines,
 * looks up the depot of the first line and pages the lines by KalemSayisi. For each page it
 * publishes the slice as TransferTransfer, fills header and item boxes, and computes the #Vade,
 * #Yazi and #YaziEn boxes. Those run the SQL kept on their design row after its placeholders are
 * replaced, and can turn a day count into dates or working-day counts. Yazdir forces the preview
 * for two design codes.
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
    public class StokTransfer
    {
        private Dizayn m_objDizayn;
        private SahaTaslak m_objSahaTaslak;
        private Cikti m_objCikti;

        private int m_intSayfaSayi;
        private int m_intSayfa;
        private int m_intKalem;

        #region Methods
        public StokTransfer(SqlConnection scn, SqlTransaction trn, string dizaynkod, DateTime tarih, long partino)
        {
            //CSC
            m_objDizayn = new Dizayn(EvrakTip.StokTransfer); m_objDizayn.Yukle(scn, trn, dizaynkod);
            m_objSahaTaslak = new SahaTaslak(m_objDizayn.Kagit);

            m_objCikti = new Cikti(m_objDizayn);

            // The first list in the result holds the lines.
            StokTransferList hrk = HavuzYonet.StokTransferListe(scn, trn, tarih, partino).Disks[0];

            if (hrk.Written > 0)
            {
                // The first line must carry EvrakDepoID. Its first value is used for every page,
                // for the depot address and for the formulas.
                long depoid = hrk.Disks[0].CustomFields.SorgulaInt64("EvrakDepoID")[0];
                StokDepo depo = new StokDepo(depoid);

                m_intSayfaSayi = (int)Math.Ceiling((Double)hrk.Count / m_objDizayn.KalemSayisi);
                m_intSayfa = 0;
                m_intKalem = 0;
                for (int i = 0; i < m_intSayfaSayi; i++)
                {
                    StokTransferList stc = new StokTransferList();
                    for (int j = i * m_objDizayn.KalemSayisi; j < (i + 1) * m_objDizayn.KalemSayisi; j++)
                    {
                        if (j == hrk.Count)
                            break;
                        stc.Disks.Add(hrk.Disks[j]);
                    }
                    m_objDizayn.Nesneler["TransferTransfer"] = stc;

                    DataRow[] k = m_objDizayn.Sabit.Select("SaveType2 IN (0,1)");
                    foreach (DataRow r in k)
                    {
                        DataRow[] bas;
                        if ((int)r["SaveType2"]==0)
                            bas = stc.Disks[0].CustomFields.Fields.Select("Field='" + (string)r["Value"] + "'");
                        else
                            bas = stc.Disks[0].CustomFields.Fields.Select("Field='" + (string)r["Value"] + "' AND Seq='" + (string)r["Seq"]+ "'");

                        if (bas.Length > 0)
                            m_objDizayn.Kutular[(string)r["Field2"]] = m_objSahaTaslak.SahaOnIzleme((string)r["Value"]);
                        else
                            m_objDizayn.Kutular[(string)r["Field2"]] = "#####";
                    }

                    DataRow[] kalem = m_objDizayn.Sabit.Select("SaveType2=2");
                    foreach (DataRow r in kalem)
                    {
                        var disk = stc.Disks[0];
                        // Item boxes are matched at Seq 1_0_0_0_0_0_0 on the page's first line.
                        DataRow[] bul = disk.CustomFields.Fields.Select("Field='" + (string)r["Value"] + "' AND Seq='1_0_0_0_0_0_0'");
                        if (bul.Length > 0)
                            m_objDizayn.Kutular[(string)r["Field2"]] = m_objSahaTaslak.SahaOnIzleme((string)r["Value"]);
                        else
                            m_objDizayn.Kutular[(string)r["Field2"]] = "#####";
                    }

                    // Each of these rows keeps a query template in Sql, and its placeholders are
                    // filled by plain text replacement.
                    DataRow[] vtys = m_objDizayn.Sabit.Select("Value IN ('#Vade','#Yazi','#YaziEn')");
                    foreach (DataRow vty in vtys)
                    {
                        string formula = vty["Sql"].ToString();
                        formula = formula.Replace("#XDepoID", depoid.ToString());
                        // The date is written as yyyy-MM-dd.
                        formula = formula.Replace("#XTarih", tarih.ToString("yyyy-MM-dd"));
                        
                        // SaveType2 100, 110, 120 and 130 turn every "Vade" in the text into 1 to
                        // 4. Replace is case-sensitive and also hits "Vade" inside longer words.
                        switch (vty["SaveType2"].ToString())
                        {
                            case "100":
                                formula = formula.Replace("Vade", "1");
                                break;
                            case "110":
                                formula = formula.Replace("Vade", "2");
                                break;
                            case "120":
                                formula = formula.Replace("Vade", "3");
                                break;
                            case "130":
                                formula = formula.Replace("Vade", "4");
                                break;
                        }
                        // Seq selects the currency whose DovizID fills #XParaBirimi, with TR
                        // mapping to TRY. Any other Seq leaves the placeholder in the text.
                        switch (vty["Seq"].ToString())
                        {
                            case "TR":
                                formula = formula.Replace("#XParaBirimi", m_objDizayn.DovizID("TRY").ToString());
                                break;
                            case "USD":
                                formula = formula.Replace("#XParaBirimi", m_objDizayn.DovizID("USD").ToString());
                                break;
                            case "EUR":
                                formula = formula.Replace("#XParaBirimi", m_objDizayn.DovizID("EUR").ToString());
                                break;
                            case "GBP":
                                formula = formula.Replace("#XParaBirimi", m_objDizayn.DovizID("GBP").ToString());
                                break;
                        }

                        // Runs on the caller's connection and transaction; ExecuteScalar gives the
                        // first column of the first row.
                        SqlCommand scm = new SqlCommand(formula, scn, trn);
                        scm.Prepare();
                        object val = scm.ExecuteScalar();
                        scm.Dispose();
                                    
                        // No row or a NULL shows "****"; the markers below turn only a whole number
                        // of days, any other value stays as it is.
                        if (val == null || Convert.IsDBNull(val))
                            val = "****";
                        m_objDizayn.Kutular[(string)vty["Field2"]] = val.ToString();
                        // A result that is not a whole number keeps its raw text and skips the
                        // markers; for example, 12.5 or **** stays as shown.
                        int gun;
                        if (!int.TryParse(val.ToString(), out gun))
                            continue;
                                    
                        // Each marker is tested separately, so a later match overwrites an earlier
                        // one. The plain #DateAdd and #DateDiff tests exclude the working-day
                        // names, since Contains would match those too.
                        if (vty["Value2"].ToString().Contains("#OzelGunSayisi"))
                        {
                            m_objDizayn.Kutular[(string)vty["Field2"]] = HavuzDonem.OzelGunSayisi(scn, trn, vty["Modul"].ToString(), "MENU", val.ToString()).ToString();
                        }
                        if (vty["Value2"].ToString().Contains("#DateAddWorkingDays"))
                        {
                            // For example, gun 10 gives the date ten working days after now,
                            // written as day, full month name and year in the current culture.
                            m_objDizayn.Kutular[(string)vty["Field2"]] = AksiyonDate.DateAddWorkingDays(DateTime.Now, gun).ToString("dd MMMM yyyy");
                        }
                        if (vty["Value2"].ToString().Contains("#DateDiffWorkingDays"))
                        {
                            // Counts the working days between now and the date gun working days
                            // ahead.
                            m_objDizayn.Kutular[(string)vty["Field2"]] = AksiyonDate.DateDiffWorkingDays(DateTime.Now, AksiyonDate.DateAddWorkingDays(DateTime.Now, gun)).ToString();
                        }
                        if (vty["Value2"].ToString().Contains("#DateAdd") && !vty["Value2"].ToString().Contains("#DateAddWorkingDays"))
                        {
                            m_objDizayn.Kutular[(string)vty["Field2"]] = DateTime.Now.AddDays(gun).ToString("dd MMMM yyyy");
                        }
                        if (vty["Value2"].ToString().Contains("#DateDiff") && !vty["Value2"].ToString().Contains("#DateDiffWorkingDays"))
                        {
                            // Now minus now-plus-gun-days is minus gun days, so for example gun 10
                            // shows -10.
                            m_objDizayn.Kutular[(string)vty["Field2"]] = (DateTime.Now - DateTime.Now.AddDays(gun)).Days.ToString();
                        }
                    }

                    // Type 3 boxes show the catalogue name, except DepoAdres, which shows the
                    // depot's address.
                    DataRow[] k1 = m_objDizayn.Sabit.Select("SaveType2=3");
                    foreach (DataRow r1 in k1)
                    {
						// A depot without an address leaves this box empty.
						if (r1["Value"].ToString() == "DepoAdres")
                        {
                            if (depo.DepoAdres != null)
                            {
                                m_objDizayn.Kutular[(string)r1["Field2"]] = depo.DepoAdres;
                            }
                        }
                        else
                        {
                            m_objDizayn.Kutular[(string)r1["Field2"]] = m_objSahaTaslak.SahaOnIzleme((string)r1["Value"]);
                        }
                    }

                    // KALEMNO counts across pages and is not cleared between lines.
                    for (int j = 0; j < m_objDizayn.KalemSayisi; j++)
                    {
                        if (j == stc.Count)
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
            bool onizle = false;
				
            // These two designs open the preview whatever preview says; any other design follows
            // the argument.
            if (m_objDizayn.Kod == "STOK_KULLANIM_FORMU" || m_objDizayn.Kod == "STOK_KULLANIM_FORMU_2")
            {
                onizle=true;
            }else{
                onizle=preview;
            };

            string filename = m_objCikti.OnIzlemeKaydet();
            if (onizle)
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
