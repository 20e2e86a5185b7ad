using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using pumaSistem;
using Xunit;

namespace zalbeVo.Tests
{
    /// <summary>The login and the main ribbon window, as program.cs joins them.</summary>
    [Collection("sql")]
    public class GirisTestleri
    {
        private readonly SqlFixture m_objDb;

        public GirisTestleri(SqlFixture db)
        {
            m_objDb = db;
            Sistem.HedefDBConnStr = db.ConnStr;
        }

        internal static T Alan<T>(object nesne, string ad)
        {
            return (T)nesne.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(nesne);
        }

        /// <summary>Calls a private handler of the form, as its control would.</summary>
        internal static void Cagir(object form, string metot, params object[] degerler)
        {
            form.GetType().GetMethod(metot, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, degerler);
        }

        /// <summary>Runs the action, answering every message box it shows with its first button (OK, Yes); gives their captions.</summary>
        internal static List<string> MesajlariYanitla(Action islem)
        {
            return Yanitla(null, islem);
        }

        /// <summary>Runs the action, answering the file dialog it shows with the given file (typed in its name box).</summary>
        internal static void DosyaYanitla(string dosya, Action islem)
        {
            Yanitla(dosya, islem);
        }

        /// <summary>
        /// Answers the dialogs the action shows: a message box with its first button, a file dialog
        /// with the file. The answer is posted, so that a dialog opened by the answer is seen too.
        /// </summary>
        private static List<string> Yanitla(string dosya, Action islem)
        {
            List<string> basliklar = new List<string>();
            HashSet<Form> yanitlanan = new HashSet<Form>();
            Timer zamanlayici = new Timer { Interval = 100 };
            zamanlayici.Tick += delegate
            {
                List<Form> acik = Application.OpenForms.Cast<Form>().ToList();
                // A message box is answered on every tick while it stays open (a click sent before it
                // is fully shown is lost); its caption is kept once.
                // The exception dialog (program.cs) gives its message and is answered with Ignore.
                Form mesaj = acik.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") || f is ThreadExceptionDialog);
                if (mesaj != null)
                {
                    bool hata = mesaj is ThreadExceptionDialog;
                    if (yanitlanan.Add(mesaj)) basliklar.Add(hata ? mesaj.Controls["labelException"].Text : mesaj.Text);
                    mesaj.BeginInvoke((Action)(hata ? (Button)mesaj.Controls["buttonIgnore"] : mesaj.Controls.OfType<Button>().First()).PerformClick);
                    return;
                }
                // A file dialog is answered on every tick while it stays open (it may first say
                // that the folder it starts in does not exist).
                Form dialog = acik.FirstOrDefault(f => f.GetType().FullName.Contains("DialogForm"));
                if (dosya == null || dialog == null || acik.Any(f => f.GetType().Name.Contains("MessageBox"))) return;
                // The second plain combo box is the file name box (the first is the file type).
                dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = dosya;
                dialog.BeginInvoke((Action)dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick);
            };
            zamanlayici.Start();
            try { islem(); }
            finally { zamanlayici.Stop(); zamanlayici.Dispose(); }
            return basliklar;
        }

        /// <summary>
        /// Runs the action with the exception handling that program.cs installs, answering the
        /// dialogs it shows; gives their captions and the messages of the exceptions shown.
        /// </summary>
        internal static List<string> HataGosterIle(Action islem)
        {
            MethodInfo hataGoster = typeof(frmMain).Assembly.GetType("zalbeVo.Program").GetMethod("HataGoster", BindingFlags.Static | BindingFlags.NonPublic);
            System.Threading.ThreadExceptionEventHandler yakala = (System.Threading.ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(System.Threading.ThreadExceptionEventHandler), hataGoster);
            Application.ThreadException += yakala;
            try { return MesajlariYanitla(islem); }
            finally { Application.ThreadException -= yakala; }
        }

        /// <summary>Clicks the ribbon button as the mouse does.</summary>
        internal static void Tikla(frmMain ana, string dugme)
        {
            Tikla(Alan<RibbonControl>(ana, "rctMenu").GetItemButton(Alan<BarItem>(ana, dugme)), new System.Drawing.Point(5, 5));
        }

        /// <summary>Clicks the control at the point as the mouse does (WM_LBUTTONDOWN, WM_LBUTTONUP).</summary>
        internal static void Tikla(Control kontrol, System.Drawing.Point nokta)
        {
            IntPtr yer = (IntPtr)(nokta.Y << 16 | nokta.X);
            Gonder(kontrol.Handle, 0x0201, (IntPtr)1, yer);
            Gonder(kontrol.Handle, 0x0202, IntPtr.Zero, yer);
        }

        /// <summary>Presses the key in the control as the keyboard does (WM_KEYDOWN, WM_KEYUP).</summary>
        internal static void Tus(Control kontrol, Keys tus)
        {
            IntPtr pencere = kontrol.Handle;
            // As the message loop does (outside Dongude): the control and its form may take the key first (ProcessCmdKey, ProcessDialogKey).
            Message m = Message.Create(pencere, 0x0100, (IntPtr)tus, IntPtr.Zero);
            if (dongude || kontrol.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed) Gonder(pencere, 0x0100, (IntPtr)tus, IntPtr.Zero);
            Gonder(pencere, 0x0101, (IntPtr)tus, IntPtr.Zero);
        }

        /// <summary>Presses the key where the keyboard is (the window that has the focus).</summary>
        internal static void Tus(Keys tus)
        {
            Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            Tus(Control.FromHandle((IntPtr)xplat.GetMethod("GetFocus", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, null)), tus);
        }

        /// <summary>Posts the message to the window; outside Dongude, handles it at once.</summary>
        private static void Gonder(IntPtr pencere, int mesaj, IntPtr wParam, IntPtr lParam)
        {
            Type mesajTip = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo gonder = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), mesajTip, typeof(IntPtr), typeof(IntPtr) }, null);
            gonder.Invoke(null, new object[] { pencere, Enum.ToObject(mesajTip, mesaj), wParam, lParam });
            if (!dongude) Application.DoEvents();
        }

        private static bool dongude;

        /// <summary>
        /// Runs the steps one after the other in a message loop of Windows Forms' own (the main window shown
        /// modally), so that the clicks and keys they post go through the loop as a user's do.
        /// </summary>
        internal static void Dongude(Form ana, params Action[] adimlar)
        {
            int sira = 0;
            Exception hata = null;
            Timer zamanlayici = new Timer { Interval = 300 };
            zamanlayici.Tick += delegate
            {
                zamanlayici.Stop();
                try { adimlar[sira++](); }
                catch (Exception e) { hata = e; }
                if (hata == null && sira < adimlar.Length) zamanlayici.Start();
                else ana.Close();
            };
            ana.Shown += delegate { zamanlayici.Start(); };
            dongude = true;
            try { ana.ShowDialog(); }
            finally { dongude = false; zamanlayici.Dispose(); }
            if (hata != null) throw new Exception(hata.Message, hata);
        }

        private static frmLogin Giris(string firma, string kullanici, string sifre)
        {
            frmLogin giris = new frmLogin();
            giris.Show();
            Alan<ComboBoxEdit>(giris, "cbeFirma").Text = firma;
            Alan<TextEdit>(giris, "teKullanici").Text = kullanici;
            Alan<TextEdit>(giris, "teSifre").Text = sifre;
            Alan<DateEdit>(giris, "dteIslemTarihi").DateTime = new DateTime(2026, 12, 11);
            return giris;
        }

        [Fact]
        public void Login_WithTheRightPasswordKeepsUserCompanyAndDate()
        {
            using (frmLogin giris = Giris("TEST", "ADMIN", "ADMIN"))
            {
                Assert.Contains((object)DateTime.Today.Year, Alan<ComboBoxEdit>(giris, "cbeCalismaYili").Properties.Items);
                List<string> mesajlar = MesajlariYanitla(() => Alan<SimpleButton>(giris, "cmdGiris").PerformClick());

                Assert.Empty(mesajlar);
                Assert.Equal(DialogResult.OK, giris.DialogResult);
                Assert.Equal("ADMIN", Yonetim.AktifKullanici.KullaniciAdi);
                Assert.True(Yonetim.AktifKullanici.Yonetici);
                Assert.Equal("TEST", Ortam.Mekan);
                Assert.Equal(new DateTime(2026, 12, 11), Sistem.Tarih);
                Assert.Equal("TEST", new SqlConnectionStringBuilder(Sistem.HedefDBConnStr).InitialCatalog);
                Assert.Equal(giris.ListeId, ((System.Collections.IList)Alan<ComboBoxEdit>(giris, "cbeFirma").Properties.Items).IndexOf("TEST"));
            }
        }

        [Fact]
        public void Login_WrongPasswordOrEmptyUserShowsAMessageAndDoesNotEnter()
        {
            Yonetim.AktifKullanici = new Kullanici();
            foreach (string[] deneme in new[] { new[] { "ADMIN", "yanlis" }, new[] { "", "ADMIN" } })
            {
                using (frmLogin giris = Giris("TEST", deneme[0], deneme[1]))
                {
                    List<string> mesajlar = MesajlariYanitla(() => Alan<SimpleButton>(giris, "cmdGiris").PerformClick());

                    Assert.Single(mesajlar);
                    Assert.NotEqual(DialogResult.OK, giris.DialogResult);
                    Assert.Equal("", Yonetim.AktifKullanici.KullaniciAdi);
                }
            }
        }

        [Fact]
        public void Login_ToANewCompanyCreatesItsDatabaseWithTheFirstUser()
        {
            using (frmLogin giris = Giris("YENIFIRMA", "ADMIN", "ADMIN"))
            {
                List<string> mesajlar = MesajlariYanitla(() => Alan<SimpleButton>(giris, "cmdGiris").PerformClick());

                Assert.Single(mesajlar);
                Assert.Equal(DialogResult.OK, giris.DialogResult);
                Assert.Equal("YENIFIRMA", new SqlConnectionStringBuilder(Sistem.HedefDBConnStr).InitialCatalog);
                using (SqlConnection scn = Sistem.SqlConnection())
                {
                    scn.Open();
                    Assert.Equal("ADMIN", new SqlCommand("SELECT KullaniciAdi FROM Kullanici", scn).ExecuteScalar());
                }
            }
            Sistem.HedefDBConnStr = m_objDb.ConnStr;
        }

        private static frmMain AnaPencere()
        {
            Yonetim.AktifKullanici = new Kullanici { KullaniciKodu = 1, KullaniciAdi = "ADMIN", Yonetici = true };
            frmMain ana = new frmMain();
            ana.Show();
            return ana;
        }

        [Fact]
        public void MainWindow_AButtonOpensItsScreenOnceAndTheMenuFollowsUse()
        {
            m_objDb.Calistir("DELETE FROM MenuSayac");
            using (frmMain ana = AnaPencere())
            {
                RibbonControl ribbon = Alan<RibbonControl>(ana, "rctMenu");
                BarButtonItem ekran = Alan<BarButtonItem>(ana, "bbiTIrsFatBilgi");
                Assert.Equal(BarItemVisibility.Always, ekran.Visibility);
                Assert.Equal(BarItemVisibility.Never, Alan<BarButtonItem>(ana, "bbiRecete").Visibility);

                ekran.PerformClick();
                ekran.PerformClick();

                Assert.Single(ana.MdiChildren);
                Assert.IsType<frmTIrsFatBilgi>(ana.MdiChildren[0]);
                Assert.Equal(2, Convert.ToInt32(m_objDb.Calistir("SELECT Sayac FROM MenuSayac WHERE MenuKod = 'bbiTIrsFatBilgi'")));
                Assert.Contains(Alan<RibbonPageGroup>(ana, "rpgSikKullanilan").ItemLinks, l => l.Item == ekran);

                RibbonPageGroup pencereler = Alan<RibbonPageGroup>(ana, "rpgPencereler");
                Assert.Single(pencereler.ItemLinks);
                Form acik = ana.MdiChildren[0];
                pencereler.ItemLinks[0].Item.PerformClick();
                Assert.Same(acik, ana.ActiveMdiChild);

                acik.Close();
                Assert.Empty(pencereler.ItemLinks);
            }
        }

        [Fact]
        public void MainWindow_AUserWhoIsNoManagerSeesOnlyTheItemsHeMayRead()
        {
            m_objDb.Calistir("INSERT INTO KullaniciYetki (KullaniciKodu, MenuKod, Okuma) VALUES (7, 'bbiTIrsFatBilgi', 1)");
            Yonetim.AktifKullanici = new Kullanici { KullaniciKodu = 7, KullaniciAdi = "KASA" };
            frmMain ana = (frmMain)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmMain));

            Assert.True(ana.frmMain_Yetki("bbiTIrsFatBilgi"));
            Assert.False(ana.frmMain_Yetki("bbiNesneIslemSifirla"));
        }

        [Fact]
        public void MainWindow_StockLastPriceTakesTheLatestSaleThatIsNoReturn()
        {
            long stok = Convert.ToInt64(m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim) VALUES ('FYT-1', 'Simit'); SELECT SCOPE_IDENTITY()"));
            string satis = "INSERT INTO RaporHavuzTezgahSatis (HavuzID, KalemNo, StokKod, Tarih, KayitZamani, Iade, Fiyat) VALUES (@p0, 0, 'FYT-1', @p1, @p1, @p2, @p3)";
            m_objDb.Calistir(satis, 9001L, new DateTime(2026, 12, 1), false, 4.5);
            m_objDb.Calistir(satis, 9002L, new DateTime(2026, 12, 5), false, 5.0);
            m_objDb.Calistir(satis, 9003L, new DateTime(2026, 12, 6), true, 9.0);

            using (frmMain ana = AnaPencere())
                Alan<BarButtonItem>(ana, "bbiStokSonFiyatGuncelle").PerformClick();

            Assert.Equal(5.0, m_objDb.Calistir("SELECT SonFiyat FROM StokKarti WHERE StokID=@p0", stok));
        }
    }
}
