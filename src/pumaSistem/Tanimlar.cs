namespace pumaSistem
{
    /// <summary>Definitions the screens share; Mekan is the company database of the login until a screen switches it.</summary>
    public static class Tanimlar
    {
        public static string Mekan { get; set; } = string.Empty;
    }
}
