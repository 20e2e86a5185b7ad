/*
 * A modal query dialog that checks special-code condition rows against payment days and writes the
 * matches into a table the caller passes in. The constructor builds GirisTablosu, one row per
 * queryable field for each record kind whose flag is true, with both bounds set to *. It also
 * loads payment day codes into OdemeGunTablo and the checked list. Temizle resets the conditions,
 * and FocusedRowChanged locks the field column once any row has an operator code. Closing with OK
 * runs SonucTablosu_Guncelle, which clears the caller's table and imports each condition row that
 * an OdemeGunSorgu check answers with *.
 */
using System;
using System.Windows.Forms;
using System.Data;

using pumaArac;
using pumaSistem;

using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace zalbeVo
{
    public class frmOzelKodSorgu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Condition rows the grid edits: operator code, field name, start and end bound, record
        /// kind code and display name.
        /// </summary>
        DataTable GirisTablosu;
        /// <summary>
        /// The caller's own DataTable, not a copy; clearing and importing here change what the
        /// caller sees.
        /// </summary>
        DataTable SonucTablosu;
        DataTable KodTablosu;
        /// <summary>
        /// Payment day codes with their day count and a zero percentage, handed to OdemeGunSorgu.
        /// </summary>
        DataTable OdemeGunTablo;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gctGiris;
        private DevExpress.XtraGrid.Views.Grid.GridView grvGiris;
        private DevExpress.XtraGrid.Columns.GridColumn grcKayitTipIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcSahaIsim;
        private DevExpress.XtraGrid.Columns.GridColumn grcBaslangic;
        private DevExpress.XtraGrid.Columns.GridColumn grcBitis;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricListe;
        private DevExpress.XtraEditors.SimpleButton cmdTemizle;
        private DevExpress.XtraEditors.SimpleButton cmdTamam;
        private DevExpress.XtraEditors.CheckedListBoxControl clbOdemeGun;
        private DevExpress.XtraEditors.LabelControl lblOdemeGun;

        void SonucTablosu_Guncelle()
        {
            // Rows from earlier runs are removed first, so after OK the table holds only this
            // run's matches.
            SonucTablosu.Clear();

            // One query object serves every row, and its NormalCezaIsleteci is passed on in the
            // second check below.
            OdemeGunSorgu Sorgu = new OdemeGunSorgu(VTC.CariToArac(), OdemeGunTablo, 0, 0, 0, -1);
            for (int i = 0; i < GirisTablosu.Rows.Count; i++)
            {
                DataRow SatirGiris = GirisTablosu.Rows[i];

                string Sonuc="";
                // Only the first checked payment day is passed as OdemeGunKod; further checked
                // codes have no effect.
                if (clbOdemeGun.CheckedItems.Count > 0)
                    Sorgu.OdemeKontrol(SatirGiris, out Sonuc, new SorguKod("OdemeGunKod", Convert.ToString(clbOdemeGun.CheckedItems[0])));
                else
                    Sorgu.OdemeKontrol(SatirGiris, out Sonuc);

                // A row answered * on the first check is imported, and the card-specific check is
                // skipped.
                if (Sonuc == "*")
                {
                    SonucTablosu.ImportRow(SatirGiris);
                    continue;
                }

                // Otherwise the row is checked again with card ids looked up from its kind code
                // and its start bound as text. StokId stays 1 when TabloBagKod is true for the
                // kind, and is looked up only when it is false.
                int CariId = pumaArac.VTArac.CariKartID((string)SatirGiris["KayitTipKod"], Convert.ToString(SatirGiris["KosulBaslangic"]));
                int StokId=1;
                if (!pumaArac.VTArac.TabloBagKod((string)SatirGiris["KayitTipKod"]))
                    StokId=pumaArac.VTArac.KartID((string)SatirGiris["KayitTipKod"], Convert.ToString(SatirGiris["KosulBaslangic"]));

                // The four codes carry the ids, a fixed 0 for STOKSATIRID_INI and the query's
                // NormalCezaIsleteci. When a payment day is checked, the array is replaced by
                // aDiziGenislet's result, which includes the day code.
                SorguKod[] Kodlar=new SorguKod[4];
                Kodlar[0]=new SorguKod("CARIID", CariId);
                Kodlar[1]=new SorguKod("STOKID", StokId);
                Kodlar[2]=new SorguKod("STOKSATIRID_INI", 0);
                Kodlar[3]=new SorguKod("NORMALCEZAISLETICI", Sorgu.NormalCezaIsleteci);

                if (clbOdemeGun.CheckedItems.Count > 0)
                    Kodlar = Arac.aDiziGenislet<SorguKod>(Kodlar, new SorguKod("OdemeGunKod", Convert.ToString(clbOdemeGun.CheckedItems[0])));

                Sorgu.OdemeKontrol(SatirGiris, out Sonuc, Kodlar);
                // A row answered * by neither check stays out of the result.
                if (Sonuc == "*")
                    SonucTablosu.ImportRow(SatirGiris);
            }
        }

        /// <summary>
        /// Each true flag appends its block of field rows; the flags are independent, so several
        /// kinds can be listed together in the one grid.
        /// </summary>
        public frmOzelKodSorgu(DataTable Sonuc, bool CariKart, bool CariHareket, bool StokKart, bool StokHareket)
        {
            InitializeComponent();
            grcKayitTipIsim.Caption = VTM.Lng.Get("frmOzelKodSorgu:grcKayitTipIsim.Caption");
            grcSahaIsim.Caption = VTM.Lng.Get("frmOzelKodSorgu:grcSahaIsim.Caption");
            grcBaslangic.Caption = VTM.Lng.Get("frmOzelKodSorgu:grcBaslangic.Caption");
            grcBitis.Caption = VTM.Lng.Get("frmOzelKodSorgu:grcBitis.Caption");
            XTMsg.Lng(this);

            GirisTablosu = new DataTable();
            GirisTablosu.Columns.Add("OpKod", typeof(string));
            // An empty OpKod is what FocusedRowChanged and cmdTemizle treat as no operator set on
            // a row.
            GirisTablosu.Columns["OpKod"].DefaultValue = "";
            GirisTablosu.Columns.Add("Saha", typeof(string));
            GirisTablosu.Columns.Add("KosulBaslangic", typeof(string));
            GirisTablosu.Columns.Add("KosulBitis", typeof(string));
            GirisTablosu.Columns.Add("KayitTipKod", typeof(string));
            GirisTablosu.Columns.Add("KayitTipIsim", typeof(string));

            if (CariKart)
            {
                // Column defaults are set before NewRow, so each row of this block is stamped with
                // kind C and its name. Later blocks change the defaults without touching rows
                // already added.
                GirisTablosu.Columns["KayitTipKod"].DefaultValue = "C";
                GirisTablosu.Columns["KayitTipIsim"].DefaultValue = VTM.Lng.Get("frmOzelKodSorgu:CariKartAd");
                DataRow Satir;

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "Kod";
                // Each field starts with * as both bounds, the same pair cmdTemizle restores.
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "KisaUnvan";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "CariTip";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "CariYetkili";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "Grup";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "GrupKatalogKod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);
            }
            if (CariHareket)
            {
                // Account transaction rows use kind CH and the same six fields as the account card
                // block.
                GirisTablosu.Columns["KayitTipKod"].DefaultValue = "CH";
                GirisTablosu.Columns["KayitTipIsim"].DefaultValue = VTM.Lng.Get("frmOzelKodSorgu:CariHareketAd");
                DataRow Satir;

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "Kod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "KisaUnvan";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "CariTip";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "CariYetkili";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "Grup";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "GrupKatalogKod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);
            }
            if (StokKart)
            {
                // Stock card rows use kind S and fifteen fields: Kod, Isim, UreticiKod, AltKod1 to
                // AltKod10, Grup and GrupKatalogKod.
                GirisTablosu.Columns["KayitTipKod"].DefaultValue = "S";
                GirisTablosu.Columns["KayitTipIsim"].DefaultValue = VTM.Lng.Get("frmOzelKodSorgu:StokKartAd");
                DataRow Satir;

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "Kod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "Isim";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "UreticiKod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod1";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod2";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod3";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod4";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod5";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod6";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod7";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod8";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod9";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod10";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "Grup";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "GrupKatalogKod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);
            }
            if (StokHareket)
            {
                // Stock transaction rows use kind SH and the same fifteen slots, named StokKod,
                // StokIsim and GrupKod where the card block has Kod, Isim and Grup.
                GirisTablosu.Columns["KayitTipKod"].DefaultValue = "SH";
                GirisTablosu.Columns["KayitTipIsim"].DefaultValue = VTM.Lng.Get("frmOzelKodSorgu:StokHareketAd");
                DataRow Satir;

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "StokKod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "StokIsim";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "UreticiKod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod1";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod2";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod3";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod4";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod5";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod6";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod7";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod8";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod9";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "AltKod10";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "GrupKod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);

                Satir = GirisTablosu.NewRow();
                Satir["Saha"] = "GrupKatalogKod";
                Satir["KosulBaslangic"] = "*";
                Satir["KosulBitis"] = "*";
                GirisTablosu.Rows.Add(Satir);
            }
            // Stored by reference; the result is written into this table when the form closes with
            // OK.
            SonucTablosu = Sonuc;

            gctGiris.DataSource = GirisTablosu;

            XXtraGrid.IliskiliGrid(grvGiris);

            OdemeGunTablo = new DataTable();
            // Columns are typed through Type.GetType: text Kod, integer Gun and double Yuzde.
            OdemeGunTablo.Columns.Add("Kod", System.Type.GetType("System.String"));
            OdemeGunTablo.Columns.Add("Gun", System.Type.GetType("System.Int32"));
            OdemeGunTablo.Columns.Add("Yuzde", System.Type.GetType("System.Double"));

            // A fixed row with code E and day -10000 comes first; it is in the table passed to the
            // query but is not added to the checked list.
            OdemeGunTablo.Rows.Add("E", -10000, 0.0);

            DataRow SatirOdemeGun;

            // GirisDB is set up on the payment day source and its lookup is bound, but the loop
            // below reads its PlastikKasa cursor directly until EOF.
            GirisDB Db_ = new GirisDB();
            Db_.Setup(VTC.PlastikKasa(UIGirisTip.OdemeGun), "");
            Db_.Kod.Properties.DataSource = Db_.Tablo;
            Db_.Kod.Properties.DisplayMember = "Kod";
            Db_.Kod.Properties.ValueMember = "BASLIK";

            while (Db_.PlastikKasa.EOF == false)
            {
                SatirOdemeGun = OdemeGunTablo.NewRow();

                // Each record adds its code and day count with a zero percentage, and adds its
                // code to the checked list, so every listed code has a matching table row.
                SatirOdemeGun["Kod"] = Db_.PlastikKasa.Text("Kod");
                SatirOdemeGun["Gun"] = Db_.PlastikKasa.Integer("Gun", VTPK.cInteger);
                SatirOdemeGun["Yuzde"] = 0.0;

                OdemeGunTablo.Rows.Add(SatirOdemeGun);

                clbOdemeGun.Items.Add(Db_.PlastikKasa.Text("Kod"));

                // Advancing the cursor is what lets EOF become true and end the loop.
                Db_.PlastikKasa.MoveNext();
            }
            XTMsg.Lng(this);
        }

        /// <summary>
        /// The Saha column stays editable only while no row has an operator code. When the focused
        /// row already has one, the handler returns and leaves the setting as it was. Otherwise all
        /// rows are scanned, and the column is locked if any row has an OpKod.
        /// </summary>
        private void grvGiris_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // cmdTemizle also calls this handler, passing null for both arguments, which are never
            // read.
            if (grvGiris.RowCount == 0)
                return;

            DataRow Satir = grvGiris.GetFocusedDataRow();
            if (Satir == null || Convert.ToString(Satir["OpKod"]) != "")
                return;

            bool Dolu = false;
            // The first row found with an OpKod ends the scan.
            for (int i=0;i<grvGiris.RowCount;i++)
            {
                Satir = grvGiris.GetDataRow(i);
                if (Satir != null && Convert.ToString(Satir["OpKod"]) != "")
                {
                    Dolu = true;
                    break;
                }
            }
            // Only the Saha column's AllowEdit changes; the bound columns stay editable.
            grcSahaIsim.OptionsColumn.AllowEdit = !Dolu;
        }

        private void cmdTemizle_Click(object sender, EventArgs e)
        {
            try
            {
                // Every row's operator is emptied and both bounds are reset to *. The focus
                // handler then runs, finds no OpKod and unlocks the Saha column.
                for (int i = 0; i < grvGiris.RowCount; i++)
                {
                    DataRow Satir = grvGiris.GetDataRow(i);
                    if (Satir == null)
                        continue;
                    Satir["OpKod"] = "";
                    Satir["KosulBaslangic"] = "*";
                    Satir["KosulBitis"] = "*";

                    grvGiris.RefreshRow(i);
                }
                grvGiris_FocusedRowChanged(null, null);
            }
            catch
            { ;}
        }

        /// <summary>
        /// cmdTamam carries DialogResult OK, so pressing it closes the form and runs the query;
        /// closing any other way leaves the caller's table untouched.
        /// </summary>
        private void frmOzelKodSorgu_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
                SonucTablosu_Guncelle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the condition grid, the payment day list, Temizle and Tamam. The grid's start
        /// and end columns share one combo editor and its kind column is read-only. It wires the
        /// grid focus, Temizle click and FormClosing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gctGiris = new DevExpress.XtraGrid.GridControl();
            this.grvGiris = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcKayitTipIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcSahaIsim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcBaslangic = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcBitis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricListe = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.cmdTemizle = new DevExpress.XtraEditors.SimpleButton();
            this.cmdTamam = new DevExpress.XtraEditors.SimpleButton();
            this.clbOdemeGun = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.lblOdemeGun = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();

            this.ricListe.Name = "ricListe";

            this.grcKayitTipIsim.Caption = "Kayıt Tipi";
            this.grcKayitTipIsim.FieldName = "KayitTipIsim";
            this.grcKayitTipIsim.Name = "grcKayitTipIsim";
            this.grcKayitTipIsim.OptionsColumn.AllowEdit = false;
            this.grcKayitTipIsim.Visible = true;
            this.grcKayitTipIsim.VisibleIndex = 0;

            this.grcSahaIsim.Caption = "Saha";
            this.grcSahaIsim.FieldName = "Saha";
            this.grcSahaIsim.Name = "grcSahaIsim";
            this.grcSahaIsim.Visible = true;
            this.grcSahaIsim.VisibleIndex = 1;

            this.grcBaslangic.Caption = "Başlangıç";
            this.grcBaslangic.ColumnEdit = this.ricListe;
            this.grcBaslangic.FieldName = "KosulBaslangic";
            this.grcBaslangic.Name = "grcBaslangic";
            this.grcBaslangic.Visible = true;
            this.grcBaslangic.VisibleIndex = 2;

            this.grcBitis.Caption = "Bitiş";
            this.grcBitis.ColumnEdit = this.ricListe;
            this.grcBitis.FieldName = "KosulBitis";
            this.grcBitis.Name = "grcBitis";
            this.grcBitis.Visible = true;
            this.grcBitis.VisibleIndex = 3;

            this.grvGiris.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcKayitTipIsim, this.grcSahaIsim, this.grcBaslangic, this.grcBitis });
            this.grvGiris.GridControl = this.gctGiris;
            this.grvGiris.Name = "grvGiris";
            this.grvGiris.OptionsView.ShowGroupPanel = false;
            this.grvGiris.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grvGiris_FocusedRowChanged);

            this.gctGiris.Location = new System.Drawing.Point(12, 12);
            this.gctGiris.MainView = this.grvGiris;
            this.gctGiris.Name = "gctGiris";
            this.gctGiris.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.ricListe });
            this.gctGiris.Size = new System.Drawing.Size(520, 360);
            this.gctGiris.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvGiris });

            this.lblOdemeGun.Location = new System.Drawing.Point(544, 12);
            this.lblOdemeGun.Name = "lblOdemeGun";
            this.lblOdemeGun.Text = "Ödeme Günü";

            this.clbOdemeGun.Location = new System.Drawing.Point(544, 32);
            this.clbOdemeGun.Name = "clbOdemeGun";
            this.clbOdemeGun.Size = new System.Drawing.Size(160, 340);

            this.cmdTemizle.Location = new System.Drawing.Point(12, 380);
            this.cmdTemizle.Name = "cmdTemizle";
            this.cmdTemizle.Size = new System.Drawing.Size(90, 23);
            this.cmdTemizle.Text = "Temizle";
            this.cmdTemizle.Click += new System.EventHandler(this.cmdTemizle_Click);

            this.cmdTamam.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdTamam.Location = new System.Drawing.Point(614, 380);
            this.cmdTamam.Name = "cmdTamam";
            this.cmdTamam.Size = new System.Drawing.Size(90, 23);
            this.cmdTamam.Text = "Tamam";

            this.ClientSize = new System.Drawing.Size(716, 414);
            this.Controls.Add(this.cmdTemizle);
            this.Controls.Add(this.cmdTamam);
            this.Controls.Add(this.clbOdemeGun);
            this.Controls.Add(this.lblOdemeGun);
            this.Controls.Add(this.gctGiris);
            this.Name = "frmOzelKodSorgu";
            this.Text = "Özel Kod Sorgu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOzelKodSorgu_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
