using System.Collections.Generic;
using System.Runtime.CompilerServices;
using pumaEDevlet;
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
		/// Builds the breakdown for document id from its line items and the exemptions list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<EFaturaKDV> Dokum(long id, EvrakKalemList kalemler, NesneVergiIstisnaList istisnalar)
		{
			return null;
		}
	}
}
