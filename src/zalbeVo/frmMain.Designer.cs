using DigerCS = pumaSistem;
using PersonelCS = pumaPersonel;
using StokCS = pumaStok;
using CariCS = pumaCari;
using AracCS = pumaArac;
using MerkezCS = pumaMerkez;
using MagazaCS = pumaMagaza;
using HavuzCS = pumaHavuz;
using PosCS = pumaPOS;
using ArsivCS = pumaArsiv;
using MaliyetCS = pumaMaliyet;
using EdevletCS = pumaEDevlet;
using UretimCS = pumaUretim;
using IstatistikCS = pumaIstatistik;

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
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FormDuzenle(System.Windows.Forms.Control control)
        {
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public frmMain()
        {
            InitializeComponent();
        }

        #region "Rapor Menü"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RaporMenusuDuzenle()
        {
        }

        #endregion

        #region "Sık Kullanılanlar"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SikKullanilanlarDuzenle()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuSayacArttir(string bbiName, string bbiCaption)
        {
        }

        #endregion



        #region "Menü Yetki"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool frmMain_Yetki(string MenuKod)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool frmMain_Yetki(string MenuKod, System.Data.SqlClient.SqlConnection scn)
        {
            return true;
        }

        #endregion

        #region "Form Ana Metodlar"

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporListe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporEkstre_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaporDiger_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AcikPencere_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tmrMenu_Tick(object sender, System.EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void bbiPUMASKT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void bbiNesneIslemSifirla_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void bbiStokSonFiyatGuncelle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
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
    }
}
