/*
 * Builds one row of the daily sales analysis report from a dynamic query result row. The helper
 * copies company, branch, document type, currency and amount fields from the row. It then derives
 * the subtotal net of the prorated global discount and fills the grouping fields (group, seller or
 * line) that match the report type in the parameters. Last, it converts amounts to national
 * currency when the parameters ask for it.
 */
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        /// <summary>
        /// The item is bound at runtime, so it must expose every property read here, or the call
        /// throws. VentasVendedor only changes the Mostrador and Directorio branches.
        /// </summary>
        private AnalisisVentaDia llenarListaAnalisisVentaDia(dynamic item, rptAnalisisVentaDiaUI rptParametros, bool VentasVendedor = false)
        {
             var res=new AnalisisVentaDia()
                                    {
                                        EmpresaId = item.EmpresaId,
                                        EmpresaClave = item.EmpresaClave,
                                        EmpresaNombre = item.EmpresaNombre,
                                        SucursalId = item.SucursalId,
                                        SucursalClave = item.SucursalClave,
                                        SucursalNombre = item.SucursalNombre,
                                        PagoA = item.PagoA,
                                        TipoComprobanteId = item.TipoComprobanteId,
                                        TipoComprobanteClave = item.TipoComprobanteClave,
                                        TipoComprobanteNombre = item.TipoComprobanteNombre,
                                        TipoDocumentoId = item.TipoDocumentoId,
                                        TipoDocumentoClave = item.TipoDocumentoClave,
                                        TipoDocumentoNombre = item.TipoDocumentoNombre,
                                        HoraEmision = item.HoraEmision,
                                        Cantidad = item.Cantidad,
                                        PrecioBase = item.PrecioBase,
                                        SubtotalAntesDescuento = item.Subtotal,
                                        DescuentoGlobalProrrateado = item.DescuentoGlobalProrrateado,
                                        Total = item.Total,
                                        Presupuesto = item.Presupuesto,
                                        MonedaId = item.MonedaId,
                                        MonedaClave = item.MonedaClave,
                                        MonedaNombre = item.MonedaNombre
                                    };

            // The discount's magnitude always pulls the subtotal toward zero, whatever the signs.
            // With a subtotal of 100, a discount of 10 or -10 both give 90. With -100, a discount
            // of -10 gives -100 - (-10) = -90, and a discount of 10 gives -100 + 10 = -90.
            if (res.DescuentoGlobalProrrateado != 0)
            {
                if (res.SubtotalAntesDescuento < 0)
                {
                    res.Subtotal = res.DescuentoGlobalProrrateado < 0 ? res.SubtotalAntesDescuento - res.DescuentoGlobalProrrateado : res.SubtotalAntesDescuento + res.DescuentoGlobalProrrateado;
                }
                else
                {
                    res.Subtotal = res.DescuentoGlobalProrrateado > 0 ? res.SubtotalAntesDescuento - res.DescuentoGlobalProrrateado : res.SubtotalAntesDescuento + res.DescuentoGlobalProrrateado;
                }
            }
            else
            {
                // With no prorated discount, the net subtotal equals the pre-discount amount.
                res.Subtotal = res.SubtotalAntesDescuento;
            }



            // Only these two report types group rows by group and group type. For the other types,
            // the group fields keep their defaults.
            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Mostrador || rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Directorio)
            {
                if(!VentasVendedor)
                {res.GrupoId = item.GrupoId;
                res.GrupoClave = item.GrupoClave;
                res.GrupoNombre = item.GrupoNombre;
                res.GrupoTipoId = item.GrupoTipoId;
                res.GrupoTipoClave = item.GrupoTipoClave;
                res.GrupoTipoNombre = item.GrupoTipoNombre;
                res.GrupoTipoOrden = item.GrupoTipoOrden;
                res.GrupoMostrarDetalle = item.GrupoMostrarDetalle;}
                else
                {
                    // In seller mode, every row gets the same fixed ids of 99999999 and the seller
                    // name from the parameters. That puts all rows in one group labelled with the
                    // seller, with detail always shown.
                    res.GrupoId = 99999999;
                    res.GrupoClave = 99999999;
                    res.GrupoNombre = rptParametros.VendedorNombre;
                    res.GrupoTipoId = 99999999;
                    res.GrupoTipoClave =  99999999;
                    res.GrupoTipoNombre = rptParametros.VendedorNombre;
                    res.GrupoTipoOrden =  99999999;
                    res.GrupoMostrarDetalle = true;
                }
            }
            // Seller fields are filled only for the seller report. Otherwise they stay at their
            // defaults.
            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Vendedor)
            {
                res.VendedorId = item.VendedorId;
                res.VendedorClave = item.VendedorClave;
                res.VendedorNombre = item.VendedorNombre;
            }
            // Line fields are filled only for the line report.
            if (rptParametros.TipoReporte == enumTipoReporteAnalisisVentaDia.Linea)
            {
                res.LineaId = item.LineaId;
                res.LineaClave = item.LineaClave;
                res.LineaNombre = item.LineaNombre;
            }

            // Conversion needs three things: national currency printing must be on, the exchange
            // rate must be at least 0.01, and the currency type must not be "N". Only Subtotal and
            // Total are multiplied. For example, a Total of 50 at a rate of 20 becomes 1000.
            // PrecioBase, the discount and SubtotalAntesDescuento stay in the original currency.
            if (rptParametros.ImprimirMN && item.TipoCambio >= Convert.ToDecimal("0.01") && item.TipoMoneda != "N")
            {
                res.Subtotal = res.Subtotal * item.TipoCambio;
                res.Total = res.Total * item.TipoCambio;
            }

            return res;

        }

        

    }


}
