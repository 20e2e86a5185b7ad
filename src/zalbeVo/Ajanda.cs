/*
 * Static wrappers that run the agenda operations for KayitSifirla, BorcAlacakPlan, CekSenet, Evrak
 * and Fatura records. Each returns a new ResultInfo whose Decision holds the called method's
 * result. Every operation except KayitSifirla has two overloads: one with no connection, and one
 * that passes a SqlConnection and SqlTransaction on to the helper.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using pumaSistem;
using pumaCari;
using pumaPersonel;
using pumaKanban;

namespace zalbeVo
{
    public class Ajanda
    {
        #region KayitSifirla
        /// <summary>
        /// Only Decision is set; the other ResultInfo members keep their defaults.
        /// </summary>
        public static ResultInfo KayitSifirla()
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaFonk.KayitSifirla();
            return result;
        }
        #endregion

        #region BorcAlacakPlanSil
        /// <summary>
        /// The plan is identified by its code.
        /// </summary>
        public static ResultInfo BorcAlacakPlanSil(string kod)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaBAP.BorcAlacakPlanSil(kod);
            return result;
        }

        /// <summary>
        /// scn and trn are passed on unchanged, so the call runs on the caller's connection and
        /// transaction.
        /// </summary>
        public static ResultInfo BorcAlacakPlanSil(SqlConnection scn, SqlTransaction trn, string kod)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaBAP.BorcAlacakPlanSil(scn, trn, kod);
            return result;
        }
        #endregion

        #region BorcAlacakPlanKayit
        /// <summary>
        /// The plan's code and its movement lines are passed together.
        /// </summary>
        public static ResultInfo BorcAlacakPlanKayit(string kod, CariHareketList liste)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaBAP.BorcAlacakPlanKayit(kod, liste);
            return result;
        }

        public static ResultInfo BorcAlacakPlanKayit(SqlConnection scn, SqlTransaction trn, string kod, CariHareketList liste)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaBAP.BorcAlacakPlanKayit(scn, trn, kod, liste);
            return result;
        }
        #endregion

        #region CekSenetSil
        /// <summary>
        /// kayitID and kayitid name the same record id in the two overloads.
        /// </summary>
        public static ResultInfo CekSenetSil(long kayitID)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaCSK.CekSenetSil(kayitID);
            return result;
        }

        public static ResultInfo CekSenetSil(SqlConnection scn, SqlTransaction trn, long kayitid)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaCSK.CekSenetSil(scn, trn, kayitid);
            return result;
        }

        /// <summary>
        /// parca is handed to AjandaCSK as given; no check is made on it here.
        /// </summary>
        public static ResultInfo CekSenetKayit(CekSenetKarti kayit, double parca)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaCSK.CekSenetKayit(kayit, parca);
            return result;
        }

        public static ResultInfo CekSenetKayit(SqlConnection scn, SqlTransaction trn, CekSenetKarti kayit, double parca)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaCSK.CekSenetKayit(scn, trn, kayit, parca);
            return result;
        }
        #endregion

        #region EvrakSil
        /// <summary>
        /// Evrak operations call CariEvrak itself rather than an Ajanda helper class.
        /// </summary>
        public static ResultInfo EvrakSil(long kayitID)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = CariEvrak.EvrakSil(kayitID);
            return result;
        }

        public static ResultInfo EvrakSil(SqlConnection scn, SqlTransaction trn, long kayitid)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = CariEvrak.EvrakSil(scn, trn, kayitid);
            return result;
        }

        /// <summary>
        /// The document and its item lines are passed together.
        /// </summary>
        public static ResultInfo EvrakKayit(CariEvrak kayit, EvrakKalemList liste)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = CariEvrak.EvrakKayit(kayit, liste);
            return result;
        }

        public static ResultInfo EvrakKayit(SqlConnection scn, SqlTransaction trn, CariEvrak kayit, EvrakKalemList liste)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = CariEvrak.EvrakKayit(scn, trn, kayit, liste);
            return result;
        }
        #endregion

        #region FaturaSil
        public static ResultInfo FaturaSil(long kayitID)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaFatura.FaturaSil(kayitID);
            return result;
        }

        public static ResultInfo FaturaSil(SqlConnection scn, SqlTransaction trn, long kayitid)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaFatura.FaturaSil(scn, trn, kayitid);
            return result;
        }

        /// <summary>
        /// An IrsaliyeFatura header with EvrakKalemList lines, the same shape as EvrakKayit.
        /// </summary>
        public static ResultInfo FaturaKayit(IrsaliyeFatura kayit, EvrakKalemList liste)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaFatura.FaturaKayit(kayit, liste);
            return result;
        }

        public static ResultInfo FaturaKayit(SqlConnection scn, SqlTransaction trn, IrsaliyeFatura kayit, EvrakKalemList liste)
        {
            ResultInfo result = new ResultInfo();
            result.Decision = AjandaFatura.FaturaKayit(scn, trn, kayit, liste);
            return result;
        }
        #endregion
    }
}
