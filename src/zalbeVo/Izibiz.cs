using System;
using System.Net;
using System.Text;
using pumaGIB;
using pumaSistem;

namespace zalbeVo
{
	/// <summary>
	/// The integrator's client: sends a document's XML to its e-invoice or e-waybill service and asks
	/// the status of what was sent (by ETTN), reads the GIB registered users of an identity number and
	/// checks an e-mail address. The services' addresses are the parameters that
	/// pumaEFATURA/pumaEIRSALIYE.Servis.AdresAyar name.
	/// </summary>
	public class Izibiz
	{
		private readonly string m_strAdres;

		public Izibiz(string adres)
		{
			m_strAdres = adres.TrimEnd('/');
		}

		/// <summary>The client of the e-invoice (fatura) or e-waybill service; null when its address is not set.</summary>
		public static Izibiz Servis(bool fatura)
		{
			string adres = new ParametreList().Deger(fatura ? pumaEFATURA.Servis.AdresAyar : pumaEIRSALIYE.Servis.AdresAyar).Trim();
			return adres.Length == 0 ? null : new Izibiz(adres);
		}

		/// <summary>Whether the service answers.</summary>
		public bool Kontrol()
		{
			try { return Istek("ping", null) == "OK"; }
			catch (WebException) { return false; }
		}

		/// <summary>Sends the document (its number and XML); gives the ETTN the integrator gave it.</summary>
		public string Gonder(string belgeno, string xml)
		{
			return Istek("gonder?no=" + Uri.EscapeDataString(belgeno), xml);
		}

		/// <summary>The status of a sent document; an error starts with "HATA".</summary>
		public string Durum(string ettn)
		{
			return Istek("durum?ettn=" + Uri.EscapeDataString(ettn), null);
		}

		/// <summary>The registered users (labels of each document type) of the identity number.</summary>
		public GibUserDataList Kullanicilar(string kimlikno)
		{
			GibUserDataList liste = new GibUserDataList();
			foreach (string satir in Istek("kullanici?vkn=" + Uri.EscapeDataString(kimlikno), null).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] s = satir.Split('\t');
				liste.Add(new GibUserData(s[0], s[1], s[2], s[3]) { Tip = s[4], Unvan = s[5], KayitZamani = DateTime.ParseExact(s[6], "yyyy-MM-dd", null) });
			}
			liste.Init();
			return liste;
		}

		public bool EPosta(string adres)
		{
			return Istek("eposta?adres=" + Uri.EscapeDataString(adres ?? ""), null) == "1";
		}

		private string Istek(string sayfa, string govde)
		{
			using (WebClient web = new WebClient { Encoding = Encoding.UTF8 })
				return govde == null ? web.DownloadString(m_strAdres + "/" + sayfa) : web.UploadString(m_strAdres + "/" + sayfa, govde);
		}
	}
}
