using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace zalbeVo
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {

        #region "Değişkenler"
        private pumaSistem.RaporTanimList Raporlar;
        /// <summary>
        /// Starts at zero when the form is created.
        /// </summary>
        int PencereSayi = 0;
        /// <summary>
        /// Held as a yyyy-MM-dd string, not a DateTime.
        /// </summary>
        private string PUMASKT = "2023-01-01";

        /// <summary>
        /// The screen each menu button opens, by the button's name. A screen joins the menu here
        /// with one line; a button without a screen is not shown.
        /// </summary>
        private static readonly Dictionary<string, Type> Ekranlar = new Dictionary<string, Type>
        {
            { "bbiTIrsFatBilgi", typeof(frmTIrsFatBilgi) },
            { "bbiSevkiyatIrsaliye", typeof(frmTopluIrsaliye) },
            { "bbiSevkiyatMakbuz", typeof(frmSevkiyatMakbuz) },
            { "bbiTopluFatura", typeof(frmFaturaKontrol) },
            { "bbiParametreler", typeof(frmParametreler) },
            { "bbiMobilSubePlan", typeof(frmMobilSubePlan) },
            { "bbiNesneVergiIstisna", typeof(frmNesneVergiIstisna) },
            { "bbiPersonel", typeof(frmPersonelTanim) },
            { "bbiAracSevk", typeof(frmAracSevk) },
            { "bbiCariHareket", typeof(frmCariHareket) },
            { "bbiCariMektup", typeof(frmCariMektup) },
            { "bbiMagazaMerkez", typeof(frmMagazaMerkez) },
            { "bbiMagazaSube", typeof(frmMagazaSube) },
            { "bbiMagazaStok", typeof(frmMagazaStok) },
            { "bbiRASMaliyetDagilim", typeof(frmMaliyetDagilim) },
            { "bbiRASAlisSatis", typeof(frmListeAracSatis) },
            { "bbiTopluKod", typeof(frmTopluKod) },
            { "bbiStokDurumToplu", typeof(frmStokDurum) },
            { "bbiStokGurup", typeof(frmStokGurup) },
            { "bbiStokGurupTanim", typeof(frmStokGurupTanim) },
            { "bbiStokKartToplu", typeof(frmStokKartToplu) },
            { "bbiStokKart", typeof(frmStokYeni) },
            { "bbiStokPaket", typeof(frmStokPaket) },
            { "bbiMaliyetGurupTanim", typeof(frmMaliyetGurupTanim) },
            { "bbiStokFiyatGunlukCari", typeof(frmStokFiyatGunlukCari) },
            { "bbiUretimHarcanan", typeof(frmUretimHarcanan) },
            { "bbiRASUretim", typeof(frmRaporUretim) },
            { "bbiRASCSDurum", typeof(frmRaporCSDurum) },
            { "bbiRASCSEkstre", typeof(frmRaporCSEkstre) },
            { "bbiRASTezgahSatis", typeof(frmRaporTezgahSatis) },
            { "bbiRASDepoStokMaliyet", typeof(frmRaporDepoStokMaliyet) },
            { "bbiRASStokListe", typeof(frmRaporStokListe) },
            { "bbiGHK", typeof(frmGHKTezgahSatisHesap) },
            { "bbiKasaDefteri", typeof(frmKasaDefteri) },
            { "bbiRASKasaBankaDokum", typeof(frmRaporKasaBankaDokum) },
            { "bbiCariKartToplu", typeof(frmCariKartToplu) },
            { "bbiKartKonsolidasyon", typeof(frmKartKonsolidasyon) },
            { "bbiIrsFatGoster", typeof(frmIrsFatGoster) },
            { "bbiHavuzTemizle", typeof(frmHavuzTemizle) },
            { "bbiEntegrasyon", typeof(frmHavuzTemizle) },
        };

        /// <summary>Buttons that run a job of the main window itself instead of opening a screen.</summary>
        private static readonly string[] Islemler = { "bbiPUMASKT", "bbiNesneIslemSifirla", "bbiStokSonFiyatGuncelle", "bbiEFCariBilgi", "bbiEICariBilgi" };
        #endregion

        /// <summary>
        /// Shows the login before the main window is built and gives the chosen company's place in
        /// the company list; cancelling the login ends the program.
        /// </summary>
        public static int BaglantiFormIdGetir()
        {
            using (frmLogin giris = new frmLogin())
            {
                if (giris.ShowDialog() != DialogResult.OK) Environment.Exit(0);
                return giris.ListeId;
            }
        }
    }
}
