/*
 * Works the KIOSK layout classes directly, without the main form. KIOSKPanel holds named settings
 * per control, written with OzellikAta and read back as text, as a file or as grids.
 * KIOSKPanelForm takes a host panel and such a layout; each Olustur clears the old tiles and lays
 * one tile per product or name. Sec, SecItem and the info-text calls then find a tile by its Tag.
 * Panel builds the shown host, while Kutular and BilgiYazisi read back the tiles and their info
 * label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using pumaPanelDizayn;
using pumaSistem;
using pumaStok;
using Xunit;

namespace zalbeVo.Tests
{
    /// <summary>The KIOSK screen layout library: its settings (text, file, grids) and the product tiles it builds on a panel.</summary>
    [Collection("sql")]
    public class KioskPanelTestleri
    {
        /// <summary>
        /// Shared by the "sql" collection; the product test seeds KP- stock codes.
        /// </summary>
        private readonly SqlFixture m_objDb;

        /// <summary>
        /// A new instance per test, so a session is opened before each one.
        /// </summary>
        public KioskPanelTestleri(SqlFixture db)
        {
            m_objDb = db;
            db.OturumAc();
        }

        /// <summary>A shown form holding a host panel of the size.</summary>
        private static PanelControl Panel(Form form, int en, int boy)
        {
            PanelControl panel = new PanelControl { Size = new Size(en, boy), BorderStyle = BorderStyles.NoBorder };
            // The form is 20 larger each way than the host panel.
            form.ClientSize = new Size(en + 20, boy + 20);
            form.Controls.Add(panel);
            form.Show();
            return panel;
        }

        /// <summary>
        /// Tiles are the host's direct panel children, in control order.
        /// </summary>
        private static List<PanelControl> Kutular(PanelControl panel) => panel.Controls.OfType<PanelControl>().ToList();

        /// <summary>
        /// A tile's info text is the label inside its single inner panel.
        /// </summary>
        private static string BilgiYazisi(PanelControl kutu) => kutu.Controls.OfType<PanelControl>().Single().Controls.OfType<LabelControl>().Single().Text;

        [Fact]
        public void Ayarlar_SavedToTextAndFileLoadBackEqual_TheGridsShowThem()
        {
            KIOSKPanel dizayn = new KIOSKPanel();
            dizayn.OzellikAta("Genel", "ResimBolge", new Rectangle(5, 6, 70, 60));
            dizayn.OzellikAta("Genel", "StokAltPanelBoyut", "{Width=100, Height=90}");
            dizayn.OzellikAta("Genel", "StokAltPanelOfset", new Point(-3, 8));
            // A code the layout does not know; it does not appear in the saved text.
            dizayn.OzellikAta("Genel", "Bilinmeyen", new Point(1, 1));
            string metin = dizayn.Data();
            // Each control is written as its name, then code::value pairs joined by ;;, and closed
            // by ||. Points and rectangles are written in their own text form, while the size
            // given as a string is kept as written.
            Assert.Equal("Genel::ResimBolge::{X=5,Y=6,Width=70,Height=60};;StokAltPanelBoyut::{Width=100, Height=90};;StokAltPanelOfset::{X=-3,Y=8}||", metin);

            KIOSKPanel yuklenen = new KIOSKPanel();
            // Yukle must clear this: the text loaded afterwards has none of it.
            yuklenen.OzellikAta("Eski", "YaziBolge", new Rectangle(1, 1, 1, 1));
            yuklenen.Yukle(metin);
            // Round trip: the text comes back the same.
            Assert.Equal(metin, yuklenen.Data());
            Assert.Equal(new Rectangle(5, 6, 70, 60), yuklenen.OzellikRect("Genel", "ResimBolge"));
            Assert.Equal(new Point(-3, 8), yuklenen.OzellikPoint("Genel", "StokAltPanelOfset"));

            string dosya = Path.Combine(Path.GetTempPath(), "kp-dizayn.txt");
            dizayn.DosyaKaydet(dosya);
            KIOSKPanel dosyadan = new KIOSKPanel();
            dosyadan.DosyaYukle(dosya);
            Assert.Equal(metin, dosyadan.Data());

            // The general grid lists every code with its default; the control's grid its values.
            DataTable genel = dosyadan.GenelOzellikTablo();
            // The general grid lists 12 codes, whether set or not.
            Assert.Equal(12, genel.Rows.Count);
            Assert.Equal("{X=0,Y=104,Width=120,Height=16}", genel.Select("Kodu = 'BilgiBolge'")[0]["Varsayýlan"]);
            DataTable kontrol = dosyadan.KontrolOzellikTablo("Genel");
            // The size that was given as text reads back as a Size.
            Assert.Equal(new Size(100, 90), kontrol.Select("Özellik = 'Stok Alt Panel Boyut'")[0]["Deðer"]);
            // Fiyat Oranı was never set and shows 1.
            Assert.Equal(1d, kontrol.Select("Özellik = 'Fiyat Oranı'")[0]["Deðer"]);
            Assert.Equal("System.Byte[]", dosyadan.OzellikData("Genel", "Dizayn"));
        }

        [Fact]
        public void Kutular_ShowPictureNameAndPriceInTheirAreas_SelectingRaisesTheClickWithTheStock()
        {
            // One product has an empty price type and one has TL; only the first gets an archived
            // picture.
            m_objDb.Calistir("INSERT INTO StokKarti (StokKod, StokIsim, PsfSatisFiyat, FiyatTur) VALUES ('KP-S1', 'Simit', 2.5, ''), ('KP-S2', 'Poğaça', 4.25, 'TL')");
            long simit = Convert.ToInt64(m_objDb.Calistir("SELECT StokID FROM StokKarti WHERE StokKod = 'KP-S1'"));
            string resim = Path.Combine(Path.GetTempPath(), "kp-simit.png");
            using (Bitmap bmp = new Bitmap(40, 30)) bmp.Save(resim);
            // The picture is filed under STOK for the first product's id.
            new ArsivList("STOK", simit).Ekle("Resim", resim, "");

            KIOSKPanel dizayn = new KIOSKPanel();
            dizayn.OzellikAta("Genel", "FiyatOr", 100d);
            List<PanelControl> tiklanan = new List<PanelControl>();
            using (Form form = new Form())
            {
                PanelControl panel = Panel(form, 400, 200);
                KIOSKPanelForm kiosk = new KIOSKPanelForm(panel, dizayn);
                // The archive list here has id 0, yet the first tile still shows its picture.
                kiosk.Olustur(StokKartiList.HepsiniGetir(Tanimlar.Mekan, "StokKod LIKE 'KP-S%'", "StokKod"), new ArsivList("STOK", 0), (s, e) => tiklanan.Add((PanelControl)s));

                List<PanelControl> kutular = Kutular(panel);
                // Tiles are 124 apart: 4 + 124 = 128.
                Assert.Equal(new[] { new Point(4, 4), new Point(128, 4) }, kutular.Select(k => k.Location));
                PictureBox pic = kutular[0].Controls.OfType<PictureBox>().Single();
                // The 40×30 picture is held as 96×96 and shown in an 80×80 area at (20, 2).
                Assert.Equal(new Size(96, 96), pic.Image.Size);
                Assert.Equal(new Rectangle(20, 2, 80, 80), pic.Bounds);
                Assert.Null(kutular[1].Controls.OfType<PictureBox>().Single().Image);
                // 2.5 × 100 = 250 for the first product, while the second shows 4,25 TL as stored.
                Assert.Equal(new[] { "Simit 250", "Poğaça 4,25 TL" }, kutular.Select(k => k.Controls.OfType<LabelControl>().Single().Text));
                Assert.Equal(new Point(2, 86), kutular[0].Controls.OfType<LabelControl>().Single().Location);

                // Sec raises the click handler with the tile whose Tag is the stock id, and gives
                // only that tile a 3D border.
                kiosk.Sec(simit);
                Assert.Equal(simit, tiklanan.Single().Tag);
                Assert.Equal(BorderStyles.Style3D, kutular[0].BorderStyle);
                Assert.Equal(BorderStyles.NoBorder, kutular[1].BorderStyle);
                kiosk.BilgiYaz(simit, "Tükendi");
                Assert.Equal("Tükendi", BilgiYazisi(kutular[0]));
                Assert.Equal(Color.Red, kutular[0].Controls.OfType<PanelControl>().Single().Controls[0].ForeColor);

                // A forbidden area over the second tile's place: the second product takes the next free spot.
                dizayn.OzellikAta("Genel", "PanelYasakBolge", new Rectangle(130, 10, 20, 20));
                kiosk.Olustur(StokKartiList.HepsiniGetir(Tanimlar.Mekan, "StokKod LIKE 'KP-S%'", "StokKod"), new ArsivList("STOK", 0), null);
                // The next spot is 128 + 124 = 252; a null handler is accepted.
                Assert.Equal(new[] { new Point(4, 4), new Point(252, 4) }, Kutular(panel).Select(k => k.Location));
            }
        }

        [Fact]
        public void Yerlesim_CentredTilesSpreadOverTheRowAndStayInThePanel_UntaggedPanelsArePassedOver()
        {
            KIOSKPanel dizayn = new KIOSKPanel();
            // Tiles start at the corner, with a gap of 10 both ways.
            dizayn.OzellikAta("Genel", "StokAltPanelOfsetBasla", new Point(0, 0));
            dizayn.OzellikAta("Genel", "StokAltPanelOfset", new Point(10, 10));
            dizayn.OzellikAta("Genel", "PanelYatayHiza", (int)KIOSKPanel.HizaYatay.Orta);
            // Eight names, more than the panel can hold.
            List<string> adlar = Enumerable.Range(1, 8).Select(i => "U" + i).ToList();
            List<Bitmap> resimler = adlar.Select(a => new Bitmap(4, 4)).ToList();
            using (Form form = new Form())
            {
                PanelControl panel = Panel(form, 500, 300);
                KIOSKPanelForm kiosk = new KIOSKPanelForm(panel, dizayn);
                kiosk.Olustur(adlar, resimler, null);
                // 3 tiles of 120 and a gap of 10 a row of 500: 500 / 3 = 166 apart; the third row does not fit.
                Assert.Equal(new[] { 0, 166, 332, 0, 166, 332 }, Kutular(panel).Select(k => k.Left));
                // Rows are 120 + 10 = 130 apart.
                Assert.Equal(new[] { 0, 0, 0, 130, 130, 130 }, Kutular(panel).Select(k => k.Top));
                Assert.All(Kutular(panel), k => Assert.True(k.Right <= 500 && k.Bottom <= 300));

                // A forbidden area over the second place: the tiles pass it, and stop once the panel is full.
                dizayn.OzellikAta("Genel", "PanelYasakBolge", new Rectangle(200, 50, 10, 10));
                PanelControl eski = Kutular(panel)[0];
                PictureBox resim = eski.Controls.OfType<PictureBox>().Single();
                kiosk.Olustur(adlar, resimler, null);
                // The tiles of the last layout are disposed with what they hold.
                Assert.True(eski.IsDisposed && resim.IsDisposed);
                // U2 skips to 332, and the row below takes U3 to U5; U6 to U8 find no room.
                Assert.Equal(new[] { "U1:0:0", "U2:332:0", "U3:0:130", "U4:166:130", "U5:332:130" }, Kutular(panel).Select(k => k.Controls.OfType<LabelControl>().First().Text + ":" + k.Left + ":" + k.Top));
                dizayn.OzellikAta("Genel", "PanelYasakBolge", Rectangle.Empty);

                // An untagged panel is put first among the host's children; the tile calls below
                // must pass over it.
                panel.Controls.Add(new PanelControl());
                panel.Controls.SetChildIndex(panel.Controls[panel.Controls.Count - 1], 0);
                kiosk.BilgiYazItem(4, "Son 2");
                kiosk.SecItem(4);
                Assert.Equal("Son 2", BilgiYazisi(Kutular(panel).Single(k => Equals(k.Tag, 4))));

                // A tile wider than the panel: none is laid.
                panel.Width = 100;
                kiosk.Olustur(adlar, resimler, null);
                Assert.Empty(Kutular(panel));
            }
        }
    }
}
