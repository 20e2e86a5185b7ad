namespace zalbeVo.pumaEFATURA
{
    /// <summary>The integrator's e-invoice service: the setting that holds its address.</summary>
    public static class Servis
    {
        public const string AdresAyar = "EFaturaServis";
    }
}
