/*
 * Holds one payment applied to an invoice for a tax audit report: the amount paid and its split
 * into Abonado8, Abonado16, Abonado0, AbonadoIEPSCuota and AbonadoExento. All members are plain
 * auto-properties, and nothing checks that the split adds up to Abonado. SerieFolio is stored
 * separately from SerieFactura and FolioFactura.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class AuditoriaPagoImpuesto
    {
        public int ClaveEmpresa { get; set; }
        public string NombreEmpresa { get; set; }
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public int ClienteClave { get; set; }
        public string ClienteNombre { get; set; }
        public string SerieFactura { get; set; }
        public string SerieFolio { get; set; }
        public long FolioFactura { get; set; }
        public DateTime FechaPago { get; set; }
        public DateTime FechaEmision { get; set; }
        public long FolioPago { get; set; }
        public decimal Abonado { get; set; }
        public decimal Abonado8 { get; set; }
        public decimal Abonado16 { get; set; }
        public decimal Abonado0 { get; set; }
        public decimal AbonadoIEPSCuota { get; set; }
        public decimal AbonadoExento { get; set; }
        public decimal Total { get; set; }
        public decimal TipoCambio { get; set; }

    }
}
