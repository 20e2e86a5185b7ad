using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using pumaArac;
using pumaCari;
using pumaMaliyet;
using pumaPersonel;
using pumaSistem;
using pumaStok;
using pumaHavuz;

namespace zalbeVo
{
    /// <summary>
    /// Daily cash-book form for one till on one date. The fields below hold the lookup lists, the
    /// working tables and the designer controls it uses.
    /// </summary>
    public class frmKasaDefteri : DevExpress.XtraEditors.XtraForm
    {
        #region Nesneler
        /// <summary>
        /// The till list, the expense list and the cost-centre list are kept as separate fields so
        /// each lookup can be bound independently.
        /// </summary>
        private CariKartList KasaListesi;
        private MasrafList MasrafListesi;
        /// <summary>
        /// This uses the same list type as the expense list but a separate instance, so loading
        /// cost centres does not overwrite the expenses bound to the other lookup.
        /// </summary>
        private MasrafList MasrafMerkezListesi;
        private CariHareketList KasaHareketListesi;
        #endregion
        #region Calisma Tablolari
        /// <summary>
        /// Working tables are fields rather than locals, so the income, expense and report grids
        /// can keep referring to them between refreshes.
        /// </summary>
        DataTable KasaGelirTablosu;
        DataTable KasaGiderTablosu;
        DataTable RaporTablosu;
        DataTable OdemeTipTablo;
        DataTable CariIslemTipTablo;
        DataTable StokIslemTipTablo;
        DataTable CekSenetIslemTipTablo;
        DataTable PersonelIslemTipTablo;
        #endregion
        #region Metodlar
        /// <summary>
        /// Takes the caller's connection and transaction, so any total it reads belongs to the same
        /// unit of work as the caller's other commands.
        /// </summary>
        private double ToplamTutar_Getir(SqlConnection scn, SqlTransaction trn, string Kosul)
        {
            return 0;
        }

        private void frmKasaDefteri_Init()
        {            
        }

        private void frmKasaDefteri_Listele()
        {
        }
        #endregion
        #region Olaylar
        /// <summary>
        /// InitializeComponent must run first, because every control field stays null until it
        /// does.
        /// </summary>
        public frmKasaDefteri()
        {
            InitializeComponent();
        }

        private void cmdKMKaydet_Click(object sender, EventArgs e)
        {            
        }

        private void grvKasaGider_KeyDown(object sender, KeyEventArgs e)
        {            
        }

        private void lueKasa_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void dteTarih_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void cmdOncekiGun_Click(object sender, EventArgs e)
        {
        }

        private void cmdSonrakiGun_Click(object sender, EventArgs e)
        {
        }

        private void frmKasaDefteri_Load(object sender, EventArgs e)
        {            
        }

        private void cmdYazdir_Click(object sender, EventArgs e)
        {
        }

        private void frmKasaDefteri_Resize(object sender, EventArgs e)
        {
        }

        private void frmKasaDefteri_Paint(object sender, PaintEventArgs e)
        {
        }

        private void cmdTopluVirmanBorc_Click(object sender, EventArgs e)
        {
        }

        private void cmdTopluVirmanAlacak_Click(object sender, EventArgs e)
        {
        }

        private void cmdTopluMasraf_Click(object sender, EventArgs e)
        {
        }

        private void cmdTopluGelir_Click(object sender, EventArgs e)
        {
        }

        private void cbeTaslak_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Standard designer dispose pattern. Managed components are released only when disposing
        /// is true, never from the finaliser path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container can still be null if no designer component registered
            // itself in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must come last so the form's own handle and controls are torn down
            // after the components they host.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Stays null unless InitializeComponent creates it. Dispose checks for null before using
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// Designer-created controls. They are null until InitializeComponent has run, so no
        /// handler or method should touch them earlier.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblKasa;
        private DevExpress.XtraEditors.LookUpEdit lueKasa;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.DateEdit dteTarih;
        private DevExpress.XtraEditors.GroupControl gcKasaGelir;
        private DevExpress.XtraEditors.GroupControl gcKasaGider;
        private DevExpress.XtraGrid.GridControl gctKasaGelir;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKasaGelir;
        private DevExpress.XtraGrid.GridControl gctKasaGider;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKasaGider;
        private DevExpress.XtraEditors.SimpleButton cmdSonrakiGun;
        private DevExpress.XtraEditors.SimpleButton cmdOncekiGun;
        private DevExpress.XtraEditors.GroupControl gcKasaToplam;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// The GunBasi, Toplam and GunSonu labels each come in B, A and T variants, and they make
        /// up the grid of opening, turnover and closing values in the totals group.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblKTGunBasiB;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblKTGunSonuT;
        private DevExpress.XtraEditors.LabelControl lblKTGunSonuA;
        private DevExpress.XtraEditors.LabelControl lblKTGunSonuB;
        private DevExpress.XtraEditors.LabelControl lblKTToplamT;
        private DevExpress.XtraEditors.LabelControl lblKTToplamA;
        private DevExpress.XtraEditors.LabelControl lblKTToplamB;
        private DevExpress.XtraEditors.LabelControl lblKTGunBasiT;
        private DevExpress.XtraEditors.LabelControl lblKTGunBasiA;
        private DevExpress.XtraEditors.GroupControl gcKasaMasraf;
        private DevExpress.XtraEditors.LabelControl lblKMMasraf;
        private DevExpress.XtraEditors.TextEdit teKMTutar;
        private DevExpress.XtraEditors.LabelControl lblKMTutar;
        private DevExpress.XtraEditors.LookUpEdit lueKMMasraf;
        private DevExpress.XtraEditors.TextEdit teKMAciklama;
        private DevExpress.XtraEditors.LabelControl lblKMAciklama;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirKaynak;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirIslem;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirTutar;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirAciklama;
        private DevExpress.XtraEditors.SimpleButton cmdKMKaydet;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderKaynak;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderIslem;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderTutar;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderAciklama;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirCariKisaUnvan;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderCariKisaUnvan;
        private DevExpress.XtraEditors.LookUpEdit lueKMMasrafMerkez;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderMasrafMerkeziKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderMasrafKod;
        private DevExpress.XtraGrid.GridControl gctRapor;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprKaynak;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprCariKisaUnvan;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprIslem;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprBorcTutar;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprAciklama;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprMasrafMerkeziIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprMasrafIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirMasrafMerkeziKod;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirMasrafKod;
        /// <summary>
        /// Rate entry for a recorded expense. It sits beside the amount, day, description, expense
        /// and cost-centre inputs.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit teKMKur;
        /// <summary>
        /// Printing system used by the print command together with the report grid.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprAlacakTutar;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprBakiye;
        private DevExpress.XtraEditors.LabelControl lblKasaDokum;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit teKMMasrafGun;
        private DevExpress.XtraEditors.LabelControl lblKMMasrafGun;
        private DevExpress.XtraGrid.Columns.GridColumn grcGelirMasrafGun;
        private DevExpress.XtraGrid.Columns.GridColumn grcGiderMasrafGun;
        private DevExpress.XtraGrid.Columns.GridColumn grcRprMasrafGun;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.PanelControl pnlAlt;
        private DevExpress.XtraEditors.PanelControl pnlOrta;
        private DevExpress.XtraEditors.PanelControl pnlSag;
        private DevExpress.XtraEditors.SplitterControl spcOrta;
        private DevExpress.XtraEditors.PanelControl pnlSol;
        private DevExpress.XtraEditors.SimpleButton cmdTopluVirmanAlacak;
        private DevExpress.XtraEditors.SimpleButton cmdTopluVirmanBorc;
        private DevExpress.XtraEditors.LabelControl lblKMKur;
        private DevExpress.XtraEditors.ComboBoxEdit cbeTaslak;
        private DevExpress.XtraEditors.SimpleButton cmdTopluMasraf;
        private DevExpress.XtraEditors.SimpleButton cmdTopluGelir;
    }
}
