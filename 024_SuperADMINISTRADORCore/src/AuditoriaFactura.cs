/*
 * Models one invoice row for an audit report, with its credit note, payments, discount and profit
 * figures, plus a list of line details of type DetalleAuditoriaFactura. The stored values come
 * from the caller, and the read-only properties turn them into display text. That text covers
 * dates as day/month/year, series-folio keys with cancellation markers, a padded customer key with
 * an upper-cased name, a label for the complement count and a payment-method code. None of these
 * properties changes state, so they can be read in any order.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class AuditoriaFactura
    {
        public DateTime? FechaCancelacion { get; set; }
        public bool EsAnticipo { get; set; }

        public int IdEmpresa { get; set; }
        public int ClaveEmpresa { get; set; }
        public string NombreEmpresa { get; set; }
        public int IdSucursal { get; set; }
        public int ClaveSucursal { get; set; }
        public string NombreSucursal { get; set; }
        public int ClaveCliente { get; set; }
        public string NombreCliente { get; set; }
        public int ClaveCajero { get; set; }
        public string NombreCajero { get; set; }
        public int ClaveCuenta { get; set; }
        public string NombreCuenta { get; set; }
        public string Serie { get; set; }
        public long Folio { get; set; }
        public DateTime? Emision { get; set; }

        public string EmisionRender
        {
            get
            {
                // A null Emision yields an empty string rather than throwing. Otherwise the
                // pattern pads the day and month to two digits, and "/" becomes the current
                // culture's date separator.
                if (Emision != null)
                    return Emision.Value.ToString("dd/MM/yyyy");
                return "";
            }
        }

        public DateTime? EmisionNC { get; set; }


        public string EmisionNCRender
        {
            get
            {
                // Follows the same rule as EmisionRender, applied to EmisionNC.
                if (EmisionNC != null)
                    return EmisionNC.Value.ToString("dd/MM/yyyy");
                return "";
            }
        }

        public decimal SubTotal { get; set; }
        public decimal Total { get; set; }
        public decimal TotalPagosSinNC { get; set; }
        public decimal SubTotalPagosSinNC { get; set; }
        public decimal TotalPagosNC { get; set; }
        public decimal SubTotalPagosNC { get; set; }
        public int NumeroComplementos { get; set; }
        public decimal PorcentajeDescuento { get; set; }
        public decimal SubTotalNotaCredito { get; set; }
        public decimal SubTotalNotaCreditoDetalle { get; set; }
        public decimal ImporteDescuento { get; set; }

        public int DiasPagar { get; set; }

        public string SerieNota { get; set; }
        public long? FolioNota { get; set; }

        public IList<DetalleAuditoriaFactura> Detalle { get; set; }
        public decimal PorcentajeUtilidad { get; set; }        
        public decimal PorcentajeUtilidadNC { get; set; }
        public long idFactura { get; set; }
        public long idPago { get; set; }
        public string FechaFactura { get; set; }
        public string FechaPago { get; set; }
        public string FechaPagoRender { get; set; }
        public decimal Costo { get; set; }
        public decimal? CostoPago { get; set; }
        public decimal UtilidadFact { get; set; }
        public decimal? UtilidadNC { get; set; }
        
        public string SerieFolioNota
        {
            get
            {
                // A null FolioNota prints as empty, because Nullable ToString returns "" when
                // there is no value. SerieNota "NC" with FolioNota 12 gives "NC12" when
                // ImporteDescuento is 0, and "NC12_C" when it is -5. The suffix depends on the
                // sign of the discount, not on FechaCancelacion.
                return SerieNota + FolioNota.ToString() + (ImporteDescuento < 0 ? "_C" : "");
            }
        }     
        

        public string ClienteRender
        {
            get
            {
                // The format has nine digit places and starts with a zero, so the key is padded to
                // nine digits: 25 gives "000000025". Upper-casing uses the current culture and
                // throws NullReferenceException when NombreCliente is null.
                return this.ClaveCliente.ToString("0000#####") + " " + NombreCliente.ToUpper();
            }
        }

        public string SerieFolio
        {
            get
            {
                // Serie "F" with folio 300 gives "F300", or "F300C" once FechaCancelacion is set.
                // A null Serie contributes nothing.
                if (FechaCancelacion.HasValue)
                    return Serie + Folio + "C";

                return Serie + Folio;
            }
        }

        public string TieneComplemento
        {
            get
            {
                // A count of 0 gives "No" and 3 gives "Si:3". Any non-zero count takes the second
                // branch, including a negative one.
                if (NumeroComplementos == 0)
                    return "No";
                else
                    return "Si:" + NumeroComplementos;
            }
        }

        public string FormaPago { get; set;  }
        public int IdMetodoPago { get; set; }

        public string NombreMetodoPago
        {
            get {
                // Only 1 maps to "PUE". Every other value maps to "PPD", including an unset 0.
                if (IdMetodoPago == 1)
                    return "PUE";
                else
                    return "PPD";
            }
        }

    }

    /// <summary>
    /// One line of an audited invoice, kept in AuditoriaFactura.Detalle. Every member is stored as
    /// given, so Utilidad and the percentages are not recomputed here from Importe, Costo or the
    /// payment fields.
    /// </summary>
    public class DetalleAuditoriaFactura
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public decimal Cantidad { get; set; }
        public decimal Precio { get; set; }
        public decimal Importe { get; set; }
        public decimal Costo { get; set; }
        public decimal SubCosto { get; set; }
        public decimal Utilidad { get; set; }
        public decimal PorcentajeUtilidad { get; set; }
        public decimal CostoPago { get; set; }
        public decimal SubCostoPago { get; set; }
        public decimal UtilidadPago { get; set; }
        public decimal PorcentajeUtilidadPago { get; set; }
        public decimal Bonificacion { get; set; }
        public decimal UtilidadFact { get; set; }
        public decimal UtilidadNC { get; set; }
        public decimal Bonificado { get; set; }
        
    }
}
