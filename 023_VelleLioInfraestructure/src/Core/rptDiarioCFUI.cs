namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Parámetros del reporte diario de comprobantes fiscales: si son emitidos o recibidos, el contenido
    /// y el orden.
    /// </summary>
    public class rptDiarioCFUI
    {
        public enumTipoReporteDiarioCF TipoReporte { get; set; }
        public int Contenido { get; set; }
        public int OrdenadoPor { get; set; }
    }
}
