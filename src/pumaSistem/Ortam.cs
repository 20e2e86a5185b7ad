namespace pumaSistem
{
    /// <summary>The working environment the login chose: the company, its database and the year.</summary>
    public static class Ortam
    {
        public static int FirmaNo { get; set; }
        /// <summary>The company database whose cards and lists are read.</summary>
        public static string Mekan { get; set; } = string.Empty;
        public static int CalismaYili { get; set; }
    }
}
