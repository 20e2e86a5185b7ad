namespace pumaMerkez.Helpers
{
    /// <summary>A stored type code (the text a record is kept under).</summary>
    public sealed class DB_TIP
    {
        public readonly string Tipi;

        public DB_TIP(string tipi)
        {
            Tipi = tipi;
        }
    }

    /// <summary>The modules whose records carry notes.</summary>
    public static class DB_MODUL_TIPI
    {
        public static readonly DB_TIP CARI_IRSALIYEFATURA = new DB_TIP("CARI_IRSALIYEFATURA");
        public static readonly DB_TIP SERVIS_EIRSALIYEALIS = new DB_TIP("SERVIS_EIRSALIYEALIS");
        public static readonly DB_TIP SERVIS_EFATURAALIS = new DB_TIP("SERVIS_EFATURAALIS");
    }

    public static class DB_OZELIRSALIYE_TIPI
    {
        public static readonly DB_TIP ALIS_IRSALIYE = new DB_TIP("ALIS_IRSALIYE");
    }

    public static class DB_OZELFATURA_TIPI
    {
        public static readonly DB_TIP ALIS_FATURA = new DB_TIP("ALIS_FATURA");
    }

    /// <summary>The serials under which incoming e-documents are kept.</summary>
    public static class DB_CONST
    {
        public const string SERVIS_EIRSALIYEALIS_SERNO = "EIRSALIS";
        public const string SERVIS_EFATURAALIS_SERNO = "EFATALIS";
    }
}
