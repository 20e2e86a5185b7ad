/*
 * A form that lists pool records (HavuzIslem) dated before the day after the chosen date and then
 * acts on them. It can delete every listed record through Entegrasyon.Kaldir on one transaction,
 * open the focused record's stock lines, or post the focused record or take its posting back.
 * HavuzTablo is the list that both the grid and the clean-up read. HavuzListele fills it and
 * enables the three action buttons only when it has rows; HavuzTablo_Temizle swaps in an empty
 * table and disables them. A date change empties the list, so the clean-up acts only on rows
 * listed for the date now shown.
 */
namespace zalbeVo
{
    using pumaMerkez;
    using pumaSistem;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    public class frmHavuzTemizle : XtraForm
    {
        /// <summary>
        /// The rows the grid shows and HavuzTemizle deletes. It is replaced by a new table each
        /// time rather than cleared, so the grid is bound to it again after every swap.
        /// </summary>
        private DataTable HavuzTablo;
        private IContainer components;
        private PanelControl pnlUst;
        private PanelControl pnlListe;
        private PanelControl pnlAlt;
        private DateEdit dteTarih;
        private LabelControl lblTarih;
        private SimpleButton cmdListe;
        private DevExpress.XtraGrid.GridControl gctListe;
        private GridView grvListe;
        private SimpleButton cmdTemizle;
        private LabelControl lblUyarı;
        private SimpleButton cmdKalemler;
        private SimpleButton cmdEntegre;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HavuzTablo_Temizle()
        {
            HavuzTablo = new DataTable();
            gctListe.DataSource = HavuzTablo;
            // With no rows listed there is nothing to delete, open or post, so the three actions
            // stay off until the next listing finds rows.
            cmdTemizle.Enabled = cmdKalemler.Enabled = cmdEntegre.Enabled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GridDuzenle()
        {
            // PopulateColumns makes one grid column per table column in select order, so the
            // captions below are matched by position: islemid gets No, tip gets Tip, and so on. A
            // change to the query's column list needs the same change here.
            grvListe.PopulateColumns();
            string[] basliklar = { "No", "Tip", "Tarih", "Kaynak", "Açıklama", "Entegre" };
            // The loop stops at whichever runs out first, so a table with fewer columns than
            // captions, or more, only gets as many captions as both have.
            for (int i = 0; i < grvListe.Columns.Count && i < basliklar.Length; i++)
            {
                grvListe.Columns[i].Caption = basliklar[i];
                grvListe.Columns[i].OptionsColumn.AllowEdit = false;
            }
            grvListe.BestFitColumns();
        }

        /// <summary>The pool records up to the end of the chosen day: id, kind, day, source, description and whether posted.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HavuzListele()
        {
            // The bound is the start of the day after the chosen date, compared strictly, and any
            // time part of the chosen value is dropped first. For a chosen day D, everything up to
            // the last moment of D is listed, and nothing from D+1 00:00 on.
            HavuzTablo = VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT islemid, tip, tarih, kaynak, aciklama, entegre FROM HavuzIslem WHERE tarih < @p0 ORDER BY tarih, islemid",
                Convert.ToDateTime(dteTarih.EditValue).Date.AddDays(1));
            gctListe.DataSource = HavuzTablo;
            GridDuzenle();
            // The actions are enabled only when the listing found at least one record.
            cmdTemizle.Enabled = cmdKalemler.Enabled = cmdEntegre.Enabled = HavuzTablo.Rows.Count > 0;
        }

        /// <summary>Removes the listed records (what they posted stays) on one transaction.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HavuzTemizle()
        {
            // The count in the question is the number of listed rows, which is exactly the set the
            // loop below removes.
            if (System.Windows.Forms.MessageBox.Show(lblUyarı.Text + "\n" + HavuzTablo.Rows.Count + " kayıt silinsin mi?", Text, System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                return;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                // Every removal shares this one transaction, so the commit makes them all take
                // effect together.
                SqlTransaction trn = scn.BeginTransaction();
                foreach (DataRow dr in HavuzTablo.Rows)
                    zalbeVo.Entegrasyon.Kaldir(scn, trn, Convert.ToInt64(dr["islemid"]));
                trn.Commit();
            }
            // After the commit the removed rows are gone, so the list is emptied and the actions
            // disabled instead of querying the database again.
            HavuzTablo_Temizle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmHavuzTemizle()
        {
            InitializeComponent();
            // Setting the date fires dteTarih_EditValueChanged, so the form opens with an empty
            // list and disabled actions.
            dteTarih.EditValue = Sistem.Tarih;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dteTarih_EditValueChanged(object sender, EventArgs e)
        {
            // Any date change drops the listed rows, so Temizle cannot act on rows listed for an
            // earlier date.
            HavuzTablo_Temizle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdListe_Click(object sender, EventArgs e)
        {
            HavuzListele();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdTemizle_Click(object sender, EventArgs e)
        {
            HavuzTemizle();
        }

        /// <summary>Opens the focused record's stock lines for editing (frmEntegrasyonStok).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdKalemler_Click(object sender, EventArgs e)
        {
            // Only the focused row is used; with no row focused the click does nothing.
            DataRow dr = grvListe.GetFocusedDataRow();
            if (dr == null) return;
            // The connection is given only to the HavuzIslem constructor, with no transaction, and
            // is disposed once the dialog closes.
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                new frmEntegrasyonStok(new pumaHavuz.HavuzIslem(scn, null, Convert.ToInt64(dr["islemid"]))).ShowDialog(this);
        }

        /// <summary>Posts the focused record through the pool engine, or takes its posting back when it is posted.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmdEntegre_Click(object sender, EventArgs e)
        {
            DataRow dr = grvListe.GetFocusedDataRow();
            if (dr == null) return;
            ResultInfo sonuc;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                // Posting runs on its own transaction, committed only when the result reports
                // success and rolled back otherwise.
                SqlTransaction trn = scn.BeginTransaction();
                // The entegre flag comes from the listed row, so it reflects the record as of the
                // last listing.
                sonuc = zalbeVo.Entegrasyon.Entegre(scn, trn, new pumaHavuz.HavuzIslem(scn, trn, Convert.ToInt64(dr["islemid"])), Convert.ToBoolean(dr["entegre"]));
                if (sonuc.Sonuc) trn.Commit(); else trn.Rollback();
            }
            // The failure text is shown after the connection is disposed, so the user sees it once
            // the rollback is done.
            if (!sonuc.Sonuc) System.Windows.Forms.MessageBox.Show(sonuc.Str, Text);
            // Listing again re-reads the entegre flags, so the next click acts on the record's
            // current state.
            HavuzListele();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlUst = new PanelControl();
            this.lblTarih = new LabelControl();
            this.dteTarih = new DateEdit();
            this.cmdListe = new SimpleButton();
            this.pnlListe = new PanelControl();
            this.gctListe = new DevExpress.XtraGrid.GridControl();
            this.grvListe = new GridView();
            this.pnlAlt = new PanelControl();
            this.lblUyarı = new LabelControl();
            this.cmdTemizle = new SimpleButton();
            this.cmdKalemler = new SimpleButton();
            this.SuspendLayout();
            //
            // pnlUst: the day up to which records are listed
            //
            this.lblTarih.Location = new System.Drawing.Point(12, 15);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Text = "Tarih";
            this.dteTarih.Location = new System.Drawing.Point(60, 12);
            this.dteTarih.Name = "dteTarih";
            this.dteTarih.Size = new System.Drawing.Size(120, 20);
            this.dteTarih.EditValueChanged += new EventHandler(this.dteTarih_EditValueChanged);
            this.cmdListe.Location = new System.Drawing.Point(190, 10);
            this.cmdListe.Name = "cmdListe";
            this.cmdListe.Size = new System.Drawing.Size(90, 25);
            this.cmdListe.Text = "Listele";
            this.cmdListe.Click += new EventHandler(this.cmdListe_Click);
            this.pnlUst.Controls.Add(this.lblTarih);
            this.pnlUst.Controls.Add(this.dteTarih);
            this.pnlUst.Controls.Add(this.cmdListe);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(600, 45);
            //
            // pnlListe: the records
            //
            this.gctListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctListe.MainView = this.grvListe;
            this.gctListe.Name = "gctListe";
            this.grvListe.GridControl = this.gctListe;
            this.grvListe.Name = "grvListe";
            this.grvListe.OptionsView.ShowGroupPanel = false;
            this.pnlListe.Controls.Add(this.gctListe);
            this.pnlListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListe.Name = "pnlListe";
            //
            // pnlAlt: the warning and the clean-up
            //
            this.lblUyarı.Location = new System.Drawing.Point(12, 45);
            this.lblUyarı.Name = "lblUyarı";
            this.lblUyarı.Text = "Listelenen havuz kayıtları silinir; entegre edilmiş hareketler kalır.";
            this.cmdTemizle.Location = new System.Drawing.Point(108, 10);
            this.cmdTemizle.Name = "cmdTemizle";
            this.cmdTemizle.Size = new System.Drawing.Size(90, 25);
            this.cmdTemizle.Text = "Temizle";
            this.cmdTemizle.Click += new EventHandler(this.cmdTemizle_Click);
            this.cmdKalemler.Location = new System.Drawing.Point(12, 10);
            this.cmdKalemler.Name = "cmdKalemler";
            this.cmdKalemler.Size = new System.Drawing.Size(90, 25);
            this.cmdKalemler.Text = "Kalemler";
            this.cmdKalemler.Click += new EventHandler(this.cmdKalemler_Click);
            this.cmdEntegre = new SimpleButton();
            this.cmdEntegre.Location = new System.Drawing.Point(204, 10);
            this.cmdEntegre.Name = "cmdEntegre";
            this.cmdEntegre.Size = new System.Drawing.Size(120, 25);
            this.cmdEntegre.Text = "Entegre / Geri Al";
            this.cmdEntegre.Click += new EventHandler(this.cmdEntegre_Click);
            this.pnlAlt.Controls.Add(this.cmdEntegre);
            this.pnlAlt.Controls.Add(this.cmdKalemler);
            this.pnlAlt.Controls.Add(this.lblUyarı);
            this.pnlAlt.Controls.Add(this.cmdTemizle);
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(600, 70);
            //
            // frmHavuzTemizle
            //
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.pnlListe);
            this.Controls.Add(this.pnlUst);
            this.Controls.Add(this.pnlAlt);
            this.Name = "frmHavuzTemizle";
            this.Text = "Havuz Temizle";
            this.ResumeLayout(false);
        }
    }
}
