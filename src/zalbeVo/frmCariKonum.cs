using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using GoogleMaps;

using pumaCari;
using pumaSistem;

namespace zalbeVo
{
    /// <summary>
    /// Finds a map position for an account by address and stores its latitude and longitude.
    /// </summary>
    public class frmCariKonum : DevExpress.XtraEditors.XtraForm
    {
        private CariKart SeciliCari;
        /// <summary>
        /// The position already stored for the account, if any.
        /// </summary>
        private Konum KayitliKonum;
        /// <summary>
        /// Results of the last address search. The list box shows them in the same order, so a list
        /// index picks an entry here.
        /// </summary>
        private List<Konum> Konumlar;

        private IContainer components;
        private LabelControl lblEnlem;
        private TextEdit teEnlem;
        private TextEdit teBoylam;
        private LabelControl lblBoylam;
        private SimpleButton cmdKonumKaydet;
        private SimpleButton cmdKonumSil;
        private ListBox lstKonum;
        private PictureEdit picKonum;
        private ButtonEdit beAdres;

        /// <summary>
        /// Shows the given account's stored position, if any.
        /// </summary>
        public void Yukle(CariKart cari)
        {

        }

        /// <summary>
        /// Searches the given address text and fills the result list.
        /// </summary>
        private void KonumAra(string adres)
        {
            
        }

        /// <summary>
        /// Shows the given position on the picture control as a map image.
        /// </summary>
        private void HaritaGoster(Konum konum)
        {
            
        }

        public frmCariKonum(CariKart cari)
        {
            
        }

        private void lstKonum_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void beAdres_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            
        }

        /// <summary>
        /// Key presses in the address box are handled here, alongside its search button.
        /// </summary>
        private void beAdres_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void cmdKonumSil_Click(object sender, EventArgs e)
        {
            
        }
        
        private void cmdKonumKaydet_Click(object sender, EventArgs e)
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
