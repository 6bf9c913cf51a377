using System;

namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Parámetros del reporte diario de comprobantes fiscales: si son emitidos o recibidos, el contenido
    /// y el orden; el periodo y los filtros de la pantalla (015 DiarioComprobantes): tipo de comprobante (1 ingreso,
    /// 2 egreso, 3 traslado, 4 todos), estado (1 vigentes, 2 cancelados, 3 todos), serie, folio y RFC.
    /// </summary>
    public class rptDiarioCFUI
    {
        public enumTipoReporteDiarioCF TipoReporte { get; set; }
        public int Contenido { get; set; }
        public int OrdenadoPor { get; set; }
        public string NombreReporte { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
        public string RangoFechas { get; set; }
        public int TipoComprobante { get; set; }
        public int EstadoSAT { get; set; }
        public string Serie { get; set; }
        public string Folio { get; set; }
        public string RFCEmisor { get; set; }
        public string RFCReceptor { get; set; }
        public bool ExportarDirectoExcel { get; set; }
    }
}
