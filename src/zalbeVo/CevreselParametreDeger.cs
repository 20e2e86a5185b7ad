/*
 * Defines day, weather and precipitation kinds with spaced numeric codes, and turns each enum into
 * a DataTable through EnumTablo under the names TATIL, HAVA and YAGIS.
 */
using System.Data;
using pumaHavuz;

namespace zalbeVo
{
    public class CevreselParametreDeger
    {
        #region Enums
        /// <summary>
        /// Codes step by 100, from Normal 0 to TatilBayram 300.
        /// </summary>
        public enum GunTip
        {
            Normal = 0,
            Ozel = 100,
            TatilResmi = 200,
            TatilBayram = 300
        }

        public enum HavaTip
        {
            Acik = 0,
            BulutAz = 110,
            BulutParca = 120,
            BulutCok = 130
        }

        /// <summary>
        /// Codes group by hundreds: Yagmur kinds 110–130, Sagnak kinds 210–250, and Kar and Dolu
        /// 310–340.
        /// </summary>
        public enum YagisTip
        {
            Yok = 0,
            YagmurHafif = 110,
            Yagmur = 120,
            YagmurKuvvet = 130,
            SagnakHafif = 210,
            Sagnak = 220,
            SagnakKuvvet = 230,
            SagnakYerYer = 240,
            SagnakGokGurultu = 250,
            KarHafif = 310,
            Kar = 320,
            KarYogun = 330,
            Dolu = 340
        }
        #endregion

        #region Methods
        public static DataTable HavaTipTablo(bool Kod)
        {
            return HavaTip.Acik.EnumTablo("HAVA", Kod);
        }

        public static DataTable YagisTipTablo(bool Kod)
        {
            return YagisTip.Yok.EnumTablo("YAGIS", Kod);
        }

        public static DataTable GunTipTablo(bool Kod)
        {
            return GunTip.Normal.EnumTablo("TATIL", Kod);
        }
        #endregion
    }
}
