using System;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Parámetros de la consulta de recibos electrónicos de pago (REP, CFDI de tipo pago) para su póliza
    /// (FiscalController.ObtenerREPsEnPoliza): el periodo de emisión, la empresa y si son emitidos o recibidos.
    /// </summary>
    public class rptREPsEnPolizaUI
    {
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
        public int IdEmpresa { get; set; }
        public bool Emitidos { get; set; }
    }
}
