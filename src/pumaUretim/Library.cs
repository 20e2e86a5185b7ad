namespace pumaUretim
{
    public static class Library
    {
        /// <summary>
        /// The currency code of the opposite side of an account: "TL" and "-TL" are each other's
        /// mirror. With zit false the code comes back unchanged.
        /// </summary>
        public static string DovizTipZit(bool zit, string parabirimi)
        {
            if (!zit) return parabirimi;
            return parabirimi.StartsWith("-") ? parabirimi.Substring(1) : "-" + parabirimi;
        }
    }
}
