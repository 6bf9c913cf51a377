/*
 * Flat row for a purchase voucher that was cancelled after being paid, giving company, branch,
 * voucher type and supplier each as id, key and name, plus dates and amounts. Only SerieFolio is
 * computed; the rest are auto-properties with no checks.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CompraCanceladaPagada
    {
        public int Id { get; set; }
        public int IdEmpresa { get; set; }
        public int ClaveEmpresa { get; set; }
        public string NombreEmpresa { get; set; }
        public int IdSucursal { get; set; }
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public int IdTipoComprobante { get; set; }
        public int ClaveTipoComprobante { get; set; }
        public string NombreTipoComprobante { get; set; }
        public string Serie { get; set; }
        public Int64 Folio { get; set; }

        public string SerieFolio
        {
            get
            {
                // Joins the two parts with no separator: Serie "A" and Folio 1502 give "A1502",
                // and a null Serie yields just "1502".
                return Serie + Folio;
            }
        }

        public DateTime FechaEmision { get; set; }
        public DateTime FechaCancelacion { get; set; }
        public DateTime FechaMovimiento { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Iva { get; set; }
        public decimal Total { get; set; }
        public decimal ImportePagado { get; set; }
        public string FolioOtroCargo { get; set; }
        public string FolioFactura { get; set; }
        public int IdProveedor { get; set; }
        public int ClaveProveedor { get; set; }
        public string NombreProveedor { get; set; }
    }
}
