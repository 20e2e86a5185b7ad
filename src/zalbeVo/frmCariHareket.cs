/*
 * Lists account movements for a chosen period and edits one movement at a time.
 * rgFiltre_SelectedIndexChanged loads HareketListesi and binds HareketTablosu to the grid;
 * clicking a row calls HareketGoster, which fills the edit panel and sets HareketID. cmdKaydet
 * inserts through CariIslemList.Ekle when HareketID is 0 and otherwise updates through the current
 * HareketListesi, which cmdSil also deletes through. Both then clear the editors, reload the list
 * and switch back to the list panel. The rate fields read the shared pumaSistem.Degerler.Doviz
 * list and DovizKurTablosu.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace zalbeVo
{
public partial class frmCariHareket : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Replaced on every filter change; Guncelle and Sil go through whichever instance the last
	/// load made.
	/// </summary>
	pumaCari.CariHareketList HareketListesi;
	/// <summary>
	/// Its first account's short title heads the printed list.
	/// </summary>
	pumaCari.CariKartList CariListesi;
	DataTable IslemTablosu;
	DataTable HareketTablosu;
	/// <summary>
	/// A copy of the rate table, taken at each full clear.
	/// </summary>
	DataTable KurTablosu;
	/// <summary>
	/// The movement being edited, with 0 meaning a new one. HareketGoster sets it and a full clear
	/// resets it.
	/// </summary>
	long HareketID;
	/// <summary>
	/// When true, cmdTemizle clears only the lookups and code combos, keeping the amount, rate,
	/// receipt fields and HareketID.
	/// </summary>
	bool TemizTut;
	
	/// <summary>
	/// Titles of the four codes, taken from their labels in Init.
	/// </summary>
	List<string> CariOzelKodBaslikListe;
	
	/// <summary>
	/// Fills the lookups and code combos, then loads the list for the current filter and clears the
	/// editors. The edit panel is disabled while the codes load, and DoEvents lets the form repaint
	/// first.
	/// </summary>
	void frmCariHareket_Init()
	{
		Text = "CARİ HAREKET (" + pumaSistem.Degerler.MerkezAdi + ")";
		pnlIslem.Visible = false;
		pnlListe.Visible = true;
		lueParaBirimi.Properties.Columns.Clear();
		pumaSistem.GenelIslemler.LookUpGenelListele_Guncelle(lueParaBirimi, "DOVIZ", null, null, "", false, "ISIM", "");
		pumaSistem.GenelIslemler.LookUpGenelListele_Guncelle(lueCari, "CARI", new string[1] { "TURU" }, new string[1] { pumaCari.CariTanimTuru.SabitCari }, "", false, "CARIKODLAMAADI", "");
		pumaSistem.GenelIslemler.LookUpGenelListele_Guncelle(lueKarsiCari, "CARI", new string[1] { "TURU" }, new string[1] { pumaCari.CariTanimTuru.SabitCari }, "", false, "CARIKODLAMAADI", "");
		CariListesi = new pumaCari.CariKartList();
		CariListesi.Listele(0, false, false, pumaCari.CariTanimTuru.CariTuru, "");
		pumaSistem.GenelIslemler.LookUpGenelListele_Guncelle(lueIslem, "CARIHAREKET", new string[1] { "ISLTUR" }, new string[1] { pumaCari.CariIslemTuru.Tahsilat }, "", false, "ISIM", "");
		pnlIslem.Enabled = false;
		Application.DoEvents();
		CariOzelKodlariDoldur(cbeKod1, cbeKod2, cbeKod3, cbeKod4);
		CariOzelKodBaslikDoldur(ref CariOzelKodBaslikListe);
		pnlIslem.Enabled = true;
		TemizTut = true;
		IslemTablosu = null;
		HareketTablosu = null;
		KurTablosu = null;
		TemizTut = false;
		pumaSistem.GenelIslemler.TarihEdit_Hazirla(dteTarih, true, false, false);
		rgFiltre_SelectedIndexChanged(null, null);
		cmdTemizle_Click(null, null);
	}
	
	/// <summary>
	/// Clears first, because cmdTemizle resets HareketID to 0, and only then records the id. The
	/// date and currency are set before the rate and receipt date because their change handlers
	/// overwrite teKur and dteMakbuzTarih; the later lines put back the stored values. A movement
	/// with no receipt date shows its own date there, and for a paired movement the counter
	/// movement is loaded by KarsiOID to show its account.
	/// </summary>
	void HareketGoster(long ID)
	{
		cmdTemizle_Click(null, null);
		HareketID = ID;
		pumaCari.CariHareketClm Clm;
		bool Karsi;
		Clm = new pumaCari.CariHareketClm(ID);
		Clm.Goster();
		dteTarih.Text = Clm.Tarih;
		lueIslem.Text = Clm.IslemAdi;
		lueCari.Text = Clm.CariIsim;
		Karsi = Clm.Cift;
		cbeKod1.SelectedIndex = pumaSistem.GenelIslemler.CariOzelKodIndexBul(Clm.Kod1);
		cbeKod2.SelectedIndex = pumaSistem.GenelIslemler.CariOzelKodIndexBul(Clm.Kod2);
		cbeKod3.SelectedIndex = pumaSistem.GenelIslemler.CariOzelKodIndexBul(Clm.Kod3);
		cbeKod4.SelectedIndex = pumaSistem.GenelIslemler.CariOzelKodIndexBul(Clm.Kod4);
		lueParaBirimi.Properties.DropDownRows = 10;
		lueParaBirimi.Text = Clm.ParaAdi;
		teTutar.EditValue = Clm.Tutar;
		teBA.Text = Clm.BA;
		teKur.EditValue = Clm.Kur;
		teMakbuzSNo.Text = Clm.MakbuzSNo;
		if (Clm.MakbuzTarih != "") dteMakbuzTarih.Text = Clm.MakbuzTarih;
		else dteMakbuzTarih.Text = Clm.Tarih;
		teAciklama.Text = Clm.Aciklama;
		if (Karsi)
		{
			pumaCari.CariHareketClm KarsiClm;
			KarsiClm = new pumaCari.CariHareketClm(Clm.KarsiOID);
			KarsiClm.Goster();
			lueKarsiCari.Text = KarsiClm.CariIsim;
			KarsiClm = null;
		}
		Clm = null;
	}

	public frmCariHareket()
	{
		InitializeComponent();
	}
	
	private void frmCariHareket_Load(object sender, EventArgs e)
	{
		pumaSistem.GenelIslemler.FormSekliDuzenle(this);
		TemizTut = false;
		// The working date is set before Init; Init's final clear then copies it into the receipt
		// date.
		dteTarih.Text = pumaSistem.Degerler.BGunTarih;
		frmCariHareket_Init();
	}

	private void grvHareket_Click(object sender, EventArgs e)
	{
		// With no row to show, the click opens the empty form for a new movement.
		if (grvHareket.FocusedRowHandle >= 0) grvHareket_FocusedRowChanged(null, null);
		pnlIslem.Visible = true;
		pnlListe.Visible = false;
	}

	private void grvHareket_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
	{
		// A null e, as passed by grvHareket_Click, is rebuilt from the focused row. Negative
		// handles, meaning no data row, show nothing.
		if (e == null)
		{
			e = new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(grvHareket.FocusedRowHandle, grvHareket.FocusedRowHandle);
		}
		if (e.FocusedRowHandle >= 0)
		{
			HareketGoster(Convert.ToInt64(grvHareket.GetRowCellValue(e.FocusedRowHandle, "ID")));
		}
	}
	
	private void lueKarsiCari_KeyDown(object sender, KeyEventArgs e)
	{
		// Enter in the counter account box saves.
		if (e.KeyCode != Keys.Enter) return;
		cmdKaydet_Click(null, null);
	}

	/// <summary>
	/// Always clears the operation, both accounts and the code combos. With TemizTut off, it also
	/// resets the currency to the local one, reloads the currency list and rate table, and resets
	/// HareketID, amount, side, receipt number and note. Entry 0 of Doviz.Liste supplies the local
	/// currency's rate throughout this form.
	/// </summary>
	private void cmdTemizle_Click(object sender, EventArgs e)
	{
		lueIslem.Text = "";
		lueCari.Text = "";
		lueKarsiCari.Text = "";
		cbeKod1.SelectedIndex = -1;
		cbeKod2.SelectedIndex = -1;
		cbeKod3.SelectedIndex = -1;
		cbeKod4.SelectedIndex = -1;
		if (!TemizTut)
		{
			lueParaBirimi.Text = pumaSistem.Degerler.YPBirimAdi;
			pumaSistem.Degerler.Doviz.Liste.Clear();
			pumaSistem.Degerler.Doviz.Listele(0, true, true);
			pumaSistem.Islemler.DovizKurListesiHazirla();
			KurTablosu = pumaSistem.Islemler.DovizKurTablosu.Copy();
			HareketID = 0;
			teKur.EditValue = pumaSistem.Degerler.Doviz.Liste[0].Kur;
			teTutar.EditValue = 0;
			teBA.Text = "";
			teMakbuzSNo.Text = "";
			dteMakbuzTarih.Text = dteTarih.Text;
			teAciklama.Text = "";
		}
	}

	private void cmdKaydet_Click(object sender, EventArgs e)
	{
		string IslKod;
		if ((dteTarih.Text == "") || (lueIslem.Text == "") || (lueCari.Text == "") ||
		    (teTutar.Text == "") || (teBA.Text == "") || 
		    (lueParaBirimi.Text == ""))
		{
			pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
			Mesaj.Mesaj = "Gerekli alanları boş geçemezsiniz";
			Mesaj.ShowDialog();
			return;
		}
		// The operation code decides the counter account: 3 or below needs one, and 4 or above has
		// it cleared. So code 2 with no counter account is refused, and code 5 is saved without
		// one. The code must parse as an integer.
		IslKod = pumaSistem.GenelIslemler.LookUpGetKodIsim_IsimKod("CARIHAREKET", lueIslem.Text, "");
		if ((Convert.ToInt32(IslKod) <= 3) && (lueKarsiCari.Text == ""))
		{
			pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
			Mesaj.Mesaj = "Seçtiğiniz işlem türüne göre Karşı Cari'ye de bir cari kodu girilmelidir!";
			Mesaj.ShowDialog();
			return;
		}
		if (Convert.ToInt32(IslKod) >= 4) lueKarsiCari.Text = "";
		// HareketID 0 inserts a new movement, passing the four codes twice; otherwise the movement
		// is updated through HareketListesi. Afterwards the editors are cleared and the list
		// reloaded, so an updated row shows its new values.
		if (HareketID == 0)
		{
			pumaCari.CariIslemList Islemler = new pumaCari.CariIslemList();
			Islemler.Ekle(dteTarih.Text, Convert.ToString(lueIslem.EditValue), Convert.ToString(lueCari.EditValue), teTutar.Text, teBA.Text, lueParaBirimi.Text, teKur.EditValue.ToString(), cbeKod1.Text, cbeKod2.Text, 
				          cbeKod3.Text, cbeKod4.Text, cbeKod1.Text, cbeKod2.Text, cbeKod3.Text, cbeKod4.Text, teMakbuzSNo.Text, dteMakbuzTarih.Text, teAciklama.Text, Convert.ToString(lueKarsiCari.EditValue), pumaSistem.Talimatlar.TAHVERKOD);
			
			pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
			Mesaj.Mesaj = lueIslem.Text + " işleminiz " + lueCari.Text + " cari kartında " + dteTarih.Text.Substring(0, 10) + " tarihiyle muhasebeleşiyor.";
			Mesaj.ShowDialog();
		}
		else
		{
			HareketListesi.Guncelle(HareketID, dteTarih.Text, Convert.ToString(lueIslem.EditValue), Convert.ToString(lueCari.EditValue), cbeKod1.Text, cbeKod2.Text, 
				                    cbeKod3.Text, cbeKod4.Text, cbeKod1.Text, cbeKod2.Text, cbeKod3.Text, cbeKod4.Text,
				                    teTutar.Text, teBA.Text, lueParaBirimi.Text, teKur.EditValue.ToString(), teMakbuzSNo.Text, dteMakbuzTarih.Text, teAciklama.Text, Convert.ToString(lueKarsiCari.EditValue));
		}
		cmdTemizle_Click(null, null);
		rgFiltre_SelectedIndexChanged(null, null);
		pnlIslem.Visible = false;
		pnlListe.Visible = true;
		lueKarsiCari.Text = "";
	}

	private void cmdSil_Click(object sender, EventArgs e)
	{
		string SilmeNeden;
		string SilmeHatası;
		// A deletion reason is always asked before the month-lock check, so a locked month stops
		// the delete after the reason has been given.
		SilmeNeden = pumaSistem.dlgDosyaS.SilmeNedeni();
		SilmeHatası = pumaSistem.GenelIslemler.AyKilidiKontroluSil(Convert.ToDateTime(dteTarih.Text));
		if (SilmeHatası != "")
		{
			pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
			Mesaj.Mesaj = "Çalıştığınız aylardan bazıları kilitlidir.\nBu nedenle dosya silme işlemi gerçekleştirilemedi !";
			Mesaj.ShowDialog();
			return;
		}
		HareketListesi.Sil(HareketID);
		cmdTemizle_Click(null, null);
		rgFiltre_SelectedIndexChanged(null, null);
		pnlIslem.Visible = false;
		pnlListe.Visible = true;
	}

	private void lueParaBirimi_EditValueChanged(object sender, EventArgs e)
	{
		// For a foreign currency, the rate comes from the DovizKurTablosu row at the lookup's item
		// index, so that table's row order must match the lookup's.
		if (lueParaBirimi.Text == pumaSistem.Degerler.YPBirimAdi)
			teKur.EditValue = pumaSistem.Degerler.Doviz.Liste[0].Kur;
		else
			teKur.EditValue = pumaSistem.Islemler.DovizKurTablosu.Rows[lueParaBirimi.ItemIndex]["YENİ KUR"];
	}
	
	private void dteTarih_EditValueChanged(object sender, EventArgs e)
	{
		// An empty date is replaced by BGunTarih, which fires this handler again. The receipt date
		// follows the date. For a foreign currency, the currency list is reloaded for that day and
		// currency and the rate is read by item index, or set to 0 when the day has no rate.
		if (dteTarih.Text == "") dteTarih.Text = pumaSistem.Degerler.BGunTarih;
		
		dteMakbuzTarih.Text = dteTarih.Text;
		
		if (lueParaBirimi.Text == pumaSistem.Degerler.YPBirimAdi)
			teKur.EditValue = pumaSistem.Degerler.Doviz.Liste[0].Kur;
		else
		{
			if ((dteTarih.Text != "") && (lueParaBirimi.Text != ""))
			{
				pumaSistem.Degerler.Doviz.Listele(0, false, true, dteTarih.Text.Substring(0, 10), lueParaBirimi.Text);
				if (pumaSistem.Degerler.Doviz.Liste.Count > 0)
				{
					pumaSistem.Islemler.DovizKurListesiHazirla();
					teKur.EditValue = pumaSistem.Islemler.DovizKurTablosu.Rows[lueParaBirimi.ItemIndex]["YENİ KUR"];
				}
				else teKur.EditValue = 0;
			}
		}
	}
	
	/// <summary>
	/// Loads the movements of the chosen period and rebuilds the grid table. BBSKAYIT is switched
	/// to BBSOLMASIN during the load and restored at the end. The radio index picks the Listele
	/// argument: 0 gives -4, 1 gives -5, 2 gives -1 (or the negated CariIstemci when CariCalisma is
	/// set), 3 gives -2, 4 gives -3 and 5 gives 0.
	/// </summary>
	private void rgFiltre_SelectedIndexChanged(object sender, EventArgs e)
	{
		bool Karsi;
		int BBSKY = pumaSistem.Degerler.Talimatlar.BBSKAYIT;
		pumaSistem.Degerler.Talimatlar.BBSKAYIT = pumaSistem.Degerler.Talimatlar.BBSOLMASIN;
		HareketListesi = new pumaCari.CariHareketList();
		switch(rgFiltre.SelectedIndex)
		{
			case 0:
			  	HareketListesi.Listele(-4, false, true);
			  	break;
			case 1:
			  	HareketListesi.Listele(-5, false, true);
			  	break;
			case 2:
				if (pumaSistem.Degerler.CariCalisma != "")
					HareketListesi.Listele(-pumaSistem.CalismaBoyut.CariIstemci, false, true);
				else
					HareketListesi.Listele(-1, false, true);
			  	break;
			case 3:
			  	HareketListesi.Listele(-2, false, true);
			  	break;
			case 4:
			  	HareketListesi.Listele(-3, false, true);
			  	break;
			case 5:
			  	HareketListesi.Listele(0, false, true);
			  	break;
		}
		HareketTablosu = new DataTable();
		HareketTablosu.Columns.Add("ID", typeof(long));
		HareketTablosu.Columns.Add("TARIH", typeof(string));
		HareketTablosu.Columns.Add("ISLEM", typeof(string));
		HareketTablosu.Columns.Add("CARI", typeof(string));
		HareketTablosu.Columns.Add("KOD1", typeof(string));
		HareketTablosu.Columns.Add("KOD2", typeof(string));
		HareketTablosu.Columns.Add("KOD3", typeof(string));
		HareketTablosu.Columns.Add("KOD4", typeof(string));
		HareketTablosu.Columns.Add("DTUTAR", typeof(double));
		HareketTablosu.Columns.Add("BILDIRIM", typeof(string));
		HareketTablosu.Columns.Add("BA", typeof(string));
		HareketTablosu.Columns.Add("PARABIRIMI", typeof(string));
		HareketTablosu.Columns.Add("MAKSNO", typeof(string));
		HareketTablosu.Columns.Add("MAKTRH", typeof(string));
		HareketTablosu.Columns.Add("ACIKLAMA", typeof(string));
		HareketTablosu.Columns.Add("KARSICARI", typeof(string));
		foreach(pumaCari.CariIslemClm Kayit in HareketListesi.Liste)
		{
			DataRow Row = HareketTablosu.NewRow();
			Row["ID"] = Kayit.ID;
			Row["TARIH"] = Kayit.Tarih;
			Row["ISLEM"] = "(" + Kayit.IslemTur + ") " + Kayit.IslemAdi;
			Row["CARI"] = Kayit.CariIsim;
			Row["KOD1"] = Kayit.Kod1;
			Row["KOD2"] = Kayit.Kod2;
			Row["KOD3"] = Kayit.Kod3;
			Row["KOD4"] = Kayit.Kod4;
			Row["DTUTAR"] = Kayit.Tutar;
			// Built from two three-letter parts: END when transferred, else BEK; then INT for
			// ArşFisi, VIE for ELEKTRONİK and MNL otherwise. A transferred electronic movement
			// shows END/VIE.
			Row["BILDIRIM"] = ((Kayit.AktarimDurumu == pumaCari.CariAktarimDurumu.Aktarildi) ? "END" : "BEK") + "/"+
							((Kayit.KaynakTur == pumaCari.CariKaynakTurleri.ArşFisi) ? "INT" : ((Kayit.KaynakTur == pumaCari.CariKaynakTurleri.ELEKTRONİK) ? "VIE" : "MNL"));
			Row["BA"] = Kayit.BA;
			// The local currency shows blank.
			Row["PARABIRIMI"] = (Kayit.ParaBirimi == pumaSistem.Degerler.YPBirimAdi) ? "" : Kayit.ParaBirimi;
			Row["MAKSNO"] = Kayit.MakbuzSNo;
			Row["MAKTRH"] = Kayit.MakbuzTarih;
			Row["ACIKLAMA"] = Kayit.Aciklama;
			Karsi = (pumaCari.CariHareketList.CariCiftHareketti(Kayit.IslemTur));
			// Each paired movement loads its counter movement to get the account name, one lookup
			// per row.
			Row["KARSICARI"] = ((Karsi) ? (new pumaCari.CariHareketClm(Kayit.KarsiOID)).CariIsim : "");
			HareketTablosu.Rows.Add(Row);
		}
		pumaSistem.GenelIslemler.GridControlGenelAyarla(grvHareket);
		// The amount column shows the absolute value, so -250 appears as 250; the side is shown in
		// BA.
		grcDTutar.UnboundExpression = "iif([DTUTAR] < 0, [DTUTAR] * (-1), [DTUTAR])";
		gctHareket.DataSource = HareketTablosu;
		gctHareket.RefreshDataSource();
		pumaSistem.Degerler.Talimatlar.BBSKAYIT = BBSKY;
	}

	private void lueParaBirimi_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
	{
		pumaSistem.GenelIslemler.LookUpGenelButonClick(e, lueParaBirimi, pumaSistem.Talimatlar.KayitTuru, "DOVIZ", true, "ISIM", "");
	}
	
	private void lueCari_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
	{
		pumaSistem.GenelIslemler.LookUpGenelButonClick(e, lueCari, pumaSistem.Talimatlar.KayitTuru, "CARI", true, "CARIKODLAMAADI", "");
	}
	
	private void lueKarsiCari_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
	{
		pumaSistem.GenelIslemler.LookUpGenelButonClick(e, lueKarsiCari, pumaSistem.Talimatlar.KayitTuru, "CARI", true, "CARIKODLAMAADI", "");
	}
	
	private void cmdYazdir_Click(object sender, EventArgs e)
	{
		// Classic mode prints with the layout named in cbeTaslak, otherwise with the fixed
		// CEKMAKBUZLISTESI layout; both use the first listed account's short title.
		if (pumaSistem.Talimatlar.CariClassicGoster)
		{
			pumaSistem.GenelIslemler.GridControlGenelYazdir(gctHareket, TaslakAdi, "Makbuz Listesi", CariListesi.Liste[0].CariKisaUnvan);
		}
		else
		{
			pumaSistem.GenelIslemler.GridControlGenelYazdir(gctHareket, "CEKMAKBUZLISTESI", "Makbuz Listesi", CariListesi.Liste[0].CariKisaUnvan);
		}
	}
	
	/// <summary>The movement of the list's focused row; 0 when none.</summary>
	long SeciliHareket
	{
		// A focused row with no ID value gives 0, which the print buttons treat as nothing
		// selected.
		get { return Convert.ToInt64(grvHareket.GetFocusedRowCellValue("ID") ?? 0L); }
	}

	/// <summary>Prints the focused movement on the first movement design (pumaYazdir.CariHareket).</summary>
	private void cmdHareketYazdir_Click(object sender, EventArgs e)
	{
		if (SeciliHareket == 0) return;
		// A connection is opened for each print and closed when the using block ends.
		using (System.Data.SqlClient.SqlConnection scn = pumaSistem.VTS.Baglanti(pumaSistem.Tanimlar.Mekan))
		{
			scn.Open();
			new pumaYazdir.CariHareket(scn, null, DizaynKod(scn, pumaYazdir.EvrakTip.CariHareket), SeciliHareket).Yazdir(this, false);
		}
	}

	/// <summary>Prints the voucher of the focused movement: the movements of its source type and receipt serial number (pumaYazdir.CariEvrak).</summary>
	private void cmdFisYazdir_Click(object sender, EventArgs e)
	{
		if (SeciliHareket == 0) return;
		using (System.Data.SqlClient.SqlConnection scn = pumaSistem.VTS.Baglanti(pumaSistem.Tanimlar.Mekan))
		{
			scn.Open();
			// The focused movement's source type and serial number pick the voucher; Rows[0] needs
			// the movement to exist in CariHareket.
			DataRow satir = pumaSistem.VTS.Tablo(scn, "SELECT KaynakTip, SeriNo FROM CariHareket WHERE HareketID = @p0", SeciliHareket).Rows[0];
			new pumaYazdir.CariEvrak(scn, null, DizaynKod(scn, pumaYazdir.EvrakTip.CariEvrak), satir["KaynakTip"].ToString(), satir["SeriNo"].ToString()).Yazdir(this, false);
		}
	}

	/// <summary>The first design of the document type.</summary>
	static string DizaynKod(System.Data.SqlClient.SqlConnection scn, pumaYazdir.EvrakTip tip)
	{
		List<string> kodlar = pumaYazdir.Dizayn.KodListe(scn, null, tip);
		// Returns an empty code when the document type has no design.
		return kodlar.Count > 0 ? kodlar[0] : "";
	}

	private void cbeTaslak_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
	{
		// With e null, no button is passed.
		pumaSistem.GenelIslemler.GridViewColumnPopup(cbeTaslak, gctHareket, TaslakAdi, "Cari_Hareket", pumaSistem.Talimatlar.KayitTuru, (e != null) ? e.Button : null);
	}

	/// <summary>The print and layout template: the one written in cbeTaslak.</summary>
	string TaslakAdi
	{
		get { return cbeTaslak.Text; }
	}

	/// <summary>Fills the code combos with the account special codes (OzelKod kind CK), in the order CariOzelKodIndexBul counts.</summary>
	void CariOzelKodlariDoldur(params DevExpress.XtraEditors.ComboBoxEdit[] Kodlar)
	{
		foreach (DevExpress.XtraEditors.ComboBoxEdit Kod in Kodlar)
		{
			// Every combo gets the same full list of CK codes.
			Kod.Properties.Items.Clear();
			Kod.Properties.Items.AddRange(pumaSistem.OzelKodlar.Liste("CK"));
		}
	}

	/// <summary>The titles of the four codes, as their labels show them.</summary>
	void CariOzelKodBaslikDoldur(ref List<string> Basliklar)
	{
		// Read from the labels at call time; Init calls it after the designer has set them.
		Basliklar = new List<string> { lblKod1.Text, lblKod2.Text, lblKod3.Text, lblKod4.Text };
	}
}
}
