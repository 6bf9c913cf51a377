/*
 * Describes a sale row with company, branch, document type, user and customer keys and names, its
 * amounts and a Sincronizado flag. Cancellation is recorded as a flag, EstaCancelada, not as a
 * date. SerieFolio is stored whole rather than built from parts, and idFactura and idRemision are
 * separate ids.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class VentaSinInternet
    {
        public bool EstaCancelada { get; set; }
        public int ClaveEmpresa { get; set; }
        public string NombreEmpresa { get; set; }
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public int ClaveComprobante { get; set; }
        public string NombreComprobante { get; set; }
        public int ClaveUsuario { get; set; }
        public string NombreUsuario { get; set; }
        public int ClaveCliente { get; set; }
        public string NombreCliente { get; set; }
        public string SerieFolio { get; set; }
        public long FolioGeneradoRecibido { get; set; }
        public DateTime Emision { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Iva { get; set; }
        public decimal Total { get; set; }
        public bool Sincronizado { get; set; }
        public string FolioPreimpreso { get; set; }
        public string DocumentoOrigen { get; set; }
        public long idFactura { get; set; }
        public long idRemision { get; set; }

    }
}
