/*
 * Checks pool records against a live SQL database shared by the "sql" collection. Each test
 * inserts its own depots, stock cards and accounts through the SQL helpers below, then saves a
 * pool record in a committed transaction. It posts or cancels the record and counts the rows
 * written under the record's id. Posting always goes through Islem, which opens a fresh connection
 * and transaction per call, so later checks read committed data. The form tests click buttons and
 * read grids and tables; the mobile depot and agenda tests call static helpers and check the rows
 * left behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using pumaCari;
using pumaHavuz;
using pumaKanban;
using pumaMerkez;
using pumaSistem;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The pool: posting and cancelling each kind, the line editor, the clean-up, the mobile depot rows and the agenda.</summary>
    [Collection("sql")]
    public class HavuzTestleri
    {
        private readonly SqlFixture m_objDb;

        public HavuzTestleri(SqlFixture db)
        {
            // xUnit builds a new instance for every test, so the session is opened again before
            // each one.
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>
        /// The identity is read in the same batch as the INSERT, because SCOPE_IDENTITY only sees
        /// inserts in its own scope; its decimal result is converted to long.
        /// </summary>
        private long Id(string sql, params object[] degerler) => Convert.ToInt64(m_objDb.Calistir(sql + "; SELECT SCOPE_IDENTITY()", degerler));
        /// <summary>
        /// The code doubles as the name and the unit is always AD. The tests pass type 2 for a made
        /// product and 1 for a trade good.
        /// </summary>
        private long Stok(string kod, int tip = 0) => Id("INSERT INTO StokKarti (StokKod, StokIsim, StokBirim, StokTip) VALUES (@p0, @p0, 'AD', @p1)", kod, tip);
        private long Depo(string kod) => Id("INSERT INTO StokDepo (DepoKodu, DepoAdi) VALUES (@p0, @p0)", kod);
        private long Cari(string kod) => Id("INSERT INTO CariKart (CariKod, CariKisaUnvan) VALUES (@p0, @p0)", kod);
        /// <summary>
        /// The argument must start with the table name, optionally followed by a WHERE clause,
        /// because it is appended to "SELECT COUNT(*) FROM ".
        /// </summary>
        private int Say(string sql, params object[] degerler) => Convert.ToInt32(m_objDb.Calistir("SELECT COUNT(*) FROM " + sql, degerler));
        private double Deger(string sql, params object[] degerler) => Convert.ToDouble(m_objDb.Calistir(sql, degerler));

        /// <summary>
        /// Tutar is derived here, not passed in: Kalem(stok, 4, 2.5) gives 10, the same amount the
        /// account line gets in the posting theory.
        /// </summary>
        private static HavuzStok Kalem(long stok, double miktar, double fiyat, KayitTipi tip = KayitTipi.DepodanCikti) =>
            new HavuzStok { StokKartiID = stok, Miktar1 = miktar, Fiyat = fiyat, Tutar = miktar * fiyat, KayitTipi = tip, Birim1 = "AD" };

        /// <summary>
        /// Commit runs only if the action returns. If it throws, disposing the connection ends the
        /// open transaction without committing it.
        /// </summary>
        private static void Islem(Action<SqlConnection, SqlTransaction> is_)
        {
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                is_(scn, trn);
                trn.Commit();
            }
        }

        private static HavuzIslem Kaydet(HavuzIslem havuz)
        {
            // Returns the same object, so callers can read the IslemID set while saving.
            Islem((scn, trn) => havuz.Kaydet(trn));
            return havuz;
        }

        private static ResultInfo Entegre(HavuzIslem havuz, bool iptal)
        {
            ResultInfo sonuc = null;
            // Posting works on the record reloaded by IslemID inside the transaction, not on the
            // in-memory object. The result leaves the lambda through the captured variable.
            Islem((scn, trn) => sonuc = Entegrasyon.Entegre(scn, trn, new HavuzIslem(scn, trn, havuz.IslemID), iptal));
            return sonuc;
        }

        /// <summary>Stock movements, account movements and documents the record posted.</summary>
        private string Yazilanlar(HavuzIslem h) => string.Join("/",
            Say("StokHareket WHERE KaynakTip = 'HVZ' AND KaynakID = @p0", h.IslemID), Say("CariHareket WHERE KaynakTip = 'HVZ' AND KaynakSiraNo = @p0", h.IslemID),
            Say("IrsaliyeFatura WHERE FAS_ID = (SELECT evrakid FROM HavuzIslem WHERE islemid = @p0)", h.IslemID) + Say("CariEvrak WHERE EvrakID = (SELECT evrakid FROM HavuzIslem WHERE islemid = @p0 AND tip = 14)", h.IslemID)
            + Say("SIPARIS WHERE SIPARISNO = @p0", h.EvrakSeriNo) + Say("ARACSEVK WHERE FISKODU = @p0 AND ARACID = @p1", h.SevkNo, h.AracID) + Say("RaporHavuzTezgahSatis WHERE Aciklama = @p0", h.EvrakSeriNo));

        /// <summary>
        /// Each expected string is stock moves/account moves/documents. For example, a transfer
        /// writes two stock moves (out and in), and an invoice writes one of each.
        /// </summary>
        [Theory]
        [InlineData(HavuzTip.Tur.StokGiris, "1/0/0")]
        [InlineData(HavuzTip.Tur.StokCikis, "1/1/0")]
        [InlineData(HavuzTip.Tur.Transfer, "2/0/0")]
        [InlineData(HavuzTip.Tur.Uretim, "2/0/0")]
        [InlineData(HavuzTip.Tur.AracSevk, "2/0/1")]
        [InlineData(HavuzTip.Tur.IrsaliyeFatura, "1/1/1")]
        [InlineData(HavuzTip.Tur.Siparis, "0/0/1")]
        [InlineData(HavuzTip.Tur.KIOSKSatis, "1/1/1")]
        [InlineData(HavuzTip.Tur.KIOSKKasaIslem, "0/1/1")]
        public void Entegre_EachKindPostsAndCancelTakesItBack(HavuzTip.Tur tip, string yazilan)
        {
            // The kind's numeric value prefixes every code, so the data rows do not collide in the
            // shared database.
            string on = "HV" + (int)tip + "-";
            // Only production gets a type 2 card, which the production rule below requires.
            long depo = Depo(on + "D"), stok = Stok(on + "S", tip == HavuzTip.Tur.Uretim ? 2 : 0), cari = Cari(on + "C");
            // Every kind gets a recipe with one material at 0.5 per unit, though only some kinds
            // may read ReceteID.
            long recete = Id("INSERT INTO RECETE (KOD, ISIM, STOKID) VALUES (@p0, @p0, @p1)", on + "R", stok);
            m_objDb.Calistir("INSERT INTO RECETEDETAY (RECETEID, STOKID, MIKTAR) VALUES (@p0, @p1, 0.5)", recete, Stok(on + "M"));
            // AracID reuses the account id, and SevkNo 7 is what the ARACSEVK count in Yazilanlar
            // matches on.
            HavuzIslem havuz = new HavuzIslem
            {
                Tip = tip, Tarih = new DateTime(2027, 3, 1), DepoID = depo, KarsiDepoID = Depo(on + "K"), CariID = cari, AracID = cari, SevkNo = 7, ReceteID = recete,
                EvrakTip = (int)IrsaliyeTip.SatisFatura, EvrakSeriNo = on + "E"
            };
            // The kiosk cash record carries no stock line, which is why its expected stock count
            // is 0.
            if (tip != HavuzTip.Tur.KIOSKKasaIslem)
                havuz.StokListe.Add(Kalem(stok, 4, 2.5, tip == HavuzTip.Tur.StokGiris ? KayitTipi.DepoyaGirdi : tip == HavuzTip.Tur.Uretim ? KayitTipi.Uretilen : KayitTipi.DepodanCikti));
            // Index 2 is the middle number, the account count. "1/1/0" adds an account line;
            // "2/0/0" does not.
            if (yazilan[2] == '1')
                havuz.CariListe.Add(new HavuzCari { CariID = cari, BA = "B", Tutar = 10, Aciklama = on });
            Kaydet(havuz);

            ResultInfo sonuc = Entegre(havuz, false);
            Assert.True(sonuc.Sonuc, sonuc.Str);
            Assert.Equal(yazilan, Yazilanlar(havuz));
            // EntegreDurum must agree with the rows: true after posting, false after cancelling.
            Assert.True(Entegrasyon.EntegreDurum(havuz));

            // Cancelling must remove every row posting wrote, leaving all three counts at zero.
            Assert.True(Entegre(havuz, true).Sonuc);
            Assert.Equal("0/0/0", Yazilanlar(havuz));
            Assert.False(Entegrasyon.EntegreDurum(havuz));
        }

        [Fact]
        public void Entegre_RulesOfTheKinds()
        {
            long depo = Depo("HVR-D"), karsi = Depo("HVR-K"), stok = Stok("HVR-S"), mamul = Stok("HVR-U", 2), ticari = Stok("HVR-V", 1), cari = Cari("HVR-C");
            Func<HavuzTip.Tur, HavuzStok, HavuzIslem> yeni = (tip, kalem) =>
            {
                // Every record is dated in March 2027 with the purchase invoice type, so the month
                // lock below hits all of them.
                HavuzIslem h = new HavuzIslem { Tip = tip, Tarih = new DateTime(2027, 3, 2), DepoID = depo, KarsiDepoID = karsi, CariID = cari, EvrakTip = (int)IrsaliyeTip.AlisFatura };
                h.StokListe.Add(kalem);
                return Kaydet(h);
            };
            // Gives the balance of the HVR-S card only, as in minus out in depot d; COALESCE turns
            // "no movements" into 0.
            Func<long, double> mevcut = d => Deger("SELECT COALESCE(SUM(Giris - Cikis), 0) FROM StokHareket WHERE StokID = @p0 AND DepoID = @p1", stok, d);

            // a transfer takes the quantity out of its depot into the other one
            HavuzIslem transfer = yeni(HavuzTip.Tur.Transfer, Kalem(stok, 3, 1));
            Assert.True(Entegre(transfer, false).Sonuc);
            // The depot goes to -3 and the other depot to 3, since nothing was entered before.
            Assert.Equal("-3/3", mevcut(depo) + "/" + mevcut(karsi));
            // a posted record is not posted again, an unposted one not taken back
            Assert.False(Entegre(transfer, false).Sonuc);
            Assert.False(Entegre(yeni(HavuzTip.Tur.Transfer, Kalem(stok, 1, 1)), true).Sonuc);

            // a purchase invoice enters the stock and credits the account its lines' total
            HavuzIslem fatura = yeni(HavuzTip.Tur.IrsaliyeFatura, Kalem(stok, 10, 1.5, KayitTipi.DepoyaGirdi));
            Assert.True(Entegre(fatura, false).Sonuc);
            // 7 is the -3 left by the transfer plus the 10 entered.
            Assert.Equal(7, mevcut(depo));
            // The credit is the line total, 10 × 1.5 = 15.
            Assert.Equal(15, Deger("SELECT Alacak FROM CariHareket WHERE KaynakSiraNo = @p0 AND IslemTip = 14", fatura.IslemID));

            // a depot count enters or takes out the difference from what the depot holds
            Assert.True(Entegre(yeni(HavuzTip.Tur.KIOSKDepoKontrol, Kalem(stok, 5, 0)), false).Sonuc);
            Assert.Equal(5, mevcut(depo));

            // production takes made products (stock type 2) only, not a trade good (type 1); a closed month takes nothing
            Assert.False(Entegre(yeni(HavuzTip.Tur.Uretim, Kalem(ticari, 1, 0, KayitTipi.Uretilen)), false).Sonuc);
            // The lock row matches the records' year and month. The finally block removes it so
            // other tests in the shared database can still post in March.
            m_objDb.Calistir("INSERT INTO AyKilit (Yil, Ay) VALUES (2027, 3)");
            try
            {
                Assert.False(Entegre(yeni(HavuzTip.Tur.Uretim, Kalem(mamul, 1, 0, KayitTipi.Uretilen)), false).Sonuc);
            }
            finally
            {
                m_objDb.Calistir("DELETE FROM AyKilit WHERE Yil = 2027 AND Ay = 3");
            }
        }

        [Fact]
        public void EntegrasyonStok_EditedLinesArePosted()
        {
            long depo = Depo("HVE-D"), stok = Stok("HVE-S"), diger = Stok("HVE-T");
            // A card flagged for shipment with no type or unit; the shipment-line button is
            // expected to bring it in later.
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, Sevkiyat) VALUES ('HVE-X', 'HVE-X', 1)");
            // Gives the criterion dialog one group holding one criterion to pick.
            m_objDb.Calistir("INSERT INTO StokKriterGurup (KOD, ISIM) VALUES ('HVE-BOY', 'Boy'); INSERT INTO StokKriter (KriterKodu, KriterIsim, KriterGurupKodu) VALUES ('HVE-K', 'Küçük', 'HVE-BOY')");
            HavuzIslem havuz = new HavuzIslem { Tip = HavuzTip.Tur.Sevkiyat, Tarih = new DateTime(2027, 3, 3), DepoID = depo, CariID = Cari("HVE-C") };
            // Two lines of the same card: the editor later changes the first and deletes the
            // second.
            havuz.StokListe.Add(Kalem(stok, 2, 1));
            havuz.StokListe.Add(Kalem(stok, 9, 1));
            Kaydet(havuz);
            // A bare record is added to the table, so the list row below is found by islemid
            // rather than by position.
            m_objDb.Calistir("INSERT INTO HavuzIslem (tip, tarih, kayitzamani) VALUES (1, '2027-01-01', GETDATE())");
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                Alan<BarButtonItem>(ana, "bbiHavuzTemizle").PerformClick();
                frmHavuzTemizle temizle = ana.MdiChildren.OfType<frmHavuzTemizle>().Single();
                Alan<DateEdit>(temizle, "dteTarih").DateTime = new DateTime(2027, 3, 3);
                Alan<SimpleButton>(temizle, "cmdListe").PerformClick();
                GridView liste = Alan<GridView>(temizle, "grvListe");
                liste.FocusedRowHandle = Enumerable.Range(0, liste.RowCount).First(i => Convert.ToInt64(liste.GetDataRow(i)["islemid"]) == havuz.IslemID);

                frmEntegrasyonStok editor = null;
                // The handler runs on the message loop's idle time, which still happens while the
                // click is blocked on the editor form. It catches the editor, keeps it for the
                // assert and closes it so the click can return.
                EventHandler acildi = (s, e) => { editor = editor ?? Application.OpenForms.OfType<frmEntegrasyonStok>().FirstOrDefault(); editor?.Close(); };
                Application.Idle += acildi;
                Alan<SimpleButton>(temizle, "cmdKalemler").PerformClick();
                // The handler is removed so it cannot close forms opened later in the test.
                Application.Idle -= acildi;
                Assert.NotNull(editor);
            }

            using (frmEntegrasyonStok editor = new frmEntegrasyonStok(havuz))
            {
                editor.Show();
                GridView grv = Alan<GridView>(editor, "grvHavuzKalem");
                DataTable tablo = Alan<DataTable>(editor, "KalemTablo");
                grv.SetRowCellValue(0, grv.Columns["stokkartikodu"], "HVE-T");
                grv.SetRowCellValue(0, grv.Columns["miktar"], 6.0);
                grv.SetRowCellValue(0, grv.Columns["fiyat"], 1.5);
                // The name is filled from the new card (its name equals its code), and the total
                // is recalculated as 6 × 1.5 = 9.
                Assert.Equal("HVE-T 9", tablo.Rows[0]["stokkartiismi"] + " " + tablo.Rows[0]["tutar"]);

                // Kriterler: the criterion picked in its dialog reaches the line and is stored.
                Timer zamanlayici = new Timer { Interval = 100 };
                // The dialog blocks the click below, so a timer polls every 100 ms for it. It
                // stops before driving the dialog so the handler acts only once.
                zamanlayici.Tick += delegate
                {
                    frmKriterSecim secim = Application.OpenForms.OfType<frmKriterSecim>().FirstOrDefault();
                    if (secim == null) return;
                    zamanlayici.Stop();
                    GridView guruplar = Alan<GridView>(secim, "gcvGuruplar");
                    // After focusing the HVE-BOY group, its focus handler is invoked to load the
                    // criteria, and the criteria click handler picks one.
                    guruplar.FocusedRowHandle = Enumerable.Range(0, guruplar.RowCount).First(i => (string)guruplar.GetDataRow(i)["KOD"] == "HVE-BOY");
                    Cagir(secim, "gcvGuruplar_FocusedRowChanged", null, null);
                    Cagir(secim, "gcvKriterler_Click", null, EventArgs.Empty);
                };
                zamanlayici.Start();
                // Row 0, now the HVE-T line, is focused so the picked criterion lands on it, which
                // the query by stokkartiid checks.
                grv.FocusedRowHandle = 0;
                Alan<SimpleButton>(editor, "cmdKriterler").PerformClick();
                zamanlayici.Dispose();
                Assert.Equal("HVE-K", m_objDb.Calistir("SELECT kriter FROM HavuzStok WHERE islemid = @p0 AND stokkartiid = @p1", havuz.IslemID, diger));

                grv.FocusedRowHandle = 1;
                // Row 1 is the 9-unit HVE-S line; the confirmation message is answered so the
                // delete goes ahead.
                MesajlariYanitla(() => Alan<SimpleButton>(editor, "cmdKalemSil").PerformClick());
                Alan<SimpleButton>(editor, "cmdSevkiyatKalemEkle").PerformClick();
                Assert.Contains(tablo.Rows.Cast<DataRow>(), r => (string)r["stokkartikodu"] == "HVE-X");
            }
            // After the edits no line of HVE-S remains: the first was changed to HVE-T and the
            // second deleted.
            Assert.Equal(0, Say("HavuzStok WHERE islemid = @p0 AND stokkartiid = @p1", havuz.IslemID, stok));
            Assert.True(Entegre(havuz, false).Sonuc);
            // Posting uses the edited lines: 6 out of HVE-T, and an account debit of 6 × 1.5 = 9.
            Assert.Equal(6, Deger("SELECT Cikis FROM StokHareket WHERE KaynakID = @p0 AND StokID = @p1", havuz.IslemID, diger));
            Assert.Equal(9, Deger("SELECT Borc FROM CariHareket WHERE KaynakSiraNo = @p0", havuz.IslemID));

            // Opened again by id only, after posting, the editor must not allow editing or
            // deleting lines.
            using (frmEntegrasyonStok editor = new frmEntegrasyonStok(new HavuzIslem { IslemID = havuz.IslemID }))
            {
                editor.Show();
                Assert.False(Alan<GridView>(editor, "grvHavuzKalem").OptionsBehavior.Editable);
                Assert.False(Alan<SimpleButton>(editor, "cmdKalemSil").Enabled);
            }
        }

        [Fact]
        public void HavuzTemizle_RemovesTheRecordsUpToTheDay()
        {
            long stok = Stok("HVT-S");
            HavuzIslem eski = new HavuzIslem { Tip = HavuzTip.Tur.StokGiris, Tarih = new DateTime(2020, 5, 1), DepoID = Depo("HVT-D") };
            eski.StokListe.Add(Kalem(stok, 1, 1, KayitTipi.DepoyaGirdi));
            Kaydet(eski);
            // The second record is dated after the cut-off and has no lines; it must survive the
            // clean-up.
            HavuzIslem yeni = Kaydet(new HavuzIslem { Tip = HavuzTip.Tur.StokGiris, Tarih = new DateTime(2020, 5, 3) });
            using (frmHavuzTemizle form = new frmHavuzTemizle())
            {
                form.Show();
                // The cut-off of 2 May falls between the two records, so only the 1 May record is
                // up to the day.
                Alan<DateEdit>(form, "dteTarih").DateTime = new DateTime(2020, 5, 2);
                Alan<SimpleButton>(form, "cmdListe").PerformClick();
                // Entegre / Geri Al posts the listed record, and takes the posting back when pressed again.
                Action entegre = () =>
                {
                    DataTable tablo = Alan<DataTable>(form, "HavuzTablo");
                    // The grid row is focused by the index of the old record's row in HavuzTablo.
                    Alan<GridView>(form, "grvListe").FocusedRowHandle = tablo.Rows.IndexOf(tablo.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["islemid"]) == eski.IslemID));
                    Alan<SimpleButton>(form, "cmdEntegre").PerformClick();
                };
                entegre();
                Assert.Equal(1, Say("StokHareket WHERE KaynakID = @p0 AND KaynakTip = 'HVZ'", eski.IslemID));
                entegre();
                Assert.Equal(0, Say("StokHareket WHERE KaynakID = @p0 AND KaynakTip = 'HVZ'", eski.IslemID));
                // A third press posts the old record again, so the clean-up meets a posted record.
                entegre();
                List<string> mesajlar = MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdTemizle").PerformClick());
                // The clean-up shows exactly one message, which is answered.
                Assert.Single(mesajlar);
            }
            // The old record and its lines are gone, but its posted stock move is still there, and
            // the later record is kept.
            Assert.Equal("0/0/1/1", string.Join("/", Say("HavuzIslem WHERE islemid = @p0", eski.IslemID), Say("HavuzStok WHERE islemid = @p0", eski.IslemID),
                Say("StokHareket WHERE KaynakID = @p0 AND KaynakTip = 'HVZ'", eski.IslemID), Say("HavuzIslem WHERE islemid = @p0", yeni.IslemID)));
        }

        [Fact]
        public void MobilDepo_CountsAndPricesAreListed()
        {
            DateTime gun = new DateTime(2027, 4, 1, 10, 0, 0);
            // GrupKod and VeriTransferKod take the same value. VA1 holds the stock id, VA2 the
            // count or unit, and VA3 the price text, as the assertions read them.
            Action<int, string, long, bool, string, string, string> satir = (kod, tip, kaynak, masa, va1, va2, va3) =>
                m_objDb.Calistir("INSERT INTO ServisEntegrasyon (GrupKod, VeriTransferKod, TarihSaat, StokKod, Tip, KaynakID, Masa, VA1, VA2, VA3) VALUES (@p0, @p0, @p1, '', @p2, @p3, @p4, @p5, @p6, @p7)",
                    kod, gun, tip, kaynak, masa, va1, va2, va3);
            // Source 501 has two counts for stock 11, 3 and 5; the listing gives one entry 11:5,
            // not two entries and not a sum of 8.
            satir(99101, "SAYIM", 501, false, "11", "3", "");
            satir(99102, "SAYIM", 501, false, "11", "5", "");
            // Source 502 is a different source and must not appear in the 501 listing.
            satir(99103, "SAYIM", 502, false, "12", "7", "");
            // The price uses a decimal comma and the table flag set; asking with the flag cleared
            // finds nothing.
            satir(99104, "FIYAT", 601, true, "11", "AD", "2,5");
            Assert.Equal("11:5", string.Join(" ", MobilDepo.SayimBilgiListe(MobilDepo.SayimListe(gun, 501, false)).Select(s => s.StokID + ":" + s.Miktar)));
            Assert.Equal("11 AD 2,5", string.Join(" ", MobilDepo.FiyatBilgiListe(MobilDepo.FiyatListe(gun, 601, true, false)).Select(f => f.StokID + " " + f.Birim + " " + f.Fiyat)));
            Assert.Empty(MobilDepo.FiyatListe(gun, 601, false, false));
            // Only the rows of the listed count are removed, after which no row of source 501
            // remains.
            MobilDepo.KayitSil(MobilDepo.SayimListe(gun, 501, false));
            Assert.Equal(0, Say("ServisEntegrasyon WHERE KaynakID = 501"));

            GHKStokData ghk = new GHKStokData();
            // The entry marked "C" takes its 2 off the 5 for TEZ, giving 3; MASA keeps its own 4.
            ghk.KayitEkle(1, "TEZ", 5);
            ghk.KayitEkle(1, "TEZ", "C", 2);
            ghk.KayitEkle(1, "MASA", 4);
            Assert.Equal("3 4", ghk.Miktar(1, "TEZ") + " " + ghk.Miktar(1, "MASA"));
        }

        [Fact]
        public void Ajanda_RecordsAreWrittenAndRemoved()
        {
            long cari = Cari("HVA-C");
            Func<string, int> say = k => Say("Ajanda WHERE Kaynak = @p0", k);
            IrsaliyeFatura fatura = new IrsaliyeFatura { Tip = IrsaliyeTip.SatisFatura, FisSeri = "HVA-F1", CariID = cari };
            EvrakKalemList kalemler = new EvrakKalemList { new EvrakKalem { StokKod = "X", Miktar1 = 2, Fiyat = 3, Tutar = 6 } };
            // An empty Decision is the success value for every agenda call here.
            Assert.Equal("", Ajanda.FaturaKayit(fatura, kalemler).Decision);
            // The agenda amount is the line total, 2 × 3 = 6, keyed by the invoice's FisID as
            // text.
            Assert.Equal(6, Deger("SELECT Tutar FROM Ajanda WHERE Kaynak = 'FAT' AND KaynakKod = @p0", fatura.FisID.ToString()));
            CekSenetKarti cek = new CekSenetKarti { CariID = cari, SeriNo = "HVA-CS", Tutar = 100, VadeTarihi = new DateTime(2027, 6, 1) };
            // The cheque's agenda amount comes from the second argument, 40, not from the card's
            // 100.
            Assert.Equal("", Ajanda.CekSenetKayit(cek, 40).Decision);
            CariEvrak evrak = new CariEvrak { CariID = cari, SeriNo = "HVA-E" };
            Assert.Equal("", Ajanda.EvrakKayit(evrak, kalemler).Decision);
            CariHareketList plan = new CariHareketList();
            // The plan date is passed as text in day.month.year form.
            plan.Liste.Add(new CariIslemClm { Tarih = "01.07.2027", BA = "A", Tutar = 50, Aciklama = "HVA" });
            Assert.Equal("", Ajanda.BorcAlacakPlanKayit("HVA-P", plan).Decision);
            Assert.Equal("1/1/1/1/40", string.Join("/", say("FAT"), say("CSK"), say("EVR"), say("BAP"), Deger("SELECT Tutar FROM Ajanda WHERE Kaynak = 'CSK'")));

            Ajanda.FaturaSil(fatura.FisID);
            Ajanda.CekSenetSil(cek.CekSenetID);
            Ajanda.EvrakSil(evrak.EvrakID);
            Ajanda.BorcAlacakPlanSil("HVA-P");
            // Besides the four agenda rows, no invoice or cheque row exists for these series, so
            // the agenda calls did not save the documents themselves.
            Assert.Equal("0/0/0/0/0/0", string.Join("/", say("FAT"), say("CSK"), say("EVR"), say("BAP"), Say("IrsaliyeFatura WHERE FisSeri = 'HVA-F1'"), Say("CekSenet WHERE SeriNo = 'HVA-CS'")));
            // The reset also reports success with an empty Decision.
            Assert.Equal("", Ajanda.KayitSifirla().Decision);
        }
    }
}
