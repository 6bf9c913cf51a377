/*
 * Holds one row of an advance report that pairs the advance document with a related document and
 * an outflow document, under one company, branch and customer, together with their amounts. Three
 * read-only properties build display keys by joining a series and a folio. Two of them append "C"
 * when the matching cancellation date is set.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class AnticipoFacturadoReporte
    {
        public int ClaveEmpresa { get; set; }
        public string NombreEmpresa { get; set; }
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public int TipoComprobante { get; set; }
        public string SerieAnticipo { get; set; }
        public long FolioAnticipo { get; set; }
        public string Serie { get; set; }
        public long Folio { get; set; }
        public string SerieEgreso { get; set; }
        public long FolioEgreso { get; set; }
        /// <summary>
        /// Joins the series and folio with no cancellation suffix, because FechaCancelacionAnticipo
        /// is not read here. Serie "A" with folio 15 gives "A15", and a null series gives just
        /// "15".
        /// </summary>
        public string SerieFolioAnticipo { get { return SerieAnticipo + FolioAnticipo; } }
        /// <summary>
        /// Serie "NC" with folio 7 and a set FechaCancelacionEgreso gives "NC7C".
        /// </summary>
        public string SerieFolioEgreso { get { return SerieEgreso + FolioEgreso + (FechaCancelacionEgreso.HasValue ? "C":""); } }
        public string SerieFolio { get { return Serie + Folio + (FechaCancelacion.HasValue ? "C":""); }}
        public int ClaveCliente { get; set; }
        public string NombreCliente { get; set; }
        public DateTime FechaEmision { get; set; }
        public DateTime? FechaCancelacionAnticipo { get; set; }
        public DateTime? FechaCancelacion { get; set; }
        public DateTime? FechaCancelacionEgreso { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Iva { get; set; }
        public decimal Total { get; set; }
        public decimal Aplicado { get; set; }
        public decimal Disponible { get; set; }
        public decimal Regreso { get; set; }
        
    }
    

}
