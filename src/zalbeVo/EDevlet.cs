/*
 * Loads two code tables from ED_StokBirimEnum and ED_BelgeDuzenleyenEnum and maps names to short
 * codes through them, with a fixed fallback key for each. The static helpers pass through to
 * KurumDISKrp for label lists and e-mail checks. HTML renders an XML text using two XSLT files
 * written to a temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using pumaSistem;
using pumaGIB;
using pumaCari;
using pumaEDevlet;

namespace zalbeVo
{
    public class EDevlet
    {
        /// <summary>
        /// Keyed by the Degerler column, with Kisaltma as the value. The constructor's Add throws
        /// if a Degerler value repeats.
        /// </summary>
        private Dictionary<string, string> m_dicStokBirim;
        private Dictionary<string, string> m_dicDuzenleyen;
        #region Enums
        public enum CariTip
        {
            Yok = 0,
            Ozel = 1,
            Kamu = 2,
            SGK = 3,
            Mukellef = 4
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Both tables are read on the caller's connection and transaction.
        /// </summary>
        public EDevlet(SqlConnection scn, SqlTransaction trn, int yil)
        {
            /* SABIT */
            DataTable tabloBirim = _ControlsEDevlet.CallEnumList(scn, trn, null, null, null, null, null, "ED_StokBirimEnum", null, null, null,null,false);
            m_dicStokBirim = new Dictionary<string, string>();
            foreach (DataRow r in tabloBirim.Rows)
            {
                m_dicStokBirim.Add(r["Degerler"].ToString(), r["Kisaltma"].ToString());
            }

            DataTable tabloDuzenleyen = _ControlsEDevlet.CallEnumList(scn, trn, null, null, null, null, null, "ED_BelgeDuzenleyenEnum", null, null, null,null,false);
            m_dicDuzenleyen = new Dictionary<string, string>();
            foreach (DataRow r in tabloDuzenleyen.Rows)
            {
                m_dicDuzenleyen.Add(r["Degerler"].ToString(), r["Kisaltma"].ToString());
            }
        }

        /// <summary>
        /// An unknown unit falls back to the ADET entry, which must exist in the table or the
        /// lookup throws.
        /// </summary>
        public string StokBirimKod(string birim)
        {
            if (m_dicStokBirim.ContainsKey(birim))
            {
                return m_dicStokBirim[birim];
            }
            else
            {
                return m_dicStokBirim["ADET"];
            }
        }

        /// <summary>
        /// An unknown key falls back to the OZEL entry, under the same rule.
        /// </summary>
        public string Duzenleyen(string saha)
        {
            if (m_dicDuzenleyen.ContainsKey(saha))
            {
                return m_dicDuzenleyen[saha];
            }
            else
            {
                return m_dicDuzenleyen["OZEL"];
            }
        }

        /// <summary>
        /// 10 characters get VKN-, 11 get TCKN-, and any other length is returned as it is; for
        /// example, a 10-digit number becomes VKN- followed by it.
        /// </summary>
        static string KimlikNo(string kno)
        {
            string sonuc = kno;
            switch (sonuc.Length)
            {
                case 10:
                    sonuc = "VKN-" + kno;
                    break;

                case 11:
                    sonuc = "TCKN-" + kno;
                    break;
            }

            return sonuc;
        }
        #endregion

        #region Functions
        public static GibUserDataList EtiketListe(string kimlikno)
        {
            return KurumDISKrp.EtiketListele(kimlikno);
        }

        public static bool EPostaKontrol(string email)
        {
            return KurumDISKrp.Kontrol("mail", email);
        }

        public static string HTML(string xml)
        {
            try
            {
                // The folder name uses the current OLE date with dots replaced by '_', for example
                // 45000.5 giving GIB_45000_5.
                string tempdir = Path.Combine(Path.GetTempPath(), "GIB_" + DateTime.Now.ToOADate().ToString().Replace(".", "_"));
                Directory.CreateDirectory(tempdir);

                File.WriteAllText(Path.Combine(tempdir, "editorfatura_v1.0.xslt"), new _Resources().YoneticiX);
                File.WriteAllText(Path.Combine(tempdir, "YT_I.xslt"), new _Resources().YoneticiMFF2014);

                string html = HTML(tempdir, xml);

                Directory.Delete(tempdir, true);
                return html;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string HTML(string dizin, string dosya)
        {
            return KurumDISKrp.EditorDosya(dizin, dosya);
        }
        #endregion
    }
}
