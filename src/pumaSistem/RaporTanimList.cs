namespace pumaSistem
{
    /// <summary>The report definitions behind the main window's report buttons (frmMain.Raporlar).</summary>
    public class RaporTanimList
    {
    }
}
