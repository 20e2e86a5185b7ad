namespace pumaSistem
{
    public static class Info
    {
        /// <summary>How Library.executeSCnTrnHPQuery hands its result back.</summary>
        public enum hpResultType
        {
            /// <summary>An open SqlDataReader in ResultInfo.ResultDataReader.</summary>
            MSSQLResultReader
        }
    }
}
