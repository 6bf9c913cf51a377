/*
 * Holds one payment complement row that links a payment document (SeriePP, FolioPP) to the invoice
 * it pays, with the balance before, the amount and the balance after.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ComplementoFacturado
    {
        public string NombreEmpresa { get; set; }
        public string NombreSucursal { get; set; }
        public DateTime? FechaCancelacion { get; set; }

        public string SerieFolioRender
        {
            get { 
                // string.Concat treats a null series as empty: "P" with 9 gives "P9", or "P9C"
                // once FechaCancelacion is set.
                return string.Concat(SeriePP, FolioPP, (FechaCancelacion.HasValue ? "C" : "")); 
            }
        }

        public int ClaveEmpresa { get; set; }
        public int ClaveSucursal { get; set; }
        public int ClienteClave { get; set; }
        public string ClienteNombre { get; set; }
        public string SeriePP { get; set; }
        public long FolioPP { get; set; }
        public string SerieFactura { get; set; }
        public long FolioFactura { get; set; }
        /// <summary>
        /// SaldoAnterior, Monto and Saldo are independent values, and nothing here enforces Saldo =
        /// SaldoAnterior - Monto.
        /// </summary>
        public decimal SaldoAnterior { get; set; }
        public decimal Monto { get; set; }
        public decimal Saldo { get; set; }
        public DateTime FechaPago { get; set; }
        public string FormaPago { get; set; }
        public string Referencia { get; set; }

    }
}
