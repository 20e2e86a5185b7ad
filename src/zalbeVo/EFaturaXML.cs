using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using pumaCari;
using pumaEDevlet;
using pumaMagaza;
using pumaSistem;

namespace zalbeVo
{
	public class EFaturaXML
	{
		/// <summary>
		/// This static field is filled once, on first use of the type. If EDevletSabit.Ulkeler
		/// throws, every later use of EFaturaXML fails with a TypeInitializationException.
		/// </summary>
		private static DataTable UlkeTablo = EDevletSabit.Ulkeler();


		#region İşlevler

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string Ulke(string kod) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string XMLDouble(double deger) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string Duzelt(string deger) { return null; }

		/// <summary>
		/// The default koru = true is copied into each call site when it compiles, so changing it
		/// only takes effect where callers are recompiled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Olustur(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsfat, CariKart cari, EFaturaCari efc, bool koru = true) { return true; }

		/// <summary>
		/// efat and dzyn are optional and default to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string IcerikOlustur(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsfat, CariKart cari,
		EFaturaCari efc, EFatura efat = null, Arsiv dzyn = null) { return null; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EFaturaXML()
		{
		}
		#endregion
	}
}
