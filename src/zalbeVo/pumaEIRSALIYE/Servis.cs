namespace zalbeVo.pumaEIRSALIYE
{
    /// <summary>The integrator's e-waybill service (its client comes with the integrator issue): the setting that holds its address.</summary>
    public static class Servis
    {
        public const string AdresAyar = "EIrsaliyeServis";
    }
}
