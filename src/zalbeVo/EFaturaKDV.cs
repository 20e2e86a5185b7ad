using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using pumaCari;
using pumaEDevlet;
using pumaStok;
using pumaSistem;

namespace zalbeVo
{
	/// <summary>
	/// One row of a VAT breakdown: rate, base, amount and an optional exemption code with its text.
	/// </summary>
	public class EFaturaKDV
	{
		public int IstisnaKod;
		public string IstisnaBilgi;
		public double Yuzde;
		public double Matrah;
		public double Tutar;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EFaturaKDV() { }

		/// <summary>
		/// Builds the breakdown for document id from its line items and the exemptions list: the
		/// lines grouped by their stock card's VAT rate and exemption code (an exempt line has no
		/// VAT), in rate and code order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<EFaturaKDV> Dokum(long id, EvrakKalemList kalemler, ED_NesneVergiIstisnaList istisnalar)
		{
			List<EFaturaKDV> dokum = new List<EFaturaKDV>();
			ED_VergiIstisnaList yazilar = new ED_VergiIstisnaList(VTS.Baglanti(Tanimlar.Mekan));
			foreach (EvrakKalem kalem in kalemler)
			{
				ED_NesneVergiIstisna istisna = istisnalar == null ? null : istisnalar.FirstOrDefault(i => i.NesneTablo == "STOKKART" && i.NesneKod == kalem.StokKod);
				int kod = istisna == null ? 0 : Convert.ToInt32(istisna.IstisnaKod);
				double yuzde = kod > 0 ? 0 : new StokKarti(kalem.StokKod, false, true).KDVYuzde;
				EFaturaKDV satir = dokum.Find(d => d.Yuzde == yuzde && d.IstisnaKod == kod);
				if (satir == null)
				{
					satir = new EFaturaKDV { Yuzde = yuzde, IstisnaKod = kod, IstisnaBilgi = "" };
					if (kod > 0)
					{
						yazilar.DoldurVurgulu("Kod", kod.ToString());
						if (yazilar.Count > 0) satir.IstisnaBilgi = yazilar[0].Isim;
					}
					dokum.Add(satir);
				}
				satir.Matrah = Math.Round(satir.Matrah + kalem.Tutar, 2);
				satir.Tutar = Math.Round(satir.Matrah * yuzde / 100, 2);
			}
			dokum.Sort((a, b) => a.Yuzde != b.Yuzde ? a.Yuzde.CompareTo(b.Yuzde) : a.IstisnaKod.CompareTo(b.IstisnaKod));
			return dokum;
		}
	}
}
