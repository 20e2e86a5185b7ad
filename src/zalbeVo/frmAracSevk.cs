/*
 * Enters and saves vehicle dispatches. For a date, dispatch number, depot and vehicle, a grid
 * lists stocks with fresh and stale dispatch and return quantities. frmAracSevk_Init fills the
 * lookups and lists. cmdYukle narrows the stock list by the ticks in the criteria grid, and
 * SevkTablosuDoldur builds SevkTablosu from what remains. Changing the date, number or depot
 * reloads saved quantities into that table. cmdKaydet turns qualifying grid rows into value tuples
 * run through SP_ARACTAZEBAYAT and SP_ARACSTOKBARKOD, while cmdSil deletes by number and date and
 * reinitialises; lblSevk0's reset text also serves as the empty-grid marker that SevkNoKontrol
 * tests.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace zalbeVo
{
public partial class frmAracSevk : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Depot list: cmdSil deletes through it, and cmdKaydet's closing message reads the chosen
	/// depot's code name from it.
	/// </summary>
	pumaStok.StokDepoList DepoListe;
	pumaArac.AracKartiList AracListe;
	/// <summary>
	/// Stocks that SevkTablosuDoldur turns into numbered rows; cmdYukle reloads it and keeps only
	/// the stocks its criteria pass.
	/// </summary>
	pumaStok.StokKartiList StokListe;
	/// <summary>
	/// Fixed stocks, added after the normal ones as "(Z)" rows, only when ShUygulama is set.
	/// </summary>
	pumaStok.StokKartiList ZimmetStokListe;
	pumaArac.AracGuzergahList GuzergahListe;
	pumaCari.CariKartList SurucuListe;
	pumaSistem.KIOSKTanimList KIOSKListe;
	pumaSistem.ParametreList Parametreler;
	/// <summary>
	/// The grid's source: one row per stock with four integer quantities. SevkTablosuHazirla
	/// replaces it with an empty table after each save.
	/// </summary>
	DataTable SevkTablosu;
	/// <summary>
	/// Rows of the criteria grid; their SECIM ticks drive cmdYukle.
	/// </summary>
	DataTable StokKriterTablosu;
	/// <summary>
	/// When set, cmdKaydet first stores a dispatch plan for the date, number and depot.
	/// </summary>
	bool IslemPlan;
	/// <summary>
	/// When set, Enter in the KIOSK box no longer opens the kilometre panel, and
	/// lueKIOSK_EditValueChanged checks that the chosen entry is variable.
	/// </summary>
	bool KilitKIOSK;
	/// <summary>
	/// When set, cmdKaydet and cmdSil return at once.
	/// </summary>
	bool KilitIslem;

	/// <summary>
	/// Resets the form to a fresh entry: list panel shown, locks off, every lookup and list
	/// reloaded, number 1, an empty grid, and a criteria grid built from all stocks. cmdSil calls
	/// it again after a delete.
	/// </summary>
	void frmAracSevk_Init()
	{
		Text = "ARAÇ SEVK (" + pumaSistem.Degerler.MerkezAdi + ")";
		pnlIslem.Visible = false;
		pnlListe.Visible = true;
		KilitKIOSK = false;
		KilitIslem = false;
				
		// The header editors are read-only while their lookups are filled and are made editable
		// again below; lueKIOSK stays read-only.
		speSevkNo.Properties.ReadOnly = true;
		lueDepo.Properties.ReadOnly = true;
		lueArac.Properties.ReadOnly = true;
		lueKIOSK.Properties.ReadOnly = true;

		pumaSistem.GenelIslemler.DepoListele_Guncelle(lueDepo, pumaSistem.GenelIslemler.GenelListeTipi.ClmnSec);
		DepoListe = new pumaStok.StokDepoList();
		DepoListe.Listele(false, true);
		
		pumaSistem.GenelIslemler.AracListele_Guncelle(lueArac, pumaSistem.GenelIslemler.GenelListeTipi.ClmnSec);
		AracListe = new pumaArac.AracKartiList();
		AracListe.Listele(false, true);

		speSevkNo.Properties.ReadOnly = false;
		lueDepo.Properties.ReadOnly = false;
		lueArac.Properties.ReadOnly = false;

		pumaSistem.GenelIslemler.LookUpTamamListele_Guncelle(lueZimmetStok, "STOKTANIM", new string[1] { "TURU" }, new string[1] { pumaStok.StokTanimTuru.SabitStokTuru }, "HESAPTURU = '" + pumaStok.StokHesapTuru.Normal + "'", true, "ISIM", "KOD", 0, 0, pumaSistem.GenelIslemler.GenelListeTipi.EkranSec);
		ZimmetStokListe = new pumaStok.StokKartiList();
		ZimmetStokListe.Listele(0, false, false);
		
		pumaSistem.GenelIslemler.LookUpIDKodIsimDoldur(lueKIOSK, null, false, true, true, true);
		KIOSKListe = new pumaSistem.KIOSKTanimList();
		KIOSKListe.Listele(0, false);
		
		lblAKGGidisDonus.Text = "GİDİŞ / DÖNÜŞ (" + pumaSistem.Degerler.KMOlcu + ")";
		
		pumaSistem.GenelIslemler.LookUpTamamListele_Guncelle(lueAKGGuzergah, "ARACGUZERGAH", null, null, "", false, "ISIM", "ID", 0, 0, pumaSistem.GenelIslemler.GenelListeTipi.ClmnSec);
		GuzergahListe = new pumaArac.AracGuzergahList();
		GuzergahListe.Listele(0, false);
		
		pumaSistem.GenelIslemler.LookUpTamamListele_Guncelle(lueAKGSurucu, "CARI", new string[1] { "TURU" }, new string[1] { pumaCari.CariTanimTuru.SabitCari }, "", false, "ISIM", "KOD", 0, 0, pumaSistem.GenelIslemler.GenelListeTipi.ClmnSec);
		SurucuListe = new pumaCari.CariKartList();
		SurucuListe.Listele(pumaSistem.Talimatlar.Cari, true, false, pumaCari.CariTanimTuru.CariTuru, "");

		// The delete button follows the user's delete permission; the kilometre button shows only
		// when the ARACSEVKNO feature is on.
		cmdSil.Visible = pumaSistem.Degerler.Yetki.Silme;
		cmdAracKilometre.Visible = KullanimDurumu["ARACSEVKNO"];
		
		// Setting the number fires speSevkNo_EditValueChanged, which reloads saved quantities only
		// once a date and a depot are filled.
		speSevkNo.Value = 1;
		pumaSistem.GenelIslemler.TarihEdit_Hazirla(dteTarih, true, false, false);
		// The grid starts with no rows; stocks appear only after cmdYukle, so quantities reloaded
		// before then have no rows to land in.
		SevkTablosuHazirla();
		StokKriterTablosu = null;
		StokListe = new pumaStok.StokKartiList();
		StokListe.Listele(0, false, true);
		StokKriterGiris_Doldur();
		
		IslemPlan = false;
	}
	
	/// <summary>
	/// Empties the rows but keeps the columns and binding; cmdYukle calls it before refilling, so
	/// loading twice adds no duplicates.
	/// </summary>
	void SevkTablosuTemizle()
	{
		if (SevkTablosu != null) SevkTablosu.Rows.Clear();
	}

	/// <summary>
	/// Builds a new empty table with the grid's columns plus NO, ID, BARKOD, DEGISKEN and SILINDI,
	/// which cmdKaydet reads but the grid doesn't show.
	/// </summary>
	void SevkTablosuHazirla()
	{
		SevkTablosu = new DataTable();
		SevkTablosu.Columns.Add("NO", typeof(string));
		SevkTablosu.Columns.Add("ID", typeof(long));
		SevkTablosu.Columns.Add("KOD", typeof(string));
		SevkTablosu.Columns.Add("ISIM", typeof(string));
		SevkTablosu.Columns.Add("TAZESEVK", typeof(int));
		SevkTablosu.Columns.Add("TAZEIADE", typeof(int));
		SevkTablosu.Columns.Add("BAYATSEVK", typeof(int));
		SevkTablosu.Columns.Add("BAYATIADE", typeof(int));
		SevkTablosu.Columns.Add("ACIKLAMA", typeof(string));
		SevkTablosu.Columns.Add("GURUP", typeof(string));
		SevkTablosu.Columns.Add("KRITERLER", typeof(string));
		SevkTablosu.Columns.Add("SEVKIYAT", typeof(bool));
		SevkTablosu.Columns.Add("BARKOD", typeof(string));
		SevkTablosu.Columns.Add("DEGISKEN", typeof(bool));
		SevkTablosu.Columns.Add("SILINDI", typeof(bool));
		
		gctSevk.DataSource = SevkTablosu;
		gctSevk.RefreshDataSource();
		
		// SevkNoKontrol treats exactly this text as an empty grid, so any change here must be
		// matched there.
		lblSevk0.Text = "        SEVK  ------ 0 / 0";
	}
	
	/// <summary>
	/// Appends one row per stock in StokListe, numbered from 1, with zero quantities. With
	/// ShUygulama set, the first cost record whose StokKodu equals the stock code replaces the
	/// zeros, and the fixed stocks follow as "(Z)" rows with zero quantities. For example, 3 stocks
	/// and 2 fixed stocks give rows 1, 2, 3, (Z), (Z) and the label "0 / 5".
	/// </summary>
	void SevkTablosuDoldur()
	{
		if (pumaSistem.Degerler.ShUygulama)
		{
			pumaUretim.MaliyetList MaliyetListe = new pumaUretim.MaliyetList();
			MaliyetListe.Listele(0, false, false);
			
			for (int i = 0; i < StokListe.Liste.Count; i++)
			{
				DataRow RowSevk = SevkTablosu.NewRow();
				RowSevk["NO"] = (i + 1).ToString();
				RowSevk["ID"] = StokListe.Liste[i].ID;
				RowSevk["KOD"] = StokListe.Liste[i].Kod;
				RowSevk["ISIM"] = StokListe.Liste[i].Isim;
				RowSevk["GURUP"] = StokListe.Liste[i].Gurup;
				RowSevk["KRITERLER"] = StokListe.Liste[i].Kriterler;
				RowSevk["SEVKIYAT"] = StokListe.Liste[i].Sevkiyat;
				RowSevk["BARKOD"] = StokListe.Liste[i].Barkod;
				RowSevk["DEGISKEN"] = StokListe.Liste[i].Degisken;
				RowSevk["SILINDI"] = StokListe.Liste[i].Silindi;
				RowSevk["TAZESEVK"] = 0;
				RowSevk["TAZEIADE"] = 0;
				RowSevk["BAYATSEVK"] = 0;
				RowSevk["BAYATIADE"] = 0;
				RowSevk["ACIKLAMA"] = "";
				// A linear search per stock, so n stocks and m cost records make up to n times m
				// comparisons; break keeps the first match.
				for (int j = 0; j < MaliyetListe.Liste.Count; j++)
				{
					if (StokListe.Liste[i].Kod == MaliyetListe.Liste[j].StokKodu)
					{
						RowSevk["TAZESEVK"] = MaliyetListe.Liste[j].AracTazeToplamMik;
						RowSevk["TAZEIADE"] = MaliyetListe.Liste[j].AracTazeIadeMik;
						RowSevk["BAYATSEVK"] = MaliyetListe.Liste[j].AracBayatToplamMik;
						RowSevk["BAYATIADE"] = MaliyetListe.Liste[j].AracBayatIadeMik;
						RowSevk["ACIKLAMA"] = "";
						break;
					}
				}
				SevkTablosu.Rows.Add(RowSevk);
			}
			
			for (int i = 0; i < ZimmetStokListe.Liste.Count; i++)
			{
				DataRow RowSevk = SevkTablosu.NewRow();
				RowSevk["NO"] = "(Z)";
				RowSevk["ID"] = ZimmetStokListe.Liste[i].ID;
				RowSevk["KOD"] = ZimmetStokListe.Liste[i].Kod;
				RowSevk["ISIM"] = ZimmetStokListe.Liste[i].Isim;
				RowSevk["GURUP"] = ZimmetStokListe.Liste[i].Gurup;
				RowSevk["KRITERLER"] = ZimmetStokListe.Liste[i].Kriterler;
				RowSevk["SEVKIYAT"] = ZimmetStokListe.Liste[i].Sevkiyat;
				RowSevk["BARKOD"] = ZimmetStokListe.Liste[i].Barkod;
				RowSevk["DEGISKEN"] = ZimmetStokListe.Liste[i].Degisken;
				RowSevk["SILINDI"] = ZimmetStokListe.Liste[i].Silindi;
				RowSevk["TAZESEVK"] = 0;
				RowSevk["TAZEIADE"] = 0;
				RowSevk["BAYATSEVK"] = 0;
				RowSevk["BAYATIADE"] = 0;
				RowSevk["ACIKLAMA"] = "";
				SevkTablosu.Rows.Add(RowSevk);
			}
		}
		else
		{
			for (int i = 0; i < StokListe.Liste.Count; i++)
			{
				DataRow RowSevk = SevkTablosu.NewRow();
				RowSevk["NO"] = (i + 1).ToString();
				RowSevk["ID"] = StokListe.Liste[i].ID;
				RowSevk["KOD"] = StokListe.Liste[i].Kod;
				RowSevk["ISIM"] = StokListe.Liste[i].Isim;
				RowSevk["TAZESEVK"] = 0;
				RowSevk["TAZEIADE"] = 0;
				RowSevk["BAYATSEVK"] = 0;
				RowSevk["BAYATIADE"] = 0;
				RowSevk["ACIKLAMA"] = "";
				RowSevk["GURUP"] = StokListe.Liste[i].Gurup;
				RowSevk["KRITERLER"] = StokListe.Liste[i].Kriterler;
				RowSevk["SEVKIYAT"] = StokListe.Liste[i].Sevkiyat;
				RowSevk["BARKOD"] = StokListe.Liste[i].Barkod;
				RowSevk["DEGISKEN"] = StokListe.Liste[i].Degisken;
				RowSevk["SILINDI"] = StokListe.Liste[i].Silindi;
				SevkTablosu.Rows.Add(RowSevk);
			}
		}
		
		gctSevk.DataSource = SevkTablosu;
		gctSevk.RefreshDataSource();
		
		// The focused position shows as 0 until grvSevk_FocusedRowChanged writes its own text.
		lblSevk0.Text = "        SEVK  ------ 0 / " + SevkTablosu.Rows.Count.ToString();
	}
	
	/// <summary>
	/// Builds the criteria grid with one unticked row per stock in StokListe, carrying its group
	/// and criteria text. Stocks that share a group give repeated rows.
	/// </summary>
	void StokKriterGiris_Doldur()
	{
		StokKriterTablosu = new DataTable();
		StokKriterTablosu.Columns.Add("GURUP", typeof(string));
		StokKriterTablosu.Columns.Add("KRITER", typeof(string));
		StokKriterTablosu.Columns.Add("ID", typeof(long));
		StokKriterTablosu.Columns.Add("KOD", typeof(string));
		StokKriterTablosu.Columns.Add("SECIM", typeof(bool));
		foreach (pumaStok.StokKartiTanim Kayit in StokListe.Liste)
		{
			DataRow Row = StokKriterTablosu.NewRow();
			Row["GURUP"] = Kayit.Gurup;
			Row["KRITER"] = Kayit.Kriterler;
			Row["ID"] = Kayit.ID;
			Row["KOD"] = Kayit.Kod;
			Row["SECIM"] = false;
			StokKriterTablosu.Rows.Add(Row);
		}
		
		gctSKGiris.DataSource = StokKriterTablosu;
		gctSKGiris.RefreshDataSource();
	}
	
	/// <summary>
	/// Returns false only when the user declines to save. The grid counts as empty only while
	/// lblSevk0 shows the reset text; any other text, including the one grvSevk_FocusedRowChanged
	/// writes, counts as rows present. If rows exist and every row has all four quantities at zero,
	/// the user is asked whether to go on. A single non-zero quantity, even a negative one, skips
	/// the question.
	/// </summary>
	bool SevkNoKontrol()
	{
		bool Islem = (lblSevk0.Text != "        SEVK  ------ 0 / 0");
		
		if (Islem)
		{
			for(int i = 0; i < grvSevk.RowCount; i++)
			{
		  		// The single | does not short-circuit, so all four cells are converted on every
		  		// row.
		  		if ((Convert.ToInt32(grvSevk.GetRowCellValue(i, "TAZESEVK")) != 0) | (Convert.ToInt32(grvSevk.GetRowCellValue(i, "TAZEIADE")) != 0) |
		  			(Convert.ToInt32(grvSevk.GetRowCellValue(i, "BAYATSEVK")) != 0) | (Convert.ToInt32(grvSevk.GetRowCellValue(i, "BAYATIADE")) != 0))
		  		{
		  			Islem = false; break;
		  		}
			}
		}

		if (Islem)
		{
			pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
			Mesaj.Mesaj = "Girmiş olduğunuz Sevk No'da hiç bir stok araca sevk edilmiş değil ?";
			if (Mesaj.EvetHayir() == DialogResult.No) return false;
		}
		
		return true;
	}

	/// <summary>
	/// Text for a quoted SQL literal: null gives an empty string and each single quote is doubled,
	/// so O'NEIL becomes O''NEIL.
	/// </summary>
	string SQLMetin(object Deger)
	{
		return (Deger == null) ? "" : Deger.ToString().Replace("'", "''");
	}

	public frmAracSevk()
	{
		InitializeComponent();
	}
	
	/// <summary>
	/// The form's look is set up before Init fills the editors.
	/// </summary>
	private void frmAracSevk_Load(object sender, EventArgs e)
	{
		pumaSistem.GenelIslemler.FormSekliDuzenle(this);
		frmAracSevk_Init();
	}

	/// <summary>
	/// Saves the grid as one dispatch. Checks run in order: lock, required header fields, the
	/// empty-quantity question, then the number when ARACSEVKNO is on. If AracSevkNoUret returns a
	/// positive number, that number replaces speSevkNo and nothing is saved, so the user must press
	/// again. Setting speSevkNo reloads the grid for the new number through its change handler, and
	/// the quantities are zeroed when that number has no saved rows.
	/// </summary>
	private void cmdKaydet_Click(object sender, EventArgs e)
	{
		string AKlmBaslik = "";
		decimal AKlmKM = 0;
		if (KilitIslem) return;
		if ((lueArac.Text == "") || (dteTarih.Text == "") ||
		    (lueDepo.Text == ""))
		{
			pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
			Mesaj.Mesaj = "Gerekli alanları boş geçemezsiniz";
			Mesaj.ShowDialog();
			return;
		}
		if (!SevkNoKontrol()) return;
		if (KullanimDurumu["ARACSEVKNO"])
		{
			int SevkNo;
			SevkNo = pumaSistem.GenelIslemler.AracSevkNoUret(Convert.ToDateTime(dteTarih.Text), Convert.ToInt32(speSevkNo.Value));
			if (SevkNo > 0)
			{
				pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
				Mesaj.Mesaj = "Girmiş olduğunuz Sevk No kullanımdadır."+Environment.NewLine+"Size en uygun Sevk No otomatik girilmiştir.";
				Mesaj.ShowDialog();
				speSevkNo.Value = SevkNo;
				return;
			}
		}
		// Nothing below runs unless the main database check passes; the form then stays as it is.
		if (pumaSistem.GenelIslemler.AnaVeriTabaniAyarlarıKontrol())
		{
			pumaArac.AracKmList AracKm = new pumaArac.AracKmList();
			// With no route chosen, the route id passed is 0. Only the first kilometre record is
			// used, and its title and distance go into every tuple.
			AracKm.Listele((lueAKGGuzergah.Text != "") ? Convert.ToInt64(lueAKGGuzergah.EditValue) : 0, Convert.ToDateTime(dteTarih.Text), true);
			if (AracKm.Liste.Count > 0)
			{
				AKlmBaslik = AracKm.Liste[0].Baslik;
				AKlmKM = AracKm.Liste[0].Kilometre;
			}
			if (IslemPlan)
			{
				pumaArac.AracSevkPlanList SevkPlanliste = new pumaArac.AracSevkPlanList();
				SevkPlanliste.AracSevkPlan_Kaydet(Convert.ToDateTime(dteTarih.Text), Convert.ToInt32(speSevkNo.Value), Convert.ToInt64(lueDepo.EditValue), "CEP TELEFON GÜNCELLEME");
			}
			
			string SQLSevk = "";
			string SQLStok = "";
			pumaArac.AracSevkList AracHareket = new pumaArac.AracSevkList();
      		// Only rows with at least one positive quantity are considered; rows holding only
      		// zeros or negatives are skipped.
      		for(int i = 0; i < grvSevk.RowCount; i++)
      		{
		  	  	if ((Convert.ToInt32(grvSevk.GetRowCellValue(i, "TAZESEVK")) > 0) | (Convert.ToInt32(grvSevk.GetRowCellValue(i, "TAZEIADE")) > 0) |
		  	  		(Convert.ToInt32(grvSevk.GetRowCellValue(i, "BAYATSEVK")) > 0) | (Convert.ToInt32(grvSevk.GetRowCellValue(i, "BAYATIADE")) > 0))
		    	{
					// Called once for every qualifying row.
					AracHareket.Degerler.MerkezleriOku(true);
					// Variable stock with no barcode: the tuple carries the chosen depot. The
					// document number is speSevkNo * 1000000 plus the grid row handle, so number
					// 12 at row 3 gives 12000003. The kilometre has ',' turned into '.', so 1234,5
					// becomes 1234.5.
					if (KullanimDurumu["ARAÇBARKOD"] && Convert.ToBoolean(grvSevk.GetRowCellValue(i, "SEVKIYAT")) &&
						Convert.ToBoolean(grvSevk.GetRowCellValue(i, "DEGISKEN")) && (grvSevk.GetRowCellValue(i, "BARKOD").ToString() == "")) //Depothan-Depoya
					{
						SQLSevk = SQLSevk + "('" + pumaSistem.Degerler.TABLOAZARMERKEZ + "', '0', '" + dteTarih.DateTime.ToString(pumaSistem.Degerler.SaSaAyGunFormat) + "', " +
									"'" + speSevkNo.Value.ToString() + "', '" + SQLMetin(lueDepo.EditValue) + "', '" + SQLMetin(lueArac.EditValue) + "', " +
									"'" + SQLMetin(pumaSistem.Talimatlar.StokKartiDegiskenEskiKodID[grvSevk.GetRowCellValue(i, "SEVKIYAT").ToString()]) + "', " + (speSevkNo.Value * 1000000 + i).ToString() + ", " +
									"'" + SQLMetin(grvSevk.GetRowCellValue(i, "KOD")) + "', '" + SQLMetin(grvSevk.GetRowCellValue(i, "ISIM")) + "', " +
									"'" + grvSevk.GetRowCellValue(i, "TAZESEVK").ToString() + "', '" + grvSevk.GetRowCellValue(i, "TAZEIADE").ToString() + "', '" + grvSevk.GetRowCellValue(i, "BAYATSEVK").ToString() + "', '" + grvSevk.GetRowCellValue(i, "BAYATIADE").ToString() + "', " +
									"'" + SQLMetin(grvSevk.GetRowCellValue(i, "ACIKLAMA")) + "', " +
									"'" + SQLMetin(pumaSistem.Degerler.NullDegerAlYazi(AKlmBaslik, 50)) + "', '" + AKlmKM.ToString().Replace(",", ".") + "', '" + SQLMetin(pumaSistem.Degerler.NullDegerAlYazi(teAKGAciklama.Text, 50)) + "'), ";
					}
					// Non-variable stock with a barcode: the same tuple, but with '0' as the
					// depot. The DEGISKEN test makes this case and the previous one exclusive.
					if (KullanimDurumu["ARAÇBARKOD"] && Convert.ToBoolean(grvSevk.GetRowCellValue(i, "SEVKIYAT")) &&
						!Convert.ToBoolean(grvSevk.GetRowCellValue(i, "DEGISKEN")) && (grvSevk.GetRowCellValue(i, "BARKOD").ToString() != "")) //Aracdan-Depoya
					{
						SQLSevk = SQLSevk + "('" + pumaSistem.Degerler.TABLOAZARMERKEZ + "', '0', '" + dteTarih.DateTime.ToString(pumaSistem.Degerler.SaSaAyGunFormat) + "', " +
									"'" + speSevkNo.Value.ToString() + "', '0', '" + SQLMetin(lueArac.EditValue) + "', " +
									"'" + SQLMetin(pumaSistem.Talimatlar.StokKartiDegiskenEskiKodID[grvSevk.GetRowCellValue(i, "SEVKIYAT").ToString()]) + "', " + (speSevkNo.Value * 1000000 + i).ToString() + ", " +
									"'" + SQLMetin(grvSevk.GetRowCellValue(i, "KOD")) + "', '" + SQLMetin(grvSevk.GetRowCellValue(i, "ISIM")) + "', " +
									"'" + grvSevk.GetRowCellValue(i, "TAZESEVK").ToString() + "', '" + grvSevk.GetRowCellValue(i, "TAZEIADE").ToString() + "', '" + grvSevk.GetRowCellValue(i, "BAYATSEVK").ToString() + "', '" + grvSevk.GetRowCellValue(i, "BAYATIADE").ToString() + "', " +
									"'" + SQLMetin(grvSevk.GetRowCellValue(i, "ACIKLAMA")) + "', " +
									"'" + SQLMetin(pumaSistem.Degerler.NullDegerAlYazi(AKlmBaslik, 50)) + "', '" + AKlmKM.ToString().Replace(",", ".") + "', '" + SQLMetin(pumaSistem.Degerler.NullDegerAlYazi(teAKGAciklama.Text, 50)) + "'), ";
					}
					// Every variable dispatch stock also gets a barcode stock tuple, even when it
					// got a tuple above. The tuple carries net amounts, dispatch minus return:
					// fresh 10 and 3 give 7, and stale 2 and 5 give -3.
					if (KullanimDurumu["ARAÇBARKOD"] && Convert.ToBoolean(grvSevk.GetRowCellValue(i, "SEVKIYAT")) && Convert.ToBoolean(grvSevk.GetRowCellValue(i, "DEGISKEN")))
					{
						SQLStok = SQLStok + "('" + SQLMetin(grvSevk.GetRowCellValue(i, "BARKOD")) + "', '0', '" + SQLMetin(lueDepo.EditValue) + "', '" + (speSevkNo.Value * 1000000 + i).ToString() + "', " +
									(Convert.ToInt32(grvSevk.GetRowCellValue(i, "TAZESEVK")) - Convert.ToInt32(grvSevk.GetRowCellValue(i, "TAZEIADE"))).ToString() + ", " +
									(Convert.ToInt32(grvSevk.GetRowCellValue(i, "BAYATSEVK")) - Convert.ToInt32(grvSevk.GetRowCellValue(i, "BAYATIADE"))).ToString() + ", '0', '0'), ";
					}
		    	}
      		}
			// A row produces a dispatch tuple only when ARAÇBARKOD is on, SEVKIYAT is set and one
			// of the two barcode cases holds. With that feature off, this message always follows.
			if (SQLSevk == "")
			{
				pumaSistem.dlgMesaj BosMesaj = new pumaSistem.dlgMesaj();
				BosMesaj.Mesaj = "Kaydedilecek stok girişi bulunamadı.\nHiç bir stok kaydedilmedi !";
				BosMesaj.ShowDialog();
				return;
			}
			// Each tuple ends in "), "; Trim and then Trim(',') drop the last separator, turning
			// "(a), (b), " into "(a), (b)".
			pumaUygulama.ClsDBIslemleri.SQLCalistir("SP_ARACTAZEBAYAT", SQLSevk.Trim().Trim(','), "");
			AracHareket.Dispose();
			// The barcode tuples go to SP_ARACSTOKBARKOD only when the feature is on and
			// ArVerTabanı differs from AnaVeriTabanı.
			if (KullanimDurumu["ARAÇBARKOD"] && (pumaSistem.Degerler.ArVerTabanı != pumaSistem.Degerler.AnaVeriTabanı))
				pumaUygulama.ClsDBIslemleri.SQLCalistir("SP_ARACSTOKBARKOD", SQLStok.Trim().Trim(','), "");
			
			pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
			// The count shown is grvSevk.RowCount, which covers every grid row, not the number of
			// tuples written. Substring(0, 10) takes the date part of the editor text.
			Mesaj.Mesaj = lueArac.Text + " isimli " + pumaSistem.Degerler.ARACAdi + " kartına " + dteTarih.Text.Substring(0, 10) + " tarihiyle, " + speSevkNo.Value.ToString() +
						  " nolu sevk toplam " + ((pumaSistem.Talimatlar.ToplamDegerleriGoster) ? pumaCari.CariOdemeHesapla.ParaYaz(grvSevk.RowCount) : grvSevk.RowCount.ToString()) +
						  " stok girişi yapılmıştır. Miktarlar " + speSevkNo.Value.ToString() + " numaralı " + pumaSistem.Degerler.ArHesTabloAdi + " dosyasında, fiziki olark ise " + DepoListe.GetKodAdi(lueDepo.EditValue.ToString()) + " daki stoklar da düzenlenmiştir.";
			Mesaj.ShowDialog();
			// After a save the grid is rebuilt with no rows, so stocks must be loaded again with
			// cmdYukle.
			SevkTablosuHazirla();
			pnlListe.Visible = true;
			pnlIslem.Visible = false;
			IslemPlan = false;
			KilitKIOSK = false;
		}
	}

	/// <summary>
	/// Deletes a whole dispatch number for a date. The date and depot are required. A deletion
	/// reason is asked unless the MASRAF title equals AdBilgiAracisiniz, and a locked month stops
	/// the delete only after the reason has been asked.
	/// </summary>
	private void cmdSil_Click(object sender, EventArgs e)
	{
		string SQLAracHrk;
		string SilmeNeden;
		string SilmeHatası;
		if (KilitIslem) return;
		if ((dteTarih.Text == "") || (lueDepo.Text == ""))
		{
			pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
			Mesaj.Mesaj = "Gerekli alanları boş geçemezsiniz";
			Mesaj.ShowDialog();
			return;
		}
		if (pumaSistem.Talimatlar.BilgiBasliklari["MASRAF"] != pumaSistem.Talimatlar.AdBilgiAracisiniz) SilmeNeden = pumaSistem.dlgDosyaS.SilmeNedeni();
		else SilmeNeden = "";
		SilmeHatası = pumaSistem.GenelIslemler.AyKilidiKontroluSil(Convert.ToDateTime(dteTarih.Text));
		if (SilmeHatası != "")
		{
			pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
			Mesaj.Mesaj = "Çalıştığınız aylardan bazıları kilitlidir.\nBu nedenle dosya silme işlemi gerçekleştirilemedi !";
			Mesaj.ShowDialog();
			return;
		}
		if (pumaSistem.GenelIslemler.AnaVeriTabaniAyarlarıKontrol())
		{
			// This delete matches only the number and the date, so it removes that number's
			// ARACSEVK rows for every depot and vehicle of the day; DepoListe.SevkSil then works
			// with the chosen depot. The form is then reinitialised, which drops all entries.
			SQLAracHrk = "DELETE FROM ARACSEVK WHERE FISKODU = " + speSevkNo.Value.ToString() + " AND TARIH = '" + dteTarih.DateTime.ToString(pumaSistem.Degerler.SaSaAyGunFormat) + "'";
			pumaUygulama.ClsDBIslemleri.SQLCalistir("SP_ARACTAZEBAYAT", SQLAracHrk, "");
			DepoListe.SevkSil(speSevkNo.Value.ToString(), lueDepo.EditValue.ToString(), dteTarih.DateTime, SilmeNeden);
			KilitKIOSK = false;
			frmAracSevk_Init();
		}
	}
	
	private void lueZimmetStok_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
	{
		pumaSistem.GenelIslemler.LookUpButonClick(e, lueZimmetStok, pumaSistem.Talimatlar.ZimmetStoklari, "ZIMMETSTOKLARI");
	}
	
	private void lueDepo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
	{
		pumaSistem.GenelIslemler.LookUpButonClick(e, lueDepo, pumaSistem.Talimatlar.Depo, "DEPO");
	}

	private void lueArac_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
	{
		pumaSistem.GenelIslemler.LookUpButonClick(e, lueArac, pumaSistem.Talimatlar.Arac, "ARAC");
	}
	
	/// <summary>
	/// Enter on a filled KIOSK box opens the kilometre panel, unless KilitKIOSK is set.
	/// </summary>
	private void lueKIOSK_KeyDown(object sender, KeyEventArgs e)
	{
		if (KilitKIOSK) return;
		if (e.KeyCode != Keys.Enter) return;
		if (lueKIOSK.Text != "") cmdAracKilometre_Click(null, null);
	}
	
	/// <summary>
	/// Centres the panel on the form's outer size: a 1000-wide form and the 420-wide panel give
	/// Left 290.
	/// </summary>
	private void cmdAracKilometre_Click(object sender, EventArgs e)
	{
		gcAracKilometre.Visible = true;
		gcAracKilometre.Left = this.Width / 2 - gcAracKilometre.Width / 2;
		gcAracKilometre.Top = this.Height / 2 - gcAracKilometre.Height / 2;
	}
	
	private void cmdAKGKapat_Click(object sender, EventArgs e)
	{
		gcAracKilometre.Visible = false;
	}

	/// <summary>
	/// Tamam only hides the panel. cmdKaydet reads the route and note from its editors later, so
	/// closing with Kapat keeps them as well.
	/// </summary>
	private void cmdAKGKaydet_Click(object sender, EventArgs e)
	{
		gcAracKilometre.Visible = false;
	}

	private void lueAKGGuzergah_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
	{
		pumaSistem.GenelIslemler.LookUpButonClick(e, lueAKGGuzergah, pumaSistem.Talimatlar.KayitTuru, "ARACGUZERGAH", 0);
	}
	
	/// <summary>
	/// Enter in the driver box acts as Tamam.
	/// </summary>
	private void lueAKGSurucu_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode != Keys.Enter) return;
		cmdAKGKaydet_Click(null, null);
	}

	private void grvSevk_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
	{
		// Shows the 1-based position padded with '-' to six characters: handle 4 of 12 rows gives
		// "        SEVK  -----5 / 12". Once this runs, the label no longer matches the empty-grid
		// text that SevkNoKontrol tests.
		lblSevk0.Text = "        SEVK  " + (grvSevk.FocusedRowHandle + 1).ToString().PadLeft(6, '-') + " / " + grvSevk.RowCount.ToString();
	}

	private void grvSKGiris_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
	{
		int Adet;
		int i;
		Adet = 0;
		for (i = 0; i < grvSKGiris.RowCount; i++)
  		{
  			if (Convert.ToBoolean(grvSKGiris.GetRowCellValue(i, "SECIM")) && (grvSKGiris.GetRowCellValue(i, "GURUP").ToString()== "08.SÜT")) Adet = Adet + 1;
  		}
	}
	
	/// <summary>
	/// The criteria panel keeps its ticks while hidden; cmdYukle reads them.
	/// </summary>
	private void cmdStokKriter_Click(object sender, EventArgs e)
	{
		gcStokKriter.Visible = true;
		gcStokKriter.Left = this.Width / 2 - gcStokKriter.Width / 2;
		gcStokKriter.Top = this.Height / 2 - gcStokKriter.Height / 2;
	}

	private void cmdSKKapat_Click(object sender, EventArgs e)
	{
		gcStokKriter.Visible = false;
	}
	

	/// <summary>
	/// Reloads all stocks, keeps those that the ticked criteria rows pass, and rebuilds the grid
	/// rows from them; quantities already entered are dropped. Ticked group and criteria texts are
	/// gathered into FiltreKriter, each followed by ';', and a text is skipped when it is already
	/// contained as a substring. For example, ticking (G1, K1) and (G1, K2) gives "G1;K1;K2;".
	/// </summary>
	private void cmdYukle_Click(object sender, EventArgs e)
	{
		SevkTablosuTemizle();
		
		StokListe = new pumaStok.StokKartiList();
		StokListe.Listele(0, false, true);
		pumaStok.StokKartiList FiltreListe = new pumaStok.StokKartiList();
		string FiltreKriter;
		int i;
		int j;
		FiltreKriter = "";
  		for(i = 0; i < grvSKGiris.RowCount; i++)
  		{
  			if (Convert.ToBoolean(grvSKGiris.GetRowCellValue(i, "SECIM")))
  			{
  				if ((grvSKGiris.GetRowCellValue(i, "GURUP").ToString() != "") && (FiltreKriter.IndexOf(grvSKGiris.GetRowCellValue(i, "GURUP").ToString()) < 0))
  					FiltreKriter = FiltreKriter + grvSKGiris.GetRowCellValue(i, "GURUP").ToString() + ";";
  				if ((grvSKGiris.GetRowCellValue(i, "KRITER").ToString() != "") && (FiltreKriter.IndexOf(grvSKGiris.GetRowCellValue(i, "KRITER").ToString()) < 0))
  					FiltreKriter = FiltreKriter + grvSKGiris.GetRowCellValue(i, "KRITER").ToString() + ";";
  			}
  		}
  		// Filtering works on a copy, walked from the end so that RemoveAt doesn't shift the stocks
  		// still to be visited.
  		for (i = 0; i < StokListe.Liste.Count; i++)
  		{
  			FiltreListe.Liste.Add(StokListe.Liste[i]);
  		}
  		for (i = FiltreListe.Liste.Count - 1; i >= 0; i--)
  		{
  			// A stock is kept at the first ticked row where its group equals the row's group or
  			// its criteria contain the row's criteria, provided both its group and its whole
  			// criteria text occur in FiltreKriter. An empty criteria cell matches every stock,
  			// since IndexOf("") is 0. With nothing ticked, FiltreKriter is empty and every stock
  			// is kept.
  			for(j = 0; j < grvSKGiris.RowCount; j++)
  			{
  				if (Convert.ToBoolean(grvSKGiris.GetRowCellValue(j, "SECIM")))
  				{
		    		if (((FiltreListe.Liste[i].Gurup == grvSKGiris.GetRowCellValue(j, "GURUP").ToString()) ||
				    	(FiltreListe.Liste[i].Kriterler.IndexOf(grvSKGiris.GetRowCellValue(j, "KRITER").ToString()) >= 0)) &&
			    		(FiltreKriter.IndexOf(FiltreListe.Liste[i].Gurup) >= 0) && (FiltreKriter.IndexOf(FiltreListe.Liste[i].Kriterler) >= 0))
						break;
  				}
  				// A stock no ticked row matched is dropped once the last row is passed, ticked or not.
	    		if ((j == grvSKGiris.RowCount - 1) && (FiltreKriter != ""))
	    		{
	    			FiltreListe.Liste.RemoveAt(i);
	    			break;
	    		}
  			}
  		}
		// StokListe is refilled in place from the kept stocks, so SevkTablosuDoldur sees only
		// those.
		StokListe.Liste.Clear();
		
  		for (i = 0; i < FiltreListe.Liste.Count; i++)
  		{
  			StokListe.Liste.Add(FiltreListe.Liste[i]);
  		}

		SevkTablosuDoldur();
	}

	/// <summary>
	/// Loads the dispatch saved under the number, date and depot into the grid; changes to
	/// speSevkNo and lueDepo come here too. It needs a date, a depot and a number above 0. When a
	/// dispatch is found, the vehicle and KIOSK of its first record are set, which fires their
	/// change handlers, and each record's quantities and note go to every grid row with the same
	/// code. When none is found, all quantities are zeroed and the notes cleared.
	/// </summary>
	private void dteTarih_EditValueChanged(object sender, EventArgs e)
	{
		if ((speSevkNo.Text == "") || (dteTarih.Text == "") ||
			(lueDepo.Text == "") || (speSevkNo.Value <= 0)) return;
		// The month-lock check is off while loading. It is set back to true only when a dispatch
		// was found, so after the zeroing branch it stays off.
		pumaSistem.Degerler.Talimatlar.AyKilidiKontrol = false;
		pnlIslem.Visible = false;
		pnlListe.Visible = true;
		pumaArac.AracSevkList AracHareket = new pumaArac.AracSevkList();
		// Only the first 10 characters of the date text are parsed.
		if (AracHareket.SevkNoIleGoster(Convert.ToInt32(speSevkNo.EditValue), Convert.ToDateTime(dteTarih.Text.Substring(0, 10)), Convert.ToInt64(lueDepo.EditValue)))
		{
			lueArac.EditValue = AracHareket.Liste[0].AracID;
			lueKIOSK.EditValue = AracHareket.Liste[0].KIOSKID;
			for (int i=0; i<AracHareket.Liste.Count; i++)
			{
				// There is no break, so a code present twice, as a normal row and a "(Z)" row,
				// fills both.
				for (int j=0; j<SevkTablosu.Rows.Count; j++)
				{
					if (AracHareket.Liste[i].KODU == SevkTablosu.Rows[j]["KOD"].ToString())
					{
						SevkTablosu.Rows[j]["TAZESEVK"] = AracHareket.Liste[i].TazeSevk;
						SevkTablosu.Rows[j]["TAZEIADE"] = AracHareket.Liste[i].TazeIade;
						SevkTablosu.Rows[j]["BAYATSEVK"] = AracHareket.Liste[i].BayatSevk;
						SevkTablosu.Rows[j]["BAYATIADE"] = AracHareket.Liste[i].BayatIade;
						SevkTablosu.Rows[j]["ACIKLAMA"] = AracHareket.Liste[i].Aciklama;
					}
				}
			}
			pumaSistem.Degerler.Talimatlar.AyKilidiKontrol = true;
		}
		else
		{
			for (int i=0; i<SevkTablosu.Rows.Count; i++)
			{
				SevkTablosu.Rows[i]["TAZESEVK"] = 0;
				SevkTablosu.Rows[i]["TAZEIADE"] = 0;
				SevkTablosu.Rows[i]["BAYATSEVK"] = 0;
				SevkTablosu.Rows[i]["BAYATIADE"] = 0;
				SevkTablosu.Rows[i]["ACIKLAMA"] = "";
			}
		}
		IslemPlan = false;
	}
	
	/// <summary>
	/// Reloads only when a date is set and the number is above 0; the depot is checked inside the
	/// reload.
	/// </summary>
	private void speSevkNo_EditValueChanged(object sender, EventArgs e)
	{
		if ((dteTarih.Text == "") || (speSevkNo.Value <= 0)) return;
		dteTarih_EditValueChanged(null, null);
	}
	
	private void lueDepo_EditValueChanged(object sender, EventArgs e)
	{
		// Reloads only when a depot is chosen and the number is above 0; the date is checked
		// inside the reload.
		if ((lueDepo.Text == "") || (speSevkNo.Value <= 0)) return;
		dteTarih_EditValueChanged(null, null);
	}

	/// <summary>
	/// Runs only while CombobasAktif is true and CombobasUygulandi is false, and needs a date, a
	/// number above 0 and a vehicle. Records of the same dispatch whose KIOSKID differs from the
	/// chosen KIOSK overwrite the first row found for their stock, found through StokKodSatir and
	/// then SevkSatir. Records of the chosen KIOSK are left as they are; an empty KIOSK converts to
	/// 0.
	/// </summary>
	private void lueArac_EditValueChanged(object sender, EventArgs e)
	{
		if (!pumaSistem.Degerler.Talimatlar.CombobasAktif || pumaSistem.Degerler.Talimatlar.CombobasUygulandi) return;
		if ((dteTarih.Text == "") || (speSevkNo.Value <= 0) || (lueArac.Text == "")) return;
		
		pumaSistem.Degerler.Talimatlar.AyKilidiKontrol = false;
		pumaArac.AracSevkList AracHareket = new pumaArac.AracSevkList();
		// Unlike dteTarih_EditValueChanged, the date here comes from EditValue, not from the first
		// 10 characters of the text.
		if (AracHareket.SevkNoIleGoster(Convert.ToInt32(speSevkNo.EditValue), Convert.ToDateTime(dteTarih.EditValue), Convert.ToInt64(lueDepo.EditValue)))
		{
			long KIOSKID = Convert.ToInt64(lueKIOSK.EditValue);
			foreach(pumaArac.AracSeferClm Kayit in AracHareket.Liste) 
			{
				if (KIOSKID != Kayit.KIOSKID)
				{
					DataRow[] BulunanSatir = pumaSistem.GenelIslemler.SevkSatir("ID", Convert.ToInt64(pumaSistem.GenelIslemler.StokKodSatir("KOD", Kayit.KODU)["ID"]));
					BulunanSatir[0]["TAZESEVK"] = Kayit.TazeSevk;
					BulunanSatir[0]["TAZEIADE"] = Kayit.TazeIade;
					BulunanSatir[0]["BAYATSEVK"] = Kayit.BayatSevk;
					BulunanSatir[0]["BAYATIADE"] = Kayit.BayatIade;
					BulunanSatir[0]["ACIKLAMA"] = Kayit.Aciklama;
				}
			}
			pumaSistem.Degerler.Talimatlar.AyKilidiKontrol = true;
		}
	}
	
	/// <summary>
	/// Uses the same Combobas gate. With KilitKIOSK set and a KIOSK chosen, the entry's Degisken
	/// flag is looked up in KIOSKListe, and an id not in the list counts as not variable. A
	/// non-variable choice shows a message and clears the box; clearing fires this handler again,
	/// and it stops at the empty text.
	/// </summary>
	private void lueKIOSK_EditValueChanged(object sender, EventArgs e)
	{
		if (!pumaSistem.Degerler.Talimatlar.CombobasAktif || pumaSistem.Degerler.Talimatlar.CombobasUygulandi) return;
		if (KilitKIOSK && (lueKIOSK.Text != "") && Convert.ToInt64(lueKIOSK.EditValue) >= 0)
		{
			bool SonGirenSegili = false;
			foreach (pumaSistem.KIOSKTanim Kayit in KIOSKListe.Liste)
			{
				if (Convert.ToInt64(lueKIOSK.EditValue) == Kayit.ID) {SonGirenSegili = Kayit.Degisken; break;}
			}
			if (!SonGirenSegili)
			{
				pumaSistem.dlgMesaj Mesaj = new pumaSistem.dlgMesaj();
				Mesaj.Mesaj = "Seçtiğiniz girdi değişken değil.\nSilindiği için düzenlenemez !";
				Mesaj.ShowDialog();
				lueKIOSK.Text = "";
			}
		}
	}

	/// <summary>The features in use (table KullanimDurumu): ARACSEVKNO proposes a free number, ARAÇBARKOD writes the rows of the stocks sent by vehicle.</summary>
	System.Collections.Generic.Dictionary<string, bool> KullanimDurumu
	{
		get
		{
			// Queried afresh on every read, so each KullanimDurumu[...] inside cmdKaydet's row
			// loop runs its own SELECT. A repeated key keeps its last row, and reading a key with
			// no row makes the indexer throw KeyNotFoundException.
			System.Collections.Generic.Dictionary<string, bool> Durum = new System.Collections.Generic.Dictionary<string, bool>();
			foreach (DataRow Row in pumaSistem.VTS.Tablo(pumaSistem.VTS.Baglanti(pumaSistem.Tanimlar.Mekan), "SELECT Anahtar, Durum FROM KullanimDurumu").Rows)
				Durum[Row["Anahtar"].ToString()] = Convert.ToBoolean(Row["Durum"]);
			return Durum;
		}
	}
}
}
