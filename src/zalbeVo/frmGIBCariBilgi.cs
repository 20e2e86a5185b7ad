using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using pumaCari;
using pumaArac;
using pumaSistem;
using pumaGIB;
using Fonksiyonlar;

namespace zalbeVo
{
    public class frmGIBCariBilgi : DevExpress.XtraEditors.XtraForm
    {
        #region Değişkenler

        private bool Fatura;
        private CariKartList CariListe = new CariKartList();
        private AracGuzergahList Guzergahlar = new AracGuzergahList();
        private Dictionary<string, GibUserDataList> CariEtiketListe = new Dictionary<string, GibUserDataList>();
        private DataTable CariTablo;
        private DataTable CariTipTablo;
        private DataTable EFaturaTipTablo;
        private DataTable EFaturaCariTipTablo;
        private DataTable EIrsaliyeTipTablo;
        private DataTable EIrsaliyeCariTipTablo;
        private DataTable OzelKodTablosu;
        #endregion

        #region Kontroller

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.LabelControl lblCari;
        private DevExpress.XtraEditors.LookUpEdit lueCariTip;
        private DevExpress.XtraEditors.LookUpEdit lueCariKod0;
        private DevExpress.XtraEditors.LookUpEdit lueCariKod1;
        private DevExpress.XtraEditors.SimpleButton cmdOzelKod;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        private DevExpress.XtraEditors.PanelControl pnlListe;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraGrid.GridControl gctListe;
        private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
        private DevExpress.XtraEditors.SimpleButton cmdGuncelle;
        private DevExpress.XtraEditors.SimpleButton cmdKaydet;
        private DevExpress.XtraEditors.SimpleButton cmdSecimTers;
        private DevExpress.XtraEditors.SimpleButton cmdSecimTemiz;
        private DevExpress.XtraEditors.SimpleButton cmdSecimHepsi;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritUnvan;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritVKN;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritIBAN;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rilTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rilCariTip;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritTCKN;
        private DevExpress.XtraEditors.CheckEdit chkUnvanKoru;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritEtiket;
        private DevExpress.XtraEditors.SimpleButton cmdEtiketSec;

        #endregion

        #region Tablolar

        private void CariTablo_Temizle()
        {
        }
        private void GridDuzenle()
        {
        }
        private void GridDuzenle(bool Init)
        {
        }

        private string KimlikNo(string kno)
        {
            return null;
        }
        private GibUserData GIBEtiketSecim(GibUserDataList liste)
        {
            return null;
        }
        private void SatirDoldur(DataRow dr, CariKart cari, EFaturaCari data)
        {
        }
        private void SatirDoldur(DataRow dr, CariKart cari, EIrsaliyeCari data)
        {
        }
        private void HataSatirEkle(DataTable tablo, string carikod, string hata)
        {
        }
        #endregion

        #region Eventler

        /// <summary>
        /// The fatura flag picks whether the screen works on e-invoice or e-waybill registrations.
        /// </summary>
        public frmGIBCariBilgi(bool fatura)
        {
            InitializeComponent();
            Fatura = fatura;
            // The grid is moved into the list panel and docked to fill it before any data is
            // loaded.
            pnlListe.Controls.Add(gctListe);
            gctListe.Dock = DockStyle.Fill;

            // Current accounts and vehicle routes are read on one connection; the parameter list
            // read here is local and dropped when the block ends.
            using (SqlConnection cnn = scn00.cnnAc())
            {
                ParametreList ParametreListe = new ParametreList();
                scn00.ParametreList_Oku(cnn, ParametreListe);

                CariListe.Oku(cnn);
                scn00.AracGuzergah_Oku(cnn, Guzergahlar);
            }
            // Label lists are cleared so each listing starts with no label choices left over.
            CariEtiketListe.Clear();
            // The header filter and the grid column share the same account-type table, so both
            // show the same id/description pairs; an empty NullText shows a blank when no value
            // matches.
            lueCariTip.Properties.NullText = "";
            lueCariTip.Properties.ValueMember = "id";
            lueCariTip.Properties.DisplayMember = "tanim";
            lueCariTip.Properties.DataSource = CariTipTablo;
            rilCariTip.NullText = "";
            rilCariTip.ValueMember = "id";
            rilCariTip.DisplayMember = "tanim";
            rilCariTip.DataSource = CariTipTablo;
            // Starts the account-type filter at -1.
            lueCariTip.EditValue = -1;

            // The table is cleared before the grid is set up, so the columns are built against the
            // empty table.
            CariTablo_Temizle();
            GridDuzenle();
        }
        private void cmdListele_Click(object sender, EventArgs e)
        {
        }

        private void cmdGuncelle_Click(object sender, EventArgs e)
        {
        }

        private void cmdKaydet_Click(object sender, EventArgs e)
        {
        }

        private void cmdOzelKod_Click(object sender, EventArgs e)
        {
        }
        private void lueCariTip_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void CariKod_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void Cari_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Secim_Click(object sender, EventArgs e)
        {
        }
        private void grvListe_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        private void cmdEtiketSec_Click(object sender, EventArgs e)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
        }
        private void InitializeComponent()
        {
        }
    }
}
