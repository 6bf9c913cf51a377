namespace VelleLio.CFDI.PAC_SW
{
    /// <summary>
    /// JSON answer of the PAC's REST authenticate and balance calls (read in Disponibles): the token
    /// or the stamp balance under "data".
    /// </summary>
    public class RestDisponibles
    {
        public RestDisponiblesData data { get; set; }
    }

    public class RestDisponiblesData
    {
        public string token { get; set; }
        public long timbresAsignados { get; set; }
        public long saldoTimbres { get; set; }
        public long timbresUtilizados { get; set; }
    }
}
