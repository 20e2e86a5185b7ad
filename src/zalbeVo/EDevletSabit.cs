/*
 * Holds the unit and tax exemption lists read from the database, falling back to built-in draft
 * lists when a table is empty. It can also write the draft lists back. The _Kontrol methods count
 * success as an IUDList Decision that is blank after trimming. Without sifirla, they skip writing
 * when the loaded list already reports Written rows. Nested types hold fixed codes for transport
 * kind, dispatch reasons and channel ranges.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using pumaEDevlet;
using pumaSistem;

namespace zalbeVo
{
    public class EDevletSabit
    {
        #region Attributes
        pumaEDevlet.ED_StokBirimList m_lstStokBirim;

        public pumaEDevlet.ED_StokBirimList StokBirimListe
        {
            get { return m_lstStokBirim; }
        }

        pumaEDevlet.ED_VergiIstisnaList m_lstVergiIstisna;

        public pumaEDevlet.ED_VergiIstisnaList VergiIstisnaListe
        {
            get { return m_lstVergiIstisna; }
        }
        #endregion

        public EDevletSabit(SqlConnection scn, SqlTransaction trn)
        {
            ED_StokBirimList stokBirimListe = ED_StokBirimListClass.Read(scn, trn);
            // An empty read gives the draft list in memory only; nothing is written here.
            m_lstStokBirim = stokBirimListe.Disks.Count > 0 ? stokBirimListe : TaslakStokBirimListe();
            ED_VergiIstisnaList vergiIstisnaListe = ED_VergiIstisnaListClass.Read(scn, trn);
            m_lstVergiIstisna = vergiIstisnaListe.Disks.Count > 0 ? vergiIstisnaListe : TaslakVergiIstisnaListe();
        }

        private ED_StokBirimList TaslakStokBirimListe()
        {
            return Data_ED_StokBirimList.TaslakStokBirimListe();
        }

        public bool StokBirim_Kontrol(SqlConnection scn, SqlTransaction trn, bool sifirla = false)
        {
            if (!sifirla)
            {
                // || stops early, so the draft list is written only when Written is 0. A list that
                // already reports written rows returns true without touching the database.
                return m_lstStokBirim.Written > 0 || ED_StokBirimListClass.IUDList(scn, trn, new EtkiData_ED_StokBirimList().CrudList(CrudListType.Crud, TaslakStokBirimListe(), sifirla).Beginning).Decision.Trim().Length <= 0;
            }
            else
            {
                // With sifirla the draft list is written in every case, and sifirla is also passed
                // to CrudList.
                return ED_StokBirimListClass.IUDList(scn, trn, new EtkiData_ED_StokBirimList().CrudList(CrudListType.Crud, TaslakStokBirimListe(), sifirla).Beginning).Decision.Trim().Length <= 0;
            }

        }

        private ED_VergiIstisnaList TaslakVergiIstisnaListe()
        {
            return Data_ED_VergiIstisnaList.TaslakVergiIstisnaListe();
        }

        public bool VergiIstisna_Kontrol(SqlConnection scn, SqlTransaction trn, bool sifirla = false)
        {
            if (!sifirla)
            {
                // The same rule as StokBirim_Kontrol, applied to the exemption list.
                return m_lstVergiIstisna.Written > 0 || ED_VergiIstisnaListClass.IUDList(scn, trn, new EtkiData_ED_VergiIstisnaList().CrudList(CrudListType.Crud, TaslakVergiIstisnaListe(), sifirla).Beginning).Decision.Trim().Length <= 0;
            }
            else
            {
                return ED_VergiIstisnaListClass.IUDList(scn, trn, new EtkiData_ED_VergiIstisnaList().CrudList(CrudListType.Crud, TaslakVergiIstisnaListe(), sifirla).Beginning).Decision.Trim().Length <= 0;
            }
                
        }

        /// <summary>
        /// Returns only the code's digits; for example, 301 gives "301".
        /// </summary>
        public string IstisnaYazi(int kod)
        {
            return kod.ToString();
        }
        /// <summary>How the goods are carried: TAD by road.</summary>
        public enum TasimaTipi
        {
            Yok = 0,
            TAD = 3
        }

        /// <summary>The dispatch reasons of a sale and of its return.</summary>
        public static class Dispatch
        {
            public const string SATIS = "SATIS";
            public const string SATIS_IADE = "SATIS_IADE";
        }

        /// <summary>The channel values of the discount groups, each group a range starting at its YOK.</summary>
        public static class Kanal
        {
            /// <summary>
            /// HESAPTIPI has two values above its 300 base. ARAYOK and ARA share 600, and OZEL and
            /// OZELYOK share 700.
            /// </summary>
            public const int DIREKTORLUKYOK = 0, SIRKET = 100, MALGRUPYOK = 200, HESAPTIPIYOK = 300, HESAPTIPIPARAKENT = 301, HESAPTIPIPARAALES = 302;
            public const int KATEGORIYOK = 400, MALT = 500, ARAYOK = 600, ARA = 600, OZEL = 700, OZELYOK = 700;
        }

        /// <summary>Whether the quantity code of the kind (Par) is written as an ISBN (kind 1: books).</summary>
        public static bool EnumISBN(SqlConnection scn, SqlTransaction trn, int par)
        {
            return par == 1;
        }

        #region E-Fatura Ulkeler
        /// <summary>
        /// Passes the country table from EDevletSabitFonk through.
        /// </summary>
        public static DataTable Ulkeler()
        {
            return EDevletSabitFonk.Ulkeler();
        }
        #endregion
    }
}
