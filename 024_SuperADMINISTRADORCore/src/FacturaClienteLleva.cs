/*
 * Lists an invoice with its delivery data, the user involved and the Entregado/NoEntregado
 * counters, for a report. SerieFolio joins the series and folio with no cancellation suffix.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class FacturaClienteLleva
    {
        public int ClaveEmpresa { get; set; }
        public string NombreEmpresa { get; set; }
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public int ClaveTipoComprobante { get; set; }
        public string NombreTipoComprobante { get; set; }
        public int ClaveCliente { get; set; }
        public string NombreCliente { get; set; }
        public string Serie { get; set; }
        public long Folio { get; set; }
        public DateTime Emision { get; set; }
        public DateTime? FechaEntrega { get; set; }
        public decimal Total { get; set; }
        public int ClaveUsuario { get; set; }
        public string NombreUsuario { get; set; }
        public int Entregado { get; set; }
        public int NoEntregado { get; set; }

        public string SerieFolio { get { return Serie + Folio; } }
        public bool EsPorNuestraCuenta { get; set; }
        public string Usuario {
            // Keys above zero are padded to three digits, so key 7 with name "Caja" gives "007
            // Caja". Keys over 999 keep all their digits, so 1234 stays "1234". Zero or negative
            // keys give an empty string.
            get { if (ClaveUsuario > 0)
                return string.Format("{0} {1}", ClaveUsuario.ToString("000"), NombreUsuario);
                return "";
            }
        }
    }
}
