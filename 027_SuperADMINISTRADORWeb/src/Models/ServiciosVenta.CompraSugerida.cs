using System;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta
    {
        /// <summary>
        /// The suggested purchase screen's order request (Inventario PopupEmpresaSucursalCompraSugerida, as
        /// ServiciosCompra.GenerarionOrdenCompraDeCompraSugerida does for purchases): the lines the screen sends (article,
        /// unit, description, quantity) saved as a sale of the branch's configured type and series
        /// (ComprobanteCompraSugeridaVenta / SerieCompraSugeridaVenta) at its next folio, for the company and branch it is
        /// asked of (EmpresaTraspaso / SucursalTraspaso), its lines in the inventory account given; no customer, prices 0.
        /// Answers "idVenta|folio" (the controller puts the id first, which the screen prints through ImprimirVentaSL).
        /// </summary>
        public string GenerarSolicitudPedidoDesdeCompraSugerida(int idEmpresa, int idSucursal, int idEmpresaSolicitarA, int idSucursalSolicitarA, int idTipoComprobante, string serie, Venta venta, string _cuentaInventario)
        {
            DateTime ahora = DateTime.Now;
            venta.Empresa = new EmpresaDTO { Id = idEmpresa };
            venta.Sucursal = new SucursalDTO { Id = idSucursal };
            venta.EmpresaTraspaso = new EmpresaDTO { Id = idEmpresaSolicitarA };
            venta.SucursalTraspaso = new SucursalDTO { Id = idSucursalSolicitarA };
            venta.TipoComprobanteVenta = new TipoComprobanteVenta { Id = idTipoComprobante };
            venta.Serie = serie;
            venta.Folio = ObtenerFolioFacturaGeneral(idEmpresa, idSucursal, idTipoComprobante, serie);
            venta.Moneda = new Moneda { Id = 1 };
            venta.TipoCambio = 1;
            venta.UsuarioElabora = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
            venta.FechaEmision = ahora.Date;
            venta.HoraEmision = ahora;
            venta.Anio = ahora.Year;
            venta.Mes = ahora.Month;
            venta.Estado = true;
            int cuenta;
            foreach (VentaDetalle detalle in venta.Detalle)
            {
                detalle.Venta = venta;
                detalle.Moneda = venta.Moneda;
                detalle.TipoCambio = 1;
                if (int.TryParse(_cuentaInventario, out cuenta))
                    detalle.CuentaInventario = new CuentaInventarioDTO { Id = cuenta };
            }
            Venta guardada = Save(venta, false, null, false, false, false, true);
            return guardada.Id + "|" + guardada.Folio;
        }
    }
}
