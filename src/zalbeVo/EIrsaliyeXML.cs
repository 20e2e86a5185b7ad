/*
 * Builds the XML body of an e-waybill from a waybill or invoice record, its account card and its
 * e-waybill settings, and `Olustur` saves that body to a numbered file. `Olustur` either reuses
 * the number already recorded for the document or takes a new one from the depot's series. It then
 * wraps `IcerikOlustur`'s output in an `EIrsaliye` root, writes the file and records it, and
 * advances the series only when the number is new. `IcerikOlustur` writes its parts in a fixed
 * order: an `AdditionalInfo` block holding one or two `CustomerBase` sections from `Cari`, then a
 * header `TYPE` with the dispatch reason, transport, sender (`Duzenleyen`) and carrier
 * (`Tasiyici`), then a line `TYPE` with one `Dispatch` element per dictionary key of stock items.
 * Small helpers escape element text (`XmlMetin`), replace two-character sequences with Turkish
 * letters (`Duzelt`), split a title into name and surname (`IsimSoyad`), and map country codes
 * through a table that the static constructor loads once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security;
using System.Web;
using System.Web.Configuration;
using System.Windows.Forms;
using fenvaNix;
using dormeRia;
using priraTia;
using renneZa;
using pumaCari;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    public partial class EIrsaliyeXML
    {
        /// <summary>
        /// Filled once by the static constructor and shared by every call; `Ulke` filters it on its
        /// `KOD` column and reads `SUBE` from the match.
        /// </summary>
        private static DataTable UlkeTablo;

        /// <summary>
        /// Maps a country code to the value written in `COUNTRY`, falling back to "TR" when the
        /// table has no row for it.
        /// </summary>
        internal static string Ulke(string kod)
        {
            // A null code becomes an empty string, and each single quote is doubled so the code
            // stays one literal inside the `Select` filter; for example `D'X` becomes
            // `KOD='D''X'`.
            DataRow[] rows = UlkeTablo.Select("KOD='" + (kod ?? "").Replace("'", "''") + "'");

            // When several rows share the code, the first one is used, and its `SUBE` text also
            // goes through `Duzelt`.
            return rows.Length == 0 ? "TR" : Duzelt(rows[0]["SUBE"].ToString());
        }

        /// <summary>
        /// Produces a number with a dot as the decimal mark, whatever the current culture prints;
        /// for example 12.5 printed as "12,5" under a comma culture is written as "12.5".
        /// </summary>
        internal static string XMLDouble(double deger)
        {
            string s = deger.ToString();

            // Only commas are touched; a value printed with a dot is returned unchanged.
            if (s.IndexOf(',') != -1)
            {
                s = s.Replace(',', '.');
            }

            return s;
        }

        /// <summary>
        /// A null value gives an empty string; anything else is turned into text, and
        /// `SecurityElement.Escape` replaces `&lt;`, `&gt;`, `&amp;`, `"` and `'` with entities so
        /// the text cannot break the element it is written into.
        /// </summary>
        private static string XmlMetin(object deger)
        {
            return deger == null ? "" : SecurityElement.Escape(deger.ToString());
        }

        /// <summary>
        /// Replaces each listed two-character sequence with the Turkish letter whose code point is
        /// noted beside it; text with none of them comes back unchanged, and a null argument throws
        /// on the first `Replace`.
        /// </summary>
        internal static string Duzelt(string deger)
        {
            deger = deger.Replace("Ä±", "ı");//  0131
            deger = deger.Replace("Ã¼", "ü"); // 00FC
            deger = deger.Replace("Ã¶", "ö"); // 00F6
            deger = deger.Replace("Ã§", "ç"); // 00E7
            deger = deger.Replace("Ä°", "İ");//  0130
            deger = deger.Replace("Äž", "Ğ"); // 011E
            deger = deger.Replace("Ãœ", "Ü"); // 00DC
            deger = deger.Replace("Ã–", "Ö"); // 00D6
            deger = deger.Replace("Ã‡", "Ç"); // 00C7
            deger = deger.Replace("ÄŸ", "ğ");//  011F
            deger = deger.Replace("Åž", "Ş"); //  015E
            deger = deger.Replace("ÅŸ", "ş"); //  015F
            return deger;
        }

        /// <summary>
        /// Splits a title at its last space after the listed company suffixes have been passed to
        /// `ReplaceFirst`; with `soyad` it returns the part after that space, otherwise the part
        /// before. For example "A B C" gives "A B" and "C", while a single word "A" gives "A" as
        /// the name and an empty surname.
        /// </summary>
        public static string IsimSoyad(string unvan, bool soyad)
        {
            string n, s;
            unvan = unvan.ReplaceFirst(" LTD. ŞTİ.", "");
            unvan = unvan.ReplaceFirst(" ŞTİ.", "");
            unvan = unvan.ReplaceFirst(" LİMİTED ŞİRKETİ", "");
            unvan = unvan.ReplaceFirst(" LİMİTED", "");
            unvan = unvan.ReplaceFirst(" ANONİM ŞİRKETİ", "");

            int k = unvan.LastIndexOf(' ');
            if (k != -1)
            {
                n = unvan.Substring(0, k);
                s = unvan.Substring(k + 1);
            }
            else
            {
                n = unvan;
                s = "";
            }
            return soyad ? s : n;
        }

        /// <summary>
        /// Wraps the sender part in `&lt;Sender&gt;` at the given indent and has the overload
        /// taking the depot write the content one tab deeper.
        /// </summary>
        private static void Duzenleyen(StringWriter xml, EIrsaliye eirsaliye, int tab)
        {
            string p = "\t".Times(tab);
            xml.WriteLine(p + "<Sender>");
            Duzenleyen(xml, eirsaliye, eirsaliye.Depo, tab + 1);
            xml.WriteLine(p + "</Sender>");
        }

        /// <summary>
        /// Writes vehicle plates and drivers only for transport type TAD with at least one vehicle;
        /// any other case leaves the output untouched.
        /// </summary>
        private static void Tasiyici(StringWriter xml, IrsFatBilgi.Tasiyici tasiyici, int tab)
        {
            if (tasiyici.TasimaTipi != EDevletSabit.TasimaTipi.TAD || tasiyici.AracBilgileri.Count == 0)
            {
                return;
            }
            string p = "\t".Times(tab);
            xml.WriteLine(p + "<CharacterBase>");
            // Only the first vehicle's truck and trailer plates are written, even when more
            // vehicles are listed.
            xml.WriteLine(p + "\t<PLAKA_BILGISI>" + XmlMetin(tasiyici.AracBilgileri[0].AracPlakasi) + "</PLAKA_BILGISI>");
            xml.WriteLine(p + "\t<DORSE_BILGISI>" + XmlMetin(tasiyici.AracBilgileri[0].DorsePlakasi) + "</DORSE_BILGISI>");
            xml.WriteLine(p + "</CharacterBase>");

            xml.WriteLine(p + "<CarrierBase>");
            // All drivers go under a single `CarrierBase`, so with two drivers `IDTValue` appears
            // twice in it.
            foreach (EntegreModel.SurucuBilgisi surucu in tasiyici.SurucuBilgileri)
            {
                xml.WriteLine(p + "\t<IDTValue>" + XmlMetin(surucu.TCNo) + "</IDTValue>");
                // A name part of zero or one character is left out rather than written as an empty
                // or one-letter element.
                if (surucu.Ad.Length > 1)
                {
                    xml.WriteLine(p + "\t<FirstName>" + XmlMetin(surucu.Ad) + "</FirstName>");
                }
                if (surucu.SoyAdi.Length > 1)
                {
                    xml.WriteLine(p + "\t<FamilyName>" + XmlMetin(surucu.SoyAdi) + "</FamilyName>");
                }
            }
            xml.WriteLine(p + "</CarrierBase>");
        }

        /// <summary>
        /// Writes one `CustomerBase` section; `REFERENCE` is the agent prefix (empty by default)
        /// joined to the account code. The identity fields come from one of three sources: a
        /// special account, an e-invoice user with `VazgecVar` 2, or the e-waybill's own tax number
        /// and title.
        /// </summary>
        private static void Cari(StringWriter xml, EIrsaliye eirsaliye, IrsaliyeFatura irsfat, CariKart cari, int tab, string agent = "")
        {
            string p = "\t".Times(tab);
            xml.WriteLine(p + "<CustomerBase>");
            xml.WriteLine(p + "\t<REFERENCE>" + XmlMetin(agent + cari.CariKod) + "</REFERENCE>");
            // For a special account, the tax number and title come from the e-waybill, and the
            // person's name comes from the account's authorized person.
            if (cari.Ozelcari())
            {      
                xml.WriteLine(p + "\t<IDTValue>" + XmlMetin(eirsaliye.VergiNo) + "</IDTValue>");
                xml.WriteLine(p + "\t<NAME>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.Unvan)) + "</NAME>");

                if (cari.CariYetkili.Length > 2)
                {
                    // `FirstName` receives the whole stripped name, and `FamilyName` receives only
                    // its last word; a name with no space gets no `FamilyName`.
                    string ad = cari.CariYetkili.ReplaceFirst(" LTD. ŞTİ.", "").ReplaceFirst(" ŞTİ.", "").ReplaceFirst(" LİMİTED ŞİRKETİ", "").ReplaceFirst(" LİMİTED", "").ReplaceFirst(" ANONİM ŞİRKETİ", "");
                    xml.WriteLine(p + "\t<FirstName>" + XmlMetin(ad) + "</FirstName>");
                    int n = ad.LastIndexOf(' ');
                    if (n != -1)
                    {
                        xml.WriteLine(p + "\t<FamilyName>" + XmlMetin(ad.Substring(n + 1)) + "</FamilyName>");
                    }
                }
                else
                {
                    xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(cari.CariResmiUnvan)) + "</FirstName>");
                }
            }
            else
            {
                // Only when an e-invoice user is present and `VazgecVar` is exactly 2 is that
                // user's tax number (`VKN`) sent instead of the e-waybill's.
                if (eirsaliye.EFaturaKullanici != null && eirsaliye.VazgecVar == 2)
                {
                    xml.WriteLine(p + "\t<IDTValue>" + XmlMetin(eirsaliye.EFaturaKullanici.VKN) + "</IDTValue>");
                    // A pre-accounting contact longer than one character after trimming supplies
                    // the name; its `NAME` is written without `Duzelt`, while `FirstName` and
                    // `FamilyName` pass through it.
                    if (cari.OnMuhasebeYetkili.Trim().Length > 1)
                    {
                        xml.WriteLine(p + "\t<NAME>" + XmlMetin(IsimSoyad(cari.OnMuhasebeYetkili, false)) + "</NAME>");

                        xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(IsimSoyad(cari.OnMuhasebeYetkili, false))) + "</FirstName>");
                        xml.WriteLine(p + "\t<FamilyName>" + XmlMetin(EIrsaliyeXML.Duzelt(IsimSoyad(cari.OnMuhasebeYetkili, true))) + "</FamilyName>");
                    }
                    else
                    {
                        xml.WriteLine(p + "\t<NAME>" + XmlMetin(Duzelt(eirsaliye.EFaturaKullanici.Alias)) + "</NAME>");

                        // Without such a contact, the user's authorized person (longer than two
                        // characters) is split by `IsimSoyad`; failing that, the alias fills both
                        // `NAME` and `FirstName`.
                        if (eirsaliye.EFaturaKullanici.Yetkili.Length > 2)
                        {
                            xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(IsimSoyad(eirsaliye.EFaturaKullanici.Yetkili, false))) + "</FirstName>");
                            xml.WriteLine(p + "\t<FamilyName>" + XmlMetin(EIrsaliyeXML.Duzelt(IsimSoyad(eirsaliye.EFaturaKullanici.Yetkili, true))) + "</FamilyName>");
                        }
                        else
                        {
                            xml.WriteLine(p + "\t<FirstName>" + XmlMetin(Duzelt(eirsaliye.EFaturaKullanici.Alias)) + "</FirstName>");
                        }
                    }
                }
                else
                {
                    xml.WriteLine(p + "\t<IDTValue>" + XmlMetin(eirsaliye.VergiNo) + "</IDTValue>");
                    xml.WriteLine(p + "\t<NAME>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.Unvan)) + "</NAME>");

                    // A non-blank `PostaKutusu` takes precedence as `FirstName`; the following
                    // `if` is its `else`, so the authorized person and then the official title are
                    // tried only when it is blank.
                    if (eirsaliye.PostaKutusu.Trim().Length > 0)
                        xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.PostaKutusu)) + "</FirstName>");
                    else 
                        if (eirsaliye.Yetkili.Length > 2)
                        {
                            string ad = eirsaliye.Yetkili.ReplaceFirst(" LTD. ŞTİ.", "").ReplaceFirst(" ŞTİ.", "").ReplaceFirst(" LİMİTED ŞİRKETİ", "").ReplaceFirst(" LİMİTED", "").ReplaceFirst(" ANONİM ŞİRKETİ", "");
                            xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(ad)) + "</FirstName>");
                            int n = ad.LastIndexOf(' ');
                            if (n != -1)
                            {
                                xml.WriteLine(p + "\t<FamilyName>" + XmlMetin(EIrsaliyeXML.Duzelt(ad.Substring(n + 1))) + "</FamilyName>");
                            }
                        }
                        else
                        {
                            xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(cari.CariResmiUnvan)) + "</FirstName>");
                        }
                }
            }

            // `v` decides whether city and district are written: it stays true when no country
            // code is set, and otherwise is true only for a code other than "TR".
            bool v = true;
            xml.WriteLine(p + "\t<Address>");

            xml.WriteLine(p + "\t\t<STREET>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.Adres)) + "</STREET>");
            xml.WriteLine(p + "\t\t<PHONE>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.Telefon)) + "</PHONE>");
            if (eirsaliye.Ulke.Length > 0)
            {
                xml.WriteLine(p + "\t\t<COUNTRY>" + XmlMetin(Ulke(eirsaliye.Ulke)) + "</COUNTRY>");
                // The raw code is compared, not the mapped one; with `Ulke` "TR` and `Sehir` set,
                // `COUNTRY` is written but `CITY` is not, while with `Ulke` empty and `Sehir` set,
                // `CITY` is written without a `COUNTRY`.
                v = eirsaliye.Ulke != "TR";
            }

            if (v && eirsaliye.Sehir.Length > 0)
            {
                xml.WriteLine(p + "\t\t<CITY>" + XmlMetin(eirsaliye.Sehir) + "</CITY>");
                // A district is written only under a city; a district alone is dropped.
                if (eirsaliye.Ilce.Length > 0)
                {
                    xml.WriteLine(p + "\t\t<CITYSUBDIVISIONNAME>" + XmlMetin(eirsaliye.Ilce) + "</CITYSUBDIVISIONNAME>");
                }
            }

            xml.WriteLine(p + "\t</Address>");
            xml.WriteLine(p + "</CustomerBase>");
        }

        /// <summary>
        /// Writes the same `CustomerBase` section as the overload above but takes no
        /// `IrsaliyeFatura`; `IcerikOlustur` calls it for the agent's second section. In the
        /// special-account branch it also passes the stripped authorized name and its last word
        /// through `Duzelt`.
        /// </summary>
        private static void Cari(StringWriter xml, EIrsaliye eirsaliye, CariKart cari, int tab, string agent = "")
        {
            string p = "\t".Times(tab);
            xml.WriteLine(p + "<CustomerBase>");
            xml.WriteLine(p + "\t<REFERENCE>" + XmlMetin(agent + cari.CariKod) + "</REFERENCE>");
            if (cari.Ozelcari())
            {
                xml.WriteLine(p + "\t<IDTValue>" + XmlMetin(eirsaliye.VergiNo) + "</IDTValue>");
                xml.WriteLine(p + "\t<NAME>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.Unvan)) + "</NAME>");

                if (cari.CariYetkili.Length > 2)
                {
                    string ad = cari.CariYetkili.ReplaceFirst(" LTD. ŞTİ.", "").ReplaceFirst(" ŞTİ.", "").ReplaceFirst(" LİMİTED ŞİRKETİ", "").ReplaceFirst(" LİMİTED", "").ReplaceFirst(" ANONİM ŞİRKETİ", "");
                    xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(ad)) + "</FirstName>");
                    int n = ad.LastIndexOf(' ');
                    if (n != -1)
                    {
                        xml.WriteLine(p + "\t<FamilyName>" + XmlMetin(EIrsaliyeXML.Duzelt(ad.Substring(n + 1))) + "</FamilyName>");
                    }
                }
                else
                {
                    xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(cari.CariResmiUnvan)) + "</FirstName>");
                }
            }
            else
            {
                if (eirsaliye.EFaturaKullanici != null && eirsaliye.VazgecVar == 2)
                {
                    xml.WriteLine(p + "\t<IDTValue>" + XmlMetin(eirsaliye.EFaturaKullanici.VKN) + "</IDTValue>");
                    if (cari.OnMuhasebeYetkili.Trim().Length > 1)
                    {
                        xml.WriteLine(p + "\t<NAME>" + XmlMetin(IsimSoyad(cari.OnMuhasebeYetkili, false)) + "</NAME>");

                        xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(IsimSoyad(cari.OnMuhasebeYetkili, false))) + "</FirstName>");
                        xml.WriteLine(p + "\t<FamilyName>" + XmlMetin(EIrsaliyeXML.Duzelt(IsimSoyad(cari.OnMuhasebeYetkili,true))) + "</FamilyName>");
                    }
                    else
                    {
                        xml.WriteLine(p + "\t<NAME>" + XmlMetin(Duzelt(eirsaliye.EFaturaKullanici.Alias)) + "</NAME>");

                        if (eirsaliye.EFaturaKullanici.Yetkili.Length > 2)
                        {
                            xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(IsimSoyad(eirsaliye.EFaturaKullanici.Yetkili, false))) + "</FirstName>");
                            xml.WriteLine(p + "\t<FamilyName>" + XmlMetin(EIrsaliyeXML.Duzelt(IsimSoyad(eirsaliye.EFaturaKullanici.Yetkili, true))) + "</FamilyName>");
                        }
                        else
                        {
                            xml.WriteLine(p + "\t<FirstName>" + XmlMetin(Duzelt(eirsaliye.EFaturaKullanici.Alias)) + "</FirstName>");
                        }
                    }
                }
                else
                {
                    xml.WriteLine(p + "\t<IDTValue>" + XmlMetin(eirsaliye.VergiNo) + "</IDTValue>");
                    xml.WriteLine(p + "\t<NAME>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.Unvan)) + "</NAME>");

                    if (eirsaliye.PostaKutusu.Trim().Length > 0)
                        xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.PostaKutusu)) + "</FirstName>");
                    else
                        if (eirsaliye.Yetkili.Length > 2)
                        {
                            string ad = eirsaliye.Yetkili.ReplaceFirst(" LTD. ŞTİ.", "").ReplaceFirst(" ŞTİ.", "").ReplaceFirst(" LİMİTED ŞİRKETİ", "").ReplaceFirst(" LİMİTED", "").ReplaceFirst(" ANONİM ŞİRKETİ", "");
                            xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(ad)) + "</FirstName>");
                            int n = ad.LastIndexOf(' ');
                            if (n != -1)
                            {
                                xml.WriteLine(p + "\t<FamilyName>" + XmlMetin(EIrsaliyeXML.Duzelt(ad.Substring(n + 1))) + "</FamilyName>");
                            }
                        }
                        else
                        {
                            xml.WriteLine(p + "\t<FirstName>" + XmlMetin(EIrsaliyeXML.Duzelt(cari.CariResmiUnvan)) + "</FirstName>");
                        }
                }
            }

            bool v = true;
            xml.WriteLine(p + "\t<Address>");

            xml.WriteLine(p + "\t\t<STREET>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.Adres)) + "</STREET>");
            xml.WriteLine(p + "\t\t<PHONE>" + XmlMetin(EIrsaliyeXML.Duzelt(eirsaliye.Telefon)) + "</PHONE>");
            // The same country rule as above: a "TR" code suppresses `CITY` and
            // `CITYSUBDIVISIONNAME`.
            if (eirsaliye.Ulke.Length > 0)
            {
                xml.WriteLine(p + "\t\t<COUNTRY>" + XmlMetin(Ulke(eirsaliye.Ulke)) + "</COUNTRY>");
                v = eirsaliye.Ulke != "TR";
            }

            if (v && eirsaliye.Sehir.Length > 0)
            {
                xml.WriteLine(p + "\t\t<CITY>" + XmlMetin(eirsaliye.Sehir) + "</CITY>");
                if (eirsaliye.Ilce.Length > 0)
                {
                    xml.WriteLine(p + "\t\t<CITYSUBDIVISIONNAME>" + XmlMetin(eirsaliye.Ilce) + "</CITYSUBDIVISIONNAME>");
                }
            }

            xml.WriteLine(p + "\t</Address>");
            xml.WriteLine(p + "</CustomerBase>");
        }

        /// <summary>
        /// Passes the first six entries of `sct.Gurup` to the list's `EnumDeger`; `Gurup` needs at
        /// least six entries, or the indexing throws.
        /// </summary>
        private static string StokGurup(List<string> liste, StokCariTanim sct)
        {
            return liste.EnumDeger(sct.Gurup[0], sct.Gurup[1], sct.Gurup[2], sct.Gurup[3], sct.Gurup[4], sct.Gurup[5]);
        }

        private static string Bolge(MagazaSube sube)
        {
            return sube.EnumDeger((int)MagazaSube.Deger.Marka, (int)MagazaSube.Deger.Grup);
        }

        /// <summary>
        /// The miscellaneous account valid at the date (today when none): the one of the latest
        /// start on or before it (table MuhtelifCari); null when there is none.
        /// </summary>
        public static CariKart MuhtelifCari(SqlConnection scn, SqlTransaction trn, DateTime? tarih = null)
        {
            // `@p0` is the given date, or today when none is given; `TOP 1` with a descending
            // start keeps the latest start not after it.
            DataTable dt = VTS.Sorgu(scn, trn, "SELECT TOP 1 c.* FROM MuhtelifCari m JOIN CariKart c ON c.CariKod = m.CariKod WHERE m.Baslangic <= @p0 ORDER BY m.Baslangic DESC", tarih ?? DateTime.Today);
            // Only `CariID` is read from the row, and a new `CariKart` is built from it; the other
            // selected columns are not used.
            return dt.Rows.Count == 0 ? null : new CariKart(Convert.ToInt64(dt.Rows[0]["CariID"]));
        }

        /// <summary>
        /// Writes the document's e-waybill (its content under an EIrsaliye root carrying its number)
        /// into the settings' folder as number.xml and takes the depot's next number; with koru a
        /// document that has a number keeps it. False when the depot has no series.
        /// </summary>
        public static bool Olustur(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsfat, CariKart cari, EIrsaliyeCari eic, bool koru = true)
        {
            EIrsaliye eirs = eic.EIrsaliyeGetir(scn, trn, irsfat);
            DataRow kayit = EBelge.Kayit(scn, trn, "EIRSALIYE", irsfat.FisID);
            // A number is new when `koru` is false or the document has no `EIRSALIYE` record yet;
            // with `koru` true and a record present, its `BelgeNo` is reused.
            bool yeni = !koru || kayit == null;
            string no = yeni ? eirs.SeriNo(irsfat.DepoID, false) : Convert.ToString(kayit["BelgeNo"]);
            // A null number stops the method before any file or record is written.
            if (no == null) return false;
            string dosya = Path.Combine(eirs.Dizin(), no + ".xml");
            // The number appears both as the file name and as the root's `ID` attribute;
            // `WriteAllText` replaces an existing file of the same name, so rebuilding a kept
            // number overwrites its earlier XML.
            File.WriteAllText(dosya, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<EIrsaliye ID=\"" + no + "\">\n" + IcerikOlustur(scn, trn, irsfat, cari, eic, eirs) + "</EIrsaliye>\n");
            // The record is saved before the series moves on, and only new numbers advance it, so
            // regenerating a document with `koru` does not use up a number.
            EBelge.Kaydet(scn, trn, "EIRSALIYE", irsfat.FisID, no, dosya);
            if (yeni) eirs.Ilerlet(scn, trn, irsfat.DepoID);
            return true;
        }

        public static string IcerikOlustur(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura irsfat, CariKart cari, EIrsaliyeCari eic, EIrsaliye eirs = null, Arsiv dzyn = null)
        {
            #region Hazırlık

            StringWriter xml = new StringWriter();
            // Sales-side definitions are used for an invoice or a slip, purchase-side ones
            // otherwise, looked up at the document's date.
            StokCariTanim sct = StokCariTanimGetir(scn, trn, cari.CariID, irsfat.Fatura || irsfat.Fis ? StokCariTanim.SatisMi.Satis : StokCariTanim.SatisMi.Alis, irsfat.Tarih);
            // `Olustur` passes the instance it already used for numbering, so the number and the
            // content come from the same settings.
            EIrsaliye eirsaliye = eirs == null ? eic.EIrsaliyeGetir(scn, trn, irsfat) : eirs;
            eirsaliye.DuzenleyenUnvan = eirsaliye.Depo.Unvan;

            Dizayn dizayn;
            Arsiv arsiv;
            // `arsiv`, later passed to `EBelgeAciklama`, comes from one of three sources: empty
            // objects when `Cagir` is set, the account's archive information when no `dzyn` is
            // given, or the given `dzyn` itself.
            if (eirsaliye.Cagir)
            {
                dizayn = new Dizayn(null, 0, 0);
                arsiv = new EIrsaliyeArsiv(null, 0, 0);
            }
            else if (dzyn == null)
            {
                // Under `KapaliSistem`, the design comes from the account card; otherwise the
                // first matching account check, in the order written, picks the number passed to
                // `Dizayn`.
                dizayn = KapaliSistem(scn, trn) ? cari.BelgeDizaynGetir(scn, trn, 0, Dosya.EIrsaliye) :
                    new Dizayn(null, cari.Durum(fenvaNix.Cari.Durum.YaratilirkenEczane) ? 4 : cari.Subemi() ? 2 : cari.Bolgemi() ? 7 : cari.MagazaMali() ? 11 : 8, 0);
                arsiv = cari.ArsivBilgisi(scn, trn, Dosya.EIrsaliye);
            }
            else
            {
                dizayn = new Dizayn(null, dzyn.EslesenKart, 0, 0);
                arsiv = dzyn;
            }

            #endregion

            #region Müşteri EffectiveDate

            xml.WriteLine("<AdditionalInfo EffectiveDate=\"" + irsfat.Tarih.ToString("yyyy-MM-dd") + "\">");
            // The first section is always written; the agent's section follows only when
            // `Plasiyer` is set, and its `REFERENCE` is prefixed with `Agent`.
            Cari(xml, eirsaliye, irsfat, cari, 1);
            if (eirsaliye.Plasiyer)
            {
                Cari(xml, eirsaliye, cari, 1, eirsaliye.Agent);
            }
            xml.WriteLine("</AdditionalInfo>");

            #endregion

            #region İrsaliye Aşaması

            bool iade = irsfat.Iade;
            string aciklama = irsfat.EBelgeAciklama(scn, trn, false, false, tip: Dosya.EIrsaliye, ara: arsiv);
            // When the production place differs from the shipping address, the explanation gains a
            // line; for example, a return made at "X" and shipped to "Y" gets `aciklama + "\nIADE
            // URETIM YERI: X"`.
            string irsdes = eirsaliye.UretimYeri == eirsaliye.Tasiyici.SevkAdresi ?
                aciklama : aciklama + "\n" + (iade ? "IADE " : "") + "URETIM YERI: " + eirsaliye.UretimYeri;

            xml.WriteLine("<TYPE level=\"header\" formattype=\"DispatchAdvice\">");
            xml.WriteLine("\t<base>");
            // With configured dispatch reasons, the configured reason and the extended explanation
            // are written; otherwise a fixed sale or sale-return reason is used with a one-word
            // explanation, and `irsdes` is not written.
            if (eirsaliye.DispatchCount > 0)
            {
                xml.WriteLine("\t\t<DispatchReason>" + XmlMetin(eirsaliye.Dispatch) + "</DispatchReason>");
                xml.WriteLine("\t\t<Explanation>" + XmlMetin(irsdes) + "</Explanation>");
            }
            else
            {
                xml.WriteLine("\t\t<DispatchReason>" + (iade ? EDevletSabit.Dispatch.SATIS_IADE: EDevletSabit.Dispatch.SATIS) + "</DispatchReason>");
                if (iade)
                {
                    xml.WriteLine("\t\t<Explanation>IADE</Explanation>");
                }
                else
                {
                    xml.WriteLine("\t\t<Explanation>SATIS</Explanation>");
                }
            }

            xml.WriteLine("\t\t<TRANSPORT_INFORMATION>");
            xml.WriteLine("\t\t\t<TRANSPORT_TYPE>" + eirsaliye.TasimaTipi + "</TRANSPORT_TYPE>");
            xml.WriteLine("\t\t</TRANSPORT_INFORMATION>");
            // The date comes from the document date, but the hour and minute come from
            // `KayitTarihi`, a separate field.
            xml.WriteLine("\t\t<DispatchInformation Date=\"" + irsfat.Tarih.ToString("yyyy-MM-dd") + "\" Hour=\"" + irsfat.KayitTarihi.ToString("HH") + "\" Minute=\"" + irsfat.KayitTarihi.ToString("mm") + "\">");
            xml.WriteLine("\t\t\t<SEQ>" + XmlMetin(eirsaliye.SipNo) + "</SEQ>");
            xml.WriteLine("\t\t</DispatchInformation>");
            xml.WriteLine("\t</base>");
            xml.WriteLine("\t<DOCUMENT_REFERENCES>");
            xml.WriteLine("\t\t<TAX_ADMINISTRATION>ÖRNEKKÖY VERGİ DAİRESİ</TAX_ADMINISTRATION>");
            xml.WriteLine("\t\t<SENDER_COMPANY_INFORMATION>");
            xml.WriteLine("\t\t\t<COMPANY_NAME>ÖRNEK FİRMA A.Ş.</COMPANY_NAME>");
            xml.WriteLine("\t\t\t<CITY>ÖRNEKŞEHİR</CITY>");
            xml.WriteLine("\t\t</SENDER_COMPANY_INFORMATION>");
            xml.WriteLine("\t</DOCUMENT_REFERENCES>");
            // Sender and then carrier are written in that order inside the header; the carrier
            // part may be empty (see `Tasiyici`).
            Duzenleyen(xml, eirsaliye, 1);
            Tasiyici(xml, eirsaliye.Tasiyici, 1);
            //Order
            if (eirsaliye.SatisTalebiVar)
            {
                xml.WriteLine("\t<Order ID=\"1\" SendDate=\"" + irsfat.Tarih.ToString("yyyy-MM-dd") + "\"></Order>");
            }
            //Special conditions
            if (eirsaliye.EFaturaKullanici != null)
            {
                xml.WriteLine("\t<Special_Conditions_Section>");
                // The label prefix depends on `VazgecVar` being 2, and it is followed by the
                // user's `VKN`.
                xml.WriteLine("\t\t<VkntcKkbEtiketi>" + (eirsaliye.VazgecVar == 2 ? "VZGXXY-" : "KKBXXY-") + eirsaliye.EFaturaKullanici.VKN + "</VkntcKkbEtiketi>");
                xml.WriteLine("\t</Special_Conditions_Section>");
            }

            xml.WriteLine("</TYPE>");
            xml.WriteLine("<TYPE level=\"line\" formattype=\"DispatchAdviceLines\">");

            #endregion

            #region Stoklar EffectiveDate

            // Counts the stock items per dictionary key, skipping non-stock items; a key's first
            // item creates its `Dispatch` with 1, and each repeat is incremented by the `++`
            // operator. Keys compare through `EntegreAltKalem`'s equality, which is reference
            // equality unless that type overrides it.
            Dictionary<EntegreAltKalem, Dispatch> tablo = new Dictionary<EntegreAltKalem, Dispatch>();
            foreach (EntegreAltKalem ae in eirsaliye.Kalemler)
            {
                if (ae.Stokmu)
                {
                    if (tablo.ContainsKey(ae))
                    {
                        tablo[ae]++;
                    }
                    else
                    {
                        tablo.Add(ae, new Dispatch(1));
                    }
                }
            }

            // `m` numbers the `Dispatch` elements from 1 in the dictionary's enumeration order,
            // and the discount block below is tied to `m` being 1.
            int m = 0;
            foreach (KeyValuePair<EntegreAltKalem, Dispatch> s in tablo)
            {
                EntegreAltKalem ae = s.Key;
                StokKarti stok = ae.StokKart;
                xml.WriteLine("\t<Dispatch ID=\"" + (++m) + "\" EffectiveDate=\"" + irsfat.Tarih.ToString("yyyy-MM-dd") + "\">");
                xml.WriteLine("\t\t<DeliveredItem>");
                xml.WriteLine("\t\t\t<SUB_NUMBER>" + XmlMetin(stok.StokKod) + "</SUB_NUMBER>");
                xml.WriteLine("\t\t\t<MALKOD>" + XmlMetin(sct.MalKodu) + "</MALKOD>");
                xml.WriteLine("\t\t\t<MARKA>" + XmlMetin(eirsaliye.Marka) + "</MARKA>");
                xml.WriteLine("\t\t\t<SEZON>" + XmlMetin(eirsaliye.SezonKodu) + "</SEZON>");
                xml.WriteLine("\t\t\t<SEZON_YIL>" + eirsaliye.SezonYil + "</SEZON_YIL>");
                xml.WriteLine("\t\t\t<STOK_TIPI>" + XmlMetin(eirsaliye.StokTipi(ae)) + "</STOK_TIPI>");
                xml.WriteLine("\t\t\t<CINSIYET>" + XmlMetin(eirsaliye.Cinsiyet) + "</CINSIYET>");
                xml.WriteLine("\t\t\t<YAS_GRUPLARI>" + XmlMetin(eirsaliye.YasGrubu) + "</YAS_GRUPLARI>");
                xml.WriteLine("\t\t\t<COCUK_YETISKIN>" + XmlMetin(eirsaliye.CocukYetiskin) + "</COCUK_YETISKIN>");
                xml.WriteLine("\t\t\t<SEZON_ACILIS>" + eirsaliye.SezonBas.ToString("yyyy-MM-dd") + "</SEZON_ACILIS>");
                xml.WriteLine("\t\t\t<SEZON_KAPANIS>" + eirsaliye.SezonBit.ToString("yyyy-MM-dd") + "</SEZON_KAPANIS>");
                xml.WriteLine("\t\t\t<BOLGE>" + XmlMetin(eirsaliye.Bolge) + "</BOLGE>");
                string fiyat;
                // Tiers 2 to 4 pick `Fiyat2` to `Fiyat4`, and any other tier, including 0 and 1,
                // uses `Fiyat1`; for example tier 3 writes `sct.Fiyat3`. The value is always
                // written under `FIYAT1`.
                switch (eirsaliye.FiyatKademesi)
                {
                    case 2: fiyat = sct.Fiyat2; break;
                    case 3: fiyat = sct.Fiyat3; break;
                    case 4: fiyat = sct.Fiyat4; break;
                    default: fiyat = sct.Fiyat1; break;
                }
                xml.WriteLine("\t\t\t<FIYAT1>" + XmlMetin(fiyat) + "</FIYAT1>");
                // The colour is the part of the file name before the first underscore; a stock
                // item with no file name, or a name with no underscore, gets an empty colour.
                string renk = stok.Dosya == null || stok.Dosya.IndexOf('_') < 0 ? "" : stok.Dosya.Substring(0, stok.Dosya.IndexOf('_'));
                xml.WriteLine("\t\t\t<RENK>" + XmlMetin(renk) + "</RENK>");
                xml.WriteLine("\t\t</DeliveredItem>");
                xml.WriteLine("\t\t<DeliveredQuantity>");
                // The same `Kkodu` value is written under either an ISBN tag or a `KMKodu` tag,
                // depending on `EnumISBN` for `Par`.
                if (EDevletSabit.EnumISBN(scn, trn, eirsaliye.Par))
                {
                    xml.WriteLine("\t\t\t<ISBNBilgisi>" + XmlMetin(eirsaliye.Kkodu) + "</ISBNBilgisi>");
                }
                else
                {
                    xml.WriteLine("\t\t\t<KMKodu>" + XmlMetin(eirsaliye.Kkodu) + "</KMKodu>");
                }
                // The quantity is the key item's `BirimMiktar`, written with a dot decimal through
                // `XMLDouble`.
                xml.WriteLine("\t\t\t<Miktar>" + XMLDouble(ae.BirimMiktar) + "</Miktar>");
                xml.WriteLine("\t\t\t<MiktarBirimi>" + XmlMetin(eirsaliye.Birim) + "</MiktarBirimi>");
                xml.WriteLine("\t\t</DeliveredQuantity>");
                // Campaign information appears only when the key's `Dispatch` has `HizmetVar` set;
                // its first `Definition` holds the values of campaigns marked `Artisli`, and its
                // second holds those marked `Hediyeli`.
                if (s.Value.HizmetVar)
                {
                    xml.WriteLine("\t\t<Info Type=\"KampanyaBilgileri\">");
                    xml.WriteLine("\t\t\t<Definition>");
                    // A campaign that does not match yields an empty string, which is handed to
                    // `Removed` before `StokGurup` combines the values.
                    xml.WriteLine("\t\t\t\t<Value>" + StokGurup(eirsaliye.Kampanyalar.Select(z => z.Artisli ? z.DegerStr : "").Removed(""), sct) + "</Value>");
                    xml.WriteLine("\t\t\t</Definition>");
                    xml.WriteLine("\t\t\t<Definition>");
                    xml.WriteLine("\t\t\t\t<Value>" + StokGurup(eirsaliye.Kampanyalar.Select(z => z.Hediyeli ? z.DegerStr : "").Removed(""), sct) + "</Value>");
                    xml.WriteLine("\t\t\t</Definition>");
                    xml.WriteLine("\t\t</Info>");
                }
                xml.WriteLine("\t\t<Info Type=\"FiyatBilgileri\">");
                // Writes 1 only when `FiyatOzel` is exactly 1, and 0 for any other value.
                xml.WriteLine("\t\t\t<OZEL_FIYAT>" + (stok.FiyatOzel == 1 ? 1 : 0) + "</OZEL_FIYAT>");
                xml.WriteLine("\t\t\t<ILK_FIYAT>0</ILK_FIYAT>");
                xml.WriteLine("\t\t\t<FIYAT_ARTIRIM_MIKTARI>0</FIYAT_ARTIRIM_MIKTARI>");
                xml.WriteLine("\t\t</Info>");
                // Discount information is written only inside the first `Dispatch`, so a document
                // with several stock keys carries it once.
                if (m == 1)
                {
                    xml.WriteLine("\t\t<Info Type=\"IndirimBilgileri\">");
                    // Company entries of 0 become "SIYOK" and are passed to `Removed`; for example
                    // {0, 5} gives "SIYOK" and "SI5" before that call.
                    xml.WriteLine("\t\t\t<IND_MARKET>" + StokGurup(eirsaliye.Sirket.Select(z => "SI" + (z == 0 ? "YOK" : z.ToString())).Removed("SIYOK"), sct) + "</IND_MARKET>");
                    // Each `IND_` tag takes the `Direktorluk` entries in its own `Kanal` range,
                    // with the bounds exactly as written (for example, `IND_MALALTI` runs from
                    // `MALT` inclusive to `ARA` exclusive). Out-of-range entries become empty
                    // strings, which `ToList` keeps and `Removed` is given.
                    xml.WriteLine("\t\t\t<IND_TESHIR>" + StokGurup(eirsaliye.Direktorluk.Select(z => z > EDevletSabit.Kanal.DIREKTORLUKYOK && z < EDevletSabit.Kanal.SIRKET ? z.ToString() : "").ToList(), sct) + "</IND_TESHIR>");
                    // Only two `Kanal` values give text here, "YUZDE" and "NIHAI"; every other
                    // entry becomes an empty string.
                    xml.WriteLine("\t\t\t<IND_HESAP_TIPI>" + StokGurup(eirsaliye.Direktorluk.Select(z => z == EDevletSabit.Kanal.HESAPTIPIPARAKENT ? "YUZDE" : (z == EDevletSabit.Kanal.HESAPTIPIPARAALES ? "NIHAI" : "")).Removed(""), sct) + "</IND_HESAP_TIPI>");
                    xml.WriteLine("\t\t\t<IND_MAL_GRUBU>" + StokGurup(eirsaliye.Direktorluk.Select(z => z >= EDevletSabit.Kanal.MALGRUPYOK && z < EDevletSabit.Kanal.HESAPTIPIYOK ? z.ToString() : "").ToList(), sct) + "</IND_MAL_GRUBU>");
                    xml.WriteLine("\t\t\t<IND_CARI_GRUBU>" + StokGurup(liste: eirsaliye.CariGurubu(), sct: sct) + "</IND_CARI_GRUBU>");
                    xml.WriteLine("\t\t\t<IND_KATEGORi>" + StokGurup(eirsaliye.Direktorluk.Select(z => z >= EDevletSabit.Kanal.KATEGORIYOK && z < EDevletSabit.Kanal.MALT ? z.ToString() : "").ToList(), sct) + "</IND_KATEGORi>");
                    xml.WriteLine("\t\t\t<IND_MALALTI>" + StokGurup(eirsaliye.Direktorluk.Select(z => z >= EDevletSabit.Kanal.MALT && z < EDevletSabit.Kanal.ARA ? z.ToString() : "").ToList(), sct) + "</IND_MALALTI>");
                    xml.WriteLine("\t\t\t<IND_ARA>" + StokGurup(eirsaliye.Direktorluk.Select(z => z > EDevletSabit.Kanal.ARAYOK && z < EDevletSabit.Kanal.OZEL ? z.ToString() : "").ToList(), sct) + "</IND_ARA>");
                    xml.WriteLine("\t\t\t<IND_OZEL>" + StokGurup(eirsaliye.Direktorluk.Select(z => z > EDevletSabit.Kanal.OZELYOK ? z.ToString() : "").ToList(), sct) + "</IND_OZEL>");
                    xml.WriteLine("\t\t</Info>");
                }
                xml.WriteLine("\t\t<EKBILGILER>");
                xml.WriteLine("\t\t\t<VZGECME_EFATURA_URETICI>" + XmlMetin(eirsaliye.FaturaNo) + "</VZGECME_EFATURA_URETICI>");
                xml.WriteLine("\t\t\t<VZGECME_NEDENI>" + XmlMetin(eirsaliye.Nedeni) + "</VZGECME_NEDENI>");
                xml.WriteLine("\t\t\t<TARIH>" + eirsaliye.Tarih.ToString("yyyy-MM-dd") + "</TARIH>");
                xml.WriteLine("\t\t\t<MUSTERI_EAN_NO>" + XmlMetin(stok.PerakandeKodu) + "</MUSTERI_EAN_NO>");
                xml.WriteLine("\t\t\t<ACIKLAMA>");
                xml.WriteLine("\t\t\t\t<SKTLISI>" + XmlMetin(eirsaliye.Miad) + "</SKTLISI>");
                // The sticker flag is 1 only when the colour is exactly "00"; for example, a file
                // name "00_A" gives colour "00" and flag 1.
                xml.WriteLine("\t\t\t\t<YAPISMA_ETIKET>" + (renk == "00" ? 1 : 0) + "</YAPISMA_ETIKET>");
                xml.WriteLine("\t\t\t</ACIKLAMA>");
                // With no configured dispatch reasons and a non-empty `KiyafetKod`, only the
                // `KIYAFET` block is written. Otherwise the `else` branch runs, where "EMPTY" is
                // the value that suppresses each part; with `DispatchCount` 0 and an empty
                // `KiyafetKod`, "" is not "EMPTY", so a `KIYAFET` block with an empty code is
                // still written.
                if (eirsaliye.DispatchCount == 0 && eirsaliye.KiyafetKod.Length > 0)
                {
                    xml.WriteLine("\t\t\t<KIYAFET>");
                    xml.WriteLine("\t\t\t\t<DEGISTIRECEK_STOK>" + XmlMetin(eirsaliye.KiyafetKod) + "</DEGISTIRECEK_STOK>");
                    // This quantity is `ae.Miktar` printed with plain `ToString`, not
                    // `BirimMiktar` through `XMLDouble` as in `Miktar`.
                    xml.WriteLine("\t\t\t\t<DEGISTIRECEK_STOK_MIKTARI>" + ae.Miktar + "</DEGISTIRECEK_STOK_MIKTARI>");
                    xml.WriteLine("\t\t\t</KIYAFET>");
                }
                else
                {
                    if (eirsaliye.Adetsiadsiz != "EMPTY")
                    {
                        xml.WriteLine("\t\t\t<ADESETSIZ>" + XmlMetin(eirsaliye.Adetsiadsiz) + "</ADESETSIZ>");
                    }
                    if (eirsaliye.KiyafetKod != "EMPTY")
                    {
                        xml.WriteLine("\t\t\t<KIYAFET>");
                        xml.WriteLine("\t\t\t\t<DEGISTIRECEK_STOK>" + XmlMetin(eirsaliye.KiyafetKod) + "</DEGISTIRECEK_STOK>");
                        xml.WriteLine("\t\t\t\t<DEGISTIRECEK_STOK_MIKTARI>" + ae.Miktar + "</DEGISTIRECEK_STOK_MIKTARI>");
                        xml.WriteLine("\t\t\t</KIYAFET>");
                    }
                }
                xml.WriteLine("\t\t</EKBILGILER>");
                xml.WriteLine("\t</Dispatch>");
            }

            #endregion

            #region Bitiş Aşaması

            // Closes the line `TYPE` opened after the header; the returned text has no single
            // root, which is why `Olustur` wraps it.
            xml.WriteLine("</TYPE>");

            #endregion

            return xml.ToString();
        }

        /// <summary>
        /// Runs once before the class is first used, so `Ulke` always has a table; an exception
        /// from `Ulkeler` surfaces as a `TypeInitializationException` on any later use of the
        /// class.
        /// </summary>
        static EIrsaliyeXML()
        {
            UlkeTablo = EDevletSabit.Ulkeler();
        }
    }
}
