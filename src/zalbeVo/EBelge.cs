using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using pumaSistem;

namespace zalbeVo
{
	/// <summary>
	/// What the e-invoice and e-waybill classes share: the year's settings of a kind of document
	/// (table EBelgeAyar: active, folders), its series and last numbers (EBelgeSeri, by key: a kind
	/// of invoice or a depot), the number and file each document got (EBelge) and the accounts'
	/// registrations (EBelgeCari).
	/// </summary>
	internal class EBelge
	{
		public bool Aktif, EArsiv, KapaliSistem;
		public string Dizin = "", DizinArsiv = "";
		/// <summary>The sender: the company's title, tax number and office, address.</summary>
		public string Unvan = "", VergiNo = "", VergiDaire = "", Adres = "", Sehir = "", Ilce = "";
		public readonly Dictionary<string, string> Seri = new Dictionary<string, string>();
		public readonly Dictionary<string, long> No = new Dictionary<string, long>();

		/// <summary>The settings and series of the kind (EFATURA, EIRSALIYE) for the year; none stored: inactive.</summary>
		public EBelge(SqlConnection scn, SqlTransaction trn, string belge, int yil)
		{
			DataTable ayar = VTS.Sorgu(scn, trn, "SELECT * FROM EBelgeAyar WHERE Belge = @p0 AND Yil = @p1", belge, yil);
			if (ayar.Rows.Count > 0)
			{
				DataRow r = ayar.Rows[0];
				Aktif = Convert.ToBoolean(r["Aktif"]);
				EArsiv = Convert.ToBoolean(r["EArsiv"]);
				KapaliSistem = Convert.ToBoolean(r["KapaliSistem"]);
				Dizin = Convert.ToString(r["Dizin"]);
				DizinArsiv = Convert.ToString(r["DizinArsiv"]);
				Unvan = Convert.ToString(r["Unvan"]);
				VergiNo = Convert.ToString(r["VergiNo"]);
				VergiDaire = Convert.ToString(r["VergiDaire"]);
				Adres = Convert.ToString(r["Adres"]);
				Sehir = Convert.ToString(r["Sehir"]);
				Ilce = Convert.ToString(r["Ilce"]);
			}
			foreach (DataRow r in VTS.Sorgu(scn, trn, "SELECT * FROM EBelgeSeri WHERE Belge = @p0 AND Yil = @p1", belge, yil).Rows)
			{
				Seri[Convert.ToString(r["Anahtar"])] = Convert.ToString(r["Seri"]);
				No[Convert.ToString(r["Anahtar"])] = Convert.ToInt64(r["SonNo"]);
			}
		}

		/// <summary>
		/// The next number of the key's series: its 3 characters, the year's 4 digits and the
		/// sequence in 9 digits (the GIB form); kisa: the series and the sequence alone. Null when the
		/// key has no series.
		/// </summary>
		public string SeriNo(string anahtar, int yil, bool kisa)
		{
			if (!Seri.ContainsKey(anahtar)) return null;
			long no = No[anahtar] + 1;
			return kisa ? Seri[anahtar] + no : Seri[anahtar] + yil.ToString("0000") + no.ToString("000000000");
		}

		/// <summary>Takes the key's next number (it is used).</summary>
		public void Ilerlet(SqlConnection scn, SqlTransaction trn, string belge, int yil, string anahtar)
		{
			No[anahtar]++;
			VTS.Yaz(scn, trn, "UPDATE EBelgeSeri SET SonNo = @p0 WHERE Belge = @p1 AND Yil = @p2 AND Anahtar = @p3", No[anahtar], belge, yil, anahtar);
		}

		/// <summary>A folder of the settings (created when missing).</summary>
		public static string Klasor(string kok, string tip)
		{
			string dizin = string.IsNullOrEmpty(tip) ? kok : Path.Combine(kok, tip);
			Directory.CreateDirectory(dizin);
			return dizin;
		}

		/// <summary>The number and the file the document got as this kind of e-document (null: none yet).</summary>
		public static DataRow Kayit(SqlConnection scn, SqlTransaction trn, string belge, long fisid)
		{
			DataTable dt = VTS.Sorgu(scn, trn, "SELECT * FROM EBelge WHERE Belge = @p0 AND FAS_ID = @p1", belge, fisid);
			return dt.Rows.Count > 0 ? dt.Rows[0] : null;
		}

		public static void Kaydet(SqlConnection scn, SqlTransaction trn, string belge, long fisid, string belgeNo, string dosya)
		{
			VTS.Yaz(scn, trn, "DELETE FROM EBelge WHERE Belge = @p0 AND FAS_ID = @p1", belge, fisid);
			VTS.Yaz(scn, trn, "INSERT INTO EBelge (Belge, FAS_ID, BelgeNo, Dosya) VALUES (@p0, @p1, @p2, @p3)", belge, fisid, belgeNo, dosya);
		}

		/// <summary>Deletes the files the document's e-documents were written to, and their records.</summary>
		public static void DosyaSil(string belge, long fisid)
		{
			SqlConnection scn = VTS.Baglanti(Tanimlar.Mekan);
			foreach (DataRow r in VTS.Tablo(scn, "SELECT Dosya FROM EBelge WHERE Belge = @p0 AND FAS_ID = @p1", belge, fisid).Rows)
				File.Delete(Convert.ToString(r["Dosya"]));
			VTS.Calistir(scn, "DELETE FROM EBelge WHERE Belge = @p0 AND FAS_ID = @p1", belge, fisid);
		}

		#region Registrations

		/// <summary>The account's registration for the kind of document (null: none).</summary>
		public static DataRow CariOku(SqlConnection scn, SqlTransaction trn, string belge, string carikod)
		{
			DataTable dt = VTS.Sorgu(scn, trn, "SELECT * FROM EBelgeCari WHERE Belge = @p0 AND CariKod = @p1", belge, carikod);
			return dt.Rows.Count > 0 ? dt.Rows[0] : null;
		}

		public static ResultInfo CariYaz(SqlConnection scn, SqlTransaction trn, string belge, string carikod, int tip, int caritip, string tckn, string vkn, string unvan, string etiket, string iban, string odeyenvkn, DateTime guncelleme)
		{
			ResultInfo sonuc = CariSil(scn, trn, belge, carikod);
			if (sonuc.ErrorFound) return sonuc;
			try
			{
				VTS.Yaz(scn, trn, "INSERT INTO EBelgeCari (Belge, CariKod, Tip, CariTip, TCKN, VKN, Unvan, Etiket, IBAN, OdeyenVKN, SonGuncelleme) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
					belge, carikod, tip, caritip, tckn ?? "", vkn ?? "", unvan ?? "", etiket ?? "", iban ?? "", odeyenvkn ?? "", guncelleme);
			}
			catch (Exception ex)
			{
				sonuc.Hata(ex);
			}
			return sonuc;
		}

		public static ResultInfo CariSil(SqlConnection scn, SqlTransaction trn, string belge, string carikod)
		{
			ResultInfo sonuc = new ResultInfo();
			try
			{
				VTS.Yaz(scn, trn, "DELETE FROM EBelgeCari WHERE Belge = @p0 AND CariKod = @p1", belge, carikod);
			}
			catch (Exception ex)
			{
				sonuc.Hata(ex);
			}
			return sonuc;
		}

		/// <summary>An identity number in its normal form: its digits alone.</summary>
		public static string KimlikNo(string kno)
		{
			return new string((kno ?? "").Where(char.IsDigit).ToArray());
		}

		#endregion
	}
}
