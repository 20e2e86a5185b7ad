namespace pumaGIB
{
    /// <summary>The columns of an account document's lines by their column number.</summary>
    public static class GIBCariHareket
    {
        /// <summary>The print column of a line: up to 50 the account (1), up to 100 the debit (3), above the credit (4).</summary>
        public static int KolonKod(int kolonno)
        {
            return kolonno <= 50 ? 1 : kolonno <= 100 ? 3 : 4;
        }
    }
}
