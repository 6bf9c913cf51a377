using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Helpers of the pieces .2, .9 and .23 that no piece holds, written from their callers.
    /// </summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// Puts on <paramref name="venta"/> the invoice it depends on (document type, series and folio),
        /// the three values that the sales query of .28 reads back (idDocumentoVentaFacturaPadre,
        /// serieFacturaPadre, folioFacturaPadre). GenerarFacturasParcialidad (.9) calls it for each
        /// payment receipt with its invoice; <paramref name="esParcialidad"/> says so (the receipt is an
        /// instalment of that invoice) and changes nothing else here.
        /// </summary>
        private void ColocarDatosFacturaPadre(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio, Venta venta, bool esParcialidad)
        {
            venta.TipoComprobanteFacturaPadre = new TipoComprobanteVentaDTO() { Id = idTipoComprobante };
            venta.SerieFacturaPadre = serie;
            venta.FolioFacturaPadre = folio;
        }

        /// <summary>
        /// The documents of the sales monitor (.2) made from a document: those, not cancelled, that copy
        /// it (idTipoComprobanteCopia, serieDocumentoCopia, folioDocumentoCopia) in this company and branch,
        /// with what the monitor and GenerarOrdenServicio (.3) read of them. An advance already applied
        /// to an invoice (aplicadoAnticipo above zero) is EsRelacionable.
        /// </summary>
        private List<Venta> ObtenerComprobantesRelacionadosMonitor(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio)
        {
            DataTable tabla = Consultar("select id, idEmpresa, idSucursal, idDocumentoVenta, serie, folio, uUID, fechaEntregado, esAnticipo, aplicadoAnticipo"
                + " from tblDocumentosVentasEmitidos with(nolock) where fechaCancelacion is null and idEmpresa = @p0 and isnull(idSucursalCopia, idSucursal) = @p1"
                + " and idTipoComprobanteCopia = @p2 and folioDocumentoCopia = @p3 and isnull(serieDocumentoCopia, '') = @p4 order by id",
                idEmpresa, idSucursal, idTipoComprobante, folio, serie ?? "");

            var lista = new List<Venta>();
            foreach (DataRow r in tabla.Rows)
            {
                lista.Add(new Venta
                {
                    Id = Convert.ToInt64(r[0]),
                    Empresa = new EmpresaDTO { Id = Convert.ToInt32(r[1]) },
                    Sucursal = new SucursalDTO { Id = Convert.ToInt32(r[2]) },
                    TipoComprobanteVenta = new TipoComprobanteVenta { Id = Convert.ToInt32(r[3]) },
                    Serie = r[4] == DBNull.Value ? "" : r[4].ToString(),
                    Folio = Convert.ToInt64(r[5]),
                    Uuid = r[6] == DBNull.Value ? null : r[6].ToString(),
                    FechaEntregado = r[7] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(r[7]),
                    EsAnticipo = Convert.ToBoolean(r[8]),
                    EsRelacionable = r[9] != DBNull.Value && Convert.ToDecimal(r[9]) > 0
                });
            }
            return lista;
        }

        /// <summary>
        /// The daily sales of .23 summed by day (Fecha): one DiarioVenta per day, in date order, with the
        /// day's SubTotal, IVA, TotIvaTrans and Total.
        /// </summary>
        private IList<object> AcumuladosPeriodo(IList<DiarioVenta> ventasPorFecha)
        {
            return ventasPorFecha
                .GroupBy(v => v.Fecha)
                .OrderBy(g => g.Key)
                .Select(g => (object)new DiarioVenta
                {
                    Fecha = g.Key,
                    SubTotal = g.Sum(v => v.SubTotal),
                    IVA = g.Sum(v => v.IVA),
                    TotIvaTrans = g.Sum(v => v.TotIvaTrans),
                    Total = g.Sum(v => v.Total)
                })
                .ToList();
        }
    }

    /// <summary>
    /// Payment condition types that the sales monitor (.2) compares with the document's
    /// CondicionPagoTipo (tblFormasPago.tipo, the id of tblTiposCondicionesPago). No source gives the
    /// numbers: they follow the order in which the monitor names them.
    /// </summary>
    public enum CondPago
    {
        PagoparaPPD = 1,
        PagoenParcialidades = 2,
        PagoenUnaSolaExhibiciOn = 3,
    }
}
