namespace zalbeVo.pumaEFATURA
{
    /// <summary>The integrator's e-invoice service (its client comes with the integrator issue): the setting that holds its address.</summary>
    public static class Servis
    {
        public const string AdresAyar = "EFaturaServis";
    }
}
