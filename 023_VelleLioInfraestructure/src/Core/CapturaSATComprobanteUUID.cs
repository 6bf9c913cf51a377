/*
 * Pairs a long IdCapturaSAT with a UUID, a póliza and the póliza's date, and keeps that date as a
 * string rather than a DateTime.
 */
namespace VelleLio.Infraestructure.Core
{
    public class CapturaSATComprobanteUUID
    {
        #region Constructor
        public CapturaSATComprobanteUUID() { }
        #endregion

        #region Atributos Públicos
        public long IdCapturaSAT { get; set; }
        public string UUID { get; set; }
        public string Poliza { get; set; }
        public string PolizaFecha { get; set; } 
        #endregion
    }
}
