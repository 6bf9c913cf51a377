using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The pieces that ParametrizarVenta (.5) calls to read the rows the client sends (payments, affected documents,
    /// invoices paid by a payment complement) and to build the payment complement, with the arrays that
    /// ConvertirVenta*EnArray write back in the same layouts.
    /// Payment row: [id, idFormaPago (condition), idMetodoPago, vencimiento, importe] (as purchases send theirs).
    /// Affected document row: [id, idSucursal, serie, folio, importe, idVentaOrigen].
    /// Invoice paid by a complement: [id, idSucursal, idTipoComprobante, serie, folio, importePagado].
    /// Invoice paid by a manual complement: [id, serie, folio, importeAnterior, importePagado, importeSaldoInsoluto,
    /// numeroParcialidad, metodoPagoDR, monedaDR, uuid].
    /// </summary>
    public partial class ServiciosVenta
    {
        static string Texto(Array fila, int i)
        {
            return fila.Length > i && fila.GetValue(i) != null ? fila.GetValue(i).ToString() : "";
        }

        static long Entero(Array fila, int i)
        {
            long v;
            return long.TryParse(Texto(fila, i), out v) ? v : 0;
        }

        static decimal Importe(Array fila, int i)
        {
            decimal v;
            return decimal.TryParse(Texto(fila, i), out v) ? v : 0m;
        }

        private void ObtenerFormaDePagoPorArray(Array formasDePago, Venta venta)
        {
            if (venta.Pagos == null)
                venta.Pagos = new List<VentaPago>();
            if (formasDePago == null)
                return;
            var vigentes = new List<long>();
            foreach (Array fila in formasDePago)
            {
                long id = Entero(fila, 0);
                VentaPago pago = id > 0 ? venta.Pagos.FirstOrDefault(p => p.Id == id) : null;
                if (pago == null)
                {
                    pago = new VentaPago();
                    venta.Pagos.Add(pago);
                }
                else
                    vigentes.Add(id);
                if (Entero(fila, 1) != 0)
                    pago.Condicion = new FormaPago { Id = (int)Entero(fila, 1) };
                if (Entero(fila, 2) != 0)
                    pago.Metodo = new MetodoPago { Id = (int)Entero(fila, 2) };
                DateTime vence;
                if (DateTime.TryParse(Texto(fila, 3), out vence))
                    pago.Vencimiento = vence;
                pago.Importe = Importe(fila, 4);
                pago.Venta = venta;
            }
            // Stored payments that the client no longer sends are dropped.
            foreach (var pago in venta.Pagos.Where(p => p.Id != 0 && !vigentes.Contains(p.Id)).ToList())
                venta.Pagos.Remove(pago);
        }

        private void ObtenerVentaAfectaPorArray(Array[] afectas, Venta venta)
        {
            if (afectas == null)
                return;
            venta.VentaAfecta = new List<VentaAfecta>();
            foreach (Array fila in afectas)
            {
                venta.VentaAfecta.Add(new VentaAfecta
                {
                    Id = Entero(fila, 0),
                    Sucursal = Entero(fila, 1) > 0 ? new SucursalDTO { Id = (int)Entero(fila, 1) } : venta.Sucursal,
                    Serie = Texto(fila, 2),
                    Folio = Entero(fila, 3),
                    Importe = Importe(fila, 4),
                    IdVentaOrigen = Entero(fila, 5),
                    Venta = venta
                });
            }
        }

        private void ObtenerFactruasComplementoPorArray(Array facturas, Venta venta)
        {
            if (facturas == null || facturas.Length == 0)
                return;
            venta.FacturasComplementoPago = new List<FacturaComplementoPago>();
            foreach (Array fila in facturas)
            {
                venta.FacturasComplementoPago.Add(new FacturaComplementoPago
                {
                    Id = (int)Entero(fila, 0),
                    Sucursal = new SucursalDTO { Id = (int)Entero(fila, 1) },
                    TipoComprobante = new TipoComprobanteVentaDTO { Id = (int)Entero(fila, 2) },
                    Serie = Texto(fila, 3),
                    Folio = Entero(fila, 4),
                    ImportePagado = Importe(fila, 5),
                    Venta = venta
                });
            }
        }

        private void ObtenerFactruasComplementoPorArrayManual(Array facturas, Venta venta)
        {
            if (facturas == null || facturas.Length == 0)
                return;
            venta.FacturasComplementoPagoManual = new List<FacturaComplementoPagoManual>();
            foreach (Array fila in facturas)
            {
                venta.FacturasComplementoPagoManual.Add(new FacturaComplementoPagoManual
                {
                    Id = (int)Entero(fila, 0),
                    Serie = Texto(fila, 1),
                    Folio = Texto(fila, 2),
                    ImporteAnterior = Importe(fila, 3),
                    ImportePagado = Importe(fila, 4),
                    ImporteSaldoInsoluto = Importe(fila, 5),
                    NumeroParcialidad = (int)Entero(fila, 6),
                    MetodoPagoDR = Texto(fila, 7),
                    MonedaDR = Texto(fila, 8),
                    Uuid = Texto(fila, 9),
                    Venta = venta
                });
            }
        }

        /// <summary>A new document is never issued with folio zero: the series gave no folio.</summary>
        private void ValidarFolioEmitidoCero(IServiciosSerieFolioDocumento servicioSerie, Venta venta, SerieFolioDocumento serie)
        {
            if (venta.Id == 0 && venta.FechaCancelacion == null && venta.Folio <= 0)
                throw new VelleLioException("No se puede emitir el comprobante con folio cero, verifique el folio inicial de la serie " + (serie.Serie ?? "") + " en Series y Folios de Comprobantes.", 0, "");
        }

        /// <summary>The company LANRODOR (by its name) keeps the description of an advance as captured.</summary>
        private bool EsLANRODOR(int idEmpresa)
        {
            var bd = (IServiciosBaseDatos)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            object nombre = bd.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select nombre from tblEmpresas with(nolock) where id = " + idEmpresa);
            return nombre != null && nombre.ToString().ToUpper().StartsWith("LANRODOR");
        }

        /// <summary>
        /// Payment complement of a receipt that pays the invoices of FacturasComplementoPago: one detail line per
        /// invoice, with its UUID, instalment number and balances as the invoice's payments so far give them.
        /// </summary>
        private void CrearComplementoReciboDePagoElectronico(Venta venta)
        {
            if (venta.ComplementoPago == null)
                venta.ComplementoPago = new ComplementoPagoVenta { FechaPago = venta.FechaEmision ?? DateTime.Now, Monto = venta.FacturasComplementoPago.Sum(f => f.ImportePagado) };
            venta.ComplementoPago.Venta = venta;
            venta.ComplementoPago.Detalle = new List<ComplementoPagoDetalle>();
            foreach (var factura in venta.FacturasComplementoPago)
            {
                string[] datos = ConsultarInformacionFacturaOriginalParcialidades(venta.Empresa.Id, factura.Sucursal.Id, factura.TipoComprobante.Id, factura.Serie, factura.Folio).Split('|');
                decimal saldoAnterior = decimal.Parse(datos[5]) - decimal.Parse(datos[4]);
                venta.ComplementoPago.Detalle.Add(new ComplementoPagoDetalle
                {
                    Uuid = datos[0],
                    MetodoDePagoDR = datos[1],
                    MonedaDR = datos[2],
                    Serie = factura.Serie,
                    Folio = factura.Folio.ToString(),
                    NumeroParcialidad = int.Parse(datos[3]) + 1,
                    ImpSaldoAnterior = saldoAnterior,
                    ImpPagado = factura.ImportePagado,
                    ImpSaldoInsoluto = saldoAnterior - factura.ImportePagado,
                    ComplementoPago = venta.ComplementoPago
                });
            }
        }

        /// <summary>The further payments of ListaComplementoPago belong to the same receipt.</summary>
        private void CrearComplementoReciboDePagoElectronicoLista(Venta venta)
        {
            foreach (var complemento in venta.ListaComplementoPago)
            {
                complemento.Venta = venta;
                foreach (var detalle in complemento.Detalle ?? new List<ComplementoPagoDetalle>())
                    detalle.ComplementoPago = complemento;
            }
        }

        /// <summary>Payment complement whose invoices and balances the user captured (FacturasComplementoPagoManual).</summary>
        private void CrearComplementoReciboDePagoElectronicoManual(Venta venta)
        {
            if (venta.ComplementoPago == null)
                venta.ComplementoPago = new ComplementoPagoVenta { FechaPago = venta.FechaEmision ?? DateTime.Now, Monto = venta.FacturasComplementoPagoManual.Sum(f => f.ImportePagado) };
            venta.ComplementoPago.Venta = venta;
            venta.ComplementoPago.Detalle = venta.FacturasComplementoPagoManual.Select(f => new ComplementoPagoDetalle
            {
                Uuid = f.Uuid,
                Serie = f.Serie,
                Folio = f.Folio,
                MetodoDePagoDR = f.MetodoPagoDR,
                MonedaDR = f.MonedaDR,
                NumeroParcialidad = f.NumeroParcialidad,
                ImpSaldoAnterior = f.ImporteAnterior,
                ImpPagado = f.ImportePagado,
                ImpSaldoInsoluto = f.ImporteSaldoInsoluto,
                TotalesRetenidos = f.TotalesRetenciones,
                TotalesTrasladados = f.TotalesTraslados,
                ComplementoPago = venta.ComplementoPago
            }).ToList();
        }

        /// <summary>Runs a statement of the receivables movements with its values as @p0, @p1 … and answers its first value.</summary>
        private static object ComandoCXC(System.Data.SqlClient.SqlTransaction t, string sql, params object[] valores)
        {
            using (var cmd = new System.Data.SqlClient.SqlCommand(sql, t.Connection, t))
            {
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }
    }
}
