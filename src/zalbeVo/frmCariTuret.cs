using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using pumaArac;
using pumaCari;
using pumaMerkez;
using pumaSistem;
using pumaStok;

namespace zalbeVo
{
    /// <summary>
    /// Creates a new account from an existing one. Each checked option copies one group of data:
    /// prices, routes, parent accounts, discounts, account stock codes and official details.
    /// </summary>
    public class frmCariTuret : DevExpress.XtraEditors.XtraForm
    {
        private CariKartList CariListe;

        private IContainer components;
        private LookUpEdit lueCari;
        private LabelControl lblCari;
        private LabelControl lblCariKod;
        private TextEdit teCariKod;
        private LabelControl lblCariKisaUnvan;
        private TextEdit teCariKisaUnvan;
        private CheckEdit chkStokFiyat;
        private CheckEdit chkSevkiyatFiyat;
        private CheckEdit chkGuzergah;
        private CheckEdit chkUstCari;
        private CheckEdit chkIskontoTanim;
        private GroupControl gcDevir;
        private DateEdit dteDevirTarih;
        private LabelControl lblDevirTarih;
        private TextEdit teDevirAlacak;
        private LabelControl lblDevirAlacak;
        private TextEdit teDevirBorc;
        private LabelControl lblDevirBorc;
        private SimpleButton cmdCariTuret;
        private CheckEdit chkResmiBilgiler;
        private SimpleButton cmdKapat;
        private DateEdit dteUstCari;
        private DateEdit dteUstCariFatura;
        private CheckEdit chkUstCariFatura;
        private CheckEdit chkCariStokKodlar;

        private void CariListele()
        {
            
        }

        private void Temizle()
        {
            
        }

        public void CariSec(string kod)
        {
            
        }

        /// <summary>
        /// Each copy step takes the caller's connection and transaction, so every step takes part
        /// in one transaction. A failed step can leave nothing half-copied only if the caller rolls
        /// back after it.
        /// </summary>
        private ResultInfo KartAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni)
        {
            return null;
        }

        /// <summary>
        /// Links the new account to the same parent accounts, starting from the given date. The
        /// flag selects the invoice parent instead of the plain one.
        /// </summary>
        private ResultInfo UstCariAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni, DateTime tarih, bool fatura)
        {
            return null;
        }

        private ResultInfo GuzergahAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni)
        {
            return null;
        }

        /// <summary>
        /// The flag picks whether shipment prices or stock prices are copied.
        /// </summary>
        private ResultInfo StokFiyatAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni, bool sevkiyat)
        {
            return null;
        }

        private ResultInfo IskontoTanimAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni)
        {
            return null;
        }

        private ResultInfo CariStokKodlarAktar(SqlConnection scn, SqlTransaction trn, CariKart mevcut, CariKart yeni)
        {
            return null;
        }

        /// <summary>
        /// Writes the opening debit and credit for the new account on the given date.
        /// </summary>
        private ResultInfo CariDevir(SqlConnection scn, SqlTransaction trn, CariKart yeni, DateTime tarih, double borc, double alacak)
        {
            return null;
        }

        public frmCariTuret()
        {

        }
        
        private void cmdKapat_Click(object sender, EventArgs e)
        {
            
        }
        
        private void cmdCariTuret_Click(object sender, EventArgs e)
        {
            
        }
        
        /// <summary>
        /// Checks the typed code when the field loses focus, before the create button is used.
        /// </summary>
        private void teCariKod_Leave(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            
        }

        private void InitializeComponent()
        {
            
        }
    }
}
