/*
 * A form that lists waybills and invoices of one operation kind and date range, narrowed by
 * e-document state, and runs the e-document steps on them. Those steps are building XML, sending
 * it to the integrator, asking status, resetting state, cancelling or deleting, and showing or
 * printing the e-document as text. IrsFatTablo is the shared list: IrsFatSorgu gives its columns
 * and rows, and a leading Sec check column marks the rows the batch actions use (Secili).
 * IrsFatTablo_Guncelle rewrites a single row after each database change, so the grid follows
 * without a new listing. Fatura, set when the kind changes, chooses EFATURA or EIRSALIYE
 * throughout, and any change of kind, dates or state filter empties the list until Listele is
 * pressed again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using pumaSistem;
using pumaCari;
using pumaUretim;
namespace zalbeVo
{
    public class frmIrsFatGoster : XtraForm
    {
        /// <summary>
        /// True for the invoice kinds, set in lueIrsFatTip_EditValueChanged. It decides Belge, the
        /// button captions, the integrator service and the cancel path.
        /// </summary>
        private bool Fatura;
        /// <summary>
        /// Null until the first empty list is built, which is why Secili and cmdSecim_Click check
        /// for null.
        /// </summary>
        private DataTable IrsFatTablo;
        private DataTable IrsFatTipTablo;
        private IContainer components;
        private LabelControl lblIrsFatTip;
        private LabelControl lblTarih;
        private DateEdit dteTarih0;
        private DateEdit dteTarih1;
        private LookUpEdit lueIrsFatTip;
        private PanelControl pnlUst;
        private PanelControl pnlIslem;
        private DevExpress.XtraGrid.GridControl gctIrsFat;
        private DevExpress.XtraGrid.Views.Grid.GridView grvIrsFat;
        private SimpleButton cmdListele;
        private ComboBoxEdit cbeEFatura;
        private LabelControl lblEFatura;
        private PanelControl pnlKomut;
        private ComboBoxEdit cbeIrsFatDizayn;
        private SimpleButton cmdIrsFatBas;
        private SimpleButton cmdIrsFatGoster;
        private SimpleButton cmdEFaturaXML;
        private SimpleButton cmdSecimTers;
        private SimpleButton cmdSecimHepsi;
        private SimpleButton cmdSecimTemiz;
        private SimpleButton cmdEFaturaYazdir;
        private SimpleButton cmdEFaturaGoster;
        private SimpleButton cmdETTNSil;
        private GroupControl gcEntegratorIslem;
        private SimpleButton cmdEIGIBDurum;
        private SimpleButton cmdEIDurumGonderildi;
        private SimpleButton cmdEIDurumSifirla;
        private SimpleButton cmdXMLGonder;

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDefaultPrinter(string Name);

        /// <summary>The e-document states the list can be narrowed to (cbeEFatura), with their conditions.</summary>
        static readonly string[][] EDurumlar =
        {
            new[] { "Hepsi", "" },
            new[] { "e-Belgesiz", " AND e.BelgeNo IS NULL" },
            new[] { "XML Hazır", " AND e.BelgeNo IS NOT NULL AND f.EDurum = 0" },
            new[] { "Entegratörde", " AND f.EDurum = 1" },
            new[] { "Hatalı", " AND f.EDurum = -1" }
        };

        /// <summary>The chosen operation (IrsaliyeTip).</summary>
        IrsaliyeTip Tip
        {
            // With no kind chosen yet, the sales waybill kind is assumed rather than failing on a
            // null value.
            get { return (IrsaliyeTip)Convert.ToInt32(lueIrsFatTip.EditValue ?? (int)IrsaliyeTip.SatisIrsaliye); }
        }

        /// <summary>The documents of the condition: serial, day, account, amount, e-document number, ETTN and state.</summary>
        DataTable IrsFatSorgu(string kosul, params object[] degerler)
        {
            // kosul is pasted into the WHERE text while the values go as @p0, @p1 and so on. @p0
            // is the e-document kind joined on EBelge in every shown caller, so callers number
            // their own values from @p1. Tutar is the sum of the document's lines. The left joins
            // keep documents that have no account or no e-document record, with nulls in those
            // columns.
            return VTS.Tablo(VTS.Baglanti(Tanimlar.Mekan), "SELECT f.FAS_ID, f.FisSeri, f.Tarih, k.CariKod, k.CariKisaUnvan, (SELECT SUM(Tutar) FROM EvrakKalem WHERE EvrakID = f.FAS_ID) AS Tutar, " +
                "e.BelgeNo, f.ETTN, f.EDurum, f.GIBDurum FROM IrsaliyeFatura f LEFT JOIN CariKart k ON k.CariID = f.CariID LEFT JOIN EBelge e ON e.FAS_ID = f.FAS_ID AND e.Belge = @p0 WHERE " + kosul + " ORDER BY f.Tarih, f.FisSeri",
                degerler);
        }

        DataRow[] Secili()
        {
            // Select on the bool column matches only rows whose Sec is true; rows added by Listele
            // start as false.
            return IrsFatTablo == null ? new DataRow[0] : IrsFatTablo.Select("Sec = true");
        }

        /// <summary>The document of a row of the list.</summary>
        IrsaliyeFatura Evrak(DataRow satir)
        {
            // The list row gives only the serial; ReadTip loads the whole document by the
            // currently chosen kind and that serial.
            IrsaliyeFatura irsfat = new IrsaliyeFatura();
            irsfat.ReadTip(Tip, Convert.ToString(satir["FisSeri"]));
            return irsfat;
        }

        string Belge
        {
            // The e-document kind used as @p0 in every list query and in cancellations.
            get { return Fatura ? "EFATURA" : "EIRSALIYE"; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsFatTablo_Temizle()
        {
            // A condition that matches nothing yields an empty table with the query's columns. Sec
            // is inserted at position 0 so that Listele's rows, with false prepended, line up with
            // it.
            IrsFatTablo = IrsFatSorgu("1 = 0", Belge);
            IrsFatTablo.Columns.Add("Sec", typeof(bool)).SetOrdinal(0);
            gctIrsFat.DataSource = IrsFatTablo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsFatTablo_Listele()
        {
            IrsFatTablo_Temizle();
            // @p1 is the kind, @p2 the start of the first day and @p3 the start of the day after
            // the last, so both ends are whole days: choosing D to D gives D 00:00 up to D+1
            // 00:00. The state filter's SQL is appended, and Math.Max turns a SelectedIndex of -1
            // into 0 (Hepsi), whose condition is empty.
            DataTable dt = IrsFatSorgu("f.Tip = @p1 AND f.Tarih >= @p2 AND f.Tarih < @p3" + EDurumlar[Math.Max(0, cbeEFatura.SelectedIndex)][1], Belge, (int)Tip, dteTarih0.DateTime.Date, dteTarih1.DateTime.Date.AddDays(1));
            foreach (DataRow r in dt.Rows)
                IrsFatTablo.Rows.Add(new object[] { false }.Concat(r.ItemArray).ToArray());
        }

        /// <summary>Reads the document's row of the list afresh.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsFatTablo_Guncelle(long id)
        {
            // Only this one document is re-read, by its ID, with @p0 still the current kind, so
            // its e-document number follows Belge.
            DataTable dt = IrsFatSorgu("f.FAS_ID = @p1", Belge, id);
            // Each list row with that ID gets every fetched column. Sec is not among them, so the
            // check mark survives the refresh.
            foreach (DataRow r in IrsFatTablo.Select("FAS_ID = " + id))
                foreach (DataColumn c in dt.Columns)
                    r[c.ColumnName] = dt.Rows[0][c.ColumnName];
        }

        /// <summary>
        /// Runs the statement for each checked row with the values the function gives it (none: the
        /// row is passed over) and reads the row afresh.
        /// </summary>
        void SeciliYaz(string sql, Func<DataRow, object[]> degerler)
        {
            // One connection serves every row. The value function runs just before that row's
            // write, so its calls, such as to the integrator, happen one row at a time, each
            // followed by its own update and re-read.
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                foreach (DataRow r in Secili())
                {
                    object[] d = degerler(r);
                    if (d == null) continue;
                    VTS.Calistir(scn, sql, d);
                    IrsFatTablo_Guncelle(Convert.ToInt64(r["FAS_ID"]));
                }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string XMLDizin(SqlConnection scn, CariKart cari, IrsaliyeFatura irsfat, bool mesaj, bool arsiv = false)
        {
            string dizin;
            // The folder depends on whether the document itself is an invoice, not on the chosen
            // kind.
            if (irsfat.Fatura)
            {
                // An invoice to an account that is not an e-invoice user is an e-archive one.
                EFatura efat = new EFatura(scn, null, irsfat.Tarih.Year);
                // Folders are per the document's year, and invoices use the outgoing ('GIDEN')
                // ones. arsiv forces the archive folder whatever the account's setting is.
                dizin = arsiv || new EFaturaCari(scn, null, cari).EFatura == EFaturaCari.EFaturaTip.Yok ? efat.DizinArsiv("GIDEN") : efat.Dizin("GIDEN");
            }
            else
            {
                EIrsaliye eirs = new EIrsaliye(scn, null, irsfat.Tarih.Year);
                dizin = arsiv ? eirs.DizinArsiv() : eirs.Dizin();
            }
            // The message is only a warning: the path is returned whether or not the folder
            // exists.
            if (mesaj && !Directory.Exists(dizin)) MessageBox.Show(dizin + " dizini yok.", Text);
            return dizin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string XMLKontrol(SqlConnection scn, SqlConnection scnArsiv, CariKart cari, IrsaliyeFatura irsfat, bool mesaj)
        {
            string belge = irsfat.Fatura ? "EFATURA" : "EIRSALIYE";
            // The e-document record is looked up in the main database first, then in the one named
            // with the _ARSIV suffix.
            DataRow kayit = EBelge.Kayit(scn, null, belge, irsfat.FisID) ?? EBelge.Kayit(scnArsiv, null, belge, irsfat.FisID);
            string dosya = kayit == null ? null : Convert.ToString(kayit["Dosya"]);
            // A file no longer where it was written is looked for in the settings' folder.
            if (dosya != null && !File.Exists(dosya)) dosya = Path.Combine(XMLDizin(scn, cari, irsfat, false), Path.GetFileName(dosya));
            // A record whose file is found in neither place counts as having no XML, the same as a
            // missing record.
            if (dosya != null && File.Exists(dosya)) return dosya;
            if (mesaj) MessageBox.Show(irsfat.FisSeri + ": e-belge XML dosyası yok.", Text);
            return null;
        }

        /// <summary>The text of the document's XML file (the path XMLKontrol gave).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string XMLIcerik(IrsaliyeFatura irsfat, string dizin)
        {
            // The whole file is read as one string; irsfat takes no part in it.
            return File.ReadAllText(dizin);
        }

        /// <summary>The focused document's XML rendered as HTML (EDevlet.HTML); null when it has none.</summary>
        string EFaturaHTML()
        {
            DataRow r = grvIrsFat.GetFocusedDataRow();
            if (r == null) return null;
            IrsaliyeFatura irsfat = Evrak(r);
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            using (SqlConnection arsiv = VTS.Baglanti(Tanimlar.Mekan + "_ARSIV"))
            {
                // mesaj is true, so a missing file is reported to the user here and the callers
                // only see null.
                string dosya = XMLKontrol(scn, arsiv, new CariKart(irsfat.CariID), irsfat, true);
                return dosya == null ? null : EDevlet.HTML(XMLIcerik(irsfat, dosya));
            }
        }

        /// <summary>The text of an HTML page, a line for each of its rows, paragraphs and breaks.</summary>
        static string[] Metin(string html)
        {
            // Style and script blocks are removed with their contents first, so their text does
            // not turn up in the output. Singleline lets the dot match line breaks inside them.
            html = Regex.Replace(html, @"<(style|script)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Ends of rows, paragraphs, blocks, headings and tables, and br tags, become line
            // breaks before the tags are stripped. This is what gives one output line per table
            // row.
            html = Regex.Replace(html, @"<(br|/tr|/p|/div|/h\d|/table)[^>]*>", "\n", RegexOptions.IgnoreCase);
            // Cell ends become a space so that neighbouring cells do not run together. Then all
            // other tags are removed, and entities are decoded last so that a decoded < or > is
            // not taken for a tag.
            html = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(html, @"</t[dh]>", " "), "<[^>]+>", ""));
            // Runs of whitespace within a line collapse to one space, and blank lines are dropped.
            // Example: <tr><td>A</td><td> B</td></tr> becomes "A  B " plus an empty line, which
            // ends as the single line "A B".
            return html.Split('\n').Select(s => Regex.Replace(s, @"\s+", " ").Trim()).Where(s => s.Length > 0).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsFat_Goster()
        {
            DataRow r = grvIrsFat.GetFocusedDataRow();
            if (r == null) return;
            // The content window is modeless, so the save question is asked from its FormClosed
            // handler rather than after Show returns.
            frmIrsFatGosterIcerik icerik = new frmIrsFatGosterIcerik();
            icerik.Yukle(Evrak(r));
            icerik.FormClosed += delegate
            {
                // The changed serial numbers and quantities of the lines are kept when the user says so.
                if (!icerik.DegisimSNo && !icerik.DegisimMiktar || MessageBox.Show("Değişiklikler kaydedilsin mi?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                // Only rows the grid left Modified are written. Tutar is recomputed in SQL as the
                // new quantity times the stored Fiyat, matching the window's own recalculation.
                using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                    foreach (DataRow k in icerik.KalemTablo.Rows)
                        if (k.RowState == DataRowState.Modified)
                            VTS.Calistir(scn, "UPDATE EvrakKalem SET SeriNo = @p0, Miktar1 = @p1, Tutar = @p1 * Fiyat WHERE Recid = @p2", k["SeriNo"], k["Miktar1"], k["Recid"]);
                // Re-reading the list row by the document's ID brings in the new summed amount.
                IrsFatTablo_Guncelle(icerik.IrsFat.FisID);
            };
            icerik.Show(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FaturaXML(SqlConnection scn, IrsaliyeFatura irsfat, CariKart cari, EFaturaCari efc)
        {
            // A false return from Olustur is the only case reported; the caller re-reads the row
            // either way.
            if (!EFaturaXML.Olustur(scn, null, irsfat, cari, efc)) MessageBox.Show(irsfat.FisSeri + ": bu yılın e-fatura ayarı veya serisi yok.", Text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IrsaliyeXML(SqlConnection scn, IrsaliyeFatura irsfat, CariKart cari, EIrsaliyeCari eic)
        {
            // The same as FaturaXML, but with the e-waybill builder and the account's e-waybill
            // settings.
            if (!EIrsaliyeXML.Olustur(scn, null, irsfat, cari, eic)) MessageBox.Show(irsfat.FisSeri + ": deposunun e-irsaliye serisi yok.", Text);
        }

        /// <summary>The checked documents that have no e-document number yet (their XML not built).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        DataTable SeriNoKontrol()
        {
            // Clone copies the columns without any rows, so ImportRow adds only the checked rows
            // that have no BelgeNo, with their values.
            DataTable dt = IrsFatTablo.Clone();
            foreach (DataRow r in Secili())
                if (r["BelgeNo"] == DBNull.Value) dt.ImportRow(r);
            return dt;
        }

        /// <summary>The captions of the e-document buttons: e-invoice or e-waybill by the chosen operation.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ControlText()
        {
            string belge = Fatura ? "e-Fatura" : "e-İrsaliye";
            cmdEFaturaXML.Text = belge + " XML";
            cmdEFaturaGoster.Text = belge + " Göster";
            cmdEFaturaYazdir.Text = belge + " Yazdır";
            gcEntegratorIslem.Text = "Entegratör (" + belge + ")";
        }

        /// <summary>The integrator client of the chosen kind, when its service answers; else null, said in a message.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Izibiz EntegratorKontrol(SqlConnection scn)
        {
            // Servis picks the client by Fatura. A null client and a failed Kontrol give the same
            // message and a null result, and every shown caller stops on null.
            Izibiz ent = Izibiz.Servis(Fatura);
            if (ent != null && ent.Kontrol()) return ent;
            MessageBox.Show("Entegratöre ulaşılamıyor.", Text);
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ResultInfo FaturaIptal(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura evrak)
        {
            // false keeps the document and cancels only its e-document.
            return Iptal(scn, trn, evrak, "EFATURA", false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ResultInfo FaturaSil(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura evrak)
        {
            // true deletes the document itself as well.
            return Iptal(scn, trn, evrak, "EFATURA", true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ResultInfo IrsaliyeIptal(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura evrak)
        {
            // The e-waybill counterpart of FaturaIptal: the document stays.
            return Iptal(scn, trn, evrak, "EIRSALIYE", false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ResultInfo IrsaliyeSil(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura evrak)
        {
            // The e-waybill counterpart of FaturaSil: the document is deleted too.
            return Iptal(scn, trn, evrak, "EIRSALIYE", true);
        }

        /// <summary>
        /// Cancels the document's e-document (its number record, XML file, ETTN and state), refused
        /// while it is at the integrator; with sil the document goes too, with its lines and notes.
        /// </summary>
        ResultInfo Iptal(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura evrak, string belge, bool sil)
        {
            ResultInfo sonuc = new ResultInfo();
            try
            {
                // EDurum 1 means at the integrator. It is read inside the transaction rather than
                // from the list row, so a state changed since the listing is honoured.
                if (Convert.ToInt32(VTS.Sorgu(scn, trn, "SELECT EDurum FROM IrsaliyeFatura WHERE FAS_ID = @p0", evrak.FisID).Rows[0][0]) == 1)
                    throw new InvalidOperationException(evrak.FisSeri + " entegratörde; önce durumunu sıfırlayın.");
                // The record is read before it is deleted so that its file path is still known for
                // the removal at the end.
                DataRow kayit = EBelge.Kayit(scn, trn, belge, evrak.FisID);
                VTS.Yaz(scn, trn, "DELETE FROM EBelge WHERE Belge = @p0 AND FAS_ID = @p1", belge, evrak.FisID);
                // ETTN and GIB status are cleared and EDurum is put back to 0.
                VTS.Yaz(scn, trn, "UPDATE IrsaliyeFatura SET ETTN = '', EDurum = 0, GIBDurum = '' WHERE FAS_ID = @p0", evrak.FisID);
                if (sil) evrak.Sil(trn);
                // The file is removed last, only after every database step before it in the try
                // has succeeded.
                if (kayit != null) File.Delete(Convert.ToString(kayit["Dosya"]));
            }
            catch (Exception ex)
            {
                // Any failure, including the integrator refusal above, is handed to the result's
                // Hata instead of being thrown. grvIrsFat_KeyDown then commits or rolls back by
                // the result's ErrorFound.
                sonuc.Hata(ex);
            }
            return sonuc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmIrsFatGoster()
        {
            InitializeComponent();
            // The id column holds IrsaliyeTip values and is the lookup's value; tanim is the text
            // shown.
            IrsFatTipTablo = new DataTable();
            IrsFatTipTablo.Columns.Add("id", typeof(int));
            IrsFatTipTablo.Columns.Add("tanim");
            IrsFatTipTablo.Rows.Add((int)IrsaliyeTip.SatisIrsaliye, "Satış İrsaliyesi");
            IrsFatTipTablo.Rows.Add((int)IrsaliyeTip.AlisIrsaliye, "Alış İrsaliyesi");
            IrsFatTipTablo.Rows.Add((int)IrsaliyeTip.SatisEIrsaliye, "Satış e-İrsaliyesi");
            IrsFatTipTablo.Rows.Add((int)IrsaliyeTip.SatisFatura, "Satış Faturası");
            IrsFatTipTablo.Rows.Add((int)IrsaliyeTip.AlisFatura, "Alış Faturası");
            lueIrsFatTip.Properties.DataSource = IrsFatTipTablo;
            // The state items are added in EDurumlar order, so SelectedIndex indexes the array
            // directly.
            foreach (string[] d in EDurumlar) cbeEFatura.Properties.Items.Add(d[0]);
            cbeEFatura.SelectedIndex = 0;
            dteTarih0.DateTime = dteTarih1.DateTime = Sistem.Tarih;
            // Set last, so that its change event leaves Fatura, the captions, the designs and an
            // empty list matching the default invoice kind.
            lueIrsFatTip.EditValue = (int)IrsaliyeTip.SatisFatura;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueIrsFatTip_EditValueChanged(object sender, System.EventArgs e)
        {
            // Waybill and invoice kinds share one scale: any kind from SatisFatura upward counts
            // as an invoice.
            Fatura = Tip >= IrsaliyeTip.SatisFatura;
            ControlText();
            cbeIrsFatDizayn.Properties.Items.Clear();
            // A temporary IrsaliyeFatura of the chosen kind supplies the EvrakTip code that the
            // design names are filtered by.
            foreach (DataRow r in new EvrakDizaynList().Liste.Select("EvrakTip = " + new IrsaliyeFatura { Tip = Tip }.EvrakTip))
                cbeIrsFatDizayn.Properties.Items.Add(r["Isim"]);
            // Evrak loads rows by the current kind, so rows listed under the previous kind are
            // dropped.
            IrsFatTablo_Temizle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void dteTarih_EditValueChanged(object sender, System.EventArgs e)
        {
            IrsFatTablo_Temizle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdIrsFatGoster_Click(object sender, System.EventArgs e)
        {
            IrsFat_Goster();
        }

        /// <summary>Prints the checked documents with the chosen design (the printer through the page setup).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdIrsFatBas_Click(object sender, System.EventArgs e)
        {
            // Each checked document is loaded and printed with the design name currently in
            // cbeIrsFatDizayn.
            foreach (DataRow r in Secili())
            {
                IrsaliyeFatura irsfat = Evrak(r);
                irsfat.Dizayn = cbeIrsFatDizayn.Text;
                irsfat.Yazdir();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cbeEFatura_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            IrsFatTablo_Temizle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdListele_Click(object sender, System.EventArgs e)
        {
            IrsFatTablo_Listele();
        }

        /// <summary>Builds the XML of the checked documents (those at the integrator keep theirs).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEFaturaXML_Click(object sender, System.EventArgs e)
        {
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
                foreach (DataRow r in Secili())
                {
                    // The listed EDurum is used, so each row is judged by its state as of its last
                    // re-read.
                    if (Convert.ToInt32(r["EDurum"]) == 1) continue;
                    IrsaliyeFatura irsfat = Evrak(r);
                    CariKart cari = new CariKart(irsfat.CariID);
                    // Fatura picks the builder and the account's settings object (e-invoice or
                    // e-waybill) passed to it.
                    if (Fatura)
                        FaturaXML(scn, irsfat, cari, new EFaturaCari(scn, null, cari));
                    else
                        IrsaliyeXML(scn, irsfat, cari, new EIrsaliyeCari(scn, null, cari));
                    // Re-reading the row brings in the new e-document number, which SeriNoKontrol
                    // checks before sending.
                    IrsFatTablo_Guncelle(irsfat.FisID);
                }
        }

        /// <summary>Sends the checked documents' XML to the integrator; each gets its ETTN and is at the integrator.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdXMLGonder_Click(object sender, System.EventArgs e)
        {
            // Every checked document needs an e-document number; a single one without it stops the
            // whole send, with the serials listed.
            DataTable eksik = SeriNoKontrol();
            if (eksik.Rows.Count > 0)
            {
                MessageBox.Show("XML'i oluşturulmamış: " + string.Join(", ", eksik.Rows.Cast<DataRow>().Select(r => r["FisSeri"])), Text);
                return;
            }
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            using (SqlConnection arsiv = VTS.Baglanti(Tanimlar.Mekan + "_ARSIV"))
            {
                // The integrator is checked once, before any document is sent.
                Izibiz ent = EntegratorKontrol(scn);
                if (ent == null) return;
                SeciliYaz("UPDATE IrsaliyeFatura SET ETTN = @p0, EDurum = 1, GIBDurum = '' WHERE FAS_ID = @p1", r =>
                {
                    // A document already at the integrator is not sent again.
                    if (Convert.ToInt32(r["EDurum"]) == 1) return null;
                    IrsaliyeFatura irsfat = Evrak(r);
                    string dosya = XMLKontrol(scn, arsiv, new CariKart(irsfat.CariID), irsfat, true);
                    // Gonder gets the e-document number and the XML text, and its return value is
                    // written as the ETTN together with EDurum 1. A document whose XML file is
                    // missing is reported by XMLKontrol and skipped.
                    return dosya == null ? null : new object[] { ent.Gonder(Convert.ToString(r["BelgeNo"]), XMLIcerik(irsfat, dosya)), r["FAS_ID"] };
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void gctIrsFat_DoubleClick(object sender, System.EventArgs e)
        {
            IrsFat_Goster();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void gctIrsFat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The grid control's own Enter handling; it opens the same content window as a double
            // click.
            if (e.KeyCode == Keys.Enter) IrsFat_Goster();
        }

        /// <summary>The three selection buttons: all, none, inverted.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdSecim_Click(object sender, System.EventArgs e)
        {
            // With nothing listed yet there is no table to change.
            if (IrsFatTablo == null) return;
            foreach (DataRow r in IrsFatTablo.Rows)
                r["Sec"] = sender == cmdSecimHepsi || sender == cmdSecimTers && !(r["Sec"] is bool && (bool)r["Sec"]);
        }

        /// <summary>Prints the focused document's e-invoice, a line of text for each line of its page.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEFaturaYazdir_Click(object sender, System.EventArgs e)
        {
            string html = EFaturaHTML();
            pumaYazdir.SayfaAyar ayar = new pumaYazdir.SayfaAyar(true);
            // The page setup dialog is shown only when the document has an e-document page to
            // print.
            if (html == null || ayar.ShowDialog() != DialogResult.OK) return;
            string[] satirlar = Metin(html);
            // i is shared across PrintPage calls, so each page starts at the first line not yet
            // drawn.
            int i = 0;
            PrintDocument pdoc = new PrintDocument();
            pdoc.PrintPage += (s, a) =>
            {
                // Lines are drawn Font.Height + 2 apart from the top margin while they start above
                // the bottom margin. With a 13-unit font and a 900-unit-high margin area, a page
                // holds 60 lines.
                for (int y = a.MarginBounds.Top; i < satirlar.Length && y < a.MarginBounds.Bottom; y += Font.Height + 2)
                    SistemForm.DrawText(a.Graphics, satirlar[i++], Font, new Rectangle(a.MarginBounds.Left, y, a.MarginBounds.Width, Font.Height + 2), TextFormatFlags.Left);
                // More pages are asked for while lines remain.
                a.HasMorePages = i < satirlar.Length;
            };
            // The page setup's choices are applied to the document before printing.
            ayar.Uygula(pdoc);
            pdoc.Print();
        }

        /// <summary>Shows the focused document's e-invoice: the text of its HTML page in a window of its own.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEFaturaGoster_Click(object sender, System.EventArgs e)
        {
            string html = EFaturaHTML();
            if (html == null) return;
            XtraForm pencere = new XtraForm { Text = cmdEFaturaGoster.Text, ClientSize = new Size(700, 600) };
            // The lines are joined with the system's line break into a read-only text box that
            // fills the window.
            pencere.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = string.Join(Environment.NewLine, Metin(html)) });
            pencere.Show(this);
        }

        /// <summary>Enter shows the focused document; Delete deletes it, Shift+Delete cancels its e-document.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void grvIrsFat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The focused row is read before the key is checked, so Delete with no row focused
            // does nothing.
            DataRow r = grvIrsFat.GetFocusedDataRow();
            if (e.KeyCode == Keys.Enter) IrsFat_Goster();
            if (e.KeyCode != Keys.Delete || r == null) return;
            // Shift decides whether the document is deleted or only its e-document cancelled.
            bool sil = !e.Shift;
            if (MessageBox.Show(r["FisSeri"] + (sil ? " silinsin mi?" : " e-belgesi iptal edilsin mi?"), Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            IrsaliyeFatura evrak = Evrak(r);
            ResultInfo sonuc;
            using (SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan))
            {
                scn.Open();
                SqlTransaction trn = scn.BeginTransaction();
                // Fatura picks the e-invoice or e-waybill kind, and sil picks delete or cancel.
                sonuc = Fatura ? (sil ? FaturaSil(scn, trn, evrak) : FaturaIptal(scn, trn, evrak)) : (sil ? IrsaliyeSil(scn, trn, evrak) : IrsaliyeIptal(scn, trn, evrak));
                // The whole cancellation runs in one transaction, rolled back when the result
                // reports an error.
                if (sonuc.ErrorFound) trn.Rollback(); else trn.Commit();
            }
            // The list follows the outcome: a deleted document's row is removed from the table,
            // and a cancelled one is re-read so its cleared ETTN and state show.
            if (sonuc.ErrorFound) MessageBox.Show(sonuc.ErrorDescription, Text);
            else if (sil) r.Delete();
            else IrsFatTablo_Guncelle(evrak.FisID);
        }

        /// <summary>Clears the ETTN of the checked documents, except those at the integrator.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdETTNSil_Click(object sender, System.EventArgs e)
        {
            // Rows at the integrator return null, so they are neither written nor re-read.
            SeciliYaz("UPDATE IrsaliyeFatura SET ETTN = '' WHERE FAS_ID = @p0", r => Convert.ToInt32(r["EDurum"]) == 1 ? null : new[] { r["FAS_ID"] });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void lueIrsFatTip_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The lookup's button lists at once, the same as Listele.
            IrsFatTablo_Listele();
        }

        /// <summary>The checked documents are no longer at the integrator: their state and status are cleared.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEIDurumSifirla_Click(object sender, System.EventArgs e)
        {
            SeciliYaz("UPDATE IrsaliyeFatura SET EDurum = 0, GIBDurum = '' WHERE FAS_ID = @p0", r => new[] { r["FAS_ID"] });
        }

        /// <summary>Marks the checked documents as at the integrator (sent another way).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEIDurumGonderildi_Click(object sender, System.EventArgs e)
        {
            // GIBDurum is left as it is, unlike Sıfırla.
            SeciliYaz("UPDATE IrsaliyeFatura SET EDurum = 1 WHERE FAS_ID = @p0", r => new[] { r["FAS_ID"] });
        }

        /// <summary>Asks the integrator the status of the checked documents that have an ETTN; an error status marks them Hata (-1).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void cmdEIGIBDurum_Click(object sender, System.EventArgs e)
        {
            // No connection is needed here, since the status is asked of the integrator and
            // written through SeciliYaz's own connection.
            Izibiz ent = EntegratorKontrol(null);
            if (ent == null) return;
            SeciliYaz("UPDATE IrsaliyeFatura SET GIBDurum = @p0, EDurum = @p1 WHERE FAS_ID = @p2", r =>
            {
                if (Convert.ToString(r["ETTN"]).Length == 0) return null;
                string durum = ent.Durum(Convert.ToString(r["ETTN"]));
                // Any status that does not start with HATA sets EDurum back to 1, so an earlier
                // error state is cleared by a later non-error answer.
                return new object[] { durum, durum.StartsWith("HATA") ? -1 : 1, r["FAS_ID"] };
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
            this.components = new Container();
            this.pnlUst = new PanelControl();
            this.lblIrsFatTip = new LabelControl();
            this.lueIrsFatTip = new LookUpEdit();
            this.lblTarih = new LabelControl();
            this.dteTarih0 = new DateEdit();
            this.dteTarih1 = new DateEdit();
            this.lblEFatura = new LabelControl();
            this.cbeEFatura = new ComboBoxEdit();
            this.cmdListele = new SimpleButton();
            this.gctIrsFat = new DevExpress.XtraGrid.GridControl();
            this.grvIrsFat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlIslem = new PanelControl();
            this.pnlKomut = new PanelControl();
            this.cbeIrsFatDizayn = new ComboBoxEdit();
            this.cmdIrsFatBas = new SimpleButton();
            this.cmdIrsFatGoster = new SimpleButton();
            this.cmdSecimHepsi = new SimpleButton();
            this.cmdSecimTemiz = new SimpleButton();
            this.cmdSecimTers = new SimpleButton();
            this.cmdEFaturaXML = new SimpleButton();
            this.cmdEFaturaGoster = new SimpleButton();
            this.cmdEFaturaYazdir = new SimpleButton();
            this.cmdETTNSil = new SimpleButton();
            this.gcEntegratorIslem = new GroupControl();
            this.cmdXMLGonder = new SimpleButton();
            this.cmdEIGIBDurum = new SimpleButton();
            this.cmdEIDurumGonderildi = new SimpleButton();
            this.cmdEIDurumSifirla = new SimpleButton();
            this.SuspendLayout();
            //
            // pnlUst: operation, days, e-document state
            //
            this.lblIrsFatTip.Location = new Point(12, 15);
            this.lblIrsFatTip.Text = "Evrak";
            this.lueIrsFatTip.Location = new Point(60, 12);
            this.lueIrsFatTip.Size = new Size(160, 20);
            this.lueIrsFatTip.Properties.ValueMember = "id";
            this.lueIrsFatTip.Properties.DisplayMember = "tanim";
            this.lueIrsFatTip.EditValueChanged += new EventHandler(this.lueIrsFatTip_EditValueChanged);
            this.lueIrsFatTip.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lueIrsFatTip_ButtonClick);
            this.lblTarih.Location = new Point(235, 15);
            this.lblTarih.Text = "Tarih";
            this.dteTarih0.Location = new Point(275, 12);
            this.dteTarih0.Size = new Size(100, 20);
            this.dteTarih0.EditValueChanged += new EventHandler(this.dteTarih_EditValueChanged);
            this.dteTarih1.Location = new Point(380, 12);
            this.dteTarih1.Size = new Size(100, 20);
            this.dteTarih1.EditValueChanged += new EventHandler(this.dteTarih_EditValueChanged);
            this.lblEFatura.Location = new Point(495, 15);
            this.lblEFatura.Text = "e-Belge";
            this.cbeEFatura.Location = new Point(550, 12);
            this.cbeEFatura.Size = new Size(120, 20);
            this.cbeEFatura.SelectedIndexChanged += new EventHandler(this.cbeEFatura_SelectedIndexChanged);
            this.cmdListele.Location = new Point(685, 10);
            this.cmdListele.Text = "Listele";
            this.cmdListele.Click += new EventHandler(this.cmdListele_Click);
            this.pnlUst.Controls.AddRange(new Control[] { this.lblIrsFatTip, this.lueIrsFatTip, this.lblTarih, this.dteTarih0, this.dteTarih1, this.lblEFatura, this.cbeEFatura, this.cmdListele });
            this.pnlUst.Dock = DockStyle.Top;
            this.pnlUst.Size = new Size(900, 45);
            //
            // gctIrsFat: the documents, a check column to choose them
            //
            string[][] kolonlar = { new[] { "Sec", "Seç" }, new[] { "FisSeri", "Seri No" }, new[] { "Tarih", "Tarih" }, new[] { "CariKod", "Cari Kod" }, new[] { "CariKisaUnvan", "Ünvan" }, new[] { "Tutar", "Tutar" },
                new[] { "BelgeNo", "e-Belge No" }, new[] { "ETTN", "ETTN" }, new[] { "EDurum", "Durum" }, new[] { "GIBDurum", "GİB Durumu" } };
            foreach (string[] k in kolonlar)
            {
                DevExpress.XtraGrid.Columns.GridColumn kolon = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = k[0], Caption = k[1], VisibleIndex = this.grvIrsFat.Columns.Count };
                kolon.OptionsColumn.AllowEdit = k[0] == "Sec";
                this.grvIrsFat.Columns.Add(kolon);
            }
            this.grvIrsFat.GridControl = this.gctIrsFat;
            this.grvIrsFat.OptionsView.ShowGroupPanel = false;
            this.grvIrsFat.KeyDown += new KeyEventHandler(this.grvIrsFat_KeyDown);
            this.gctIrsFat.Dock = DockStyle.Fill;
            this.gctIrsFat.MainView = this.grvIrsFat;
            this.gctIrsFat.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvIrsFat });
            this.gctIrsFat.DoubleClick += new EventHandler(this.gctIrsFat_DoubleClick);
            this.gctIrsFat.KeyDown += new KeyEventHandler(this.gctIrsFat_KeyDown);
            //
            // pnlIslem: printing, showing, choosing and the e-document buttons; the integrator's on the right
            //
            this.cbeIrsFatDizayn.Location = new Point(8, 10);
            this.cbeIrsFatDizayn.Size = new Size(120, 20);
            this.cmdIrsFatBas.Location = new Point(133, 8);
            this.cmdIrsFatBas.Text = "Yazdır";
            this.cmdIrsFatBas.Click += new EventHandler(this.cmdIrsFatBas_Click);
            this.cmdIrsFatGoster.Location = new Point(213, 8);
            this.cmdIrsFatGoster.Text = "Göster";
            this.cmdIrsFatGoster.Click += new EventHandler(this.cmdIrsFatGoster_Click);
            this.cmdSecimHepsi.Location = new Point(303, 8);
            this.cmdSecimHepsi.Text = "Hepsi";
            this.cmdSecimHepsi.Click += new EventHandler(this.cmdSecim_Click);
            this.cmdSecimTemiz.Location = new Point(383, 8);
            this.cmdSecimTemiz.Text = "Hiçbiri";
            this.cmdSecimTemiz.Click += new EventHandler(this.cmdSecim_Click);
            this.cmdSecimTers.Location = new Point(463, 8);
            this.cmdSecimTers.Text = "Ters";
            this.cmdSecimTers.Click += new EventHandler(this.cmdSecim_Click);
            this.cmdEFaturaXML.Location = new Point(8, 42);
            this.cmdEFaturaXML.Size = new Size(120, 23);
            this.cmdEFaturaXML.Click += new EventHandler(this.cmdEFaturaXML_Click);
            this.cmdEFaturaGoster.Location = new Point(133, 42);
            this.cmdEFaturaGoster.Size = new Size(120, 23);
            this.cmdEFaturaGoster.Click += new EventHandler(this.cmdEFaturaGoster_Click);
            this.cmdEFaturaYazdir.Location = new Point(258, 42);
            this.cmdEFaturaYazdir.Size = new Size(120, 23);
            this.cmdEFaturaYazdir.Click += new EventHandler(this.cmdEFaturaYazdir_Click);
            this.cmdETTNSil.Location = new Point(383, 42);
            this.cmdETTNSil.Size = new Size(80, 23);
            this.cmdETTNSil.Text = "ETTN Sil";
            this.cmdETTNSil.Click += new EventHandler(this.cmdETTNSil_Click);
            this.pnlKomut.Controls.AddRange(new Control[] { this.cbeIrsFatDizayn, this.cmdIrsFatBas, this.cmdIrsFatGoster, this.cmdSecimHepsi, this.cmdSecimTemiz, this.cmdSecimTers, this.cmdEFaturaXML, this.cmdEFaturaGoster, this.cmdEFaturaYazdir, this.cmdETTNSil });
            this.pnlKomut.Dock = DockStyle.Fill;
            this.cmdXMLGonder.Location = new Point(8, 26);
            this.cmdXMLGonder.Size = new Size(110, 23);
            this.cmdXMLGonder.Text = "Gönder";
            this.cmdXMLGonder.Click += new EventHandler(this.cmdXMLGonder_Click);
            this.cmdEIGIBDurum.Location = new Point(123, 26);
            this.cmdEIGIBDurum.Size = new Size(110, 23);
            this.cmdEIGIBDurum.Text = "GİB Durumu";
            this.cmdEIGIBDurum.Click += new EventHandler(this.cmdEIGIBDurum_Click);
            this.cmdEIDurumGonderildi.Location = new Point(8, 54);
            this.cmdEIDurumGonderildi.Size = new Size(110, 23);
            this.cmdEIDurumGonderildi.Text = "Gönderildi";
            this.cmdEIDurumGonderildi.Click += new EventHandler(this.cmdEIDurumGonderildi_Click);
            this.cmdEIDurumSifirla.Location = new Point(123, 54);
            this.cmdEIDurumSifirla.Size = new Size(110, 23);
            this.cmdEIDurumSifirla.Text = "Sıfırla";
            this.cmdEIDurumSifirla.Click += new EventHandler(this.cmdEIDurumSifirla_Click);
            this.gcEntegratorIslem.Controls.AddRange(new Control[] { this.cmdXMLGonder, this.cmdEIGIBDurum, this.cmdEIDurumGonderildi, this.cmdEIDurumSifirla });
            this.gcEntegratorIslem.Dock = DockStyle.Right;
            this.gcEntegratorIslem.Size = new Size(245, 85);
            this.pnlIslem.Controls.Add(this.pnlKomut);
            this.pnlIslem.Controls.Add(this.gcEntegratorIslem);
            this.pnlIslem.Dock = DockStyle.Bottom;
            this.pnlIslem.Size = new Size(900, 85);
            //
            // frmIrsFatGoster
            //
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.gctIrsFat);
            this.Controls.Add(this.pnlIslem);
            this.Controls.Add(this.pnlUst);
            this.Text = "İrsaliye / Fatura Göster";
            this.ResumeLayout(false);
        }
    }
}
