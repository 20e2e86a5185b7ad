/*
 * Covers the staff card screen, frmPersonelTanim, opened as an MDI child of the main form through
 * its ribbon button. The constructor points the program at the test database, clears the location
 * and signs in an administrator named ADMIN, whose name later marks a deleted card. Yaz and Oku
 * set and read any editor through EditValue, and Satir sets one cell of the first row matching a
 * value. The tests save, reload, change and delete cards, type and pick dates through real clicks
 * and keys, copy identity pictures and make a QR image. Most results are checked directly in
 * CariKart and the related tables.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using pumaSistem;
using Xunit;
using static zalbeVo.Tests.GirisTestleri;

namespace zalbeVo.Tests
{
    /// <summary>The staff screen, opened from the ribbon.</summary>
    [Collection("sql")]
    public class PersonelTestleri
    {
        private readonly SqlFixture m_objDb;

        public PersonelTestleri(SqlFixture db)
        {
            m_objDb = db;
            // No OturumAc here: the session is set up by assigning the connection string, an empty
            // location and an administrator user directly.
            Sistem.HedefDBConnStr = db.ConnStr;
            Tanimlar.Mekan = Ortam.Mekan = "";
            Yonetim.AktifKullanici = new Kullanici { KullaniciKodu = 1, KullaniciAdi = "ADMIN", Yonetici = true };
        }

        /// <summary>
        /// Single throws when no staff screen or more than one is open, which is why a test closes
        /// its form before calling this again.
        /// </summary>
        private static frmPersonelTanim Ac(frmMain ana)
        {
            Alan<DevExpress.XtraBars.BarButtonItem>(ana, "bbiPersonel").PerformClick();
            return ana.MdiChildren.OfType<frmPersonelTanim>().Single();
        }

        private static void Yaz(Form form, string alan, object deger)
        {
            Alan<BaseEdit>(form, alan).EditValue = deger;
        }

        private static object Oku(Form form, string alan)
        {
            return Alan<BaseEdit>(form, alan).EditValue;
        }

        private static void Satir(DataTable tablo, string sutun, object deger, string hedef, object yeni)
        {
            // First throws when no row matches. The object Equals is used because the cells hold
            // boxed values.
            tablo.Rows.Cast<DataRow>().First(r => Equals(r[sutun], deger))[hedef] = yeni;
        }

        [Fact]
        public void Staff_ASavedCardComesBackWithEveryFieldThenChangesAndIsMarkedDeleted()
        {
            // Depot PRS must exist for the lueDepo value to be accepted and read back.
            m_objDb.Calistir("INSERT INTO StokDepo (DepoKodu, DepoAdi) VALUES ('PRS', 'Personel Deposu')");
            // Each pair is a control name and the value typed into it; after reloading, every
            // value must come back, compared as text.
            object[][] alanlar =
            {
                new object[] { "teCariKisaUnvan", "Ayşe Yılmaz" }, new object[] { "meCariAdres", "Çarşı Mah. 5" },
                new object[] { "teCariTelefon", "0212 555 00 00" }, new object[] { "teCariFaks", "0212 555 00 01" },
                new object[] { "teCariEPosta", "ayse@ornek.com" }, new object[] { "teCariTCKimlikNo", "12345678901" },
                new object[] { "teCariVergiNo", "1234567890" }, new object[] { "teCariVergiDairesi", "Kadıköy" },
                new object[] { "teCariGSM", "0532 000 00 00" }, new object[] { "teGorev", "Fırıncı" },
                new object[] { "teBilgiSGKSicilNo", "SGK-77" }, new object[] { "cbeBilgiSGKKurum", "İstanbul" },
                new object[] { "teCariOzelKod1", "Ö1" }, new object[] { "teCariOzelKod2", "Ö2" }, new object[] { "teCariOzelKod3", "Ö3" },
                new object[] { "teCariOzelKod4", "Ö4" }, new object[] { "teCariOzelKod5", "Ö5" }, new object[] { "lueDepo", "PRS" },
            };
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmPersonelTanim form = Ac(ana);
                Yaz(form, "teCariKod", "P-001");
                foreach (object[] a in alanlar) Yaz(form, (string)a[0], a[1]);
                Alan<ComboBoxEdit>(form, "cbeUcretTip").SelectedIndex = 1;
                Yaz(form, "speMaasOdeme", 15m);
                Yaz(form, "teMaas", 25000.5);
                Yaz(form, "teBankadanOdenen", 20000.0);
                Yaz(form, "teUcretMiktar", 100.0);
                Alan<CheckEdit>(form, "chkRapor").Checked = true;
                Alan<CheckEdit>(form, "chkAktif").Checked = true;
                Yaz(form, "dteFiiliIseGirisTarihi", new DateTime(2026, 3, 1));
                Satir(Alan<DataTable>(form, "HakedisTablosu"), "Hakedis", "Yemek", "Tutar", 1500m);
                Satir(Alan<DataTable>(form, "KimlikBilgiTablosu"), "Baslik", "Kan Grubu", "Bilgi", "A Rh+");
                MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdCariKaydet").PerformClick());
                // The form is closed so the next Ac finds exactly one staff screen.
                form.Close();

                long id = Convert.ToInt64(m_objDb.Calistir("SELECT CariID FROM CariKart WHERE CariKod = 'P-001' AND CariTipi = 3"));
                // Entitlement lines are stored per card in HPersonelCari, and the amount comes
                // back as a decimal.
                Assert.Equal(1500m, m_objDb.Calistir("SELECT HakedisTutar FROM HPersonelCari WHERE CariID = @p0 AND Hakedis = 'Yemek'", id));

                form = Ac(ana);
                GridView liste = Alan<GridView>(form, "grvPersonel");
                liste.FocusedRowHandle = Enumerable.Range(0, liste.RowCount).First(i => (string)liste.GetRowCellValue(i, "CariKod") == "P-001");
                // Focusing the row and calling the click handler loads the whole card into the
                // form.
                Cagir(form, "grvPersonel_Click", liste, EventArgs.Empty);
                foreach (object[] a in alanlar) Assert.Equal(a[1], Convert.ToString(Oku(form, (string)a[0])));
                Assert.Equal(1, Alan<ComboBoxEdit>(form, "cbeUcretTip").SelectedIndex);
                Assert.Equal(15.0, Convert.ToDouble(Oku(form, "speMaasOdeme")));
                Assert.Equal(25000.5, Convert.ToDouble(Oku(form, "teMaas")));
                Assert.Equal(20000.0, Convert.ToDouble(Oku(form, "teBankadanOdenen")));
                Assert.True(Alan<CheckEdit>(form, "chkRapor").Checked);
                Assert.True(Alan<CheckEdit>(form, "chkAktif").Checked);
                Assert.Equal(new DateTime(2026, 3, 1), Alan<DateEdit>(form, "dteFiiliIseGirisTarihi").DateTime);
                Assert.Equal(1500m, Alan<DataTable>(form, "HakedisTablosu").Rows.Cast<DataRow>().First(r => (string)r["Hakedis"] == "Yemek")["Tutar"]);
                Assert.Equal("A Rh+", Alan<DataTable>(form, "KimlikBilgiTablosu").Rows.Cast<DataRow>().First(r => (string)r["Baslik"] == "Kan Grubu")["Bilgi"]);
                // A loaded card's code cannot be edited.
                Assert.False(Alan<TextEdit>(form, "teCariKod").Enabled);

                Yaz(form, "teGorev", "Usta");
                MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdCariKaydet").PerformClick());
                // The job title is stored in CariOzelKod1, and the count of one shows that the
                // second save updated the card instead of adding a new one.
                Assert.Equal("Usta", m_objDb.Calistir("SELECT CariOzelKod1 FROM CariKart WHERE CariID = @p0", id));
                Assert.Equal(1L, Convert.ToInt64(m_objDb.Calistir("SELECT COUNT(*) FROM CariKart WHERE CariKod = 'P-001'")));

                MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdCariSil").PerformClick());
                // Deleting keeps the row but sets CariKartDurum to 3 and records the signed-in
                // user's name, removes the card from the list and unlocks the code box.
                Assert.Equal("ADMIN", m_objDb.Calistir("SELECT CariSilenKullanici FROM CariKart WHERE CariID = @p0 AND CariKartDurum = 3", id));
                Assert.DoesNotContain(Enumerable.Range(0, liste.RowCount), i => (string)liste.GetRowCellValue(i, "CariKod") == "P-001");
                Assert.True(Alan<TextEdit>(form, "teCariKod").Enabled);
            }
        }

        [Fact]
        public void Staff_ADateTypedByKeysIntoTheEmptyDateBoxIsStored()
        {
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmPersonelTanim form = Ac(ana);
                Yaz(form, "teCariKod", "P-TARIH");
                Yaz(form, "teCariKisaUnvan", "Deniz Kaya");
                // Keys go to the TextBox inside the date editor, the control a user actually types
                // into.
                TextBox kutu = Alan<DateEdit>(form, "dteFiiliIseGirisTarihi").Controls.OfType<TextBox>().Single();
                Tikla(kutu, new Point(5, 5));
                // Keys.D0 plus the digit gives D0 to D9, and '.' becomes OemPeriod; '10.12.2026'
                // is read day first, giving 10 December 2026 in CariOzelKod35.
                foreach (char c in "10.12.2026") Tus(kutu, c == '.' ? Keys.OemPeriod : Keys.D0 + (c - '0'));
                MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdCariKaydet").PerformClick());

                Assert.Equal(new DateTime(2026, 12, 10), Convert.ToDateTime(m_objDb.Calistir("SELECT CariOzelKod35 FROM CariKart WHERE CariKod = 'P-TARIH'")));
            }
        }

        [Fact]
        public void Staff_AfterADayIsPickedFromTheCalendarTheScreenClosesAndTheNextOneTakesKeysAndItsPickedDayWhichACalendarClosedByEscapeOrAClickElsewhereKeeps()
        {
            // The 10th of the current month is always shown on the calendar as it opens.
            DateTime onuncu = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 10);
            frmPersonelTanim form = null;
            DateEdit tarih = null;
            // Each editor's inner TextBox is looked up again at call time, because the form is
            // replaced when the screen is reopened.
            Func<string, TextBox> kutu = ad => Alan<Control>(form, ad).Controls.OfType<TextBox>().Single();
            using (frmMain ana = new frmMain())
            {
                // Each step's clicks and keys are handled by the program's loop before the next step.
                Action ac = () => Tikla(ana, "bbiPersonel");
                Action acildi = () =>
                {
                    form = ana.MdiChildren.OfType<frmPersonelTanim>().Single();
                    tarih = Alan<DateEdit>(form, "dteFiiliIseGirisTarihi");
                };
                Dongude(ana, ac,
                    () => { acildi(); Tikla(Alan<Button>(tarih, "drop"), new Point(5, 5)); },
                    () =>
                    {
                        MonthCalendar takvim = Alan<MonthCalendar>(tarih, "takvim");
                        // The calendar is scanned pixel by pixel, row after row, for the first
                        // point that hits the 10th; First throws if that day is not visible.
                        Point gun = Enumerable.Range(0, takvim.Width * takvim.Height).Select(i => new Point(i % takvim.Width, i / takvim.Width))
                            .First(p => takvim.HitTest(p).HitArea == MonthCalendar.HitArea.Date && takvim.HitTest(p).Time.Date == onuncu);
                        Tikla(takvim, gun);
                    },
                    () =>
                    {
                        // Picking the day closes the calendar and puts the 10th in the box.
                        Assert.Equal(onuncu, tarih.DateTime);
                        form.Close();
                    },
                    ac,
                    () =>
                    {
                        acildi();
                        Tikla(kutu("teCariKod"), new Point(5, 5));
                        // The code 4455 is typed key by key into the reopened screen's code box.
                        foreach (char c in "4455") Tus(kutu("teCariKod"), Keys.D0 + (c - '0'));
                        Tikla(kutu("teCariKisaUnvan"), new Point(5, 5));
                    },
                    () =>
                    {
                        Yaz(form, "teCariKisaUnvan", "Selin Ak");
                        Tikla(kutu("dteFiiliIseGirisTarihi"), new Point(5, 5));
                        // F4 opens the date box's calendar from the keyboard.
                        Tus(kutu("dteFiiliIseGirisTarihi"), Keys.F4);
                    },
                    () => Tus(Alan<MonthCalendar>(tarih, "takvim"), Keys.Up),
                    () => Tus(Alan<MonthCalendar>(tarih, "takvim"), Keys.Enter),
                    // Opened again, moved and closed by Escape: Enter, sent where the keyboard is, keeps the box's day.
                    () => Tus(Keys.F4),
                    () => Tus(Keys.Down),
                    () => Tus(Keys.Escape),
                    () => Tus(Keys.Enter),
                    // So when it is closed by a click on an empty part of the panel.
                    () => Tus(Keys.F4),
                    () => Tus(Keys.Down),
                    () => Tikla(Alan<Control>(form, "pnlCari"), new Point(tarih.Right + 5, tarih.Top + 5)),
                    () => Tus(Keys.Enter),
                    () => MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdCariKaydet").PerformClick()));
            }
            // Only the keyboard pick survives both the Escape close and the close by a click
            // elsewhere.
            Assert.Equal(DateTime.Today.AddDays(-7), Convert.ToDateTime(m_objDb.Calistir("SELECT CariOzelKod35 FROM CariKart WHERE CariKod = '4455'")));
        }

        [Fact]
        public void Staff_AnUnknownCodeBlanksTheFormForANewCard()
        {
            // P-100 is a staff card with job title 'Şoför', while P-YENI is an ordinary account
            // (CariTipi 1) that shares a code with the staff card made later.
            m_objDb.Calistir("INSERT INTO CariKart (CariKod, CariKisaUnvan, CariTipi, CariOzelKod1) VALUES ('P-100', 'Ali Veli', 3, 'Şoför'), ('P-YENI', 'Müşteri', 1, '')");
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmPersonelTanim form = Ac(ana);
                TextEdit kod = Alan<TextEdit>(form, "teCariKod");
                kod.EditValue = "P-100";
                // Leaving the code box with a known staff code loads that card, so its job title
                // shows.
                Cagir(form, "teCariKod_Leave", kod, EventArgs.Empty);
                Assert.Equal("Şoför", Oku(form, "teGorev"));

                Alan<SimpleButton>(form, "cmdCariTemizle").PerformClick();
                Assert.Equal("", Oku(form, "teGorev"));
                Assert.True(kod.Enabled);
                kod.EditValue = "P-YENI";
                Cagir(form, "teCariKod_Leave", kod, EventArgs.Empty);
                // Leaving with the code of a non-staff account does not load it: the name stays
                // empty and the code is kept for a new card.
                Assert.Equal("", Oku(form, "teCariKisaUnvan"));
                Assert.Equal("P-YENI", kod.EditValue);

                // A staff card that shares its code with another account: Sil deletes the staff card only.
                MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdCariKaydet").PerformClick());
                MesajlariYanitla(() => Alan<SimpleButton>(form, "cmdCariSil").PerformClick());
                Assert.Equal(3L, Convert.ToInt64(m_objDb.Calistir("SELECT CariKartDurum FROM CariKart WHERE CariKod = 'P-YENI' AND CariTipi = 3")));
                // Only the staff card's status becomes 3; the account of CariTipi 1 with the same
                // code keeps a different status.
                Assert.NotEqual(3L, Convert.ToInt64(m_objDb.Calistir("SELECT CariKartDurum FROM CariKart WHERE CariKod = 'P-YENI' AND CariTipi = 1")));
            }
        }

        [Fact]
        public void Staff_IdentityPictureAndPhotoAreCopiedTheQRCodeIsSavedAndAnUnknownDepotIsRefused()
        {
            // A folder of its own and no picture extension: Mono's file dialog makes no thumbnails then
            // (closing it while it makes them can hang).
            string klasor = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "kimlik-" + Guid.NewGuid().ToString("N"))).FullName;
            string resim = Path.Combine(klasor, "kimlik.dat");
            // Bitmap.Save with no format writes PNG data, here into a file with the .dat
            // extension.
            using (Bitmap bmp = new Bitmap(4, 4)) bmp.Save(resim);
            using (frmMain ana = new frmMain())
            {
                ana.Show();
                frmPersonelTanim form = Ac(ana);
                Alan<SimpleButton>(form, "cmdDigerBilgiler").PerformClick();
                GridView kimlik = Alan<GridView>(form, "grvKimlikBilgi");
                kimlik.FocusedRowHandle = Enumerable.Range(0, kimlik.RowCount).First(i => (string)kimlik.GetRowCellValue(i, "BilgiTipi") == "ResimDosyasi");
                // Setting the picture file row copies the file into Tanimlar.TanimYolu under its
                // own name and shows it in picResim.
                kimlik.SetFocusedRowCellValue("Bilgi", resim);
                Assert.True(File.Exists(Path.Combine(Tanimlar.TanimYolu, Path.GetFileName(resim))));
                Assert.NotNull(Alan<PictureEdit>(form, "picResim").Image);

                Alan<SimpleButton>(form, "cmdResimTemizle").PerformClick();
                Assert.Null(Alan<PictureEdit>(form, "picResim").Image);
                Alan<OpenFileDialog>(form, "ofdResim").InitialDirectory = klasor;
                // DosyaYanitla answers the open dialog with the file, which the form then records
                // as '@' followed by the file name.
                DosyaYanitla(resim, () => Alan<SimpleButton>(form, "cmdResimYukle").PerformClick());
                Assert.Equal("@" + Path.GetFileName(resim), Alan<string>(form, "ResimDosyasi"));
                Assert.NotNull(Alan<PictureEdit>(form, "picResim").Image);

                // The panel covers Kaydet while it is open; its Kapat hides it again.
                SimpleButton kaydet = Alan<SimpleButton>(form, "cmdCariKaydet");
                Point yer = kaydet.Location + new Size(5, 5);
                // A point 5 pixels inside Kaydet hits another control while the panel is open, and
                // hits Kaydet itself once it is closed.
                Assert.NotSame(kaydet, kaydet.Parent.GetChildAtPoint(yer, GetChildAtPointSkip.Invisible));
                Alan<SimpleButton>(form, "cmdDigerBilgilerKapat").PerformClick();
                Assert.Same(kaydet, kaydet.Parent.GetChildAtPoint(yer, GetChildAtPointSkip.Invisible));

                Alan<TextEdit>(form, "teCariKod").EditValue = "P-QR";
                string qr = Path.Combine(klasor, "PID_P-QR.jpg");
                // The QR save is answered with a path named after the card code P-QR. The saved
                // image must be wider than 20 pixels.
                DosyaYanitla(qr, () => Alan<SimpleButton>(form, "cmdQRCode").PerformClick());
                using (Image kod = Image.FromFile(qr)) Assert.True(kod.Width > 20);

                LookUpEdit depo = Alan<LookUpEdit>(form, "lueDepo");
                depo.Text = "Böyle bir depo yok";
                // Enter on a depot name that does not exist gives exactly one message.
                Assert.Single(MesajlariYanitla(() => Cagir(form, "lueDepo_KeyDown", depo, new KeyEventArgs(Keys.Enter))));
            }
        }
    }
}
