/*
 * Packs a customer card into an encrypted Base64 text and unpacks it again. Turet puts the card
 * into a one-card CariList with its Fields list set, serialises it to JSON and encrypts the UTF-8
 * bytes with CryptLynx. The key is the SHA-256 hash of m_strKey, and the result is Base64-encoded.
 * CariKod and Cari reverse those steps: the first registers the card through
 * CariSqlFonk.CariTanimla, the second appends it to an object array.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using System.Text;
using pumaSistem;
using pumaCari;

namespace zalbeVo
{
    public class CariQRCode
    {
        private static string m_strKey;

        public static string Turet(string firma, int yil, CariKart cari)
        {
            CariList li = new CariList();
            li.Disks.Add(cari);
            li.Fields = "Kod;Isim;Reference;VergiNo;VergiDaire;KimlikNo;Adres->Sehir;Adres->Ilce;Adres->Adres;Adres->Telefon;Adres->Faks";
            string json = JsonConvert.SerializeObject(li);

            // SHA-256 gives a 32-byte key. All three methods derive it the same way from m_strKey,
            // so text made by Turet opens in the other two.
            byte[] keyArray = System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(m_strKey));

            byte[] veri = Encoding.UTF8.GetBytes(json);
            byte[] sifreli = CryptLynx.Encrypt(veri, keyArray);

            return System.Convert.ToBase64String(sifreli);
        }

        public static string CariKod(SqlConnection scn, SqlTransaction trn, string data)
        {
            byte[] keyArray = System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(m_strKey));

            byte[] sifreli = System.Convert.FromBase64String(data);
            byte[] veri = CryptLynx.Decrypt(sifreli, keyArray);

            string json = Encoding.UTF8.GetString(veri);

            CariList li = (CariList)JsonConvert.DeserializeObject(json, typeof(CariList));

            // Only the first card is used, and it is registered under its code prefixed with QR_.
            return CariSqlFonk.CariTanimla(scn, trn, "QR_" + li.Disks[0].CariKod, 0, li, false, "Otomatik CariQrCode");
        }

        public static object Cari(object[] liste, string data)
        {
            CariList li;
            string kartJson;
            object kart;

            byte[] keyArray = System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(m_strKey));

            byte[] sifreli = System.Convert.FromBase64String(data);
            byte[] veri = CryptLynx.Decrypt(sifreli, keyArray);

            string json = Encoding.UTF8.GetString(veri);

            li = JsonConvert.DeserializeObject<CariList>(json);
            // The first card is round-tripped through JSON to get a CariKart object. The input
            // array is left as it is, and a new array one longer is returned.
            kartJson = JsonConvert.SerializeObject(li.Disks[0]);
            kart = JsonConvert.DeserializeObject<CariKart>(kartJson);

            return liste.Concat(new object[] { kart }).ToArray();
        }

        static CariQRCode()
        {
            m_strKey = "<QR_ENCRYPTION_KEY>";
        }
    }
}
