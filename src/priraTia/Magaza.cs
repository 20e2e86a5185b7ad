using System.Collections.Generic;

namespace priraTia
{
    /// <summary>The kinds of documents a card keeps files of.</summary>
    public enum Dosya
    {
        EFatura = 1,
        EIrsaliye = 2
    }

    /// <summary>A store branch and its values (brand, group).</summary>
    public class MagazaSube
    {
        public enum Deger { Marka = 0, Grup = 1 }

        public List<string> Degerler = new List<string>();
    }
}
