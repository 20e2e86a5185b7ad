using DigerCS = pumaSistem;
using AracCS = pumaArac;
using PosCS = pumaPOS;
using UretimCS = pumaUretim;

namespace zalbeVo
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region "Menü"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuDuzenle()
        {
            using (System.Data.SqlClient.SqlConnection scn = DigerCS.Sistem.SqlConnection())
            {
                scn.Open();
                foreach (DevExpress.XtraBars.BarItem item in rctMenu.Items)
                {
                    bool ekranVar = Ekranlar.ContainsKey(item.Name) || System.Array.IndexOf(Islemler, item.Name) >= 0;
                    item.Visibility = ekranVar && frmMain_Yetki(item.Name, scn) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FormDuzenle(System.Windows.Forms.Control control)
        {
            System.Windows.Forms.Form form = control as System.Windows.Forms.Form;
            if (form == null) return;
            form.MdiParent = this;
            form.FormClosed += new System.Windows.Forms.FormClosedEventHandler(delegate { tmrMenu_Tick(this, System.EventArgs.Empty); });
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmMain()
        {
            InitializeComponent();
            MenuDuzenle();
            RaporMenusuDuzenle();
            SikKullanilanlarDuzenle();
            tmrMenu.Start();
        }

        #region "Rapor Menü"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RaporMenusuDuzenle()
        {
            // A report button shows when a RaporTanim row names it and the user may read it; its caption is the report's name.
            Raporlar = DigerCS.RaporTanimList.HepsiniGetir();
            foreach (DigerCS.RaporTanim rapor in Raporlar)
            {
                DevExpress.XtraBars.BarItem item = rctMenu.Items[rapor.Tus];
                if (item == null) continue;
                item.Caption = rapor.RaporAdi;
                item.Visibility = frmMain_Yetki(item.Name) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>Opens the report screen with the code of the report behind the clicked button.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporAc(DevExpress.XtraBars.BarItem item)
        {
            DigerCS.RaporTanim rapor = Raporlar.TusRaporu(item.Name);
            if (rapor == null) return;
            MenuSayacArttir(item.Name, item.Caption);
            frmRapor ekran = new frmRapor(rapor.RID);
            FormDuzenle(ekran);
            ekran.Show();
            tmrMenu_Tick(this, System.EventArgs.Empty);
        }

        #endregion

        #region "Sık Kullanılanlar"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SikKullanilanlarDuzenle()
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT TOP 10 MenuKod FROM MenuSayac WHERE KullaniciKodu = @KullaniciKodu ORDER BY Sayac DESC, MenuAdi", DigerCS.Sistem.SqlConnection());
            cmd.Parameters.AddWithValue("@KullaniciKodu", DigerCS.Yonetim.KullaniciKodu);
            DigerCS.ResultInfo ri;
            System.Data.DataTable dt = DigerCS.Sistem.SqlDataTable(cmd, out ri);

            rpgSikKullanilan.ItemLinks.Clear();
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                DevExpress.XtraBars.BarItem item = rctMenu.Items[(string)dr["MenuKod"]];
                if (item != null && item.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                    rpgSikKullanilan.ItemLinks.Add(item);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuSayacArttir(string bbiName, string bbiCaption)
        {
            using (System.Data.SqlClient.SqlConnection scn = DigerCS.Sistem.SqlConnection())
            {
                scn.Open();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(
                    "IF EXISTS (SELECT 1 FROM MenuSayac WHERE KullaniciKodu = @KullaniciKodu AND MenuKod = @MenuKod) " +
                    "UPDATE MenuSayac SET Sayac = Sayac + 1, MenuAdi = @MenuAdi WHERE KullaniciKodu = @KullaniciKodu AND MenuKod = @MenuKod " +
                    "ELSE INSERT INTO MenuSayac (KullaniciKodu, MenuKod, MenuAdi, Sayac) VALUES (@KullaniciKodu, @MenuKod, @MenuAdi, 1)", scn);
                cmd.Parameters.AddWithValue("@KullaniciKodu", DigerCS.Yonetim.KullaniciKodu);
                cmd.Parameters.AddWithValue("@MenuKod", bbiName);
                cmd.Parameters.AddWithValue("@MenuAdi", bbiCaption);
                cmd.ExecuteNonQuery();
            }
            SikKullanilanlarDuzenle();
        }

        #endregion



        #region "Menü Yetki"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool frmMain_Yetki(string MenuKod)
        {
            using (System.Data.SqlClient.SqlConnection scn = DigerCS.Sistem.SqlConnection())
            {
                scn.Open();
                return frmMain_Yetki(MenuKod, scn);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool frmMain_Yetki(string MenuKod, System.Data.SqlClient.SqlConnection scn)
        {
            // A manager may use everything; any other user needs the read right on the item.
            if (DigerCS.Yonetim.AktifKullanici.Yonetici) return true;

            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("SELECT " + YetkiIslem.Okuma + " FROM KullaniciYetki WHERE KullaniciKodu = @KullaniciKodu AND MenuKod = @MenuKod", scn);
            cmd.Parameters.AddWithValue("@KullaniciKodu", DigerCS.Yonetim.KullaniciKodu);
            cmd.Parameters.AddWithValue("@MenuKod", MenuKod);
            object okuma = cmd.ExecuteScalar();
            return okuma != null && okuma != System.DBNull.Value && System.Convert.ToBoolean(okuma);
        }

        #endregion

        #region "Form Ana Metodlar"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Type tip;
            if (!Ekranlar.TryGetValue(e.Item.Name, out tip)) return;

            MenuSayacArttir(e.Item.Name, e.Item.Caption);

            // One window per screen: a second click brings the open one forward.
            foreach (System.Windows.Forms.Form acik in this.MdiChildren)
            {
                if (acik.GetType() != tip) continue;
                acik.Activate();
                return;
            }

            System.Windows.Forms.Form ekran = (System.Windows.Forms.Form)System.Activator.CreateInstance(tip);
            if (ekran.Text.Length == 0) ekran.Text = e.Item.Caption;
            FormDuzenle(ekran);
            ekran.Show();
            tmrMenu_Tick(this, System.EventArgs.Empty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporListe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RaporAc(e.Item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporEkstre_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RaporAc(e.Item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporDiger_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RaporAc(e.Item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AcikPencere_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.Form pencere = e.Item.Tag as System.Windows.Forms.Form;
            if (pencere != null && !pencere.IsDisposed) pencere.Activate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tmrMenu_Tick(object sender, System.EventArgs e)
        {
            // Rebuilds the open-windows list when a window has been opened or closed.
            System.Collections.Generic.List<System.Windows.Forms.Form> pencereler = new System.Collections.Generic.List<System.Windows.Forms.Form>();
            foreach (System.Windows.Forms.Form pencere in this.MdiChildren)
                if (!pencere.IsDisposed && pencere.Visible) pencereler.Add(pencere);
            if (pencereler.Count == PencereSayi && sender != this) return;
            PencereSayi = pencereler.Count;

            foreach (DevExpress.XtraBars.BarItemLink link in new System.Collections.Generic.List<DevExpress.XtraBars.BarItemLink>(rpgPencereler.ItemLinks))
            {
                rctMenu.Items.Remove(link.Item);
                link.Item.Dispose();
            }
            rpgPencereler.ItemLinks.Clear();
            foreach (System.Windows.Forms.Form pencere in pencereler)
            {
                DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
                item.Caption = pencere.Text;
                item.Name = "bbiPencere" + rctMenu.Items.Count;
                item.Tag = pencere;
                item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AcikPencere_ItemClick);
                rctMenu.Items.Add(item);
                rpgPencereler.ItemLinks.Add(item);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Each open screen closes first and may refuse; then the main window stays open.
            foreach (System.Windows.Forms.Form pencere in this.MdiChildren)
                pencere.Close();
            if (this.MdiChildren.Length > 0)
            {
                e.Cancel = true;
                return;
            }
            tmrMenu.Stop();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void bbiPUMASKT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Son kullanma tarihi : " + PUMASKT, e.Item.Caption);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void bbiNesneIslemSifirla_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Frees the lock under which saves are refused as taken by another user.
            DigerCS.Sistem.Istake = false;
            System.Windows.Forms.MessageBox.Show("Nesne işlemleri sıfırlandı.", e.Item.Caption);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void bbiCariBilgi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The accounts' e-invoice or e-waybill registrations.
            System.Windows.Forms.Form ekran = new frmGIBCariBilgi(e.Item == bbiEFCariBilgi) { Text = e.Item.Caption };
            FormDuzenle(ekran);
            ekran.Show();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void bbiStokSonFiyatGuncelle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each stock card takes the price of its latest counter sale that is not a return.
            DigerCS.ResultInfo ri;
            System.Data.DataTable stoklar = DigerCS.Sistem.SqlDataTable(new System.Data.SqlClient.SqlCommand("SELECT StokID, StokKod FROM StokKarti ORDER BY StokKod", DigerCS.Sistem.SqlConnection()), out ri);
            if (!ri.Sonuc)
            {
                System.Windows.Forms.MessageBox.Show(ri.Str, e.Item.Caption);
                return;
            }

            using (frmSurecBilgi surec = new frmSurecBilgi())
            using (System.Data.SqlClient.SqlConnection scn = DigerCS.Sistem.SqlConnection())
            {
                surec.Show(this);
                scn.Open();
                for (int i = 0; i < stoklar.Rows.Count; i++)
                {
                    surec.setBilgi((string)stoklar.Rows[i]["StokKod"]);
                    surec.setYuzde((i + 1) * 100 / stoklar.Rows.Count);
                    System.Windows.Forms.Application.DoEvents();

                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(
                        "UPDATE StokKarti SET SonFiyat = (SELECT TOP 1 Fiyat FROM RaporHavuzTezgahSatis WHERE StokKod = @StokKod AND Iade = 0 ORDER BY Tarih DESC, KayitZamani DESC) " +
                        "WHERE StokID = @StokID AND EXISTS (SELECT 1 FROM RaporHavuzTezgahSatis WHERE StokKod = @StokKod AND Iade = 0)", scn);
                    cmd.Parameters.AddWithValue("@StokKod", stoklar.Rows[i]["StokKod"]);
                    cmd.Parameters.AddWithValue("@StokID", stoklar.Rows[i]["StokID"]);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rctMenu = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bbiStokKart = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCariKart = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKasaBanka = new DevExpress.XtraBars.BarButtonItem();
            this.bbiArac = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPersonel = new DevExpress.XtraBars.BarButtonItem();
            this.bbiGuzergahTanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRecete = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokFiyatGunluk = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAracSevk = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSevkiyat = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPersonelIslem = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKasaDefteri = new DevExpress.XtraBars.BarButtonItem();
            this.bbiGHK = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokHareket = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCariHareket = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCariMektup = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCekKart = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTSEG = new DevExpress.XtraBars.BarButtonItem();
            this.bbiIrsFatDizayn = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTopluFatura = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBayiEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCariEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokluCariEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMasrafEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUrunEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMakbuzTahsilat = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMakbuzTediye = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSenetKart = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPOSVeriHazirla = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMasrafTanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL001 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL002 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL003 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL004 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL005 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL006 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL007 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL008 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL009 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE001 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE002 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE003 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE004 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE005 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE006 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE007 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE008 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE009 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL010 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL011 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRL012 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE010 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE011 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRE012 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD001 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD002 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD003 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD004 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD005 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD006 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD007 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD008 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD009 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD010 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD011 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRD012 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASBirimMaliyet = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASMaliyetDagilim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSiparisBayi = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFatura = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCekSenetBordro = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSevkiyatSatir = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokFiyatGunlukCari = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCariDurumToplu = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTopluKod = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokDurumToplu = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASUretim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASGelir = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPersonelTopluOdeme = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSiparisToplu = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSiparis = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTeklif = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASCariDurum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASStokDurum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASStokCariAnaliz = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASPersonelEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASGenelCariEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASFirmaDurum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASStokListe = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSiparisDokum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASFaturaListe = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASFaturaBABS = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASGenelDurum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASMasrafEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokIslemPlan = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokKartToplu = new DevExpress.XtraBars.BarButtonItem();
            this.bbiIrsFatGoster = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASGenelPerEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASTezgahDurum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASAlisSatis = new DevExpress.XtraBars.BarButtonItem();
            this.bbiParametreler = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASSevkiyatIade = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKonsolidasyon = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCariKartToplu = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASDepoEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASStokEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCSTopluOdendiCiro = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASStokMaliyet = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMaliyetFiyat = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEvrakDuzelt = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSevkiyatMakbuz = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASDepoArac = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASCariIslem = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTIrsFatBilgi = new DevExpress.XtraBars.BarButtonItem();
            this.bbiIslemPlan = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSevkiyatDizayn = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASHareketsizCariler = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASCariKart = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASIrsaliyeListe = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPUMASKT = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASIslemDonem = new DevExpress.XtraBars.BarButtonItem();
            this.bbiServisEntegrasyon = new DevExpress.XtraBars.BarButtonItem();
            this.bbiIrsaliye = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASKartKullanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASOrtalamaFiyat = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBorcAlacakPlan = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNesneIslemSifirla = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRaporTanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiBayiSevkiyatDuzelt = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASReceteMaliyet = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASSevkiyatDokum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASFiyatBayi = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASDepoDonem = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCevreselParametre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPersonelHakedis = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASKasaBankaEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSistemKilit = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDepoSifirla = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEFDuzenleyen = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEFParametre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEFStokBirim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASPivot = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASPivotSevkiyat = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASCSDokum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASCSEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASCSDurum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASGenelStokEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASDepoStokMaliyet = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKIOSKCariPlan = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASSevkiyatTahsilat = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASStokTakip = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAjanda = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKartKonsolidasyon = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASSevkiyatAnaliz = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMobilSubePlan = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSevkiyatDinamik = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokGurupTanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEntegrasyon = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEFCariBilgi = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEIParametre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEICariBilgi = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEHSatisUretimPrm = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASKasaBankaDokum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPOSTanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokGurup = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASSurucuEkstre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASTezgahSatis = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASReceteDokum = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSeyirDefteri = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKIOSKTanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiKIOSKEkranDizayn = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMobilAracTanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMobilAracSevkTanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMobilMasaTakipTanim = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMagazaMerkez = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMagazaSube = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMagazaStok = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSevkiyatPlan = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCSTopluBorcOdendi = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUstCariToplu = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHavuzTemizle = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokSonFiyatGuncelle = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSevkiyatIrsaliye = new DevExpress.XtraBars.BarButtonItem();
            this.bbiNesneVergiIstisna = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEISevk = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUretimHarcanan = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRASMaliyetGurup = new DevExpress.XtraBars.BarButtonItem();
            this.bbiStokPaket = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMaliyetGurupTanim = new DevExpress.XtraBars.BarButtonItem();
            this.rbpGuncel = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpTanim = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpIslem = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpIrsFat = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpCekSenet = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpRapor = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpRaporStandart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpRaporEkstra = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbpSistem = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpgSikKullanilan = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgPencereler = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgStokTanim = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgCariTanim = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDigerTanim = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgGunlukIslem = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgStokCariIslem = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgDigerIslem = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgIrsaliyeFatura = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgEFatura = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgEIrsaliye = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgEDevlet = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgCekSenet = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRaporListe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRaporEkstre = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRaporDiger = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRaporStandart = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRaporIrsFat = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRaporCekSenet = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRaporMaliyet = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRaporDepo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgRaporAnaliz = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSistem = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSistemDurum = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSistemKIOSK = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgSistemMobil = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpgMagaza = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.bdcMenu = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.tmrMenu = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rctMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdcMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // rctMenu
            // 
            this.rctMenu.Controller = this.bdcMenu;
            this.rctMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.rctMenu.ExpandCollapseItem.Id = 0;
            this.rctMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
                this.rctMenu.ExpandCollapseItem,
                this.bbiStokKart,
                this.bbiCariKart,
                this.bbiKasaBanka,
                this.bbiArac,
                this.bbiPersonel,
                this.bbiGuzergahTanim,
                this.bbiRecete,
                this.bbiStokFiyatGunluk,
                this.bbiAracSevk,
                this.bbiSevkiyat,
                this.bbiPersonelIslem,
                this.bbiKasaDefteri,
                this.bbiGHK,
                this.bbiStokHareket,
                this.bbiCariHareket,
                this.bbiCariMektup,
                this.bbiCekKart,
                this.bbiTSEG,
                this.bbiIrsFatDizayn,
                this.bbiTopluFatura,
                this.bbiBayiEkstre,
                this.bbiCariEkstre,
                this.bbiStokluCariEkstre,
                this.bbiMasrafEkstre,
                this.bbiUrunEkstre,
                this.bbiStokEkstre,
                this.bbiMakbuzTahsilat,
                this.bbiMakbuzTediye,
                this.bbiSenetKart,
                this.bbiPOSVeriHazirla,
                this.bbiMasrafTanim,
                this.bbiRL001,
                this.bbiRL002,
                this.bbiRL003,
                this.bbiRL004,
                this.bbiRL005,
                this.bbiRL006,
                this.bbiRL007,
                this.bbiRL008,
                this.bbiRL009,
                this.bbiRE001,
                this.bbiRE002,
                this.bbiRE003,
                this.bbiRE004,
                this.bbiRE005,
                this.bbiRE006,
                this.bbiRE007,
                this.bbiRE008,
                this.bbiRE009,
                this.bbiRL010,
                this.bbiRL011,
                this.bbiRL012,
                this.bbiRE010,
                this.bbiRE011,
                this.bbiRE012,
                this.bbiRD001,
                this.bbiRD002,
                this.bbiRD003,
                this.bbiRD004,
                this.bbiRD005,
                this.bbiRD006,
                this.bbiRD007,
                this.bbiRD008,
                this.bbiRD009,
                this.bbiRD010,
                this.bbiRD011,
                this.bbiRD012,
                this.bbiRASBirimMaliyet,
                this.bbiRASMaliyetDagilim,
                this.bbiSiparisBayi,
                this.bbiFatura,
                this.bbiCekSenetBordro,
                this.bbiSevkiyatSatir,
                this.bbiStokFiyatGunlukCari,
                this.bbiCariDurumToplu,
                this.bbiTopluKod,
                this.bbiStokDurumToplu,
                this.bbiRASUretim,
                this.bbiRASGelir,
                this.bbiPersonelTopluOdeme,
                this.bbiSiparisToplu,
                this.bbiSiparis,
                this.bbiTeklif,
                this.bbiRASCariDurum,
                this.bbiRASStokDurum,
                this.bbiRASStokCariAnaliz,
                this.bbiRASPersonelEkstre,
                this.bbiRASGenelCariEkstre,
                this.bbiRASFirmaDurum,
                this.bbiRASStokListe,
                this.bbiSiparisDokum,
                this.bbiRASFaturaListe,
                this.bbiRASFaturaBABS,
                this.bbiRASGenelDurum,
                this.bbiRASMasrafEkstre,
                this.bbiStokIslemPlan,
                this.bbiStokKartToplu,
                this.bbiIrsFatGoster,
                this.bbiRASGenelPerEkstre,
                this.bbiRASTezgahDurum,
                this.bbiRASAlisSatis,
                this.bbiParametreler,
                this.bbiRASSevkiyatIade,
                this.bbiKonsolidasyon,
                this.bbiCariKartToplu,
                this.bbiRASDepoEkstre,
                this.bbiRASStokEkstre,
                this.bbiCSTopluOdendiCiro,
                this.bbiRASStokMaliyet,
                this.bbiMaliyetFiyat,
                this.bbiEvrakDuzelt,
                this.bbiSevkiyatMakbuz,
                this.bbiRASDepoArac,
                this.bbiRASCariIslem,
                this.bbiTIrsFatBilgi,
                this.bbiIslemPlan,
                this.bbiSevkiyatDizayn,
                this.bbiRASHareketsizCariler,
                this.bbiRASCariKart,
                this.bbiRASIrsaliyeListe,
                this.bbiPUMASKT,
                this.bbiRASIslemDonem,
                this.bbiServisEntegrasyon,
                this.bbiIrsaliye,
                this.bbiRASKartKullanim,
                this.bbiRASOrtalamaFiyat,
                this.bbiBorcAlacakPlan,
                this.bbiNesneIslemSifirla,
                this.bbiRaporTanim,
                this.bbiBayiSevkiyatDuzelt,
                this.bbiRASReceteMaliyet,
                this.bbiRASSevkiyatDokum,
                this.bbiRASFiyatBayi,
                this.bbiRASDepoDonem,
                this.bbiCevreselParametre,
                this.bbiPersonelHakedis,
                this.bbiRASKasaBankaEkstre,
                this.bbiSistemKilit,
                this.bbiDepoSifirla,
                this.bbiEFDuzenleyen,
                this.bbiEFParametre,
                this.bbiEFStokBirim,
                this.bbiRASPivot,
                this.bbiRASPivotSevkiyat,
                this.bbiRASCSDokum,
                this.bbiRASCSEkstre,
                this.bbiRASCSDurum,
                this.bbiRASGenelStokEkstre,
                this.bbiRASDepoStokMaliyet,
                this.bbiKIOSKCariPlan,
                this.bbiRASSevkiyatTahsilat,
                this.bbiRASStokTakip,
                this.bbiAjanda,
                this.bbiKartKonsolidasyon,
                this.bbiRASSevkiyatAnaliz,
                this.bbiMobilSubePlan,
                this.bbiSevkiyatDinamik,
                this.bbiStokGurupTanim,
                this.bbiEntegrasyon,
                this.bbiEFCariBilgi,
                this.bbiEIParametre,
                this.bbiEICariBilgi,
                this.bbiEHSatisUretimPrm,
                this.bbiRASKasaBankaDokum,
                this.bbiPOSTanim,
                this.bbiStokGurup,
                this.bbiRASSurucuEkstre,
                this.bbiRASTezgahSatis,
                this.bbiRASReceteDokum,
                this.bbiSeyirDefteri,
                this.bbiKIOSKTanim,
                this.bbiKIOSKEkranDizayn,
                this.bbiMobilAracTanim,
                this.bbiMobilAracSevkTanim,
                this.bbiMobilMasaTakipTanim,
                this.bbiMagazaMerkez,
                this.bbiMagazaSube,
                this.bbiMagazaStok,
                this.bbiSevkiyatPlan,
                this.bbiCSTopluBorcOdendi,
                this.bbiUstCariToplu,
                this.bbiHavuzTemizle,
                this.bbiStokSonFiyatGuncelle,
                this.bbiSevkiyatIrsaliye,
                this.bbiNesneVergiIstisna,
                this.bbiEISevk,
                this.bbiUretimHarcanan,
                this.bbiRASMaliyetGurup,
                this.bbiStokPaket,
                this.bbiMaliyetGurupTanim});
            this.rctMenu.Location = new System.Drawing.Point(0, 0);
            this.rctMenu.MaxItemId = 191;
            this.rctMenu.Name = "rctMenu";
            this.rctMenu.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
                this.rbpGuncel,
                this.rbpTanim,
                this.rbpIslem,
                this.rbpIrsFat,
                this.rbpCekSenet,
                this.rbpRapor,
                this.rbpRaporStandart,
                this.rbpRaporEkstra,
                this.rbpSistem});
            this.rctMenu.Size = new System.Drawing.Size(1200, 148);
            this.rctMenu.TabIndex = 0;
            // bbiStokKart
            this.bbiStokKart.Caption = "Stok Kart";
            this.bbiStokKart.Id = 1;
            this.bbiStokKart.Name = "bbiStokKart";
            this.bbiStokKart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCariKart
            this.bbiCariKart.Caption = "Cari Kart";
            this.bbiCariKart.Id = 2;
            this.bbiCariKart.Name = "bbiCariKart";
            this.bbiCariKart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiKasaBanka
            this.bbiKasaBanka.Caption = "Kasa / Banka";
            this.bbiKasaBanka.Id = 3;
            this.bbiKasaBanka.Name = "bbiKasaBanka";
            this.bbiKasaBanka.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiArac
            this.bbiArac.Caption = "Araç";
            this.bbiArac.Id = 4;
            this.bbiArac.Name = "bbiArac";
            this.bbiArac.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiPersonel
            this.bbiPersonel.Caption = "Personel";
            this.bbiPersonel.Id = 5;
            this.bbiPersonel.Name = "bbiPersonel";
            this.bbiPersonel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiGuzergahTanim
            this.bbiGuzergahTanim.Caption = "Güzergah Tanım";
            this.bbiGuzergahTanim.Id = 6;
            this.bbiGuzergahTanim.Name = "bbiGuzergahTanim";
            this.bbiGuzergahTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRecete
            this.bbiRecete.Caption = "Reçete";
            this.bbiRecete.Id = 7;
            this.bbiRecete.Name = "bbiRecete";
            this.bbiRecete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokFiyatGunluk
            this.bbiStokFiyatGunluk.Caption = "Günlük Stok Fiyat";
            this.bbiStokFiyatGunluk.Id = 8;
            this.bbiStokFiyatGunluk.Name = "bbiStokFiyatGunluk";
            this.bbiStokFiyatGunluk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiAracSevk
            this.bbiAracSevk.Caption = "Araç Sevk";
            this.bbiAracSevk.Id = 9;
            this.bbiAracSevk.Name = "bbiAracSevk";
            this.bbiAracSevk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSevkiyat
            this.bbiSevkiyat.Caption = "Sevkiyat";
            this.bbiSevkiyat.Id = 10;
            this.bbiSevkiyat.Name = "bbiSevkiyat";
            this.bbiSevkiyat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiPersonelIslem
            this.bbiPersonelIslem.Caption = "Personel İşlem";
            this.bbiPersonelIslem.Id = 11;
            this.bbiPersonelIslem.Name = "bbiPersonelIslem";
            this.bbiPersonelIslem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiKasaDefteri
            this.bbiKasaDefteri.Caption = "Kasa Defteri";
            this.bbiKasaDefteri.Id = 12;
            this.bbiKasaDefteri.Name = "bbiKasaDefteri";
            this.bbiKasaDefteri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiGHK
            this.bbiGHK.Caption = "GHK";
            this.bbiGHK.Id = 13;
            this.bbiGHK.Name = "bbiGHK";
            this.bbiGHK.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokHareket
            this.bbiStokHareket.Caption = "Stok Hareket";
            this.bbiStokHareket.Id = 14;
            this.bbiStokHareket.Name = "bbiStokHareket";
            this.bbiStokHareket.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCariHareket
            this.bbiCariHareket.Caption = "Cari Hareket";
            this.bbiCariHareket.Id = 15;
            this.bbiCariHareket.Name = "bbiCariHareket";
            this.bbiCariHareket.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCariMektup
            this.bbiCariMektup.Caption = "Cari Mektup";
            this.bbiCariMektup.Id = 188;
            this.bbiCariMektup.Name = "bbiCariMektup";
            this.bbiCariMektup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCekKart
            this.bbiCekKart.Caption = "Çek Kart";
            this.bbiCekKart.Id = 16;
            this.bbiCekKart.Name = "bbiCekKart";
            this.bbiCekKart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiTSEG
            this.bbiTSEG.Caption = "TSEG";
            this.bbiTSEG.Id = 17;
            this.bbiTSEG.Name = "bbiTSEG";
            this.bbiTSEG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiIrsFatDizayn
            this.bbiIrsFatDizayn.Caption = "İrsaliye / Fatura Dizayn";
            this.bbiIrsFatDizayn.Id = 18;
            this.bbiIrsFatDizayn.Name = "bbiIrsFatDizayn";
            this.bbiIrsFatDizayn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiTopluFatura
            this.bbiTopluFatura.Caption = "Toplu Fatura";
            this.bbiTopluFatura.Id = 19;
            this.bbiTopluFatura.Name = "bbiTopluFatura";
            this.bbiTopluFatura.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiBayiEkstre
            this.bbiBayiEkstre.Caption = "Bayi Ekstre";
            this.bbiBayiEkstre.Id = 20;
            this.bbiBayiEkstre.Name = "bbiBayiEkstre";
            this.bbiBayiEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCariEkstre
            this.bbiCariEkstre.Caption = "Cari Ekstre";
            this.bbiCariEkstre.Id = 21;
            this.bbiCariEkstre.Name = "bbiCariEkstre";
            this.bbiCariEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokluCariEkstre
            this.bbiStokluCariEkstre.Caption = "Stoklu Cari Ekstre";
            this.bbiStokluCariEkstre.Id = 22;
            this.bbiStokluCariEkstre.Name = "bbiStokluCariEkstre";
            this.bbiStokluCariEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMasrafEkstre
            this.bbiMasrafEkstre.Caption = "Masraf Ekstre";
            this.bbiMasrafEkstre.Id = 23;
            this.bbiMasrafEkstre.Name = "bbiMasrafEkstre";
            this.bbiMasrafEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiUrunEkstre
            this.bbiUrunEkstre.Caption = "Ürün Ekstre";
            this.bbiUrunEkstre.Id = 24;
            this.bbiUrunEkstre.Name = "bbiUrunEkstre";
            this.bbiUrunEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokEkstre
            this.bbiStokEkstre.Caption = "Stok Ekstre";
            this.bbiStokEkstre.Id = 25;
            this.bbiStokEkstre.Name = "bbiStokEkstre";
            this.bbiStokEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMakbuzTahsilat
            this.bbiMakbuzTahsilat.Caption = "Tahsilat Makbuzu";
            this.bbiMakbuzTahsilat.Id = 26;
            this.bbiMakbuzTahsilat.Name = "bbiMakbuzTahsilat";
            this.bbiMakbuzTahsilat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMakbuzTediye
            this.bbiMakbuzTediye.Caption = "Tediye Makbuzu";
            this.bbiMakbuzTediye.Id = 27;
            this.bbiMakbuzTediye.Name = "bbiMakbuzTediye";
            this.bbiMakbuzTediye.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSenetKart
            this.bbiSenetKart.Caption = "Senet Kart";
            this.bbiSenetKart.Id = 28;
            this.bbiSenetKart.Name = "bbiSenetKart";
            this.bbiSenetKart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiPOSVeriHazirla
            this.bbiPOSVeriHazirla.Caption = "POS Veri Hazırla";
            this.bbiPOSVeriHazirla.Id = 29;
            this.bbiPOSVeriHazirla.Name = "bbiPOSVeriHazirla";
            this.bbiPOSVeriHazirla.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMasrafTanim
            this.bbiMasrafTanim.Caption = "Masraf Tanım";
            this.bbiMasrafTanim.Id = 30;
            this.bbiMasrafTanim.Name = "bbiMasrafTanim";
            this.bbiMasrafTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRL001
            this.bbiRL001.Caption = "Rapor 1";
            this.bbiRL001.Id = 31;
            this.bbiRL001.Name = "bbiRL001";
            this.bbiRL001.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL002
            this.bbiRL002.Caption = "Rapor 2";
            this.bbiRL002.Id = 32;
            this.bbiRL002.Name = "bbiRL002";
            this.bbiRL002.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL003
            this.bbiRL003.Caption = "Rapor 3";
            this.bbiRL003.Id = 33;
            this.bbiRL003.Name = "bbiRL003";
            this.bbiRL003.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL004
            this.bbiRL004.Caption = "Rapor 4";
            this.bbiRL004.Id = 34;
            this.bbiRL004.Name = "bbiRL004";
            this.bbiRL004.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL005
            this.bbiRL005.Caption = "Rapor 5";
            this.bbiRL005.Id = 35;
            this.bbiRL005.Name = "bbiRL005";
            this.bbiRL005.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL006
            this.bbiRL006.Caption = "Rapor 6";
            this.bbiRL006.Id = 36;
            this.bbiRL006.Name = "bbiRL006";
            this.bbiRL006.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL007
            this.bbiRL007.Caption = "Rapor 7";
            this.bbiRL007.Id = 37;
            this.bbiRL007.Name = "bbiRL007";
            this.bbiRL007.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL008
            this.bbiRL008.Caption = "Rapor 8";
            this.bbiRL008.Id = 38;
            this.bbiRL008.Name = "bbiRL008";
            this.bbiRL008.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL009
            this.bbiRL009.Caption = "Rapor 9";
            this.bbiRL009.Id = 39;
            this.bbiRL009.Name = "bbiRL009";
            this.bbiRL009.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRE001
            this.bbiRE001.Caption = "Rapor 1";
            this.bbiRE001.Id = 40;
            this.bbiRE001.Name = "bbiRE001";
            this.bbiRE001.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE002
            this.bbiRE002.Caption = "Rapor 2";
            this.bbiRE002.Id = 41;
            this.bbiRE002.Name = "bbiRE002";
            this.bbiRE002.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE003
            this.bbiRE003.Caption = "Rapor 3";
            this.bbiRE003.Id = 42;
            this.bbiRE003.Name = "bbiRE003";
            this.bbiRE003.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE004
            this.bbiRE004.Caption = "Rapor 4";
            this.bbiRE004.Id = 43;
            this.bbiRE004.Name = "bbiRE004";
            this.bbiRE004.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE005
            this.bbiRE005.Caption = "Rapor 5";
            this.bbiRE005.Id = 44;
            this.bbiRE005.Name = "bbiRE005";
            this.bbiRE005.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE006
            this.bbiRE006.Caption = "Rapor 6";
            this.bbiRE006.Id = 45;
            this.bbiRE006.Name = "bbiRE006";
            this.bbiRE006.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE007
            this.bbiRE007.Caption = "Rapor 7";
            this.bbiRE007.Id = 46;
            this.bbiRE007.Name = "bbiRE007";
            this.bbiRE007.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE008
            this.bbiRE008.Caption = "Rapor 8";
            this.bbiRE008.Id = 47;
            this.bbiRE008.Name = "bbiRE008";
            this.bbiRE008.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE009
            this.bbiRE009.Caption = "Rapor 9";
            this.bbiRE009.Id = 48;
            this.bbiRE009.Name = "bbiRE009";
            this.bbiRE009.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRL010
            this.bbiRL010.Caption = "Rapor 10";
            this.bbiRL010.Id = 49;
            this.bbiRL010.Name = "bbiRL010";
            this.bbiRL010.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL011
            this.bbiRL011.Caption = "Rapor 11";
            this.bbiRL011.Id = 50;
            this.bbiRL011.Name = "bbiRL011";
            this.bbiRL011.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRL012
            this.bbiRL012.Caption = "Rapor 12";
            this.bbiRL012.Id = 51;
            this.bbiRL012.Name = "bbiRL012";
            this.bbiRL012.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporListe_ItemClick);
            // bbiRE010
            this.bbiRE010.Caption = "Rapor 10";
            this.bbiRE010.Id = 52;
            this.bbiRE010.Name = "bbiRE010";
            this.bbiRE010.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE011
            this.bbiRE011.Caption = "Rapor 11";
            this.bbiRE011.Id = 53;
            this.bbiRE011.Name = "bbiRE011";
            this.bbiRE011.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRE012
            this.bbiRE012.Caption = "Rapor 12";
            this.bbiRE012.Id = 54;
            this.bbiRE012.Name = "bbiRE012";
            this.bbiRE012.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporEkstre_ItemClick);
            // bbiRD001
            this.bbiRD001.Caption = "Rapor 1";
            this.bbiRD001.Id = 55;
            this.bbiRD001.Name = "bbiRD001";
            this.bbiRD001.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD002
            this.bbiRD002.Caption = "Rapor 2";
            this.bbiRD002.Id = 56;
            this.bbiRD002.Name = "bbiRD002";
            this.bbiRD002.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD003
            this.bbiRD003.Caption = "Rapor 3";
            this.bbiRD003.Id = 57;
            this.bbiRD003.Name = "bbiRD003";
            this.bbiRD003.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD004
            this.bbiRD004.Caption = "Rapor 4";
            this.bbiRD004.Id = 58;
            this.bbiRD004.Name = "bbiRD004";
            this.bbiRD004.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD005
            this.bbiRD005.Caption = "Rapor 5";
            this.bbiRD005.Id = 59;
            this.bbiRD005.Name = "bbiRD005";
            this.bbiRD005.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD006
            this.bbiRD006.Caption = "Rapor 6";
            this.bbiRD006.Id = 60;
            this.bbiRD006.Name = "bbiRD006";
            this.bbiRD006.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD007
            this.bbiRD007.Caption = "Rapor 7";
            this.bbiRD007.Id = 61;
            this.bbiRD007.Name = "bbiRD007";
            this.bbiRD007.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD008
            this.bbiRD008.Caption = "Rapor 8";
            this.bbiRD008.Id = 62;
            this.bbiRD008.Name = "bbiRD008";
            this.bbiRD008.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD009
            this.bbiRD009.Caption = "Rapor 9";
            this.bbiRD009.Id = 63;
            this.bbiRD009.Name = "bbiRD009";
            this.bbiRD009.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD010
            this.bbiRD010.Caption = "Rapor 10";
            this.bbiRD010.Id = 64;
            this.bbiRD010.Name = "bbiRD010";
            this.bbiRD010.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD011
            this.bbiRD011.Caption = "Rapor 11";
            this.bbiRD011.Id = 65;
            this.bbiRD011.Name = "bbiRD011";
            this.bbiRD011.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRD012
            this.bbiRD012.Caption = "Rapor 12";
            this.bbiRD012.Id = 66;
            this.bbiRD012.Name = "bbiRD012";
            this.bbiRD012.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RaporDiger_ItemClick);
            // bbiRASBirimMaliyet
            this.bbiRASBirimMaliyet.Caption = "Birim Maliyet Raporu";
            this.bbiRASBirimMaliyet.Id = 67;
            this.bbiRASBirimMaliyet.Name = "bbiRASBirimMaliyet";
            this.bbiRASBirimMaliyet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASMaliyetDagilim
            this.bbiRASMaliyetDagilim.Caption = "Maliyet Dağılım Raporu";
            this.bbiRASMaliyetDagilim.Id = 68;
            this.bbiRASMaliyetDagilim.Name = "bbiRASMaliyetDagilim";
            this.bbiRASMaliyetDagilim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSiparisBayi
            this.bbiSiparisBayi.Caption = "Bayi Sipariş";
            this.bbiSiparisBayi.Id = 69;
            this.bbiSiparisBayi.Name = "bbiSiparisBayi";
            this.bbiSiparisBayi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiFatura
            this.bbiFatura.Caption = "Fatura";
            this.bbiFatura.Id = 70;
            this.bbiFatura.Name = "bbiFatura";
            this.bbiFatura.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCekSenetBordro
            this.bbiCekSenetBordro.Caption = "Çek / Senet Bordro";
            this.bbiCekSenetBordro.Id = 71;
            this.bbiCekSenetBordro.Name = "bbiCekSenetBordro";
            this.bbiCekSenetBordro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSevkiyatSatir
            this.bbiSevkiyatSatir.Caption = "Sevkiyat Satır";
            this.bbiSevkiyatSatir.Id = 72;
            this.bbiSevkiyatSatir.Name = "bbiSevkiyatSatir";
            this.bbiSevkiyatSatir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokFiyatGunlukCari
            this.bbiStokFiyatGunlukCari.Caption = "Cari Günlük Stok Fiyat";
            this.bbiStokFiyatGunlukCari.Id = 73;
            this.bbiStokFiyatGunlukCari.Name = "bbiStokFiyatGunlukCari";
            this.bbiStokFiyatGunlukCari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCariDurumToplu
            this.bbiCariDurumToplu.Caption = "Toplu Cari Durum";
            this.bbiCariDurumToplu.Id = 74;
            this.bbiCariDurumToplu.Name = "bbiCariDurumToplu";
            this.bbiCariDurumToplu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiTopluKod
            this.bbiTopluKod.Caption = "Toplu Kod";
            this.bbiTopluKod.Id = 75;
            this.bbiTopluKod.Name = "bbiTopluKod";
            this.bbiTopluKod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokDurumToplu
            this.bbiStokDurumToplu.Caption = "Toplu Stok Durum";
            this.bbiStokDurumToplu.Id = 76;
            this.bbiStokDurumToplu.Name = "bbiStokDurumToplu";
            this.bbiStokDurumToplu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASUretim
            this.bbiRASUretim.Caption = "Üretim Raporu";
            this.bbiRASUretim.Id = 77;
            this.bbiRASUretim.Name = "bbiRASUretim";
            this.bbiRASUretim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASGelir
            this.bbiRASGelir.Caption = "Gelir Raporu";
            this.bbiRASGelir.Id = 78;
            this.bbiRASGelir.Name = "bbiRASGelir";
            this.bbiRASGelir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiPersonelTopluOdeme
            this.bbiPersonelTopluOdeme.Caption = "Personel Toplu Ödeme";
            this.bbiPersonelTopluOdeme.Id = 79;
            this.bbiPersonelTopluOdeme.Name = "bbiPersonelTopluOdeme";
            this.bbiPersonelTopluOdeme.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSiparisToplu
            this.bbiSiparisToplu.Caption = "Toplu Sipariş";
            this.bbiSiparisToplu.Id = 80;
            this.bbiSiparisToplu.Name = "bbiSiparisToplu";
            this.bbiSiparisToplu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSiparis
            this.bbiSiparis.Caption = "Sipariş";
            this.bbiSiparis.Id = 81;
            this.bbiSiparis.Name = "bbiSiparis";
            this.bbiSiparis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiTeklif
            this.bbiTeklif.Caption = "Teklif";
            this.bbiTeklif.Id = 82;
            this.bbiTeklif.Name = "bbiTeklif";
            this.bbiTeklif.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASCariDurum
            this.bbiRASCariDurum.Caption = "Cari Durum Raporu";
            this.bbiRASCariDurum.Id = 83;
            this.bbiRASCariDurum.Name = "bbiRASCariDurum";
            this.bbiRASCariDurum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASStokDurum
            this.bbiRASStokDurum.Caption = "Stok Durum Raporu";
            this.bbiRASStokDurum.Id = 84;
            this.bbiRASStokDurum.Name = "bbiRASStokDurum";
            this.bbiRASStokDurum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASStokCariAnaliz
            this.bbiRASStokCariAnaliz.Caption = "Stok Cari Analiz Raporu";
            this.bbiRASStokCariAnaliz.Id = 85;
            this.bbiRASStokCariAnaliz.Name = "bbiRASStokCariAnaliz";
            this.bbiRASStokCariAnaliz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASPersonelEkstre
            this.bbiRASPersonelEkstre.Caption = "Personel Ekstre Raporu";
            this.bbiRASPersonelEkstre.Id = 86;
            this.bbiRASPersonelEkstre.Name = "bbiRASPersonelEkstre";
            this.bbiRASPersonelEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASGenelCariEkstre
            this.bbiRASGenelCariEkstre.Caption = "Genel Cari Ekstre Raporu";
            this.bbiRASGenelCariEkstre.Id = 87;
            this.bbiRASGenelCariEkstre.Name = "bbiRASGenelCariEkstre";
            this.bbiRASGenelCariEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASFirmaDurum
            this.bbiRASFirmaDurum.Caption = "Firma Durum Raporu";
            this.bbiRASFirmaDurum.Id = 88;
            this.bbiRASFirmaDurum.Name = "bbiRASFirmaDurum";
            this.bbiRASFirmaDurum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASStokListe
            this.bbiRASStokListe.Caption = "Stok Liste Raporu";
            this.bbiRASStokListe.Id = 89;
            this.bbiRASStokListe.Name = "bbiRASStokListe";
            this.bbiRASStokListe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSiparisDokum
            this.bbiSiparisDokum.Caption = "Sipariş Döküm";
            this.bbiSiparisDokum.Id = 90;
            this.bbiSiparisDokum.Name = "bbiSiparisDokum";
            this.bbiSiparisDokum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASFaturaListe
            this.bbiRASFaturaListe.Caption = "Fatura Liste Raporu";
            this.bbiRASFaturaListe.Id = 91;
            this.bbiRASFaturaListe.Name = "bbiRASFaturaListe";
            this.bbiRASFaturaListe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASFaturaBABS
            this.bbiRASFaturaBABS.Caption = "Fatura BA/BS Raporu";
            this.bbiRASFaturaBABS.Id = 92;
            this.bbiRASFaturaBABS.Name = "bbiRASFaturaBABS";
            this.bbiRASFaturaBABS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASGenelDurum
            this.bbiRASGenelDurum.Caption = "Genel Durum Raporu";
            this.bbiRASGenelDurum.Id = 93;
            this.bbiRASGenelDurum.Name = "bbiRASGenelDurum";
            this.bbiRASGenelDurum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASMasrafEkstre
            this.bbiRASMasrafEkstre.Caption = "Masraf Ekstre Raporu";
            this.bbiRASMasrafEkstre.Id = 94;
            this.bbiRASMasrafEkstre.Name = "bbiRASMasrafEkstre";
            this.bbiRASMasrafEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokIslemPlan
            this.bbiStokIslemPlan.Caption = "Stok İşlem Planı";
            this.bbiStokIslemPlan.Id = 95;
            this.bbiStokIslemPlan.Name = "bbiStokIslemPlan";
            this.bbiStokIslemPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokKartToplu
            this.bbiStokKartToplu.Caption = "Toplu Stok Kart";
            this.bbiStokKartToplu.Id = 96;
            this.bbiStokKartToplu.Name = "bbiStokKartToplu";
            this.bbiStokKartToplu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiIrsFatGoster
            this.bbiIrsFatGoster.Caption = "İrsaliye / Fatura Göster";
            this.bbiIrsFatGoster.Id = 97;
            this.bbiIrsFatGoster.Name = "bbiIrsFatGoster";
            this.bbiIrsFatGoster.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASGenelPerEkstre
            this.bbiRASGenelPerEkstre.Caption = "Genel Personel Ekstre Raporu";
            this.bbiRASGenelPerEkstre.Id = 98;
            this.bbiRASGenelPerEkstre.Name = "bbiRASGenelPerEkstre";
            this.bbiRASGenelPerEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASTezgahDurum
            this.bbiRASTezgahDurum.Caption = "Tezgah Durum Raporu";
            this.bbiRASTezgahDurum.Id = 99;
            this.bbiRASTezgahDurum.Name = "bbiRASTezgahDurum";
            this.bbiRASTezgahDurum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASAlisSatis
            this.bbiRASAlisSatis.Caption = "Alış Satış Raporu";
            this.bbiRASAlisSatis.Id = 100;
            this.bbiRASAlisSatis.Name = "bbiRASAlisSatis";
            this.bbiRASAlisSatis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiParametreler
            this.bbiParametreler.Caption = "Parametreler";
            this.bbiParametreler.Id = 101;
            this.bbiParametreler.Name = "bbiParametreler";
            this.bbiParametreler.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASSevkiyatIade
            this.bbiRASSevkiyatIade.Caption = "Sevkiyat İade Raporu";
            this.bbiRASSevkiyatIade.Id = 102;
            this.bbiRASSevkiyatIade.Name = "bbiRASSevkiyatIade";
            this.bbiRASSevkiyatIade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiKonsolidasyon
            this.bbiKonsolidasyon.Caption = "Konsolidasyon";
            this.bbiKonsolidasyon.Id = 103;
            this.bbiKonsolidasyon.Name = "bbiKonsolidasyon";
            this.bbiKonsolidasyon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCariKartToplu
            this.bbiCariKartToplu.Caption = "Toplu Cari Kart";
            this.bbiCariKartToplu.Id = 104;
            this.bbiCariKartToplu.Name = "bbiCariKartToplu";
            this.bbiCariKartToplu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASDepoEkstre
            this.bbiRASDepoEkstre.Caption = "Depo Ekstre Raporu";
            this.bbiRASDepoEkstre.Id = 105;
            this.bbiRASDepoEkstre.Name = "bbiRASDepoEkstre";
            this.bbiRASDepoEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASStokEkstre
            this.bbiRASStokEkstre.Caption = "Stok Ekstre Raporu";
            this.bbiRASStokEkstre.Id = 106;
            this.bbiRASStokEkstre.Name = "bbiRASStokEkstre";
            this.bbiRASStokEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCSTopluOdendiCiro
            this.bbiCSTopluOdendiCiro.Caption = "Toplu Ödendi / Ciro";
            this.bbiCSTopluOdendiCiro.Id = 107;
            this.bbiCSTopluOdendiCiro.Name = "bbiCSTopluOdendiCiro";
            this.bbiCSTopluOdendiCiro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASStokMaliyet
            this.bbiRASStokMaliyet.Caption = "Stok Maliyet Raporu";
            this.bbiRASStokMaliyet.Id = 108;
            this.bbiRASStokMaliyet.Name = "bbiRASStokMaliyet";
            this.bbiRASStokMaliyet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMaliyetFiyat
            this.bbiMaliyetFiyat.Caption = "Maliyet Fiyat";
            this.bbiMaliyetFiyat.Id = 109;
            this.bbiMaliyetFiyat.Name = "bbiMaliyetFiyat";
            this.bbiMaliyetFiyat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiEvrakDuzelt
            this.bbiEvrakDuzelt.Caption = "Evrak Düzelt";
            this.bbiEvrakDuzelt.Id = 110;
            this.bbiEvrakDuzelt.Name = "bbiEvrakDuzelt";
            this.bbiEvrakDuzelt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSevkiyatMakbuz
            this.bbiSevkiyatMakbuz.Caption = "Sevkiyat Makbuz";
            this.bbiSevkiyatMakbuz.Id = 111;
            this.bbiSevkiyatMakbuz.Name = "bbiSevkiyatMakbuz";
            this.bbiSevkiyatMakbuz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASDepoArac
            this.bbiRASDepoArac.Caption = "Depo Araç Raporu";
            this.bbiRASDepoArac.Id = 112;
            this.bbiRASDepoArac.Name = "bbiRASDepoArac";
            this.bbiRASDepoArac.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASCariIslem
            this.bbiRASCariIslem.Caption = "Cari İşlem Raporu";
            this.bbiRASCariIslem.Id = 113;
            this.bbiRASCariIslem.Name = "bbiRASCariIslem";
            this.bbiRASCariIslem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiTIrsFatBilgi
            this.bbiTIrsFatBilgi.Caption = "Toplu İrsaliye / Fatura Bilgi";
            this.bbiTIrsFatBilgi.Id = 114;
            this.bbiTIrsFatBilgi.Name = "bbiTIrsFatBilgi";
            this.bbiTIrsFatBilgi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiIslemPlan
            this.bbiIslemPlan.Caption = "İşlem Planı";
            this.bbiIslemPlan.Id = 115;
            this.bbiIslemPlan.Name = "bbiIslemPlan";
            this.bbiIslemPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSevkiyatDizayn
            this.bbiSevkiyatDizayn.Caption = "Sevkiyat Dizayn";
            this.bbiSevkiyatDizayn.Id = 116;
            this.bbiSevkiyatDizayn.Name = "bbiSevkiyatDizayn";
            this.bbiSevkiyatDizayn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASHareketsizCariler
            this.bbiRASHareketsizCariler.Caption = "Hareketsiz Cariler Raporu";
            this.bbiRASHareketsizCariler.Id = 117;
            this.bbiRASHareketsizCariler.Name = "bbiRASHareketsizCariler";
            this.bbiRASHareketsizCariler.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASCariKart
            this.bbiRASCariKart.Caption = "Cari Kart Raporu";
            this.bbiRASCariKart.Id = 118;
            this.bbiRASCariKart.Name = "bbiRASCariKart";
            this.bbiRASCariKart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASIrsaliyeListe
            this.bbiRASIrsaliyeListe.Caption = "İrsaliye Liste Raporu";
            this.bbiRASIrsaliyeListe.Id = 119;
            this.bbiRASIrsaliyeListe.Name = "bbiRASIrsaliyeListe";
            this.bbiRASIrsaliyeListe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiPUMASKT
            this.bbiPUMASKT.Caption = "Son Kullanma Tarihi";
            this.bbiPUMASKT.Id = 120;
            this.bbiPUMASKT.Name = "bbiPUMASKT";
            this.bbiPUMASKT.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiPUMASKT_ItemClick);
            // bbiRASIslemDonem
            this.bbiRASIslemDonem.Caption = "İşlem Dönem Raporu";
            this.bbiRASIslemDonem.Id = 121;
            this.bbiRASIslemDonem.Name = "bbiRASIslemDonem";
            this.bbiRASIslemDonem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiServisEntegrasyon
            this.bbiServisEntegrasyon.Caption = "Servis Entegrasyon";
            this.bbiServisEntegrasyon.Id = 122;
            this.bbiServisEntegrasyon.Name = "bbiServisEntegrasyon";
            this.bbiServisEntegrasyon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiIrsaliye
            this.bbiIrsaliye.Caption = "İrsaliye";
            this.bbiIrsaliye.Id = 123;
            this.bbiIrsaliye.Name = "bbiIrsaliye";
            this.bbiIrsaliye.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASKartKullanim
            this.bbiRASKartKullanim.Caption = "Kart Kullanım Raporu";
            this.bbiRASKartKullanim.Id = 124;
            this.bbiRASKartKullanim.Name = "bbiRASKartKullanim";
            this.bbiRASKartKullanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASOrtalamaFiyat
            this.bbiRASOrtalamaFiyat.Caption = "Ortalama Fiyat Raporu";
            this.bbiRASOrtalamaFiyat.Id = 125;
            this.bbiRASOrtalamaFiyat.Name = "bbiRASOrtalamaFiyat";
            this.bbiRASOrtalamaFiyat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiBorcAlacakPlan
            this.bbiBorcAlacakPlan.Caption = "Borç Alacak Planı";
            this.bbiBorcAlacakPlan.Id = 126;
            this.bbiBorcAlacakPlan.Name = "bbiBorcAlacakPlan";
            this.bbiBorcAlacakPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiNesneIslemSifirla
            this.bbiNesneIslemSifirla.Caption = "Nesne İşlemlerini Sıfırla";
            this.bbiNesneIslemSifirla.Id = 127;
            this.bbiNesneIslemSifirla.Name = "bbiNesneIslemSifirla";
            this.bbiNesneIslemSifirla.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNesneIslemSifirla_ItemClick);
            // bbiRaporTanim
            this.bbiRaporTanim.Caption = "Rapor Tanım";
            this.bbiRaporTanim.Id = 128;
            this.bbiRaporTanim.Name = "bbiRaporTanim";
            this.bbiRaporTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiBayiSevkiyatDuzelt
            this.bbiBayiSevkiyatDuzelt.Caption = "Bayi Sevkiyat Düzelt";
            this.bbiBayiSevkiyatDuzelt.Id = 129;
            this.bbiBayiSevkiyatDuzelt.Name = "bbiBayiSevkiyatDuzelt";
            this.bbiBayiSevkiyatDuzelt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASReceteMaliyet
            this.bbiRASReceteMaliyet.Caption = "Reçete Maliyet Raporu";
            this.bbiRASReceteMaliyet.Id = 130;
            this.bbiRASReceteMaliyet.Name = "bbiRASReceteMaliyet";
            this.bbiRASReceteMaliyet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASSevkiyatDokum
            this.bbiRASSevkiyatDokum.Caption = "Sevkiyat Döküm Raporu";
            this.bbiRASSevkiyatDokum.Id = 131;
            this.bbiRASSevkiyatDokum.Name = "bbiRASSevkiyatDokum";
            this.bbiRASSevkiyatDokum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASFiyatBayi
            this.bbiRASFiyatBayi.Caption = "Bayi Fiyat Raporu";
            this.bbiRASFiyatBayi.Id = 132;
            this.bbiRASFiyatBayi.Name = "bbiRASFiyatBayi";
            this.bbiRASFiyatBayi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASDepoDonem
            this.bbiRASDepoDonem.Caption = "Depo Dönem Raporu";
            this.bbiRASDepoDonem.Id = 133;
            this.bbiRASDepoDonem.Name = "bbiRASDepoDonem";
            this.bbiRASDepoDonem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCevreselParametre
            this.bbiCevreselParametre.Caption = "Çevresel Parametre";
            this.bbiCevreselParametre.Id = 134;
            this.bbiCevreselParametre.Name = "bbiCevreselParametre";
            this.bbiCevreselParametre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiPersonelHakedis
            this.bbiPersonelHakedis.Caption = "Personel Hakediş";
            this.bbiPersonelHakedis.Id = 135;
            this.bbiPersonelHakedis.Name = "bbiPersonelHakedis";
            this.bbiPersonelHakedis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASKasaBankaEkstre
            this.bbiRASKasaBankaEkstre.Caption = "Kasa / Banka Ekstre Raporu";
            this.bbiRASKasaBankaEkstre.Id = 136;
            this.bbiRASKasaBankaEkstre.Name = "bbiRASKasaBankaEkstre";
            this.bbiRASKasaBankaEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSistemKilit
            this.bbiSistemKilit.Caption = "Sistemi Kilitle";
            this.bbiSistemKilit.Id = 137;
            this.bbiSistemKilit.Name = "bbiSistemKilit";
            this.bbiSistemKilit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiDepoSifirla
            this.bbiDepoSifirla.Caption = "Depo Sıfırla";
            this.bbiDepoSifirla.Id = 138;
            this.bbiDepoSifirla.Name = "bbiDepoSifirla";
            this.bbiDepoSifirla.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiEFDuzenleyen
            this.bbiEFDuzenleyen.Caption = "e-Fatura Düzenleyen";
            this.bbiEFDuzenleyen.Id = 139;
            this.bbiEFDuzenleyen.Name = "bbiEFDuzenleyen";
            this.bbiEFDuzenleyen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiEFParametre
            this.bbiEFParametre.Caption = "e-Fatura Parametre";
            this.bbiEFParametre.Id = 140;
            this.bbiEFParametre.Name = "bbiEFParametre";
            this.bbiEFParametre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiEFStokBirim
            this.bbiEFStokBirim.Caption = "e-Fatura Stok Birim";
            this.bbiEFStokBirim.Id = 141;
            this.bbiEFStokBirim.Name = "bbiEFStokBirim";
            this.bbiEFStokBirim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASPivot
            this.bbiRASPivot.Caption = "Pivot Rapor";
            this.bbiRASPivot.Id = 142;
            this.bbiRASPivot.Name = "bbiRASPivot";
            this.bbiRASPivot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASPivotSevkiyat
            this.bbiRASPivotSevkiyat.Caption = "Sevkiyat Pivot Raporu";
            this.bbiRASPivotSevkiyat.Id = 143;
            this.bbiRASPivotSevkiyat.Name = "bbiRASPivotSevkiyat";
            this.bbiRASPivotSevkiyat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASCSDokum
            this.bbiRASCSDokum.Caption = "Çek / Senet Döküm Raporu";
            this.bbiRASCSDokum.Id = 144;
            this.bbiRASCSDokum.Name = "bbiRASCSDokum";
            this.bbiRASCSDokum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASCSEkstre
            this.bbiRASCSEkstre.Caption = "Çek / Senet Ekstre Raporu";
            this.bbiRASCSEkstre.Id = 145;
            this.bbiRASCSEkstre.Name = "bbiRASCSEkstre";
            this.bbiRASCSEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASCSDurum
            this.bbiRASCSDurum.Caption = "Çek / Senet Durum Raporu";
            this.bbiRASCSDurum.Id = 146;
            this.bbiRASCSDurum.Name = "bbiRASCSDurum";
            this.bbiRASCSDurum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASGenelStokEkstre
            this.bbiRASGenelStokEkstre.Caption = "Genel Stok Ekstre Raporu";
            this.bbiRASGenelStokEkstre.Id = 147;
            this.bbiRASGenelStokEkstre.Name = "bbiRASGenelStokEkstre";
            this.bbiRASGenelStokEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASDepoStokMaliyet
            this.bbiRASDepoStokMaliyet.Caption = "Depo Stok Maliyet Raporu";
            this.bbiRASDepoStokMaliyet.Id = 148;
            this.bbiRASDepoStokMaliyet.Name = "bbiRASDepoStokMaliyet";
            this.bbiRASDepoStokMaliyet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiKIOSKCariPlan
            this.bbiKIOSKCariPlan.Caption = "KIOSK Cari Planı";
            this.bbiKIOSKCariPlan.Id = 149;
            this.bbiKIOSKCariPlan.Name = "bbiKIOSKCariPlan";
            this.bbiKIOSKCariPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASSevkiyatTahsilat
            this.bbiRASSevkiyatTahsilat.Caption = "Sevkiyat Tahsilat Raporu";
            this.bbiRASSevkiyatTahsilat.Id = 150;
            this.bbiRASSevkiyatTahsilat.Name = "bbiRASSevkiyatTahsilat";
            this.bbiRASSevkiyatTahsilat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASStokTakip
            this.bbiRASStokTakip.Caption = "Stok Takip Raporu";
            this.bbiRASStokTakip.Id = 151;
            this.bbiRASStokTakip.Name = "bbiRASStokTakip";
            this.bbiRASStokTakip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiAjanda
            this.bbiAjanda.Caption = "Ajanda";
            this.bbiAjanda.Id = 152;
            this.bbiAjanda.Name = "bbiAjanda";
            this.bbiAjanda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiKartKonsolidasyon
            this.bbiKartKonsolidasyon.Caption = "Kart Konsolidasyon";
            this.bbiKartKonsolidasyon.Id = 153;
            this.bbiKartKonsolidasyon.Name = "bbiKartKonsolidasyon";
            this.bbiKartKonsolidasyon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASSevkiyatAnaliz
            this.bbiRASSevkiyatAnaliz.Caption = "Sevkiyat Analiz Raporu";
            this.bbiRASSevkiyatAnaliz.Id = 154;
            this.bbiRASSevkiyatAnaliz.Name = "bbiRASSevkiyatAnaliz";
            this.bbiRASSevkiyatAnaliz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMobilSubePlan
            this.bbiMobilSubePlan.Caption = "Mobil Şube Planı";
            this.bbiMobilSubePlan.Id = 155;
            this.bbiMobilSubePlan.Name = "bbiMobilSubePlan";
            this.bbiMobilSubePlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSevkiyatDinamik
            this.bbiSevkiyatDinamik.Caption = "Dinamik Sevkiyat";
            this.bbiSevkiyatDinamik.Id = 156;
            this.bbiSevkiyatDinamik.Name = "bbiSevkiyatDinamik";
            this.bbiSevkiyatDinamik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokGurupTanim
            this.bbiStokGurupTanim.Caption = "Stok Grup Tanım";
            this.bbiStokGurupTanim.Id = 157;
            this.bbiStokGurupTanim.Name = "bbiStokGurupTanim";
            this.bbiStokGurupTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiEntegrasyon
            this.bbiEntegrasyon.Caption = "Entegrasyon";
            this.bbiEntegrasyon.Id = 158;
            this.bbiEntegrasyon.Name = "bbiEntegrasyon";
            this.bbiEntegrasyon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiEFCariBilgi
            this.bbiEFCariBilgi.Caption = "e-Fatura Cari Bilgi";
            this.bbiEFCariBilgi.Id = 159;
            this.bbiEFCariBilgi.Name = "bbiEFCariBilgi";
            this.bbiEFCariBilgi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCariBilgi_ItemClick);
            // bbiEIParametre
            this.bbiEIParametre.Caption = "e-İrsaliye Parametre";
            this.bbiEIParametre.Id = 160;
            this.bbiEIParametre.Name = "bbiEIParametre";
            this.bbiEIParametre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiEICariBilgi
            this.bbiEICariBilgi.Caption = "e-İrsaliye Cari Bilgi";
            this.bbiEICariBilgi.Id = 161;
            this.bbiEICariBilgi.Name = "bbiEICariBilgi";
            this.bbiEICariBilgi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCariBilgi_ItemClick);
            // bbiEHSatisUretimPrm
            this.bbiEHSatisUretimPrm.Caption = "EH Satış Üretim Parametre";
            this.bbiEHSatisUretimPrm.Id = 162;
            this.bbiEHSatisUretimPrm.Name = "bbiEHSatisUretimPrm";
            this.bbiEHSatisUretimPrm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASKasaBankaDokum
            this.bbiRASKasaBankaDokum.Caption = "Kasa / Banka Döküm Raporu";
            this.bbiRASKasaBankaDokum.Id = 163;
            this.bbiRASKasaBankaDokum.Name = "bbiRASKasaBankaDokum";
            this.bbiRASKasaBankaDokum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiPOSTanim
            this.bbiPOSTanim.Caption = "POS Tanım";
            this.bbiPOSTanim.Id = 164;
            this.bbiPOSTanim.Name = "bbiPOSTanim";
            this.bbiPOSTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokGurup
            this.bbiStokGurup.Caption = "Stok Grup";
            this.bbiStokGurup.Id = 165;
            this.bbiStokGurup.Name = "bbiStokGurup";
            this.bbiStokGurup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASSurucuEkstre
            this.bbiRASSurucuEkstre.Caption = "Sürücü Ekstre Raporu";
            this.bbiRASSurucuEkstre.Id = 166;
            this.bbiRASSurucuEkstre.Name = "bbiRASSurucuEkstre";
            this.bbiRASSurucuEkstre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASTezgahSatis
            this.bbiRASTezgahSatis.Caption = "Tezgah Satış Raporu";
            this.bbiRASTezgahSatis.Id = 167;
            this.bbiRASTezgahSatis.Name = "bbiRASTezgahSatis";
            this.bbiRASTezgahSatis.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASReceteDokum
            this.bbiRASReceteDokum.Caption = "Reçete Döküm Raporu";
            this.bbiRASReceteDokum.Id = 168;
            this.bbiRASReceteDokum.Name = "bbiRASReceteDokum";
            this.bbiRASReceteDokum.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSeyirDefteri
            this.bbiSeyirDefteri.Caption = "Seyir Defteri";
            this.bbiSeyirDefteri.Id = 169;
            this.bbiSeyirDefteri.Name = "bbiSeyirDefteri";
            this.bbiSeyirDefteri.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiKIOSKTanim
            this.bbiKIOSKTanim.Caption = "KIOSK Tanım";
            this.bbiKIOSKTanim.Id = 170;
            this.bbiKIOSKTanim.Name = "bbiKIOSKTanim";
            this.bbiKIOSKTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiKIOSKEkranDizayn
            this.bbiKIOSKEkranDizayn.Caption = "KIOSK Ekran Dizayn";
            this.bbiKIOSKEkranDizayn.Id = 171;
            this.bbiKIOSKEkranDizayn.Name = "bbiKIOSKEkranDizayn";
            this.bbiKIOSKEkranDizayn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMobilAracTanim
            this.bbiMobilAracTanim.Caption = "Mobil Araç Tanım";
            this.bbiMobilAracTanim.Id = 172;
            this.bbiMobilAracTanim.Name = "bbiMobilAracTanim";
            this.bbiMobilAracTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMobilAracSevkTanim
            this.bbiMobilAracSevkTanim.Caption = "Mobil Araç Sevk Tanım";
            this.bbiMobilAracSevkTanim.Id = 173;
            this.bbiMobilAracSevkTanim.Name = "bbiMobilAracSevkTanim";
            this.bbiMobilAracSevkTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMobilMasaTakipTanim
            this.bbiMobilMasaTakipTanim.Caption = "Mobil Masa Takip Tanım";
            this.bbiMobilMasaTakipTanim.Id = 174;
            this.bbiMobilMasaTakipTanim.Name = "bbiMobilMasaTakipTanim";
            this.bbiMobilMasaTakipTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMagazaMerkez
            this.bbiMagazaMerkez.Caption = "Mağaza Merkez";
            this.bbiMagazaMerkez.Id = 175;
            this.bbiMagazaMerkez.Name = "bbiMagazaMerkez";
            this.bbiMagazaMerkez.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMagazaSube
            this.bbiMagazaSube.Caption = "Mağaza Şube";
            this.bbiMagazaSube.Id = 176;
            this.bbiMagazaSube.Name = "bbiMagazaSube";
            this.bbiMagazaSube.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMagazaStok
            this.bbiMagazaStok.Caption = "Mağaza Stok";
            this.bbiMagazaStok.Id = 177;
            this.bbiMagazaStok.Name = "bbiMagazaStok";
            this.bbiMagazaStok.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiSevkiyatPlan
            this.bbiSevkiyatPlan.Caption = "Sevkiyat Planı";
            this.bbiSevkiyatPlan.Id = 178;
            this.bbiSevkiyatPlan.Name = "bbiSevkiyatPlan";
            this.bbiSevkiyatPlan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiCSTopluBorcOdendi
            this.bbiCSTopluBorcOdendi.Caption = "Toplu Borç Ödendi";
            this.bbiCSTopluBorcOdendi.Id = 179;
            this.bbiCSTopluBorcOdendi.Name = "bbiCSTopluBorcOdendi";
            this.bbiCSTopluBorcOdendi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiUstCariToplu
            this.bbiUstCariToplu.Caption = "Toplu Üst Cari";
            this.bbiUstCariToplu.Id = 180;
            this.bbiUstCariToplu.Name = "bbiUstCariToplu";
            this.bbiUstCariToplu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiHavuzTemizle
            this.bbiHavuzTemizle.Caption = "Havuz Temizle";
            this.bbiHavuzTemizle.Id = 181;
            this.bbiHavuzTemizle.Name = "bbiHavuzTemizle";
            this.bbiHavuzTemizle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokSonFiyatGuncelle
            this.bbiStokSonFiyatGuncelle.Caption = "Stok Son Fiyat Güncelle";
            this.bbiStokSonFiyatGuncelle.Id = 182;
            this.bbiStokSonFiyatGuncelle.Name = "bbiStokSonFiyatGuncelle";
            this.bbiStokSonFiyatGuncelle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiStokSonFiyatGuncelle_ItemClick);
            // bbiSevkiyatIrsaliye
            this.bbiSevkiyatIrsaliye.Caption = "Sevkiyat İrsaliye";
            this.bbiSevkiyatIrsaliye.Id = 183;
            this.bbiSevkiyatIrsaliye.Name = "bbiSevkiyatIrsaliye";
            this.bbiSevkiyatIrsaliye.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiNesneVergiIstisna
            this.bbiNesneVergiIstisna.Caption = "Nesne Vergi İstisna";
            this.bbiNesneVergiIstisna.Id = 184;
            this.bbiNesneVergiIstisna.Name = "bbiNesneVergiIstisna";
            this.bbiNesneVergiIstisna.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiEISevk
            this.bbiEISevk.Caption = "e-İrsaliye Sevk";
            this.bbiEISevk.Id = 185;
            this.bbiEISevk.Name = "bbiEISevk";
            this.bbiEISevk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiUretimHarcanan
            this.bbiUretimHarcanan.Caption = "Üretim Harcanan";
            this.bbiUretimHarcanan.Id = 186;
            this.bbiUretimHarcanan.Name = "bbiUretimHarcanan";
            this.bbiUretimHarcanan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiRASMaliyetGurup
            this.bbiRASMaliyetGurup.Caption = "Maliyet Grup Raporu";
            this.bbiRASMaliyetGurup.Id = 187;
            this.bbiRASMaliyetGurup.Name = "bbiRASMaliyetGurup";
            this.bbiRASMaliyetGurup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiStokPaket
            this.bbiStokPaket.Caption = "Paket Girişi";
            this.bbiStokPaket.Id = 189;
            this.bbiStokPaket.Name = "bbiStokPaket";
            this.bbiStokPaket.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // bbiMaliyetGurupTanim
            this.bbiMaliyetGurupTanim.Caption = "Maliyet Grup Tanım";
            this.bbiMaliyetGurupTanim.Id = 190;
            this.bbiMaliyetGurupTanim.Name = "bbiMaliyetGurupTanim";
            this.bbiMaliyetGurupTanim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuButton_ItemClick);
            // 
            // rbpGuncel
            // 
            this.rbpGuncel.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgSikKullanilan,
                this.rpgPencereler});
            this.rbpGuncel.Name = "rbpGuncel";
            this.rbpGuncel.Text = "Güncel";
            // 
            // rpgSikKullanilan
            // 
            this.rpgSikKullanilan.Name = "rpgSikKullanilan";
            this.rpgSikKullanilan.Text = "Sık Kullanılanlar";
            // 
            // rpgPencereler
            // 
            this.rpgPencereler.Name = "rpgPencereler";
            this.rpgPencereler.Text = "Açık Pencereler";
            // 
            // rbpTanim
            // 
            this.rbpTanim.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgStokTanim,
                this.rpgCariTanim,
                this.rpgDigerTanim});
            this.rbpTanim.Name = "rbpTanim";
            this.rbpTanim.Text = "Tanımlar";
            // 
            // rpgStokTanim
            // 
            this.rpgStokTanim.ItemLinks.Add(this.bbiStokKart);
            this.rpgStokTanim.ItemLinks.Add(this.bbiStokKartToplu);
            this.rpgStokTanim.ItemLinks.Add(this.bbiStokGurup);
            this.rpgStokTanim.ItemLinks.Add(this.bbiStokGurupTanim);
            this.rpgStokTanim.ItemLinks.Add(this.bbiRecete);
            this.rpgStokTanim.ItemLinks.Add(this.bbiStokPaket);
            this.rpgStokTanim.ItemLinks.Add(this.bbiMaliyetGurupTanim);
            this.rpgStokTanim.Name = "rpgStokTanim";
            this.rpgStokTanim.Text = "Stok Tanımları";
            // 
            // rpgCariTanim
            // 
            this.rpgCariTanim.ItemLinks.Add(this.bbiCariKart);
            this.rpgCariTanim.ItemLinks.Add(this.bbiCariKartToplu);
            this.rpgCariTanim.ItemLinks.Add(this.bbiUstCariToplu);
            this.rpgCariTanim.Name = "rpgCariTanim";
            this.rpgCariTanim.Text = "Cari Tanımları";
            // 
            // rpgDigerTanim
            // 
            this.rpgDigerTanim.ItemLinks.Add(this.bbiKasaBanka);
            this.rpgDigerTanim.ItemLinks.Add(this.bbiArac);
            this.rpgDigerTanim.ItemLinks.Add(this.bbiGuzergahTanim);
            this.rpgDigerTanim.ItemLinks.Add(this.bbiPersonel);
            this.rpgDigerTanim.ItemLinks.Add(this.bbiMasrafTanim);
            this.rpgDigerTanim.ItemLinks.Add(this.bbiPOSTanim);
            this.rpgDigerTanim.ItemLinks.Add(this.bbiNesneVergiIstisna);
            this.rpgDigerTanim.Name = "rpgDigerTanim";
            this.rpgDigerTanim.Text = "Diğer Tanımlar";
            // 
            // rbpIslem
            // 
            this.rbpIslem.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgGunlukIslem,
                this.rpgStokCariIslem,
                this.rpgDigerIslem});
            this.rbpIslem.Name = "rbpIslem";
            this.rbpIslem.Text = "İşlemler";
            // 
            // rpgGunlukIslem
            // 
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiStokFiyatGunluk);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiStokFiyatGunlukCari);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiAracSevk);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiSevkiyat);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiSevkiyatSatir);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiSevkiyatDinamik);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiSevkiyatPlan);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiSevkiyatMakbuz);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiBayiSevkiyatDuzelt);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiKasaDefteri);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiMakbuzTahsilat);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiMakbuzTediye);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiGHK);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiTSEG);
            this.rpgGunlukIslem.ItemLinks.Add(this.bbiSeyirDefteri);
            this.rpgGunlukIslem.Name = "rpgGunlukIslem";
            this.rpgGunlukIslem.Text = "Günlük İşlemler";
            // 
            // rpgStokCariIslem
            // 
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiStokHareket);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiCariHareket);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiCariMektup);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiStokDurumToplu);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiCariDurumToplu);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiTopluKod);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiStokIslemPlan);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiBorcAlacakPlan);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiMaliyetFiyat);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiStokSonFiyatGuncelle);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiUretimHarcanan);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiKonsolidasyon);
            this.rpgStokCariIslem.ItemLinks.Add(this.bbiKartKonsolidasyon);
            this.rpgStokCariIslem.Name = "rpgStokCariIslem";
            this.rpgStokCariIslem.Text = "Stok / Cari İşlemleri";
            // 
            // rpgDigerIslem
            // 
            this.rpgDigerIslem.ItemLinks.Add(this.bbiPersonelIslem);
            this.rpgDigerIslem.ItemLinks.Add(this.bbiPersonelTopluOdeme);
            this.rpgDigerIslem.ItemLinks.Add(this.bbiPersonelHakedis);
            this.rpgDigerIslem.ItemLinks.Add(this.bbiIslemPlan);
            this.rpgDigerIslem.ItemLinks.Add(this.bbiAjanda);
            this.rpgDigerIslem.ItemLinks.Add(this.bbiPOSVeriHazirla);
            this.rpgDigerIslem.ItemLinks.Add(this.bbiEntegrasyon);
            this.rpgDigerIslem.ItemLinks.Add(this.bbiServisEntegrasyon);
            this.rpgDigerIslem.Name = "rpgDigerIslem";
            this.rpgDigerIslem.Text = "Diğer İşlemler";
            // 
            // rbpIrsFat
            // 
            this.rbpIrsFat.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgIrsaliyeFatura,
                this.rpgEFatura,
                this.rpgEIrsaliye,
                this.rpgEDevlet});
            this.rbpIrsFat.Name = "rbpIrsFat";
            this.rbpIrsFat.Text = "İrsaliye / Fatura";
            // 
            // rpgIrsaliyeFatura
            // 
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiIrsaliye);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiFatura);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiTopluFatura);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiSevkiyatIrsaliye);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiSiparis);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiSiparisBayi);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiSiparisToplu);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiTeklif);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiIrsFatGoster);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiTIrsFatBilgi);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiEvrakDuzelt);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiIrsFatDizayn);
            this.rpgIrsaliyeFatura.ItemLinks.Add(this.bbiSevkiyatDizayn);
            this.rpgIrsaliyeFatura.Name = "rpgIrsaliyeFatura";
            this.rpgIrsaliyeFatura.Text = "İrsaliye / Fatura";
            // 
            // rpgEFatura
            // 
            this.rpgEFatura.ItemLinks.Add(this.bbiEFParametre);
            this.rpgEFatura.ItemLinks.Add(this.bbiEFDuzenleyen);
            this.rpgEFatura.ItemLinks.Add(this.bbiEFStokBirim);
            this.rpgEFatura.ItemLinks.Add(this.bbiEFCariBilgi);
            this.rpgEFatura.Name = "rpgEFatura";
            this.rpgEFatura.Text = "e-Fatura";
            // 
            // rpgEIrsaliye
            // 
            this.rpgEIrsaliye.ItemLinks.Add(this.bbiEIParametre);
            this.rpgEIrsaliye.ItemLinks.Add(this.bbiEICariBilgi);
            this.rpgEIrsaliye.ItemLinks.Add(this.bbiEISevk);
            this.rpgEIrsaliye.Name = "rpgEIrsaliye";
            this.rpgEIrsaliye.Text = "e-İrsaliye";
            // 
            // rpgEDevlet
            // 
            this.rpgEDevlet.ItemLinks.Add(this.bbiEHSatisUretimPrm);
            this.rpgEDevlet.Name = "rpgEDevlet";
            this.rpgEDevlet.Text = "e-Devlet";
            // 
            // rbpCekSenet
            // 
            this.rbpCekSenet.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgCekSenet});
            this.rbpCekSenet.Name = "rbpCekSenet";
            this.rbpCekSenet.Text = "Çek / Senet";
            // 
            // rpgCekSenet
            // 
            this.rpgCekSenet.ItemLinks.Add(this.bbiCekKart);
            this.rpgCekSenet.ItemLinks.Add(this.bbiSenetKart);
            this.rpgCekSenet.ItemLinks.Add(this.bbiCekSenetBordro);
            this.rpgCekSenet.ItemLinks.Add(this.bbiCSTopluOdendiCiro);
            this.rpgCekSenet.ItemLinks.Add(this.bbiCSTopluBorcOdendi);
            this.rpgCekSenet.Name = "rpgCekSenet";
            this.rpgCekSenet.Text = "Çek / Senet";
            // 
            // rbpRapor
            // 
            this.rbpRapor.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgRaporListe,
                this.rpgRaporEkstre,
                this.rpgRaporDiger});
            this.rbpRapor.Name = "rbpRapor";
            this.rbpRapor.Text = "Raporlar";
            // 
            // rpgRaporListe
            // 
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL001);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL002);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL003);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL004);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL005);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL006);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL007);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL008);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL009);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL010);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL011);
            this.rpgRaporListe.ItemLinks.Add(this.bbiRL012);
            this.rpgRaporListe.Name = "rpgRaporListe";
            this.rpgRaporListe.Text = "Liste Raporları";
            // 
            // rpgRaporEkstre
            // 
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE001);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE002);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE003);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE004);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE005);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE006);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE007);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE008);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE009);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE010);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE011);
            this.rpgRaporEkstre.ItemLinks.Add(this.bbiRE012);
            this.rpgRaporEkstre.Name = "rpgRaporEkstre";
            this.rpgRaporEkstre.Text = "Ekstre Raporları";
            // 
            // rpgRaporDiger
            // 
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD001);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD002);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD003);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD004);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD005);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD006);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD007);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD008);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD009);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD010);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD011);
            this.rpgRaporDiger.ItemLinks.Add(this.bbiRD012);
            this.rpgRaporDiger.Name = "rpgRaporDiger";
            this.rpgRaporDiger.Text = "Diğer Raporlar";
            // 
            // rbpRaporStandart
            // 
            this.rbpRaporStandart.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgRaporStandart,
                this.rpgRaporIrsFat,
                this.rpgRaporCekSenet});
            this.rbpRaporStandart.Name = "rbpRaporStandart";
            this.rbpRaporStandart.Text = "Standart Raporlar";
            // 
            // rpgRaporStandart
            // 
            this.rpgRaporStandart.ItemLinks.Add(this.bbiCariEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiStokluCariEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiBayiEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiStokEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiUrunEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiMasrafEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASCariKart);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASCariDurum);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASCariIslem);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASGenelCariEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASHareketsizCariler);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASStokListe);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASStokDurum);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASStokEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASGenelStokEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASStokTakip);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASFiyatBayi);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASTezgahSatis);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASTezgahDurum);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASKasaBankaEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASKasaBankaDokum);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASMasrafEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASGelir);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASPersonelEkstre);
            this.rpgRaporStandart.ItemLinks.Add(this.bbiRASGenelPerEkstre);
            this.rpgRaporStandart.Name = "rpgRaporStandart";
            this.rpgRaporStandart.Text = "Standart Raporlar";
            // 
            // rpgRaporIrsFat
            // 
            this.rpgRaporIrsFat.ItemLinks.Add(this.bbiRASIrsaliyeListe);
            this.rpgRaporIrsFat.ItemLinks.Add(this.bbiRASFaturaListe);
            this.rpgRaporIrsFat.ItemLinks.Add(this.bbiRASFaturaBABS);
            this.rpgRaporIrsFat.ItemLinks.Add(this.bbiSiparisDokum);
            this.rpgRaporIrsFat.Name = "rpgRaporIrsFat";
            this.rpgRaporIrsFat.Text = "İrsaliye / Fatura Raporları";
            // 
            // rpgRaporCekSenet
            // 
            this.rpgRaporCekSenet.ItemLinks.Add(this.bbiRASCSDokum);
            this.rpgRaporCekSenet.ItemLinks.Add(this.bbiRASCSEkstre);
            this.rpgRaporCekSenet.ItemLinks.Add(this.bbiRASCSDurum);
            this.rpgRaporCekSenet.Name = "rpgRaporCekSenet";
            this.rpgRaporCekSenet.Text = "Çek / Senet Raporları";
            // 
            // rbpRaporEkstra
            // 
            this.rbpRaporEkstra.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgRaporMaliyet,
                this.rpgRaporDepo,
                this.rpgRaporAnaliz});
            this.rbpRaporEkstra.Name = "rbpRaporEkstra";
            this.rbpRaporEkstra.Text = "Ek Raporlar";
            // 
            // rpgRaporMaliyet
            // 
            this.rpgRaporMaliyet.ItemLinks.Add(this.bbiRASBirimMaliyet);
            this.rpgRaporMaliyet.ItemLinks.Add(this.bbiRASMaliyetDagilim);
            this.rpgRaporMaliyet.ItemLinks.Add(this.bbiRASMaliyetGurup);
            this.rpgRaporMaliyet.ItemLinks.Add(this.bbiRASStokMaliyet);
            this.rpgRaporMaliyet.ItemLinks.Add(this.bbiRASDepoStokMaliyet);
            this.rpgRaporMaliyet.ItemLinks.Add(this.bbiRASReceteMaliyet);
            this.rpgRaporMaliyet.ItemLinks.Add(this.bbiRASReceteDokum);
            this.rpgRaporMaliyet.ItemLinks.Add(this.bbiRASOrtalamaFiyat);
            this.rpgRaporMaliyet.ItemLinks.Add(this.bbiRASUretim);
            this.rpgRaporMaliyet.Name = "rpgRaporMaliyet";
            this.rpgRaporMaliyet.Text = "Maliyet Raporları";
            // 
            // rpgRaporDepo
            // 
            this.rpgRaporDepo.ItemLinks.Add(this.bbiRASDepoEkstre);
            this.rpgRaporDepo.ItemLinks.Add(this.bbiRASDepoDonem);
            this.rpgRaporDepo.ItemLinks.Add(this.bbiRASDepoArac);
            this.rpgRaporDepo.ItemLinks.Add(this.bbiRASSurucuEkstre);
            this.rpgRaporDepo.ItemLinks.Add(this.bbiRASSevkiyatDokum);
            this.rpgRaporDepo.ItemLinks.Add(this.bbiRASSevkiyatIade);
            this.rpgRaporDepo.ItemLinks.Add(this.bbiRASSevkiyatTahsilat);
            this.rpgRaporDepo.Name = "rpgRaporDepo";
            this.rpgRaporDepo.Text = "Depo / Sevkiyat Raporları";
            // 
            // rpgRaporAnaliz
            // 
            this.rpgRaporAnaliz.ItemLinks.Add(this.bbiRASGenelDurum);
            this.rpgRaporAnaliz.ItemLinks.Add(this.bbiRASFirmaDurum);
            this.rpgRaporAnaliz.ItemLinks.Add(this.bbiRASAlisSatis);
            this.rpgRaporAnaliz.ItemLinks.Add(this.bbiRASStokCariAnaliz);
            this.rpgRaporAnaliz.ItemLinks.Add(this.bbiRASSevkiyatAnaliz);
            this.rpgRaporAnaliz.ItemLinks.Add(this.bbiRASIslemDonem);
            this.rpgRaporAnaliz.ItemLinks.Add(this.bbiRASKartKullanim);
            this.rpgRaporAnaliz.ItemLinks.Add(this.bbiRASPivot);
            this.rpgRaporAnaliz.ItemLinks.Add(this.bbiRASPivotSevkiyat);
            this.rpgRaporAnaliz.Name = "rpgRaporAnaliz";
            this.rpgRaporAnaliz.Text = "Analiz Raporları";
            // 
            // rbpSistem
            // 
            this.rbpSistem.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
                this.rpgSistem,
                this.rpgSistemDurum,
                this.rpgSistemKIOSK,
                this.rpgSistemMobil,
                this.rpgMagaza});
            this.rbpSistem.Name = "rbpSistem";
            this.rbpSistem.Text = "Sistem";
            // 
            // rpgSistem
            // 
            this.rpgSistem.ItemLinks.Add(this.bbiParametreler);
            this.rpgSistem.ItemLinks.Add(this.bbiCevreselParametre);
            this.rpgSistem.ItemLinks.Add(this.bbiRaporTanim);
            this.rpgSistem.Name = "rpgSistem";
            this.rpgSistem.Text = "Sistem";
            // 
            // rpgSistemDurum
            // 
            this.rpgSistemDurum.ItemLinks.Add(this.bbiSistemKilit);
            this.rpgSistemDurum.ItemLinks.Add(this.bbiPUMASKT);
            this.rpgSistemDurum.ItemLinks.Add(this.bbiNesneIslemSifirla);
            this.rpgSistemDurum.ItemLinks.Add(this.bbiDepoSifirla);
            this.rpgSistemDurum.ItemLinks.Add(this.bbiHavuzTemizle);
            this.rpgSistemDurum.Name = "rpgSistemDurum";
            this.rpgSistemDurum.Text = "Sistem Durum";
            // 
            // rpgSistemKIOSK
            // 
            this.rpgSistemKIOSK.ItemLinks.Add(this.bbiKIOSKTanim);
            this.rpgSistemKIOSK.ItemLinks.Add(this.bbiKIOSKEkranDizayn);
            this.rpgSistemKIOSK.ItemLinks.Add(this.bbiKIOSKCariPlan);
            this.rpgSistemKIOSK.Name = "rpgSistemKIOSK";
            this.rpgSistemKIOSK.Text = "KIOSK";
            // 
            // rpgSistemMobil
            // 
            this.rpgSistemMobil.ItemLinks.Add(this.bbiMobilAracTanim);
            this.rpgSistemMobil.ItemLinks.Add(this.bbiMobilAracSevkTanim);
            this.rpgSistemMobil.ItemLinks.Add(this.bbiMobilMasaTakipTanim);
            this.rpgSistemMobil.ItemLinks.Add(this.bbiMobilSubePlan);
            this.rpgSistemMobil.Name = "rpgSistemMobil";
            this.rpgSistemMobil.Text = "Mobil";
            // 
            // rpgMagaza
            // 
            this.rpgMagaza.ItemLinks.Add(this.bbiMagazaMerkez);
            this.rpgMagaza.ItemLinks.Add(this.bbiMagazaSube);
            this.rpgMagaza.ItemLinks.Add(this.bbiMagazaStok);
            this.rpgMagaza.Name = "rpgMagaza";
            this.rpgMagaza.Text = "Mağaza";
            // 
            // tmrMenu
            // 
            this.tmrMenu.Interval = 1000;
            this.tmrMenu.Tick += new System.EventHandler(this.tmrMenu_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.rctMenu);
            this.IsMdiContainer = true;
            this.Name = "frmMain";
            this.Text = "zalbeVo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.rctMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdcMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl rctMenu;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpTanim;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgStokTanim;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCariTanim;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDigerTanim;
        private DevExpress.XtraBars.BarButtonItem bbiStokKart;
        private DevExpress.XtraBars.BarButtonItem bbiCariKart;
        private DevExpress.XtraBars.BarButtonItem bbiKasaBanka;
        private DevExpress.XtraBars.BarButtonItem bbiArac;
        private DevExpress.XtraBars.BarButtonItem bbiPersonel;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpIslem;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpRaporStandart;
        private DevExpress.XtraBars.BarButtonItem bbiGuzergahTanim;
        private DevExpress.XtraBars.BarButtonItem bbiRecete;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgGunlukIslem;
        private DevExpress.XtraBars.BarButtonItem bbiStokFiyatGunluk;
        private DevExpress.XtraBars.BarButtonItem bbiAracSevk;
        private DevExpress.XtraBars.BarButtonItem bbiSevkiyat;
        private DevExpress.XtraBars.BarButtonItem bbiPersonelIslem;
        private DevExpress.XtraBars.BarButtonItem bbiKasaDefteri;
        private DevExpress.XtraBars.BarButtonItem bbiGHK;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgStokCariIslem;
        private DevExpress.XtraBars.BarButtonItem bbiStokHareket;
        private DevExpress.XtraBars.BarButtonItem bbiCariHareket;
        private DevExpress.XtraBars.BarButtonItem bbiCariMektup;
        private DevExpress.XtraBars.BarButtonItem bbiCekKart;
        private DevExpress.XtraBars.BarButtonItem bbiTSEG;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgIrsaliyeFatura;
        private DevExpress.XtraBars.BarButtonItem bbiIrsFatDizayn;
        private DevExpress.XtraBars.BarButtonItem bbiTopluFatura;
        private DevExpress.XtraBars.BarButtonItem bbiBayiEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiCariEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiStokluCariEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiMasrafEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiUrunEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiStokEkstre;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSistem;
        private DevExpress.XtraBars.BarButtonItem bbiMakbuzTahsilat;
        private DevExpress.XtraBars.BarButtonItem bbiMakbuzTediye;
        private DevExpress.XtraBars.BarButtonItem bbiSenetKart;
        private DevExpress.XtraBars.BarButtonItem bbiPOSVeriHazirla;
        private DevExpress.XtraBars.BarButtonItem bbiMasrafTanim;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRaporListe;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRaporEkstre;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRaporDiger;
        private DevExpress.XtraBars.BarButtonItem bbiRL001;
        private DevExpress.XtraBars.BarButtonItem bbiRL002;
        private DevExpress.XtraBars.BarButtonItem bbiRL003;
        private DevExpress.XtraBars.BarButtonItem bbiRL004;
        private DevExpress.XtraBars.BarButtonItem bbiRL005;
        private DevExpress.XtraBars.BarButtonItem bbiRL006;
        private DevExpress.XtraBars.BarButtonItem bbiRL007;
        private DevExpress.XtraBars.BarButtonItem bbiRL008;
        private DevExpress.XtraBars.BarButtonItem bbiRL009;
        private DevExpress.XtraBars.BarButtonItem bbiRE001;
        private DevExpress.XtraBars.BarButtonItem bbiRE002;
        private DevExpress.XtraBars.BarButtonItem bbiRE003;
        private DevExpress.XtraBars.BarButtonItem bbiRE004;
        private DevExpress.XtraBars.BarButtonItem bbiRE005;
        private DevExpress.XtraBars.BarButtonItem bbiRE006;
        private DevExpress.XtraBars.BarButtonItem bbiRE007;
        private DevExpress.XtraBars.BarButtonItem bbiRE008;
        private DevExpress.XtraBars.BarButtonItem bbiRE009;
        private DevExpress.XtraBars.BarButtonItem bbiRL010;
        private DevExpress.XtraBars.BarButtonItem bbiRL011;
        private DevExpress.XtraBars.BarButtonItem bbiRL012;
        private DevExpress.XtraBars.BarButtonItem bbiRE010;
        private DevExpress.XtraBars.BarButtonItem bbiRE011;
        private DevExpress.XtraBars.BarButtonItem bbiRE012;
        private DevExpress.XtraBars.BarButtonItem bbiRD001;
        private DevExpress.XtraBars.BarButtonItem bbiRD002;
        private DevExpress.XtraBars.BarButtonItem bbiRD003;
        private DevExpress.XtraBars.BarButtonItem bbiRD004;
        private DevExpress.XtraBars.BarButtonItem bbiRD005;
        private DevExpress.XtraBars.BarButtonItem bbiRD006;
        private DevExpress.XtraBars.BarButtonItem bbiRD007;
        private DevExpress.XtraBars.BarButtonItem bbiRD008;
        private DevExpress.XtraBars.BarButtonItem bbiRD009;
        private DevExpress.XtraBars.BarButtonItem bbiRD010;
        private DevExpress.XtraBars.BarButtonItem bbiRD011;
        private DevExpress.XtraBars.BarButtonItem bbiRD012;
        private DevExpress.XtraBars.BarButtonItem bbiRASBirimMaliyet;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRaporStandart;
        private DevExpress.XtraBars.BarButtonItem bbiRASMaliyetDagilim;
        private DevExpress.XtraBars.BarButtonItem bbiSiparisBayi;
        private DevExpress.XtraBars.BarButtonItem bbiFatura;
        private DevExpress.XtraBars.BarButtonItem bbiCekSenetBordro;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCekSenet;
        private DevExpress.XtraBars.BarButtonItem bbiSevkiyatSatir;
        private DevExpress.XtraBars.BarButtonItem bbiStokFiyatGunlukCari;
        private DevExpress.XtraBars.BarButtonItem bbiCariDurumToplu;
        private DevExpress.XtraBars.BarButtonItem bbiTopluKod;
        private DevExpress.XtraBars.BarButtonItem bbiStokDurumToplu;
        private DevExpress.XtraBars.BarButtonItem bbiRASUretim;
        private DevExpress.XtraBars.BarButtonItem bbiRASGelir;
        private DevExpress.XtraBars.BarButtonItem bbiPersonelTopluOdeme;
        private DevExpress.XtraBars.BarButtonItem bbiSiparisToplu;
        private DevExpress.XtraBars.BarButtonItem bbiSiparis;
        private DevExpress.XtraBars.BarButtonItem bbiTeklif;
        private DevExpress.XtraBars.BarButtonItem bbiRASCariDurum;
        private DevExpress.XtraBars.BarButtonItem bbiRASStokDurum;
        private DevExpress.XtraBars.BarButtonItem bbiRASStokCariAnaliz;
        private DevExpress.XtraBars.BarButtonItem bbiRASPersonelEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiRASGenelCariEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiRASFirmaDurum;
        private DevExpress.XtraBars.BarButtonItem bbiRASStokListe;
        private DevExpress.XtraBars.BarButtonItem bbiSiparisDokum;
        private DevExpress.XtraBars.BarButtonItem bbiRASFaturaListe;
        private DevExpress.XtraBars.BarButtonItem bbiRASFaturaBABS;
        private DevExpress.XtraBars.BarButtonItem bbiRASGenelDurum;
        private DevExpress.XtraBars.BarButtonItem bbiRASMasrafEkstre;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpGuncel;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSikKullanilan;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgPencereler;
        private System.Windows.Forms.Timer tmrMenu;
        private DevExpress.XtraBars.BarButtonItem bbiStokIslemPlan;
        private DevExpress.XtraBars.BarButtonItem bbiStokKartToplu;
        private DevExpress.XtraBars.BarButtonItem bbiIrsFatGoster;
        private DevExpress.XtraBars.BarButtonItem bbiRASGenelPerEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiRASTezgahDurum;
        private DevExpress.XtraBars.BarButtonItem bbiRASAlisSatis;
        private DevExpress.XtraBars.BarButtonItem bbiParametreler;
        private DevExpress.XtraBars.BarButtonItem bbiRASSevkiyatIade;
        private DevExpress.XtraBars.BarButtonItem bbiKonsolidasyon;
        private DevExpress.XtraBars.BarButtonItem bbiCariKartToplu;
        private DevExpress.XtraBars.BarButtonItem bbiRASDepoEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiRASStokEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiCSTopluOdendiCiro;
        private DevExpress.XtraBars.BarButtonItem bbiRASStokMaliyet;
        private DevExpress.XtraBars.BarButtonItem bbiMaliyetFiyat;
        private DevExpress.XtraBars.BarButtonItem bbiEvrakDuzelt;
        private DevExpress.XtraBars.BarButtonItem bbiSevkiyatMakbuz;
        private DevExpress.XtraBars.BarButtonItem bbiRASDepoArac;
        private DevExpress.XtraBars.BarButtonItem bbiRASCariIslem;
        private DevExpress.XtraBars.BarButtonItem bbiTIrsFatBilgi;
        private DevExpress.XtraBars.BarButtonItem bbiIslemPlan;
        private DevExpress.XtraBars.BarButtonItem bbiSevkiyatDizayn;
        private DevExpress.XtraBars.BarButtonItem bbiRASHareketsizCariler;
        private DevExpress.XtraBars.BarButtonItem bbiRASCariKart;
        private DevExpress.XtraBars.BarButtonItem bbiRASIrsaliyeListe;
        private DevExpress.XtraBars.BarButtonItem bbiPUMASKT;
        private DevExpress.XtraBars.BarButtonItem bbiRASIslemDonem;
        private DevExpress.XtraBars.BarButtonItem bbiServisEntegrasyon;
        private DevExpress.XtraBars.BarButtonItem bbiIrsaliye;
        private DevExpress.XtraBars.BarAndDockingController bdcMenu;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpRaporEkstra;
        private DevExpress.XtraBars.BarButtonItem bbiRASKartKullanim;
        private DevExpress.XtraBars.BarButtonItem bbiRASOrtalamaFiyat;
        private DevExpress.XtraBars.BarButtonItem bbiBorcAlacakPlan;
        private DevExpress.XtraBars.BarButtonItem bbiNesneIslemSifirla;
        private DevExpress.XtraBars.BarButtonItem bbiRaporTanim;
        private DevExpress.XtraBars.BarButtonItem bbiBayiSevkiyatDuzelt;
        private DevExpress.XtraBars.BarButtonItem bbiRASReceteMaliyet;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpCekSenet;
        private DevExpress.XtraBars.BarButtonItem bbiRASSevkiyatDokum;
        private DevExpress.XtraBars.BarButtonItem bbiRASFiyatBayi;
        private DevExpress.XtraBars.BarButtonItem bbiRASDepoDonem;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpIrsFat;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpRapor;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRaporMaliyet;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRaporDepo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRaporAnaliz;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRaporIrsFat;
        private DevExpress.XtraBars.BarButtonItem bbiCevreselParametre;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDigerIslem;
        private DevExpress.XtraBars.BarButtonItem bbiPersonelHakedis;
        private DevExpress.XtraBars.BarButtonItem bbiRASKasaBankaEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiSistemKilit;
        private DevExpress.XtraBars.BarButtonItem bbiDepoSifirla;
        private DevExpress.XtraBars.BarButtonItem bbiEFDuzenleyen;
        private DevExpress.XtraBars.BarButtonItem bbiEFParametre;
        private DevExpress.XtraBars.BarButtonItem bbiEFStokBirim;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEFatura;
        private DevExpress.XtraBars.BarButtonItem bbiRASPivot;
        private DevExpress.XtraBars.BarButtonItem bbiRASPivotSevkiyat;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgRaporCekSenet;
        private DevExpress.XtraBars.BarButtonItem bbiRASCSDokum;
        private DevExpress.XtraBars.BarButtonItem bbiRASCSEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiRASCSDurum;
        private DevExpress.XtraBars.BarButtonItem bbiRASGenelStokEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiRASDepoStokMaliyet;
        private DevExpress.XtraBars.BarButtonItem bbiKIOSKCariPlan;
        private DevExpress.XtraBars.BarButtonItem bbiRASSevkiyatTahsilat;
        private DevExpress.XtraBars.BarButtonItem bbiRASStokTakip;
        private DevExpress.XtraBars.BarButtonItem bbiAjanda;
        private DevExpress.XtraBars.BarButtonItem bbiKartKonsolidasyon;
        private DevExpress.XtraBars.BarButtonItem bbiRASSevkiyatAnaliz;
        private DevExpress.XtraBars.BarButtonItem bbiMobilSubePlan;
        private DevExpress.XtraBars.BarButtonItem bbiSevkiyatDinamik;
        private DevExpress.XtraBars.BarButtonItem bbiStokGurupTanim;
        private DevExpress.XtraBars.BarButtonItem bbiEntegrasyon;
        private DevExpress.XtraBars.BarButtonItem bbiEFCariBilgi;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEDevlet;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgEIrsaliye;
        private DevExpress.XtraBars.BarButtonItem bbiEIParametre;
        private DevExpress.XtraBars.BarButtonItem bbiEICariBilgi;
        private DevExpress.XtraBars.BarButtonItem bbiEHSatisUretimPrm;
        private DevExpress.XtraBars.BarButtonItem bbiRASKasaBankaDokum;
        private DevExpress.XtraBars.BarButtonItem bbiPOSTanim;
        private DevExpress.XtraBars.BarButtonItem bbiStokGurup;
        private DevExpress.XtraBars.BarButtonItem bbiRASSurucuEkstre;
        private DevExpress.XtraBars.BarButtonItem bbiRASTezgahSatis;
        private DevExpress.XtraBars.BarButtonItem bbiRASReceteDokum;
        private DevExpress.XtraBars.Ribbon.RibbonPage rbpSistem;
        private DevExpress.XtraBars.BarButtonItem bbiSeyirDefteri;
        private DevExpress.XtraBars.BarButtonItem bbiKIOSKTanim;
        private DevExpress.XtraBars.BarButtonItem bbiKIOSKEkranDizayn;
        private DevExpress.XtraBars.BarButtonItem bbiMobilAracTanim;
        private DevExpress.XtraBars.BarButtonItem bbiMobilAracSevkTanim;
        private DevExpress.XtraBars.BarButtonItem bbiMobilMasaTakipTanim;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSistemKIOSK;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSistemMobil;
        private DevExpress.XtraBars.BarButtonItem bbiMagazaMerkez;
        private DevExpress.XtraBars.BarButtonItem bbiMagazaSube;
        private DevExpress.XtraBars.BarButtonItem bbiMagazaStok;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgMagaza;
        private DevExpress.XtraBars.BarButtonItem bbiSevkiyatPlan;
        private DevExpress.XtraBars.BarButtonItem bbiCSTopluBorcOdendi;
        private DevExpress.XtraBars.BarButtonItem bbiUstCariToplu;
        private DevExpress.XtraBars.BarButtonItem bbiHavuzTemizle;
        private DevExpress.XtraBars.BarButtonItem bbiStokSonFiyatGuncelle;
        private DevExpress.XtraBars.BarButtonItem bbiSevkiyatIrsaliye;
        private DevExpress.XtraBars.BarButtonItem bbiNesneVergiIstisna;
        private DevExpress.XtraBars.BarButtonItem bbiEISevk;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSistemDurum;
        private DevExpress.XtraBars.BarButtonItem bbiUretimHarcanan;
        private DevExpress.XtraBars.BarButtonItem bbiRASMaliyetGurup;
        private DevExpress.XtraBars.BarButtonItem bbiStokPaket;
        private DevExpress.XtraBars.BarButtonItem bbiMaliyetGurupTanim;
    }
}
