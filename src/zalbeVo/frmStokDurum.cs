/*
 * Shows, for a chosen date, each stock's total entries, exits and balance in each depot. Every
 * figure is computed twice: once with the last flag of the StokKarti totals false and once true,
 * filling the B columns. The constructor checks the password right for stock cards or for recipes,
 * loads and filters the stock list, then builds the table. The radio group, the date and the depot
 * picker each rebuild the whole table from the current lists, so no row is ever updated in place.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
#region PumaSistem
using pumaSistem;
#endregion
#region PumaStok
using pumaStok;
#endregion
#region PumaMerkez
using pumaMerkez;
#endregion

namespace zalbeVo
{
    public partial class frmStokDurum : XtraForm
    {
        /// <summary>
        /// Loaded once by the constructor and only read afterwards; DurumGoster makes one row per
        /// stock for every depot.
        /// </summary>
        StokKartiList StokListe;
        StokDepoList DepoListe;
        ParametreList Parametreler;
        /// <summary>
        /// Replaced by a new DataTable on each DurumGoster call and bound to gctDurum at the end of
        /// that call.
        /// </summary>
        DataTable DurumTablosu;

        private IContainer components;
        private GridControl gctDurum;
        private GridView grvDurum;
        private GridColumn grcKod;
        private LookUpEdit lueStokDepo;
        private LabelControl lblStokDepo;
        private DateEdit dteTarih;
        private LabelControl lblTarih;
        private RadioGroup rdgStokDepo;
        private GridColumn grcIsim;
        private GridColumn grcBirim;
        private GridColumn grcToplamGiris;
        private GridColumn grcToplamCikis;
        private GridColumn grcDurum;
        private GridColumn grcToplamBayatGiris;
        private GridColumn grcToplamBayatCikis;
        private GridColumn grcBayatDurum;

        private void DurumGoster()
        {
            // A fresh table each time, so rows for the previous date or order are dropped when the
            // grid is rebound below.
            DurumTablosu = new DataTable();
            DataRow dr;

            DurumTablosu.Columns.Add("KOD", System.Type.GetType("System.String"));
            DurumTablosu.Columns.Add("ISIM", System.Type.GetType("System.String"));
            DurumTablosu.Columns.Add("BIRIM", System.Type.GetType("System.String"));
            DurumTablosu.Columns.Add("GIRIS", System.Type.GetType("System.Double"));
            DurumTablosu.Columns.Add("CIKIS", System.Type.GetType("System.Double"));
            DurumTablosu.Columns.Add("DURUM", System.Type.GetType("System.Double"));
            DurumTablosu.Columns.Add("GIRISB", System.Type.GetType("System.Double"));
            DurumTablosu.Columns.Add("CIKISB", System.Type.GetType("System.Double"));
            DurumTablosu.Columns.Add("DURUMB", System.Type.GetType("System.Double"));

            // Both cases give depots × stocks rows with the same values, and only the order
            // differs: index 0 groups by depot, index 1 by stock. With 3 depots and 50 stocks that
            // is 150 rows and, at six totals per row, 900 calls. Any other index adds no rows and
            // binds an empty table.
            switch (rdgStokDepo.SelectedIndex)
            {
                case 0:
                    foreach (StokDepo Depo in DepoListe.Liste)
                    {
                        foreach (StokKarti Stok in StokListe.Liste)
                        {
                            dr = DurumTablosu.NewRow();
                            dr["KOD"] = Stok.StokKod;
                            dr["ISIM"] = Stok.StokIsim;
                            dr["BIRIM"] = Stok.StokBirim;
                            // The false/true last argument splits each figure into the plain
                            // column and its B twin; Durum is always asked with 0 and "0" for its
                            // last two arguments.
                            dr["GIRIS"] = Stok.ToplamGiris(dteTarih.DateTime, Depo.DepoKodu, false);
                            dr["CIKIS"] = Stok.ToplamCikis(dteTarih.DateTime, Depo.DepoKodu, false);
                            dr["DURUM"] = Stok.Durum(dteTarih.DateTime, Depo.DepoKodu, false, 0,"0");
                            dr["GIRISB"] = Stok.ToplamGiris(dteTarih.DateTime, Depo.DepoKodu, true);
                            dr["CIKISB"] = Stok.ToplamCikis(dteTarih.DateTime, Depo.DepoKodu, true);
                            dr["DURUMB"] = Stok.Durum(dteTarih.DateTime, Depo.DepoKodu, true, 0, "0");                            
                            DurumTablosu.Rows.Add(dr);
                        }
                    }
                    break;
                case 1:
                    foreach (StokKarti Stok in StokListe.Liste)
                    {
                        foreach (StokDepo Depo in DepoListe.Liste)
                        {
                            dr = DurumTablosu.NewRow();
                            dr["KOD"] = Stok.StokKod;
                            dr["ISIM"] = Stok.StokIsim;
                            dr["BIRIM"] = Stok.StokBirim;
                            dr["GIRIS"] = Stok.ToplamGiris(dteTarih.DateTime, Depo.DepoKodu, false);
                            dr["CIKIS"] = Stok.ToplamCikis(dteTarih.DateTime, Depo.DepoKodu, false);
                            dr["DURUM"] = Stok.Durum(dteTarih.DateTime, Depo.DepoKodu, false, 0, "0");
                            dr["GIRISB"] = Stok.ToplamGiris(dteTarih.DateTime, Depo.DepoKodu, true);
                            dr["CIKISB"] = Stok.ToplamCikis(dteTarih.DateTime, Depo.DepoKodu, true);
                            dr["DURUMB"] = Stok.Durum(dteTarih.DateTime, Depo.DepoKodu, true, 0, "0");
                            DurumTablosu.Rows.Add(dr);
                        }
                    }
                    break;
            }

            // Binding here is what puts the rows on screen; a constructor that returns before
            // calling DurumGoster leaves the grid unbound.
            gctDurum.DataSource = DurumTablosu;
        }

        /// <summary>Opened from the menu: every stock card, behind the stock card password.</summary>
        public frmStokDurum() : this(true, "")
        {
        }

        /// <summary>
        /// Stok chooses which right is checked: true for stock cards, false for recipes. Kod is
        /// handed to Filtrele to narrow the loaded list.
        /// </summary>
        public frmStokDurum(bool Stok,string Kod)
        {
            InitializeComponent();

            Parametreler = new ParametreList();
            StokListe = new StokKartiList();
            DepoListe = new StokDepoList(true);
            
            DepoListe.DataSourceLueDoldur(lueStokDepo);
            rdgStokDepo.SelectedIndex = 0;
            dteTarih.EditValue = DateTime.Today;

            if(Stok)
            {
                // Repeats the password prompt while the card right is not granted. A false from
                // Ilet returns from the constructor, leaving the form open with no stocks loaded
                // and no grid bound.
                while (false == StokListe.Yetki_GozCard.SagYetkisi)
                {
                    if(false==Parametreler.Yetki_GozCard.Ilet(Parametreler.GozCard, Parametreler.SifreTut))
                    return;
                }

                StokListe.YetkiKontrol = true;
                // All stock cards by name, then narrowed by Kod; the table is built only when
                // something remains, so an empty result leaves the grid unbound.
                StokListe.ClearAndLoad("SELECT * FROM STOKKARTI ORDER BY ISIM");
                StokListe.Filtrele(Kod);

                if(StokListe.Liste.Count>0)
                DurumGoster();
            }
            else
            {
                // Same prompt loop as on the card path, against the recipe right.
                while (false == StokListe.Yetki_GozRecete.SagYetkisi)
                {
                    if (false == Parametreler.Yetki_GozRecete.Ilet(Parametreler.GozRecete, Parametreler.SifreTut))
                        return;
                }
                
                // The card rights are forced off and the recipe rights forced on before loading,
                // so this list is loaded under recipe permissions only. The grid is then built as
                // on the card path.
                StokListe.Yetki_GozCard.SagYetkisi = false;
                StokListe.Yetki_GozCard.Okunabilir = false;
                StokListe.Yetki_GozCard.Izinli = false;
                StokListe.Yetki_GozRecete.SagYetkisi = true;
                StokListe.Yetki_GozRecete.Okunabilir = true;
                StokListe.Yetki_GozRecete.Izinli = true;
                StokListe.YetkiKontrol = true;
                StokListe.ClearAndLoad("SELECT * FROM STOKKARTI ORDER BY ISIM", null, false);
                StokListe.Filtrele(Kod);
                // Unlike the card path, the table is built even when the filter leaves no stock,
                // giving an empty grid.
                DurumGoster();
                
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Each of these three handlers rebuilds the table from scratch. DurumGoster does not read
        /// the depot picker's value and always goes over every depot in DepoListe.
        /// </summary>
        private void rdgStokDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            DurumGoster();
        }

        private void dteTarih_EditValueChanged(object sender, EventArgs e)
        {
            DurumGoster();
        }

        private void lueStokDepo_EditValueChanged(object sender, EventArgs e)
        {
            DurumGoster();
        }
    }
}
