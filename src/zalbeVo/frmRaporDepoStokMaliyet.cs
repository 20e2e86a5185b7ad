using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

using pumaStok;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Deriving from XtraForm rather than the plain Windows Forms Form lets this screen take part
    /// in DevExpress skinning with the XtraEditors controls it hosts.
    /// </summary>
    public class frmRaporDepoStokMaliyet : DevExpress.XtraEditors.XtraForm
    {
        private StokDepoList DepoListe;
        private DataTable OzelKodTablosu;
        private DataTable RaporSonuc;
        private ParametreList Parametreler;
        private List<string> KolonListe;
        private IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlUst;
        private DevExpress.XtraEditors.PanelControl pnlRapor;
        private DevExpress.XtraPrinting.PrintingSystem prsRapor;
        private DevExpress.XtraEditors.LookUpEdit lueDepo;
        private DevExpress.XtraEditors.LabelControl lblDepo;
        private DevExpress.XtraEditors.DateEdit dteTarih1;
        private DevExpress.XtraEditors.DateEdit dteTarih0;
        private DevExpress.XtraEditors.LabelControl lblTarih;
        private DevExpress.XtraEditors.SimpleButton cmdYazdir;
        private DevExpress.XtraEditors.SimpleButton cmdListele;
        private DevExpress.XtraEditors.SimpleButton cmdOzelKod;
        private DevExpress.XtraGrid.Views.Grid.GridView grvRapor;
        private DevExpress.XtraGrid.GridControl gctRapor;

        private void RaporTemizle()
        {
        }
        private void GridDuzenle()
        {
        }
        private void RaporSorgula()
        {
        }
        public frmRaporDepoStokMaliyet()
        {
            // InitializeComponent must run before anything else in the constructor, because the
            // designer fields such as lueDepo, dteTarih0 and gctRapor stay null until it creates
            // them.
            InitializeComponent();
        }
        private void lueKriter_EditValueChanged(object sender, EventArgs e)
        {
        }
        private void cmdOzelKod_Click(object sender, EventArgs e)
        {
        }
        private void cmdListele_Click(object sender, EventArgs e)
        {
        }
        private void cmdYazdir_Click(object sender, EventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
        }
        private void InitializeComponent()
        {
        }
    }
}
