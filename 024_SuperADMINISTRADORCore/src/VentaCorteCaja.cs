/*
 * Flat row for a sale inside a cash cut: document type, series and folio with a combined
 * SerieFolio text, client fields, totals, payments split by method, advances, branch, date and
 * balance. Each figure is a plain settable value, and nothing here derives TotalPagos, GranTotal
 * or Saldo from the others, so whoever fills a row must keep them consistent.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class VentaCorteCaja
    {
        public string Tipo { get; set; }

        public string Serie { get; set; }

        public long Folio { get; set; }

        public string SerieFolio { get; set; }

        public string Cliente { get; set; }

        public int ClaveCliente { get; set; }

        public string NombreCliente { get; set; }

        public string Referencia { get; set; }

        public decimal TotalComprobante { get; set; }

        public decimal Acumular { get; set; }

        public decimal TotalPendiente { get; set; }

        public decimal Efectivo { get; set; }

        public decimal Deposito { get; set; }

        public decimal Cheque { get; set; }

        public decimal TarjetaDebito { get; set; }

        public decimal TarjetaCredito { get; set; }

        public decimal TotalPagos { get; set; }

        public decimal Anticipo { get; set; }

        public int SucursalClave { get; set; }

        public string SucursalNombre { get; set; }

        public DateTime Fecha { get; set; }

        public decimal AnticipoAplicado { get; set; }

        public decimal GranTotal { get; set; }

        public decimal Saldo { get; set; }
    }
}
