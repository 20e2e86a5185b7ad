/*
 * Lays out clickable product tiles on a DevExpress panel from the layout values a KIOSKPanel holds
 * for the control "Genel", and later updates or selects those tiles. Olustur disposes the old
 * tiles and reads the regions, tile size, offsets and alignment. Then, for each item, it steps
 * through positions with Sonraki until AlanKontrol accepts one and builds the tile with
 * KontrolEkle. Each tile is a panel holding a picture, a name label and an info strip with its own
 * label. Its Tag carries an index or a product ID, which BilgiYaz, BilgiYazItem, Sec and SecItem
 * match as text, and the click handler given to Olustur is kept so Sec and SecItem can raise it.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Runtime.CompilerServices;

namespace pumaPanelDizayn
{
    public class KIOSKPanelForm
    {
        /// <summary>
        /// Host panel whose Controls hold the tiles; Olustur empties it before each layout.
        /// </summary>
        private PanelControl m_objPanel;
        /// <summary>
        /// Source of every layout value, read through its Ozellik methods under the control name
        /// Genel.
        /// </summary>
        private KIOSKPanel m_objDizayn;

        /// <summary>
        /// Tile size of the last layout, used by the product overlap check.
        /// </summary>
        private Size m_szPanel;
        /// <summary>
        /// Forbidden region of the last layout, used by AlanKontrol; Olustur sets it before the
        /// first check.
        /// </summary>
        private Rectangle m_rctYasakBolge;
        /// <summary>
        /// Handler of the last Olustur, raised again by Sec and SecItem for the tile they select.
        /// </summary>
        private EventHandler m_evtTikla;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KIOSKPanelForm(PanelControl panel, KIOSKPanel dizayn)
        {
            m_objPanel = panel;
            m_objDizayn = dizayn;
        }
        
        /// <summary>
        /// Lays out one tile per string, with the picture at the same index; the tile's Tag is the
        /// index, which SecItem and BilgiYazItem look for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Olustur(List<string> liste, List<Bitmap> resimliste, EventHandler onclickevent)
        {
            // The last layout's tiles are disposed with the boxes and labels they hold, not only removed.
            while (m_objPanel.Controls.Count > 0) m_objPanel.Controls[0].Dispose();
            m_evtTikla = onclickevent;

            // The forbidden region is in host panel coordinates, as AlanKontrol compares it with
            // tile positions; the other three are in tile coordinates, as KontrolEkle sets child
            // bounds with them.
            Rectangle yasakBolge = m_objDizayn.OzellikRect("Genel", "PanelYasakBolge");
            Rectangle yaziBolge = m_objDizayn.OzellikRect("Genel", "YaziBolge");
            Rectangle resimBolge = m_objDizayn.OzellikRect("Genel", "ResimBolge");
            Rectangle bilgiBolge = m_objDizayn.OzellikRect("Genel", "BilgiBolge");

            Size size = m_objDizayn.OzellikSize("Genel", "StokAltPanelBoyut");
            // A zero width falls back to 120x120 so tiles always have a size.
            if (size.Width == 0) size = new Size(120, 120);

            // pext is the candidate top-left corner of the next tile, starting at the first
            // offset; ofs is the gap between tiles, X across and Y down.
            Point pext = m_objDizayn.OzellikPoint("Genel", "StokAltPanelOfsetBasla");
            Point ofs = m_objDizayn.OzellikPoint("Genel", "StokAltPanelOfset");

            int lineWidth = 0;

            // Centre alignment spreads leftover width between tiles. Example: panel 500, tile 120,
            // gap 10 gives 3 tiles per row of 500/3 = 166, 36 extra pixels after each tile. A tile
            // plus the gap wider than the panel counts as one tile per row.
            if (((KIOSKPanel.HizaYatay)Convert.ToInt32(m_objDizayn.Ozellik("Genel", "PanelYatayHiza"))) == KIOSKPanel.HizaYatay.Orta)
                lineWidth = m_objPanel.Width / Math.Max(1, m_objPanel.Width / (size.Width + ofs.X)) - (size.Width + ofs.X);

            // Stored for AlanKontrol, which the loop below calls.
            m_szPanel = size;
            m_rctYasakBolge = yasakBolge;

            // resimliste must have at least as many entries as liste. A spot that fails the area
            // check is passed and the tile takes the next free one; layout stops once no spot is
            // left on the panel.
            for (int i = 0; i < liste.Count; i++)
            {
                while (pext.Y < m_objPanel.Height && !AlanKontrol(pext, size))
                    pext = Sonraki(((KIOSKPanel.HizaYatay)Convert.ToInt32(m_objDizayn.Ozellik("Genel", "PanelYatayHiza"))) == KIOSKPanel.HizaYatay.Orta, pext, size, lineWidth, ofs.X, ofs.Y);
                if (pext.Y >= m_objPanel.Height)
                    break;

                PanelControl pnl = KontrolEkle(i, liste[i], pext, size, yaziBolge, resimBolge, resimliste[i], bilgiBolge);
                // Every tile gets the same handler with the tile as sender, so the handler tells
                // tiles apart by Tag.
                pnl.Click += onclickevent;

                // After placing, step once past this tile so the next item starts at a new spot.
                pext = Sonraki(((KIOSKPanel.HizaYatay)Convert.ToInt32(m_objDizayn.Ozellik("Genel", "PanelYatayHiza"))) == KIOSKPanel.HizaYatay.Orta, pext, size, lineWidth, ofs.X, ofs.Y);
            }
        }

        /// <summary>
        /// Same layout for products: the tile's Tag is the product ID and its Name the product
        /// code, the picture is fetched by product code from resimliste, and the area check also
        /// keeps tiles off products already on the panel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Olustur(pumaStok.StokKartiList stokliste, pumaSistem.ArsivList resimliste, EventHandler onclickevent)
        {
            while (m_objPanel.Controls.Count > 0) m_objPanel.Controls[0].Dispose();
            m_evtTikla = onclickevent;

            Rectangle yasakBolge = m_objDizayn.OzellikRect("Genel", "PanelYasakBolge");
            Rectangle yaziBolge = m_objDizayn.OzellikRect("Genel", "YaziBolge");
            Rectangle resimBolge = m_objDizayn.OzellikRect("Genel", "ResimBolge");
            Rectangle bilgiBolge = m_objDizayn.OzellikRect("Genel", "BilgiBolge");

            Size size = m_objDizayn.OzellikSize("Genel", "StokAltPanelBoyut");
            if (size.Width == 0) size = new Size(120, 120);

            Point pext = m_objDizayn.OzellikPoint("Genel", "StokAltPanelOfsetBasla");
            Point ofs = m_objDizayn.OzellikPoint("Genel", "StokAltPanelOfset");

            int lineWidth = 0;

            if (((KIOSKPanel.HizaYatay)Convert.ToInt32(m_objDizayn.Ozellik("Genel", "PanelYatayHiza"))) == KIOSKPanel.HizaYatay.Orta)
                lineWidth = m_objPanel.Width / Math.Max(1, m_objPanel.Width / (size.Width + ofs.X)) - (size.Width + ofs.X);

            m_szPanel = size;
            m_rctYasakBolge = yasakBolge;

            for (int i = 0; i < stokliste.Count; i++)
            {
                // A spot that fails the check is passed and the product takes the next free one;
                // layout stops once no spot is left on the panel.
                while (pext.Y < m_objPanel.Height && !AlanKontrol(stokliste, stokliste[i].StokKod, pext, size))
                    pext = Sonraki(((KIOSKPanel.HizaYatay)Convert.ToInt32(m_objDizayn.Ozellik("Genel", "PanelYatayHiza"))) == KIOSKPanel.HizaYatay.Orta, pext, size, lineWidth, ofs.X, ofs.Y);
                if (pext.Y >= m_objPanel.Height)
                    break;

                // KontrolEkle shows whatever image ResimliByStokKodu gives, stretched to the
                // picture region.
                PanelControl pnl = KontrolEkle(stokliste[i], pext, size, yaziBolge, resimBolge, resimliste.ResimliByStokKodu(stokliste[i].StokKod, 96, 96), bilgiBolge);
                pnl.Click += onclickevent;

                pext = Sonraki(((KIOSKPanel.HizaYatay)Convert.ToInt32(m_objDizayn.Ozellik("Genel", "PanelYatayHiza"))) == KIOSKPanel.HizaYatay.Orta, pext, size, lineWidth, ofs.X, ofs.Y);
            }
        }

        /// <summary>
        /// Builds one tile at pnt on the host panel: a borderless panel with a stretched picture, a
        /// label with the text, and a dark grey info strip holding an empty red label. Returns the
        /// tile so the caller can attach the click handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PanelControl KontrolEkle(int ind, string item, Point pnt, Size sz, Rectangle yazibolge, Rectangle resimbolge, Image resim, Rectangle bilgibolge)
        {
            PanelControl pnl = new PanelControl();
            pnl.Parent = m_objPanel;
            // The index is matched later as text by SecItem and BilgiYazItem.
            pnl.Tag = ind;
            pnl.Location = pnt;
            pnl.Size = sz;
            pnl.BorderStyle = BorderStyles.NoBorder;
            pnl.BackColor = Color.Transparent;
            pnl.Appearance.GradientMode = LinearGradientMode.ForwardDiagonal;
            // The disabled look is made transparent on the tile and on each child below.
            pnl.AppearanceDisabled.BackColor = Color.Transparent;
            pnl.AppearanceDisabled.BackColor2 = Color.Transparent;
            pnl.AppearanceDisabled.ForeColor = Color.Transparent;
            pnl.AppearanceDisabled.Options.UseBackColor = true;
            pnl.AppearanceDisabled.Options.UseForeColor = true;

            // A tile whose right edge passes the host's width is docked to the right edge instead
            // of keeping its location.
            if (pnt.X + sz.Width > m_objPanel.Width)
                pnl.Dock = DockStyle.Right;

            PictureBox pic = new PictureBox();
            pic.Parent = pnl;
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            pic.BackColor = Color.Transparent;
            pic.Location = resimbolge.Location;
            // SetBounds gives the picture its region's size and position inside the tile.
            pic.SetBounds(resimbolge.X, resimbolge.Y, resimbolge.Width, resimbolge.Height);
            pic.Image = resim;

            LabelControl pnllabel = new LabelControl();
            pnllabel.Parent = pnl;
            pnllabel.Text = item;
            pnllabel.SetBounds(yazibolge.X, yazibolge.Y, yazibolge.Width, yazibolge.Height);
            pnllabel.Appearance.BackColor = Color.Transparent;

            pnllabel.AppearanceDisabled.BackColor = Color.Transparent;
            pnllabel.AppearanceDisabled.BackColor2 = Color.Transparent;
            pnllabel.AppearanceDisabled.ForeColor = Color.Transparent;
            pnllabel.AppearanceDisabled.Options.UseBackColor = true;
            pnllabel.AppearanceDisabled.Options.UseForeColor = true;

            // The info strip is the only PanelControl child of the tile, which is how BilgiYaz and
            // BilgiYazItem find its label.
            PanelControl pnlbilgi = new PanelControl();
            pnlbilgi.Parent = pnl;
            pnlbilgi.Tag = null;
            pnlbilgi.SetBounds(bilgibolge.X, bilgibolge.Y, bilgibolge.Width, bilgibolge.Height);
            pnlbilgi.BackColor = Color.DarkGray;

            pnlbilgi.AppearanceDisabled.BackColor = Color.Transparent;
            pnlbilgi.AppearanceDisabled.BackColor2 = Color.Transparent;
            pnlbilgi.AppearanceDisabled.ForeColor = Color.Transparent;
            pnlbilgi.AppearanceDisabled.Options.UseBackColor = true;
            pnlbilgi.AppearanceDisabled.Options.UseForeColor = true;

            LabelControl pnlbilgilabel = new LabelControl();
            pnlbilgilabel.Parent = pnlbilgi;
            pnlbilgilabel.Location = new Point(4, 2);
            // The info text uses the name label's font family at 7 points, bold.
            pnlbilgilabel.Appearance.Font = new Font(pnllabel.Appearance.Font.FontFamily, 7, FontStyle.Bold);
            pnlbilgilabel.Appearance.ForeColor = Color.Red;

            pnlbilgilabel.AppearanceDisabled.BackColor = Color.Transparent;
            pnlbilgilabel.AppearanceDisabled.BackColor2 = Color.Transparent;
            pnlbilgilabel.AppearanceDisabled.ForeColor = Color.Transparent;
            pnlbilgilabel.AppearanceDisabled.Options.UseBackColor = true;
            pnlbilgilabel.AppearanceDisabled.Options.UseForeColor = true;

            return pnl;
        }

        /// <summary>
        /// Builds a product tile as the other overload does, with the product name and its price in
        /// the label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PanelControl KontrolEkle(pumaStok.StokKarti stok, Point pnt, Size sz, Rectangle yazibolge, Rectangle resimbolge, Image resim, Rectangle bilgibolge)
        {
            PanelControl pnl = new PanelControl();
            pnl.Parent = m_objPanel;
            // The product's ID is the tag that BilgiYaz and Sec compare with the id's text; the
            // product code names the tile for the overlap check.
            pnl.Tag = stok.StokID;
            pnl.Name = stok.StokKod;
            pnl.Location = pnt;
            pnl.Size = sz;
            pnl.BorderStyle = BorderStyles.NoBorder;
            pnl.BackColor = Color.Transparent;
            pnl.Appearance.GradientMode = LinearGradientMode.ForwardDiagonal;
            pnl.AppearanceDisabled.BackColor = Color.Transparent;
            pnl.AppearanceDisabled.BackColor2 = Color.Transparent;
            pnl.AppearanceDisabled.ForeColor = Color.Transparent;
            pnl.AppearanceDisabled.Options.UseBackColor = true;
            pnl.AppearanceDisabled.Options.UseForeColor = true;

            if (pnt.X + sz.Width > m_objPanel.Width)
                pnl.Dock = DockStyle.Right;

            PictureBox pic = new PictureBox();
            pic.Parent = pnl;
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            pic.BackColor = Color.Transparent;
            pic.Location = resimbolge.Location;
            pic.SetBounds(resimbolge.X, resimbolge.Y, resimbolge.Width, resimbolge.Height);
            pic.Image = resim;

            LabelControl pnllabel = new LabelControl();
            pnllabel.Parent = pnl;
            pnllabel.Text = stok.StokIsim;
            pnllabel.SetBounds(yazibolge.X, yazibolge.Y, yazibolge.Width, yazibolge.Height);
            pnllabel.Appearance.BackColor = Color.Transparent;

            pnllabel.AppearanceDisabled.BackColor = Color.Transparent;
            pnllabel.AppearanceDisabled.BackColor2 = Color.Transparent;
            pnllabel.AppearanceDisabled.ForeColor = Color.Transparent;
            pnllabel.AppearanceDisabled.Options.UseBackColor = true;
            pnllabel.AppearanceDisabled.Options.UseForeColor = true;

            // An empty or missing price type, or TLSNT, shows the price times FiyatOr as a whole
            // number; Convert.ToInt32 rounds half to even, so 12.5 with a ratio of 1 shows 12.
            if (stok.FiyatTur == null || stok.FiyatTur == string.Empty || stok.FiyatTur == "TLSNT")
            {
                // The ratio is rounded to an int only for this test, so a ratio of 0.5 or less
                // leaves the price off.
                if (Convert.ToInt32(m_objDizayn.Ozellik("Genel", "FiyatOr")) > 0)
                    pnllabel.Text += " " + Convert.ToInt32(stok.PsfSatisFiyat * Convert.ToDouble(m_objDizayn.OzellikData("Genel", "FiyatOr"))).ToString();
            }
            else
            {
                // Other price types go through Convertor.TLToKurus and ToInt64; the price is added
                // only when the out parameter hata comes back empty, replacing its starting text.
                string hata = "Paraya Çevir Hata";
                long cevirim = pumaSistem.Convertor.ToInt64(pumaSistem.Convertor.TLToKurus(stok.PsfSatisFiyat), out hata);

                if (hata == string.Empty)
                    pnllabel.Text += " " + pumaSistem.Convertor.KurusToTL(cevirim, stok.FiyatTur);
            }

            PanelControl pnlbilgi = new PanelControl();
            pnlbilgi.Parent = pnl;
            pnlbilgi.Tag = null;
            pnlbilgi.SetBounds(bilgibolge.X, bilgibolge.Y, bilgibolge.Width, bilgibolge.Height);
            pnlbilgi.BackColor = Color.DarkGray;

            pnlbilgi.AppearanceDisabled.BackColor = Color.Transparent;
            pnlbilgi.AppearanceDisabled.BackColor2 = Color.Transparent;
            pnlbilgi.AppearanceDisabled.ForeColor = Color.Transparent;
            pnlbilgi.AppearanceDisabled.Options.UseBackColor = true;
            pnlbilgi.AppearanceDisabled.Options.UseForeColor = true;

            LabelControl pnlbilgilabel = new LabelControl();
            pnlbilgilabel.Parent = pnlbilgi;
            pnlbilgilabel.Location = new Point(4, 2);
            pnlbilgilabel.Appearance.Font = new Font(pnllabel.Appearance.Font.FontFamily, 7, FontStyle.Bold);
            pnlbilgilabel.Appearance.ForeColor = Color.Red;

            pnlbilgilabel.AppearanceDisabled.BackColor = Color.Transparent;
            pnlbilgilabel.AppearanceDisabled.BackColor2 = Color.Transparent;
            pnlbilgilabel.AppearanceDisabled.ForeColor = Color.Transparent;
            pnlbilgilabel.AppearanceDisabled.Options.UseBackColor = true;
            pnlbilgilabel.AppearanceDisabled.Options.UseForeColor = true;

            return pnl;
        }

        /// <summary>
        /// Accepts a spot when the tile would not overlap the forbidden region and would lie wholly
        /// inside the host panel. Example: host 500x400, tile 120x120 at (376,4) ends at 496 and
        /// fits; at (400,4) it would end at 520, the overlap with the host is only 100 wide, and it
        /// is refused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AlanKontrol(Point pnt, Size sz)
        {
            Rectangle rctImg = new Rectangle(pnt, sz);
            Rectangle rctPanel = new Rectangle(0, 0, m_objPanel.Width, m_objPanel.Height);
            Rectangle rctAlan = Rectangle.Intersect(rctImg, m_rctYasakBolge);

            // Rectangle.Intersect gives an empty rectangle when there is no overlap, so any
            // positive width or height means the tile reaches into the forbidden region; a region
            // of 0,0,0,0 never blocks.
            if (rctAlan.Height > 0 || rctAlan.Width > 0)
                return false;

            rctAlan = Rectangle.Intersect(m_rctYasakBolge, rctImg);

            if (rctAlan.Right < 0 || rctAlan.Bottom < 0)
                return false;

            rctAlan = Rectangle.Intersect(rctPanel, rctImg);

            // The tile fits only when its overlap with the host equals the tile itself.
            return rctAlan.Height == rctImg.Height && rctAlan.Width == rctImg.Width;
        }

        /// <summary>
        /// Adds to the base check that the spot must not overlap another product's tile already on
        /// the host, found by product code as control name; products not placed yet are passed over
        /// because Find returns nothing for them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool AlanKontrol(pumaStok.StokKartiList stokliste, string kontrol, Point pnt, Size sz)
        {
            if (!AlanKontrol(pnt, sz))
                return false;

            Rectangle rctAltPanel = new Rectangle(0, 0, m_szPanel.Width, m_szPanel.Height);

            foreach (pumaStok.StokKarti stok in stokliste)
            {
                if (stok.StokKod == kontrol)
                    continue;

                Control[] bulunan = m_objPanel.Controls.Find(stok.StokKod, true);
                if (bulunan.Length == 0)
                    continue;

                Control ctrl = bulunan[0];
                Point pnt1 = ctrl.Location;
                // A tile whose Location passes the host's right edge is counted as flush right, at
                // host width minus tile width.
                if (pnt1.X + rctAltPanel.Width > m_objPanel.Width)
                    pnt1.X = m_objPanel.Width - rctAltPanel.Width;

                // Two tiles of size sz overlap unless one lies wholly left, right, above or below
                // the other. Example: 120x120 tiles, one placed at (4,4), candidate (100,4): 4 <
                // 220 and 124 > 100 in the same row, so the spot is refused.
                if (!((pnt1.X >= pnt.X + sz.Width) || (pnt1.X + sz.Width <= pnt.X) || (pnt1.Y >= pnt.Y + sz.Height) || (pnt1.Y + sz.Height <= pnt.Y)))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Gives the next candidate corner: one tile width plus the gap dx to the right, plus
        /// bosluk when yatay. If a tile there would pass the host's right edge, it moves to the
        /// start X of StokAltPanelOfsetBasla on the next row, one tile height plus dy down.
        /// Example, left aligned: host 500 wide, tile 120, start and gap 4: X goes 4, 128, 252,
        /// 376; from 376 the next X of 500 would end at 620, so the row wraps to (4, 128).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Point Sonraki(bool yatay, Point pnt, Size sz, int bosluk, int dx, int dy)
        {
            Point pnt1 = Point.Empty;
            if (yatay)
            {
                pnt1.X = pnt.X + sz.Width + bosluk + dx;
                pnt1.Y = pnt.Y;
            }
            else
            {
                pnt1.X = pnt.X + sz.Width + dx;
                pnt1.Y = pnt.Y;
            }

            // Any vertical alignment but Ust adds bosluk2 to the row step. Example: host 400 high,
            // tile 120, dy 4: 400 / (400 / 124) = 400 / 3 = 133, so 133 - 124 = 9 extra pixels
            // between rows; Max(1, ...) keeps the divisor nonzero when a row is taller than the
            // host.
            if (((KIOSKPanel.HizaDikey)Convert.ToInt32(m_objDizayn.Ozellik("Genel", "PanelDikeyHiza"))) != KIOSKPanel.HizaDikey.Ust)
            {
                int bosluk2 = 0;

                if ((pnt1.X + sz.Width) > m_objPanel.Width)
                {
                    if (((KIOSKPanel.HizaDikey)Convert.ToInt32(m_objDizayn.Ozellik("Genel", "PanelDikeyHiza"))) == KIOSKPanel.HizaDikey.Orta)
                        bosluk2 = m_objPanel.Height / Math.Max(1, m_objPanel.Height / (sz.Height + dy)) - (sz.Height + dy);
                    else if (((KIOSKPanel.HizaDikey)Convert.ToInt32(m_objDizayn.Ozellik("Genel", "PanelDikeyHiza"))) == KIOSKPanel.HizaDikey.Alt)
                        bosluk2 = m_objPanel.Height / Math.Max(1, m_objPanel.Height / (sz.Height + dy)) - (sz.Height + dy);

                    pnt1.X = m_objDizayn.OzellikPoint("Genel", "StokAltPanelOfsetBasla").X;
                    pnt1.Y = pnt.Y + sz.Height + dy + bosluk2;
                }
            }
            else
            {
                if ((pnt1.X + sz.Width) > m_objPanel.Width)
                {
                    pnt1.X = m_objDizayn.OzellikPoint("Genel", "StokAltPanelOfsetBasla").X;
                    pnt1.Y = pnt.Y + sz.Height + dy;
                }
            }

            return pnt1;
        }

        /// <summary>
        /// Writes bilgi into the info strip of the first tile whose Tag text equals ind: the first
        /// PanelControl child of the tile, then the first LabelControl in it. No match does
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BilgiYazItem(int ind, string bilgi)
        {
            foreach (Control item in m_objPanel.Controls)
            {
                PanelControl pc = item as PanelControl;

                // Tiles are matched by the text of their tag; a panel with no tag is passed over.
                if (pc != null && pc.Tag != null && pc.Tag.ToString() == ind.ToString())
                {
                    foreach (Control item1 in pc.Controls)
                    {
                        PanelControl pc1 = item1 as PanelControl;
                        if (pc1 != null)
                        {
                            foreach (Control item2 in pc1.Controls)
                            {
                                LabelControl etiket = item2 as LabelControl;

                                if (etiket != null)
                                {
                                    etiket.Text = bilgi;
                                    break;
                                }
                            }

                            break;
                        }

                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Same as BilgiYazItem, matching the product ID that the product overload of KontrolEkle
        /// puts in Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BilgiYaz(long stokid, string bilgi)
        {
            foreach (Control item in m_objPanel.Controls)
            {
                PanelControl pc = item as PanelControl;

                if (pc != null && pc.Tag != null && pc.Tag.ToString() == stokid.ToString())
                {
                    foreach (Control item1 in pc.Controls)
                    {
                        PanelControl pc1 = item1 as PanelControl;
                        if (pc1 != null)
                        {
                            foreach (Control item2 in pc1.Controls)
                            {
                                LabelControl etiket = item2 as LabelControl;

                                if (etiket != null)
                                {
                                    etiket.Text = bilgi;
                                    break;
                                }
                            }

                            break;
                        }

                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Selects by product ID: each matching tile gets a 3D border and the stored click handler
        /// is raised with that tile as sender; every other tile loses its border. With no match all
        /// borders are cleared and no handler runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sec(long stokid)
        {
            foreach (Control item in m_objPanel.Controls)
            {
                PanelControl pc = item as PanelControl;

                if (pc != null)
                {
                    if (pc.Tag != null && pc.Tag.ToString() == stokid.ToString())
                    {
                        pc.BorderStyle = BorderStyles.Style3D;
                        if (m_evtTikla != null)
                            m_evtTikla(pc, EventArgs.Empty);
                    }
                    else
                        pc.BorderStyle = BorderStyles.NoBorder;
                }
            }
        }

        /// <summary>
        /// Same selection as Sec, by the index tag of the string overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SecItem(int ind)
        {
            foreach (Control item in m_objPanel.Controls)
            {
                PanelControl pc = item as PanelControl;

                if (pc != null)
                {
                    if (pc.Tag != null && pc.Tag.ToString() == ind.ToString())
                    {
                        pc.BorderStyle = BorderStyles.Style3D;
                        if (m_evtTikla != null)
                            m_evtTikla(pc, EventArgs.Empty);
                    }
                    else
                        pc.BorderStyle = BorderStyles.NoBorder;
                }
            }
        }
    }
}
