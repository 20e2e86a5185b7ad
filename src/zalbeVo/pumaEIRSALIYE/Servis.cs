namespace zalbeVo.pumaEIRSALIYE
{
    /// <summary>The integrator's e-waybill service: the setting that holds its address.</summary>
    public static class Servis
    {
        public const string AdresAyar = "EIrsaliyeServis";
    }
}
